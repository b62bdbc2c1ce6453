/*
 * Draws a collapsible side panel with a "Setup" header and up to two tabs, Solution and Logs, and
 * lets the user resize or collapse it. A grip strip docked on the right edge changes the width
 * when dragged. A small button centred on that strip switches between the collapsed width and the
 * last remembered width. Both paths end in assignGSImage, which sets bOpen and the button image
 * from the current width. Mouse moves over the tab row set the hovered tab, clicks turn that hover
 * into the selected tab and raise eventTabChange, and painting reads both fields. While
 * bBlockDataLog is true, tab hover, tab clicks and the Logs tab are all turned off.
 */
namespace Renrorio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class panelBar : Panel
    {
        public enum tabPage
        {
            solution = 1,
            logs = 2,
            none = 3
        }

        /// <summary>
        /// Raised with the new tab, and only when a click changes the selected tab.
        /// </summary>
        public event delegateTabChange eventTabChange;
        /// <summary>
        /// Starts true. While it is true, mouse moves and clicks over the tabs are ignored and only
        /// the Solution tab is painted, so setting it to false turns on the Logs tab.
        /// </summary>
        public bool bBlockDataLog = true;
        public tabPage myTab = tabPage.solution;
        /// <summary>
        /// Tab under the pointer, set by panelBar_MouseMove and cleared when the mouse leaves. It
        /// chooses the highlight when painting and is the tab a click selects.
        /// </summary>
        private tabPage myTabHover = tabPage.none;
        /// <summary>
        /// Kept in step with the width by assignGSImage, and false once the width is at or below
        /// the collapsed width.
        /// </summary>
        public bool bOpen = true;
        /// <summary>
        /// Width of both the grip strip and the open/close button, and also the width of the
        /// collapsed panel.
        /// </summary>
        private static int iGrowShrinkWidth = 10;
        private PictureBox pbGrowShrink = new PictureBox();
        private PictureBox pbOpenClose = new PictureBox();
        /// <summary>
        /// Multiplies the collapsed width and some header sizes. This class never changes it from
        /// 1.0, so the collapsed width is 10 pixels.
        /// </summary>
        private float fScale = 1.0f;
        private Panel myIPPanel = new Panel();

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion Component Designer generated code

        public panelBar()
        {
            InitializeComponent();


            // Double buffering with all painting done in WM_PAINT cuts flicker from the many
            // Refresh calls made during drags and hovers.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
             this.CreateGraphics().Dispose();
             #region grow shrink
             pbGrowShrink.Width = iGrowShrinkWidth;
             pbGrowShrink.Height = this.Height;
             // Because it is docked right, the grip moves with the panel's right edge, so the
             // mouse coordinates it reports stay relative to that edge while dragging.
             pbGrowShrink.Dock = DockStyle.Right;
             pbGrowShrink.BackgroundImage = Properties.Resources.bar;
             pbGrowShrink.BackgroundImageLayout = ImageLayout.Tile;
             this.Controls.Add(pbGrowShrink);

             pbGrowShrink.MouseDown += new MouseEventHandler(pbGrowShrink_MouseDown);
             pbGrowShrink.MouseMove += new MouseEventHandler(pbGrowShrink_MouseMove);

             this.MouseMove += new MouseEventHandler(panelBar_MouseMove);
             this.MouseDown += new MouseEventHandler(panelBar_MouseDown);

             pbOpenClose.Width = iGrowShrinkWidth;
             pbOpenClose.Height = (int)40;
             // Centres the button vertically on the right edge using the starting size;
             // panelBar_SizeChanged repeats this whenever the size changes.
             Point pLocation = new Point(this.Width - pbOpenClose.Width, (this.Height / 2) - (pbOpenClose.Height / 2));
             pbOpenClose.Location = pLocation;

             pbOpenClose.BackgroundImage = Properties.Resources.barShrink;
             pbOpenClose.BackgroundImageLayout = ImageLayout.Stretch;
             this.Controls.Add(pbOpenClose);
             // Keeps the button above the docked grip strip it overlaps.
             pbOpenClose.BringToFront();

             MouseLeave += new EventHandler(panelBar_MouseLeave);
             pbOpenClose.MouseDown += new MouseEventHandler(pbOpenClose_MouseDown);
             SizeChanged += new EventHandler(panelBar_SizeChanged);
             #endregion
        }

        /// <summary>
        /// Clears the hover and repaints so that no tab stays highlighted after the pointer leaves.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (myTabHover != tabPage.none)
            {
                myTabHover = tabPage.none;
                this.Refresh();
            }
        }

        private void panelBar_MouseLeave(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// Uses the hover set by panelBar_MouseMove. A click with no tab hovered leaves myTab as it
        /// is, and clicking the tab that is already selected raises no event.
        /// </summary>
        private void panelBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (!bBlockDataLog)
            {

                tabPage myPreviousTab = myTab;
                if (myTabHover == tabPage.solution)
                {
                    myTab = tabPage.solution;
                }
                else if (myTabHover == tabPage.logs)
                {
                    myTab = tabPage.logs;
                }
                if (myTab != myPreviousTab)
                {
                    eventTabChange(myTab);
                    this.Refresh();
                }
            }
        }

        private void panelBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (!bBlockDataLog )
            {
                tabPage myPreviousHover = myTabHover;
                // The tab row spans y 160 to 183. The Solution tab's outline ends at x 73 and the
                // Logs tab's at x 124 (see OnPaintBackground), so x below 72 hits Solution and x
                // from 72 to 122 hits Logs. For example, a move to (100, 170) hovers Logs.
                if (e.Y >= 160 && e.Y <= 183)
                {
                    if (e.X < 72)
                    {
                        myTabHover = tabPage.solution;
                    }
                    else if (e.X < 123)
                    {
                        myTabHover = tabPage.logs;
                    }
                    else
                    {
                        myTabHover = tabPage.none;
                    }
                }
                else
                {
                    myTabHover = tabPage.none;
                }
                // Repaints only when the hover changes, not on every mouse move.
                if (myPreviousHover != myTabHover)
                {
                    this.Refresh();
                }
            }
        }

        private void pbOpenClose_MouseDown(object sender, MouseEventArgs e)
        {
            // Collapsing saves the current width so the next click can restore it. Reopening uses
            // iLastWidth, which dragging also updates.
            if (bOpen)
            {
                iLastWidth = this.Width;
                this.Width = (int)(iGrowShrinkWidth * fScale);
                assignGSImage();
            }
            else
            {
                this.Width = iLastWidth;
                assignGSImage();

            }
        }

        private void panelBar_SizeChanged(object sender, EventArgs e)
        {
            // X comes from the grip strip, which docking keeps at the right edge.
            Point pLocation = new Point(pbGrowShrink.Location.X, (this.Height / 2) - (pbOpenClose.Height / 2));
            pbOpenClose.Location = pLocation;
        }



        /// <summary>
        /// Pointer x within the grip at mouse down, used as the drag offset.
        /// </summary>
        int iStart;
        /// <summary>
        /// Width to go back to when the panel is reopened.
        /// </summary>
        int iLastWidth;
        private void pbGrowShrink_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int iWidth;
                // e.X is relative to the grip, which moves with the right edge, so e.X - iStart is
                // the distance dragged since the last resize. Example: width 200, pressed at x 4,
                // pointer now at x 24 gives 220.
                iWidth = this.Width + e.X - iStart;

                // Widths above 9 are taken as dragged; anything smaller snaps to the collapsed
                // width of 10.
                if (iWidth > (int)((iGrowShrinkWidth - 1) * fScale))
                {
                    this.Width = iWidth;
                    iLastWidth = this.Width;

                    assignGSImage();
                    this.Refresh();
                }
                else
                {
                    // Remembers the width from before snapping shut, but only when it is wider
                    // than the collapsed width, so reopening restores a usable size.
                    if (this.Width > (int)(iGrowShrinkWidth * fScale))
                        iLastWidth = this.Width;
                    this.Width = (int)(iGrowShrinkWidth * fScale);

                    assignGSImage();
                    this.Refresh();
                }
            }
        }

        private void assignGSImage()
        {
            // Example: a width of 10 or less counts as collapsed, so the button shows the grow
            // image and bOpen becomes false.
            if (this.Width <= (int)(iGrowShrinkWidth * fScale))
            {
                pbOpenClose.BackgroundImage = Properties.Resources.barGrow;
                bOpen = false;
            }
            else
            {
                pbOpenClose.BackgroundImage = Properties.Resources.barShrink;
                bOpen = true;
            }

        }

        private void pbGrowShrink_MouseDown(object sender, MouseEventArgs e)
        {
            iStart = e.X;
        }


        /// <summary>
        /// Paints the whole panel in the background pass: the header band and title, then the two
        /// tab shapes, then the labels.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
           

            #region cursors
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            SolidBrush sbGrey = new SolidBrush(Color.FromArgb(112, 177, 235));
            // Header band 24 pixels tall, followed by a 3-pixel white line at y 25.
            e.Graphics.FillRectangle(sbGrey, 0, 0, this.Width, (int)(24 * fScale));
            e.Graphics.FillRectangle(Brushes.White, 0, (int)(25 * fScale), this.Width, (int)(3 * fScale));


            Font f = new Font("Tahoma", 15, FontStyle.Bold, GraphicsUnit.Pixel);
            Font f2 = new Font("Tahoma", 15, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen p = new Pen(Brushes.Black, 1.5f);
            Pen p2 = new Pen(Brushes.DarkGray, 2);
            e.Graphics.DrawString("Setup", f, Brushes.White, 3, 2);

            SolidBrush sbUnSelected = new SolidBrush(Color.FromArgb(235, 233, 237));
            SolidBrush sbSelected = new SolidBrush(Color.FromArgb(255, 255, 255));
            int iTabHeight = 22;
            int iTabWidth = 59;
            int iTabLowerHeight = 183;
            #region solution path
            // Outline of the Solution tab. Its slanted sides rise from y 183 to its top at 161
            // (183 - 22) and it runs from x 0 to 73. It then follows y 183 to the right edge and
            // goes down around the body, so filling it also fills the panel below the tab row.
            GraphicsPath myTabSolution = new GraphicsPath();

            myTabSolution.StartFigure();
            myTabSolution.AddLine(0, iTabLowerHeight, 4, iTabLowerHeight - iTabHeight + 3);
            myTabSolution.AddLine(4, iTabLowerHeight - iTabHeight + 3, 7, iTabLowerHeight - iTabHeight);
            myTabSolution.AddLine(7, iTabLowerHeight - iTabHeight, 7 + iTabWidth, iTabLowerHeight - iTabHeight);

            myTabSolution.AddLine(7 + iTabWidth, iTabLowerHeight - iTabHeight, 7 + iTabWidth + 3, iTabLowerHeight - iTabHeight + 3);

            myTabSolution.AddLine(7 + iTabWidth + 3, iTabLowerHeight - iTabHeight + 3, 7 + iTabWidth + 7, iTabLowerHeight);
            myTabSolution.AddLine(7 + iTabWidth + 7, iTabLowerHeight, this.Width, iTabLowerHeight);
            myTabSolution.AddLine(this.Width, iTabLowerHeight, this.Width, this.Height);
            myTabSolution.AddLine(this.Width, this.Height, 0, this.Height);
            myTabSolution.CloseFigure();
            #endregion
            #region Logs path
            GraphicsPath myTabLogs = new GraphicsPath();
            myTabLogs.StartFigure();
            // The Logs tab starts at x 69 and its top edge is 100 - 59 = 41 wide, so its base ends
            // at 69 + 7 + 41 + 7 = 124.
            int iMiddle = iTabWidth + 10;
            iTabWidth = 100 - iTabWidth;
            myTabLogs.AddLine(0, iTabLowerHeight, iMiddle, iTabLowerHeight);
            myTabLogs.AddLine(iMiddle, iTabLowerHeight, iMiddle + 4, iTabLowerHeight - iTabHeight + 3);
            myTabLogs.AddLine(iMiddle + 4, iTabLowerHeight - iTabHeight + 3, iMiddle + 7, iTabLowerHeight - iTabHeight);
            myTabLogs.AddLine(iMiddle + 7, iTabLowerHeight - iTabHeight, iMiddle + 7 + iTabWidth, iTabLowerHeight - iTabHeight);
            myTabLogs.AddLine(iMiddle + 7 + iTabWidth, iTabLowerHeight - iTabHeight, iMiddle + 7 + iTabWidth + 3, iTabLowerHeight - iTabHeight + 3);

            myTabLogs.AddLine(iMiddle + 7 + iTabWidth + 3, iTabLowerHeight - iTabHeight + 3, iMiddle + 7 + iTabWidth + 7, iTabLowerHeight);
            myTabLogs.AddLine(iMiddle + 7 + iTabWidth + 7, iTabLowerHeight, this.Width, iTabLowerHeight);
            myTabLogs.AddLine(this.Width, iTabLowerHeight, this.Width, this.Height);
            myTabLogs.AddLine(this.Width, this.Height, 0, this.Height);
            #endregion
          
            // When both tabs show, the unselected tab is drawn first and the selected tab is drawn
            // in white on top, so its outline and body cover the other tab's base line. The
            // unselected tab is white when hovered and light grey otherwise.
            if (!bBlockDataLog )
            {
                #region draw panels
                if (myTab == tabPage.solution)
                {
                    if (myTabHover == tabPage.logs)
                    {
                        e.Graphics.FillPath(sbSelected, myTabLogs);
                    }
                    else
                    {
                        e.Graphics.FillPath(sbUnSelected, myTabLogs);
                    }
                    // The wide grey pen is drawn before the thin black one, which leaves a grey
                    // edge around a black line.
                    e.Graphics.DrawPath(p2, myTabLogs);
                    e.Graphics.DrawPath(p, myTabLogs);

                    e.Graphics.FillPath(Brushes.White, myTabSolution);
                    e.Graphics.DrawPath(p2, myTabSolution);
                    e.Graphics.DrawPath(p, myTabSolution);
                }
                else
                {
                    if (myTabHover == tabPage.solution)
                    {
                        e.Graphics.FillPath(sbSelected, myTabSolution);
                    }
                    else
                    {
                        e.Graphics.FillPath(sbUnSelected, myTabSolution);}
                    e.Graphics.DrawPath(p2, myTabSolution);
                    e.Graphics.DrawPath(p, myTabSolution);

                    e.Graphics.FillPath(Brushes.White, myTabLogs);
                    e.Graphics.DrawPath(p2, myTabLogs);
                    e.Graphics.DrawPath(p, myTabLogs);

                }
                #endregion

            }
            else
            {
                e.Graphics.FillPath(Brushes.White, myTabSolution);
                e.Graphics.DrawPath(p2, myTabSolution);
                e.Graphics.DrawPath(p, myTabSolution);
            }
            e.Graphics.DrawString("Solution", f2, Brushes.Black, 8, 163);
            if (!bBlockDataLog)
            {
                e.Graphics.DrawString("Logs", f2, Brushes.Black, 78, 162);
            }


            #region release controls

            sbGrey.Dispose();
            sbUnSelected.Dispose();
            sbSelected.Dispose();
            myTabSolution.Dispose();
            myTabLogs.Dispose();
            f.Dispose();
            f2.Dispose();
            myTabSolution.Dispose();
            p.Dispose();
            p2.Dispose();
            #endregion

            #endregion  
        }
        /// <summary>
        /// The tab paths reach to the current Width and Height, so any resize needs a full repaint.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            
            
                this.Refresh();
            
        }
        /// <summary>
        /// Hooked up in InitializeComponent; puts back the default cursor when the pointer leaves.
        /// </summary>
        private void panelBar_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        private void panelBar_Leave(object sender, EventArgs e)
        {
            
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
            this.SuspendLayout();
            // 
            // panelBar

            this.MouseLeave += new EventHandler(panelBar_MouseLeave);
            this.Leave += new EventHandler(panelBar_Leave);
         
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

    }
}
