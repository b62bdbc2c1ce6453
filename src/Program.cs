/*
 * Starts the Windows Forms application and runs one Form1, passing it the first command-line
 * argument, or an empty string when there are no arguments.
 */
namespace Renrorio
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Count() == 0)
            {
                Application.Run(new Form1(""));
            }
            else
            {
                Application.Run(new Form1(args[0]));
            }
        }
    }
}
