/*
 * Carries the settings for one drawing pass: the target Graphics, the span and starting row and
 * column, a printer flag and pixel offsets. The four span fields start at -1 until set.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;
using Renrorio;

namespace Renrorio
{
    public class drawingPage
    {
        public Graphics myGraphics;
        public int rowsWide = -1;
        public int columnsWide = -1;
        public int rowFrom = -1;
        public int columnFrom = -1;
        public bool forPrinter;
        public int iShiftPixelsRight;
        public int iShiftPixelsDown;

        public drawingPage()
        { }
    }
}
