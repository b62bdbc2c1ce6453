/*
 * Paints a panel with a blue "Toolbox" header and a tiled 10-pixel strip down its left edge, with
 * a grow or shrink marker at mid-height. Dragging on that strip, outside the marker, resizes the
 * width through the shared bMouseDown, iLocationX and bGrow fields, and each size change triggers
 * a full repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class panelToolbar : Panel
    {
        private System.ComponentModel.IContainer components;

        private Panel myIPPanel = new Panel();

        /// <summary>
        /// Drag anchor X, where -1 means none is set, so the first move of each drag records it and
        /// OnMouseUp resets it.
        /// </summary>
        private int iLocationX = -1;
        private bool bMouseDown;
        /// <summary>
        /// Selects the marker image; the drag sets it true only at the 10-pixel minimum width.
        /// </summary>
        public bool bGrow;

        public panelToolbar()
        {
            InitializeComponent();

            // This turns on double buffering which paints this control in a memory buffer in the background
            // Preventing this might cause flickering during redraws
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            BorderStyle = BorderStyle.None;
        }

        // Apply the custom appearance displayed 
        // Don't use e.Bounds it doesn't update correctly with docking and resizing
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            Pen penBlue25 = new Pen(Color.FromArgb(112,177,235), 26);
            Pen penBlue = new Pen(Color.FromArgb(112, 177, 235), 25);
            Pen penWhite = new Pen(Color.FromArgb(255, 255, 255), 3);

            

            // The 26-pixel pen centred on y = 12 fills roughly rows 0 to 25 as the header band,
            // beneath the white rule at y = 25.
            e.Graphics.DrawLine(penBlue25, 0, 12, this.Width, 12);

            Font f1 = new Font("Tahoma", 15, FontStyle.Bold, GraphicsUnit.Pixel);
            SolidBrush sbrush = new SolidBrush(Color.FromArgb(255, 255, 255));
            e.Graphics.DrawString("Toolbox", f1, sbrush, 13,2);
            
            e.Graphics.DrawLine(penWhite, 0, 25, this.Width, 25);

            penBlue25.Dispose();
            penBlue.Dispose();
            penWhite.Dispose();
            f1.Dispose();
            sbrush.Dispose();

            // Drawing a pretty fill
            int theight = this.Height/200+1;
            for (int i = 0; i < theight; i++)
            {
                e.Graphics.DrawImage(Properties.Resources.bar,0,i*200,10,200);
            }
            int midway = this.Height/2 - 20;
            if(bGrow)
            {
                e.Graphics.DrawImage(Properties.Resources.barShrink, 0, midway, 10, 40);
            }
            else
            {
                e.Graphics.DrawImage(Properties.Resources.barGrow, 0, midway, 10, 40);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Painting uses Width and Height, so any resize forces a repaint.
            this.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Avoid the toggle button
            if (e.Y >= this.Height/2 - 20 && e.Y <= this.Height/2 + 20)
                return;
            
            // Only presses in the left 10-pixel strip start a drag.
            if (e.X <= 10)
            {
                bMouseDown = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (bMouseDown == true)
            {
                if (iLocationX == -1)
                {
                    iLocationX = e.X;
                }
                // I have no clue why this doesn't work without the preceeding "-", but it doesn't so at least this works.
                int tsize = this.Width + -e.X+iLocationX;

                // Widths under 10 clamp to 10 so the 10-pixel strip and marker still fit.
                if (tsize > 9)
                    this.Width = tsize;
                else
                    this.Width = 10;

                if (this.Width > 10)
                    bGrow = false;
                else
                    bGrow = true;

                this.Refresh();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            bMouseDown = false;
            iLocationX = -1;
        }

        private void panelBar_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container from InitializeComponent before base Panel
            // cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
