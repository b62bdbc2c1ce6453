/*
 * Previews a comment note as a light panel three flowchart cells wide and tall, with a note image
 * near the top-right corner, up to eight direction arrows and the note text. The host sets the
 * arrow flags through setArrows and the text through Text, and setting Text repaints. On each
 * paint the text is wrapped to the panel width and cut to seven lines in sParsedText. Note data is
 * then built from this control and passed to the static drawNote, which can also draw a note at
 * any offset on another surface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    public class commentPreview : UserControl
    {
        /// <summary>
        /// One flag per arrow, clockwise from the top-left corner. drawNote draws a gray triangle
        /// for each flag set in the note data it receives.
        /// </summary>
        public bool bLeftUp = false;
        public bool bLeft = false;
        public bool bLeftDown = false;
        public bool bDown = false;
        public bool bRightDown = false;
        public bool bRight = false;
        public bool bRightUp = false;
        public bool bUp = false;
        private System.ComponentModel.IContainer components = null;
        public string sText = "";
        int iArrowOffset = 7;
        /// <summary>
        /// Wrapped copy of sText, rebuilt on every paint, with lines separated by \n and at most
        /// seven lines.
        /// </summary>
        public string sParsedText = "";

        public commentPreview()
        {
            this.SetStyle( ControlStyles.UserPaint |
                           ControlStyles.AllPaintingInWmPaint | 
                           ControlStyles.DoubleBuffer, true );

            InitializeComponent();
        }

        /// <summary>
        /// Only stores the flags and does not repaint. The new arrows appear on the next paint, for
        /// example after Text is set.
        /// </summary>
        public void setArrows(bool LeftUp, bool Left, bool LeftDown, bool Down, bool RightDown, bool Right, bool RightUp, bool Up)
        {
            bLeftUp = LeftUp;
            bLeft = Left;
            bLeftDown = LeftDown;
            bDown = Down;
            bRightDown = RightDown;
            bRight = Right;
            bRightUp = RightUp;
            bUp = Up;
        }

        /// <summary>
        /// Hides the inherited Control.Text, so code that holds this control as a Control reads and
        /// writes the base property instead. Setting this property repaints at once through
        /// Refresh.
        /// </summary>
        public string Text
        {
          get { return sText;           }
          set { sText = value; this.Refresh();   }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Greedy word wrap that splits words on single spaces. A word joins the current line while
        /// the measured width of the line plus a space and the word stays below pixels. Otherwise
        /// the current line is stored and the word starts a new one. A token that is exactly \r\n
        /// ends the current line. Widths are measured with drawingMain.myPenFont, and empty text
        /// yields an empty string.
        /// </summary>
        private static string WrapText(Graphics inputGFX, string text, double pixels, string fontFamily, float emSize)
        {
            string[] originalLines = text.Split(new string[] { " " }, StringSplitOptions.None);

            List<string> wrappedLines = new List<string>();

            string newLine = "";
            double actualWidth = 0;
            for (int i = 0; i < originalLines.Count(); i++)
            {
                string sCheck = "";
                if (i == 0)
                    sCheck = originalLines[i];
                else
                    sCheck = newLine + " " + originalLines[i];

                if (string.Compare(originalLines[i], "\r\n") == 0)
                {
                    wrappedLines.Add(newLine);
                    newLine = "";
                }
                else
                {
                    if (string.Compare(sCheck, "") != 0)
                    {
                        actualWidth = MeasureDisplayStringWidth(inputGFX, sCheck, drawingMain.myPenFont);

                        if (actualWidth < pixels)
                        {
                            newLine = sCheck;
                        }
                        else
                        {
                            wrappedLines.Add(newLine);
                            newLine = originalLines[i];
                        }

                        // special case if we're on the last word, add the line
                        if (i == originalLines.Count() - 1)
                            wrappedLines.Add(newLine);
                    }
                }
            }

            // join the lines
            string sTemp = "";
            // Joins the lines with \n and then splits again on both \r\n and \n. Breaks that sit
            // inside a space-separated token therefore also count as lines before the limit is
            // applied.
            for (int i = 0; i < wrappedLines.Count(); i++)
            {
                if (i > 0)
                    sTemp += "\n";

                sTemp += wrappedLines[i];
            }
            
            //LimitcommentSize
            string[] sWrappedLines = sTemp.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            sTemp = "";
            for (int i = 0; i < sWrappedLines.Count(); i++)
            {
                // i <= 6 keeps indices 0 through 6, so seven lines are kept and the rest are
                // dropped.
                if (i <= 6) //max number of lines in a comment
                {
                    if (i > 0)
                        sTemp += "\n";
                    sTemp += sWrappedLines[i];
                }
            }

            return sTemp;
        }

        /// <summary>
        /// Measures the pixel width of the whole string by asking GDI+ for the bounds of one
        /// character range covering it inside a 1000 by 1000 layout box. The right edge plus 1 is
        /// truncated to int, so a right edge of 56.4 gives 57.
        /// </summary>
        public static int MeasureDisplayStringWidth(Graphics graphics, string text, Font font)
        {
            StringFormat format = new StringFormat();
            RectangleF rect = new RectangleF(0, 0, 1000, 1000);
            CharacterRange[] ranges = { new CharacterRange(0, text.Length) };
            Region[] regions = new Region[1];

            format.SetMeasurableCharacterRanges(ranges);

            regions = graphics.MeasureCharacterRanges(text, font, rect, format);
            rect = regions[0].GetBounds(graphics);
            regions[0].Dispose();
            format.Dispose();

            return (int)(rect.Right + 1.0f);
        }

        /// <summary>
        /// Draws one note with its top-left corner at (xOffset, yOffset). The panel is 3 cell
        /// widths by 3 cell heights, taken from drawingMain for flowchart projects, and its fill is
        /// inset 4 pixels on each side. The 39-pixel note image sits 50 pixels left of the right
        /// edge and 12 pixels below the top.
        /// </summary>
        public static void drawNote(Graphics inputGFX, NoteData inputNoteData, int xOffset, int yOffset)
        {
            int arrowwidth = 7;

            SolidBrush myBGBrush = new SolidBrush(Color.FromArgb(238,238,238));
            SolidBrush myTileBrush = new SolidBrush(Color.FromArgb(153, 153, 153));

            inputGFX.FillRectangle(myBGBrush, xOffset + 4, yOffset + 4, drawingMain.getCellWidth(Form2.ProjectType.FlowChart) * 3 - 8, drawingMain.getCellHeight(Form2.ProjectType.FlowChart) * 3 - 8);
            inputGFX.DrawImage(Renrorio.Properties.Resources.postIt, xOffset + 3 * drawingMain.getCellWidth(Form2.ProjectType.FlowChart) - 10 - 40, 
                yOffset + 12, 39, 39);

            {
                int arrowStartSizeFromEdge = 3;

                int arrowSlope = 10;

                // Corner arrows are right triangles with 10-pixel legs running along the two
                // edges, with the right angle 3 pixels in from the corner.
                Point[] arrowLeftUp = {new Point(xOffset +arrowStartSizeFromEdge, yOffset + arrowStartSizeFromEdge),
                                              new Point(xOffset +arrowStartSizeFromEdge + arrowSlope, yOffset + arrowStartSizeFromEdge),
                                              new Point(xOffset +arrowStartSizeFromEdge, yOffset + arrowStartSizeFromEdge + arrowSlope)};

                if (inputNoteData.bLeftUp)
                    inputGFX.FillPolygon(myTileBrush, arrowLeftUp);

                // xRight and yBottom are the right and bottom edges of the panel.
                int xRight = xOffset + drawingMain.getCellWidth(Form2.ProjectType.FlowChart) * 3;
                int yBottom = yOffset + drawingMain.getCellHeight(Form2.ProjectType.FlowChart) * 3;

                Point[] arrowRightUp = {new Point(xRight- arrowStartSizeFromEdge,yOffset + arrowStartSizeFromEdge),
                                              new Point(xRight- arrowStartSizeFromEdge - arrowSlope, yOffset + arrowStartSizeFromEdge),
                                              new Point(xRight- arrowStartSizeFromEdge, yOffset + arrowStartSizeFromEdge + arrowSlope)};

                if (inputNoteData.bRightUp)
                    inputGFX.FillPolygon(myTileBrush, arrowRightUp);

                Point[] arrowRightDown = {new Point(xRight- arrowStartSizeFromEdge,yBottom- arrowStartSizeFromEdge),
                                              new Point(xRight- arrowStartSizeFromEdge - arrowSlope, yBottom- arrowStartSizeFromEdge),
                                              new Point(xRight- arrowStartSizeFromEdge, yBottom- arrowStartSizeFromEdge - arrowSlope)};

                if (inputNoteData.bRightDown)
                    inputGFX.FillPolygon(myTileBrush, arrowRightDown);

                Point[] arrowLeftDown = {new Point(xOffset +arrowStartSizeFromEdge, yBottom- arrowStartSizeFromEdge),
                                              new Point(xOffset +arrowStartSizeFromEdge + arrowSlope, yBottom- arrowStartSizeFromEdge),
                                              new Point(xOffset +arrowStartSizeFromEdge, yBottom- arrowStartSizeFromEdge - arrowSlope)};

                if (inputNoteData.bLeftDown)
                    inputGFX.FillPolygon(myTileBrush, arrowLeftDown);


                // Edge arrows are triangles whose tip sits 3 pixels in from the middle of an edge.
                // Each base corner is offset (int)(0.707 * 10) = 7 pixels along and across the
                // edge, so the base is 14 pixels wide and 7 deep.
                if (inputNoteData.bUp)
                {
                    int xTip = xOffset + (xRight - xOffset) / 2;
                    int yTip = yOffset + arrowStartSizeFromEdge;
                    Point[] arrowUp = {new Point(xTip,yTip),
                                          new Point( xTip - (int)(.707*arrowSlope), yTip + (int)(.707*arrowSlope)),
                                          new Point( xTip + (int)(.707*arrowSlope), yTip + (int)(.707*arrowSlope))};

                    inputGFX.FillPolygon(myTileBrush, arrowUp);
                }
                if (inputNoteData.bDown)
                {
                    int xTip = xOffset + (xRight - xOffset) / 2;
                    int yTip = yBottom - arrowStartSizeFromEdge;
                    Point[] arrowDown = {new Point(xTip,yTip),
                                          new Point( xTip - (int)(.707*arrowSlope), yTip - (int)(.707*arrowSlope)),
                                          new Point( xTip + (int)(.707*arrowSlope), yTip - (int)(.707*arrowSlope))};

                    inputGFX.FillPolygon(myTileBrush, arrowDown);
                }
                if (inputNoteData.bRight)
                {
                    int xTip = xRight - arrowStartSizeFromEdge;
                    int yTip = yOffset + (yBottom - yOffset) / 2;
                    Point[] arrowRight = {new Point(xTip,yTip),
                                          new Point( xTip- (int)(.707*arrowSlope), yTip + (int)(.707*arrowSlope)),
                                          new Point( xTip- (int)(.707*arrowSlope), yTip - (int)(.707*arrowSlope))};

                    inputGFX.FillPolygon(myTileBrush, arrowRight);
                }
                if (inputNoteData.bLeft)
                {
                    int xTip = xOffset + arrowStartSizeFromEdge;
                    int yTip = yOffset + (yBottom - yOffset) / 2;
                    Point[] arrowLeft = {new Point(xTip,yTip),
                                          new Point( xTip+ (int)(.707*arrowSlope), yTip + (int)(.707*arrowSlope)),
                                          new Point( xTip+ (int)(.707*arrowSlope), yTip - (int)(.707*arrowSlope))};

                    inputGFX.FillPolygon(myTileBrush, arrowLeft);
                }
            }

            {
                // The text is drawn as given in sText, not wrapped here, 11 pixels in from the
                // top-left corner: 4 for the inset plus the 7-pixel arrow width.
                inputGFX.DrawString(inputNoteData.sText, drawingMain.myPenFont, Brushes.Black, xOffset + 4 + arrowwidth, yOffset + 4 + arrowwidth);
            }
            myBGBrush.Dispose();
            myTileBrush.Dispose();

        }

        /// <summary>
        /// Clears the 3-by-3-cell area to white and wraps sText to 185 minus both arrow widths, 171
        /// pixels. The result is stored in sParsedText before the note data is built from this
        /// control, and the note is then drawn at the control's origin.
        /// </summary>
        private void commentPreview_Paint(object sender, PaintEventArgs e)
        {
            int arrowwidth = 7;


            RectangleF rect = new RectangleF(0,0, drawingMain.getCellWidth(Form2.ProjectType.FlowChart) * 3, drawingMain.getCellHeight(Form2.ProjectType.FlowChart) * 3);
            e.Graphics.FillRectangle(Brushes.White, rect);

            sParsedText = WrapText(e.Graphics, sText, 185 - 2 * arrowwidth, "Tahoma", 11.6f);

            drawNote(e.Graphics, NoteData.getNoteData(this, new NoteData(), ""), 0, 0);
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
            this.SuspendLayout();
            // 
            // commentPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "commentPreview";
            this.Size = new System.Drawing.Size(198, 120);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.commentPreview_Paint);
            this.ResumeLayout(false);
        }
    }

}
