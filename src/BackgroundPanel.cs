/*
 * Draws a tiled bitmap frame as the panel's background. The frame has 15-pixel side borders, a
 * middle fill and a 100-pixel top band with corners, all taken from project resources. The panel
 * works out how many tiles cover its size and draws the fill before the side and corner pieces.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class BackgroundPanel : System.Windows.Forms.Panel
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        public BackgroundPanel()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer paints everything in one
            // buffered pass, so the many DrawImage calls do not flicker.
            SetStyle(ControlStyles.UserPaint |
                      ControlStyles.AllPaintingInWmPaint |
                      ControlStyles.DoubleBuffer, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            int iLineWidth = 15;

            int iCenterSpan = (this.Width - (2 * iLineWidth));
            // Rounds up so tiles cover the whole span; Width 200 gives a span of 170, which is 11
            // full tiles plus 1 for the 5-pixel rest, so 12 tiles at x 15 to 180.
            int iCenterDrawAmt = iCenterSpan / iLineWidth;
            if (iCenterSpan % iLineWidth > 0)
                iCenterDrawAmt++;

            int iYBlock = 100;
            // Rows below the top band are rounded up the same way; Height 250 gives 150, so 2 rows
            // at y 100 and 200.
            int iYSpan = this.Height - iYBlock;
            int iYDrawAmt = iYSpan / iYBlock;
            if (iYSpan % iYBlock > 0)
                iYDrawAmt++;
            
            for (int i = 0; i < iCenterDrawAmt; i++)
                e.Graphics.DrawImage(Properties.Resources.BackgroundTopMiddle,
                    (i + 1) * iLineWidth,
                    0,
                    iLineWidth,
                    iYBlock);

            for (int j = 0; j < iYDrawAmt; j++)
            {
                for (int i = 0; i < iCenterDrawAmt; i++)
                    e.Graphics.DrawImage(Properties.Resources.BackgroundMiddleMiddle,
                        (i + 1) * iLineWidth,
                        (j + 1) * iYBlock,
                        iLineWidth,
                        iYBlock);

                // Side strips are drawn after each row's fill, so they cover a last fill tile that
                // runs past the right border.
                e.Graphics.DrawImage(Properties.Resources.BackgroundLeftMiddle,
                    0,
                    (j + 1) * iYBlock,
                    iLineWidth,
                    iYBlock);

                e.Graphics.DrawImage(Properties.Resources.BackgroundRightMiddle,
                    this.Width - iLineWidth,
                    (j + 1) * iYBlock,
                    iLineWidth,
                    iYBlock);
            }

            e.Graphics.DrawImage(Properties.Resources.BackgroundLeftTop,
                0,
                0,
                iLineWidth,
                iYBlock);

            e.Graphics.DrawImage(Properties.Resources.BackgroundRightTop,
                this.Width - iLineWidth,
                0,
                iLineWidth,
                iYBlock);
        }
    }
}
