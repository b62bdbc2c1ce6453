/*
 * Shows a horizontal bar whose top 10-pixel strip tiles a warning image and can be dragged up or
 * down to change the panel's height. OnMouseDown starts a drag only on that strip and outside the
 * centred 40-pixel marker. OnMouseMove works out the new height while the drag lasts, and
 * OnMouseUp ends it. The height never drops below 10, and bGrow, which picks the marker image, is
 * true only at that minimum.
 */
namespace Renrorio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class panelWarning : Panel
    {
        int iMouseDownPosition = -1, iLocationY = -1;
        bool  bMouseDown;
        /// <summary>
        /// Public, so other code can read or set it. Painting shows the grow marker when it is true
        /// and the shrink marker when it is false.
        /// </summary>
        public bool bGrow;
        #region Component Designer generated code
        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.

        private System.ComponentModel.IContainer components;

        #endregion Component Designer generated code

        public panelWarning()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // One tile for each full 200 pixels, plus one more to cover the rest. A width of 450
            // gives 3 tiles reaching x 600, with the last one clipped.
            int iNUmOfRectanglesNeeded = (this.Width / 200) + 1;

            for (int i = 0; i < iNUmOfRectanglesNeeded; i++)
            {
                e.Graphics.DrawImage(Properties.Resources.barWarning, i * 200, 0, 200, 10);
            }
            int iX = (this.Width / 2) - 20;
            if (bGrow)
            {
                
                e.Graphics.DrawImage(Properties.Resources.barWarningGrow, iX, 0, 40, 10);
            }
            else
            {
                e.Graphics.DrawImage(Properties.Resources.barWarningShrink, iX, 0, 40, 10);
            }
            
        }

        protected override void OnStyleChanged(EventArgs e)
        {
            base.OnStyleChanged(e);
            this.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // A press on the centred marker, with x within 20 of the middle, does not start a
            // drag.
            if (e.X >= (this.Width / 2) - 20 && e.X <= (this.Width / 2) + 20)
            {
                return;
            }

            if (e.Y <= 10 && e.Y >= 0)
            {
                bMouseDown = true;
                iMouseDownPosition = e.Y;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (bMouseDown)
            {
                if (iLocationY == -1)
                    iLocationY = e.Y;
                
                // Moving up gives a negative e.Y and so a taller panel. Example: height 100,
                // pressed at y 5, pointer at y -15 gives 100 + 15 + 5 = 120.
                int iNewHeight = this.Height - e.Y + iMouseDownPosition;

                if (iNewHeight > 9)
                {
                    this.Height = iNewHeight;
                }
                else
                {
                    this.Height = 10;
                }
                if (this.Height > 10)
                    bGrow = false;
                else
                {
                    bGrow = true;
                }
                this.Refresh();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            bMouseDown = false;
            iLocationY = -1;
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion Component Designer generated code

    }
}
