/*
 * A Panel that draws a line graph on a square grid. Callers feed points through
 * handleNewArrayPoint, which keeps parallel X and Y lists and merges points that share an X value.
 * On every background paint the panel rescales (only when bAutoScale is on), works out the cell
 * size, then draws the grey background, a white square, the grid and the data line. iCellsWide
 * starts at -1 and must be set to a positive cell count before painting, because the cell size is
 * divided from it.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Collections;
using System.Drawing.Imaging;
using System.Drawing.Design;
using Renrorio;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Renrorio
{
    public class panelGraph : Panel
    {
        /// <summary>
        /// Max starts at float.MinValue and min at float.MaxValue, so the first point scanned
        /// replaces both. With bAutoScale off and these left unchanged, both ranges are negative
        /// and no data line is drawn.
        /// </summary>
        public float fYMax = float.MinValue;
        public float fYMin = float.MaxValue;
        public float fXMax = float.MinValue;
        public float fXMin = float.MaxValue;
        public int iLineWidth;
        public int iShorterSide;

        public int iCellsWide = -1;

        public bool bAutoScale;

        /// <summary>
        /// Parallel lists of boxed floats sharing an index. Reads unbox with a float cast, so only
        /// float values may be stored.
        /// </summary>
        public ArrayList alGraphPointsX = new ArrayList();
        public ArrayList alGraphPointsY = new ArrayList();

        public SolidBrush myBackColorBrush;

        private IContainer components;

        public panelGraph()
        {
            InitializeComponent();
            // User-painted and double-buffered, so every repaint goes through the overrides below
            // without flicker.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            myBackColorBrush = new SolidBrush(Color.FromArgb(120, 120, 120));
        }

        public void setLineWidth()
        {
            if (Width < Height)
            { iShorterSide = Width; }
            else
            { iShorterSide = Height; }
            // Integer division; for example, a 300x200 panel with 10 cells gives a shorter side of
            // 200 and a line width of 20, and any remainder is left outside the grid.
            iLineWidth = iShorterSide / iCellsWide;
        }

        private void useIfLarger(ref float fCurrent, float fInput)
        {
            if (fInput > fCurrent)
            { fCurrent = fInput; }
        }

        private void useIfSmaller(ref float fCurrent, float fInput)
        {
            if (fInput < fCurrent)
            { fCurrent = fInput; }
        }

        /// <summary>
        /// Appends a point, or overwrites the last one, so each run of equal X values keeps only
        /// its first point and its latest point. For example, X values 5, 5, 5 end as two entries
        /// at X = 5, the second holding the newest Y. When iXUnitDistancePerPixel is 1, a change in
        /// Y adds a point instead. Both divisions are float divisions, so comparing the quotients
        /// acts as comparing the X values.
        /// </summary>
        public void handleNewArrayPoint(int iXUnitDistancePerPixel, int iYUnitDistancePerPixel, float fPointX, float fPointY)
        {
            int iCount = alGraphPointsX.Count;
            // With fewer than two stored points there is no pair to compare, so the point is
            // always appended.
            if (iCount > 1)
            {
                float fOldX1 = (float)alGraphPointsX[iCount - 1];
                float fOldX2 = (float)alGraphPointsX[iCount - 2];
                float fOldY1 = (float)alGraphPointsY[iCount - 1];
                float fOldY2 = (float)alGraphPointsY[iCount - 2];
                if (fOldX1/iXUnitDistancePerPixel != fPointX/ iXUnitDistancePerPixel)
                {// if they are different
                    alGraphPointsX.Add(fPointX);
                    alGraphPointsY.Add(fPointY);
                }
                else if (fOldX1 / iXUnitDistancePerPixel == fPointX / iXUnitDistancePerPixel && fOldX2 / iXUnitDistancePerPixel != fPointX / iXUnitDistancePerPixel)
                {
                    alGraphPointsX.Add(fPointX);
                    alGraphPointsY.Add(fPointY);
                }
                else if (iXUnitDistancePerPixel == 1 && fOldY1/ iYUnitDistancePerPixel != fPointY/ iYUnitDistancePerPixel)
                { //we can draw in unit precision if we want
                    alGraphPointsX.Add(fPointX);
                    alGraphPointsY.Add(fPointY);
                }
                else
                {//if it is the same don't add a point to the list
                    // A third or later point at the same X replaces the closing entry rather than
                    // growing the list.
                    alGraphPointsX[iCount-1] = fPointX;
                    alGraphPointsY[iCount-1] = fPointY;
                }
            }
            else
            {//not enough stored in array list to compare
                alGraphPointsX.Add(fPointX);
                alGraphPointsY.Add(fPointY);
            }
        }


        /// <summary>
        /// The loop runs on the X list's count and indexes Y with the same i, so both lists must
        /// stay the same length.
        /// </summary>
        public void setMaxAndMinValues()
        {
            if (bAutoScale)
            {
                fXMin = float.MaxValue;
                fXMax = float.MinValue;
                fYMin = float.MaxValue;
                fYMax = float.MinValue;
                for (int i = 0; i < alGraphPointsX.Count; i++)
                {
                    useIfLarger(ref fXMax, (float)alGraphPointsX[i]);
                    useIfSmaller(ref fXMin, (float)alGraphPointsX[i]);
                    useIfLarger(ref fYMax, (float)alGraphPointsY[i]);
                    useIfSmaller(ref fYMin, (float)alGraphPointsY[i]);
                }
            }
        }

        /// <summary>
        /// All drawing, data line included, happens here. Scaling and setLineWidth must run first,
        /// because the white square and the grid are sized from iLineWidth.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            setMaxAndMinValues();

            setLineWidth();

            e.Graphics.FillRectangle(myBackColorBrush, new Rectangle(0, 0, Width, Height));
            // The +1 keeps the last grid line, at iLineWidth * iCellsWide, inside the white
            // square.
            using (SolidBrush myWhiteBrush = new SolidBrush(Color.FromArgb(255,255,255))) e.Graphics.FillRectangle(myWhiteBrush, new Rectangle(0, 0, iLineWidth * iCellsWide+1, iLineWidth * iCellsWide+1));

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            Pen myPen = new Pen(Color.FromArgb(190, 190, 190), 1.0f);
            Pen myPenGray = new Pen(Color.FromArgb(230, 230, 230), 1.0f);
            Pen myPenGrayDark = new Pen(Color.FromArgb(120,120,120), 2.0f);
            // Using <= draws iCellsWide + 1 lines each way, which closes the far edge of the grid.
            for (int i = 0; i <= iCellsWide; i++)
            {
                e.Graphics.DrawLine(myPenGray, i * iLineWidth, 0, i * iLineWidth, iLineWidth * iCellsWide);
                e.Graphics.DrawLine(myPenGray, 0, i * iLineWidth, iLineWidth * iCellsWide, i * iLineWidth);
            }

            //to draw my data I need to scale the increments to the drawing width of the graph step makes for horizontal
            if (alGraphPointsX.Count > 0 && fXMax - fXMin > 0 && fYMax - fYMin > 0 )
            {

                for (int i = 1; i < alGraphPointsX.Count; i++)
                {
                    // Despite its name, this scales X: pixel = (x - fXMin) * side / (fXMax -
                    // fXMin). With a side of 200 and X running 0 to 50, the multiplier is 4 and x
                    // = 10 maps to 40.
                    float fYaxisMultiplier = (iLineWidth * iCellsWide) / (float)(fXMax - fXMin);
                    float fYIntercept = (float)(fXMin * fYaxisMultiplier);

                    float movebefore = (float)alGraphPointsX[i - 1] * fYaxisMultiplier-fYIntercept;
                    float moveafter = (float)alGraphPointsX[i] * fYaxisMultiplier - fYIntercept;

                    float fXaxisMultiplier = (iLineWidth * iCellsWide) / (float)(fYMax - fYMin);
                    float fXIntercept = (float)(fYMin * fXaxisMultiplier);

                    // This reduces to side - (y - fYMin) * multiplier, so fYMin lands at the
                    // bottom of the square and fYMax at its top. With a side of 200 and Y running
                    // 0 to 100, y = 25 maps to 150.
                    float yMove = Height-((float)alGraphPointsY[i - 1] * fXaxisMultiplier - fXIntercept) - (Height - iLineWidth * iCellsWide);
                    float yMove2 = Height -( (float)alGraphPointsY[i] * fXaxisMultiplier - fXIntercept) - (Height - iLineWidth * iCellsWide);
                    e.Graphics.DrawLine(myPenGrayDark, movebefore, yMove,  moveafter, yMove2);
                }

            }
            // The three pens are created on every paint and disposed here, once all lines are
            // drawn.
            myPen.Dispose();
            myPenGray.Dispose();
            myPenGrayDark.Dispose();
        }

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
            components = new Container();
        }
    }
}
