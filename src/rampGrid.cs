/*
 * The constructor sets panelGraph1 to 10 cells with auto scaling and enters example mode, which
 * loads the sample line from (0,10) to (100,90). The owner fills alGraphPointsX and alGraphPointsY
 * and clears bExampleOnly. Each paint of this control then finds the extremes of those points and
 * writes them around the panel, with decimals only where bInputFloat or bOutputFloat is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    // the graph of a scale: panelGraph1 draws the points its owner hands it; the smallest and largest
    // input are written under the graph and the smallest and largest output beside it.
    // While bExampleOnly is set the graph shows a sample line and no values.
    public class rampGrid : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public panelGraph panelGraph1;

        public bool bInputFloat = false;
        public bool bOutputFloat = false;
        private bool _bExampleOnly = false;

        public rampGrid()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            panelGraph1.iCellsWide = 10;
            panelGraph1.bAutoScale = true;
            // Assigning the property, not the field, is what loads the sample points.
            bExampleOnly = true;
        }

        public bool bExampleOnly
        {
            get { return _bExampleOnly; }
            // Only a true value changes the points. Setting it false leaves the current lists as
            // they are.
            set
            {
                _bExampleOnly = value;
                if (_bExampleOnly)
                {
                    // Both lists are cleared and refilled together so that X and Y stay the same
                    // length, which the paint loop relies on when it reads Y by X's index.
                    panelGraph1.alGraphPointsX.Clear();
                    panelGraph1.alGraphPointsY.Clear();
                    panelGraph1.alGraphPointsX.Add(0F);
                    panelGraph1.alGraphPointsY.Add(10F);
                    panelGraph1.alGraphPointsX.Add(100F);
                    panelGraph1.alGraphPointsY.Add(90F);
                }
            }
        }

        private string getValueText(float fValue, bool bFloat)
        {
            // "0.###" keeps at most three decimals: 2.5 gives "2.5", 3.14159 gives "3.142", 4
            // gives "4". The integer branch truncates toward zero, so 7.9 gives "7" and -7.9 gives
            // "-7".
            if (bFloat)
                return fValue.ToString("0.###");
            return ((int)fValue).ToString();
        }

        private void rampGrid_Paint(object sender, PaintEventArgs e)
        {
            // Labels are drawn only with at least two real points, so example mode shows the line
            // without numbers.
            if (_bExampleOnly || panelGraph1.alGraphPointsX.Count < 2)
                return;

            // Starting from the opposite extremes means the first point always replaces all four
            // values.
            float fXMin = float.MaxValue, fXMax = float.MinValue, fYMin = float.MaxValue, fYMax = float.MinValue;
            for (int i = 0; i < panelGraph1.alGraphPointsX.Count; i++)
            {
                fXMin = Math.Min(fXMin, (float)panelGraph1.alGraphPointsX[i]);
                fXMax = Math.Max(fXMax, (float)panelGraph1.alGraphPointsX[i]);
                fYMin = Math.Min(fYMin, (float)panelGraph1.alGraphPointsY[i]);
                fYMax = Math.Max(fYMax, (float)panelGraph1.alGraphPointsY[i]);
            }

            Graphics g = e.Graphics;
            int iLeft = panelGraph1.Left;
            int iTop = panelGraph1.Top;
            // iSide serves as both width and height of the graph area, for example 20 × 10 = 200
            // pixels when iLineWidth is 20.
            int iSide = panelGraph1.iLineWidth * panelGraph1.iCellsWide;
            StringFormat sfRight = new StringFormat();
            sfRight.Alignment = StringAlignment.Far;

            // outputs at the left of the graph, top and bottom
            g.DrawString(getValueText(fYMax, bOutputFloat), Font, Brushes.White, new RectangleF(0, iTop, iLeft - 2, Font.Height), sfRight);
            // Output labels are right-aligned in a box ending 2 pixels left of the panel (46 wide
            // when Left is 48). The lower one's top is moved up one font height so its bottom
            // lines up with the graph's bottom.
            g.DrawString(getValueText(fYMin, bOutputFloat), Font, Brushes.White, new RectangleF(0, iTop + iSide - Font.Height, iLeft - 2, Font.Height), sfRight);
            // inputs under the graph, left and right
            g.DrawString(getValueText(fXMin, bInputFloat), Font, Brushes.White, iLeft, iTop + iSide + 2);
            // Right-aligning within a box iSide wide puts the largest input's right edge under the
            // graph's right edge, while the smallest input starts at its left edge.
            g.DrawString(getValueText(fXMax, bInputFloat), Font, Brushes.White, new RectangleF(iLeft, iTop + iSide + 2, iSide, Font.Height), sfRight);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelGraph1 = new panelGraph();
            this.SuspendLayout();
            // 
            // panelGraph1
            // 
            this.panelGraph1.Location = new Point(48, 8);
            this.panelGraph1.Margin = new Padding(0);
            this.panelGraph1.Name = "panelGraph1";
            this.panelGraph1.Size = new Size(201, 201);
            this.panelGraph1.TabIndex = 0;
            // 
            // rampGrid
            // 
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.Controls.Add(this.panelGraph1);
            this.Font = new Font("Tahoma", 9F);
            this.Margin = new Padding(0);
            this.Name = "rampGrid";
            this.Size = new Size(256, 256);
            this.Paint += new PaintEventHandler(this.rampGrid_Paint);
            this.ResumeLayout(false);
        }
    }
}
