/*
 * Shows a Windows Forms message box. While the box is open, the static IsOpen flag is true.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using Renrorio;
using System.Resources;
using System.Management;



namespace Renrorio
{
    public class MessageBoxWrapper
    {
        public static bool IsOpen { get; set; }

        public static void Show(string messageBoxText, string caption)
        {
            
            // Show blocks until the user closes the box, so IsOpen stays true for exactly that
            // time.
            MessageBoxWrapper.IsOpen = true;
            System.Windows.Forms.MessageBox.Show(messageBoxText, caption);
            MessageBoxWrapper.IsOpen = false;
        }
    }
}
