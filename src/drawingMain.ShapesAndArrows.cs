/*
 * Draws small GDI+ figures for a ladder-style drawing surface and holds the pens, brushes and
 * fonts that the drawing code shares. getRoundedRectangle only builds a path and hands it to the
 * caller, who must dispose it. The other drawing methods build a path and paint it onto the
 * Graphics they are given, then dispose the path themselves. drawSubParamShape draws a two-part
 * parameter badge. It then labels the badge with myPenFont or marks it with the two arrow methods.
 * The static pens, brushes and fonts are created once and shared by every caller.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Renrorio
{
    partial class drawingMain
    {
        /// <summary>
        /// Members are numbered from 1, so the default value 0 of this enum matches no named
        /// member.
        /// </summary>
        public enum dirFirst
        {
            right = 1,
            up = 2,
        }

        /// <summary>
        /// As with dirFirst, the default value 0 matches none of these statuses.
        /// </summary>
        public enum ConnectionLineStatus
        {
            placed = 1,
            valid = 2,
            invalid = 3,
        }

        public enum rungHeaderPosition
        {
            top = 1,
            middle = 2,
            bottom = 3,
            none = 4,
        }

        #region "Draw Things"
        /// <summary>
        /// Returns a closed path traced clockwise from the upper-left corner, with quarter-circle
        /// corners of diameter 2*iRadius. For example, (0,0,r=5,100,40) gives corner boxes of 10x10
        /// at x 0 and 90 and y 0 and 30. The straight edges run between 5 and 95 horizontally and
        /// between 5 and 35 vertically.
        /// </summary>
        public static GraphicsPath getRoundedRectangle(int iX, int iY, int iRadius,  int iWidth, int iHeight)
        {

            int x = iX;
            int y = iY;

            int w = iWidth;
            int h = iHeight;

            int iRoundRectRadius = iRadius;
            int u = x + w;     // X-coordinate of right of rectangle
            int v = y + h;     // Y-coordinate of bottom of rectangle
            int m = u - iRoundRectRadius;      // X-coordinates where the circle centers are
            int o = v - iRoundRectRadius;      // Y-coordinates where the circle centers are
            int n = x + iRoundRectRadius;      // X-coordinates where the circle centers are
            int p = y + iRoundRectRadius;      // Y-coordinates where the circle centers are
            int d = iRoundRectRadius * 2; // Diameter of rounded corner circles
            int q = u - d;     // Corner arc X-start
            int r = v - d;     // Corner arc Y-start
            GraphicsPath gp = new GraphicsPath();

            gp.StartFigure();
            // GDI+ measures angles in degrees clockwise from the positive x-axis because y grows
            // downward, so a start of 180 with a sweep of 90 traces the top-left quarter.
            gp.AddArc(x, y, d, d, 180, 90);  // Upper left corner arc (\)
            gp.AddLine(n, y, m, y);         // Top horizontal line
            gp.AddArc(q, y, d, d, 270, 90);  // Upper right corner arc (/)
            gp.AddLine(u, p, u, o);           // Right vertical line
            gp.AddArc(q, r, d, d, 0, 90);   // Lower right corner arc (\)
            gp.AddLine(m, v, n, v);           // Bottom horizontal line
            gp.AddArc(x, r, d, d, 90, 90);   // Lower left corner arc (/)
            gp.AddLine(x, o, x, p);             // Left vertical line
            gp.CloseFigure();
            return gp;

        }

        /// <summary>
        /// Draws a badge made of two closed half-shapes split by a diagonal. The left half is
        /// filled lime for a value parameter and the right half for a by-ref one. Both halves get a
        /// gray outline. The arcs use diameter 2*iRadius, so they fit the badge's height only when
        /// iRadius is about half of iHeight.
        /// </summary>
        public static void drawSubParamShape(Graphics inputGFX, int iX, int iY, int iRadius, int iWidth, int iHeight, bool bEmbedded, bool bPassByRef)
        {
            int iOffset = 1;
            int x = iX + iOffset;
            int y = iY + iOffset;

            int w = iWidth - (iOffset * 2);
            // Height loses three offsets and width only two, so the bottom edge ends at
            // iY+iHeight-2 while the right edge ends at iX+iWidth-1.
            int h = iHeight - (iOffset * 3);

            int iRoundRectBig = iRadius;
            int u = x + w;     // X-coordinate of right of rectangle
            int v = y + h;     // Y-coordinate of bottom of rectangle

            // Example: iX=0, iWidth=60, iRadius=8 gives x=1, w=58, u=59, and w/5=11 by integer
            // division. The in-diagonal then runs from x=40 at the top to x=15 at the bottom. The
            // out-diagonal runs from x=20 at the bottom to x=45 at the top.
            int tangentIn_startX = (u - iRoundRectBig - (w / 5));
            int tangentIn_startY = (y - (iOffset * 0));
            int tangentIn_endX = (x + 14);
            int tangentIn_endY = (v + (iOffset * 0));


            int tangentOut_startX = (x + iRoundRectBig + (w / 5));
            int tangentOut_startY = (v + (iOffset * 0));
            int tangentOut_endX = (u - 14);
            int tangentOut_endY = (y + (iOffset * 0));

            int d = iRoundRectBig * 2; // Diameter of rounded corner circles

            GraphicsPath gp = new GraphicsPath();

            gp.StartFigure();
            // The arc box is anchored at v-d so the left half-circle ends on the bottom edge.
            // CloseFigure joins the diagonal's lower end back to the arc's start.
            gp.AddArc(x, v - d, d, d, 90, 180);  // Left half circle
            gp.AddLine(tangentIn_startX, tangentIn_startY, tangentIn_endX, tangentIn_endY);
            gp.CloseFigure();
            if (!bPassByRef)
            {
                inputGFX.FillPath(Brushes.Lime, gp);
            }
            inputGFX.DrawPath(Pens.Gray, gp);





            // Each half needs its own path, because its fill depends on bPassByRef independently.
            gp.Dispose();
            gp = new GraphicsPath();
            gp.StartFigure();
            gp.AddArc(u - d, y, d, d, 270, 180);  // Right half circle
            // Shifting the out-diagonal one pixel left keeps its outline from overlapping the
            // in-diagonal's stroke.
            gp.AddLine(tangentOut_startX - 1, tangentOut_startY, tangentOut_endX - 1, tangentOut_endY);
            gp.CloseFigure();
            if (bPassByRef)
            {
                inputGFX.FillPath(Brushes.Lime, gp);
            }
            inputGFX.DrawPath(Pens.Gray, gp);
            gp.Dispose();

            // Labels and arrows are placed from the raw iX/iY, not from the one-pixel inset x/y
            // used by the shape.
            if (bEmbedded)
            {
                inputGFX.DrawString("in", myPenFont, Brushes.Black, iX + 6, iY + 2);
                inputGFX.DrawString("out", myPenFont, Brushes.Black, iX + 28, iY + 3);
            }
            else
            {
                drawArrowLeftToRight(inputGFX, iX, iY, 6, 5);
                drawArrowLeftToRight(inputGFX, iX, iY, 35, 2);
                drawArrowRightToLeft(inputGFX, iX, iY, 35, 8);
            }

        }


        /// <summary>
        /// Fills a right-pointing arrow about 12.5 px wide and 7.8 px tall, drawn at the offset
        /// from (iX,iY). The shaft spans y from 2.86 to 4.94. The head starts at x 5.85, widens to
        /// full height at 8.58 and meets the tip at x 12.48, y 3.9.
        /// </summary>
        public static void drawArrowLeftToRight(Graphics inputGFX, int iX, int iY, float fOffsetX, float fOffsetY)
        {
            // Every coordinate is a design unit times 0.13, so 96 units becomes 12.48 px and 60
            // units becomes 7.8 px.
            float ARROW_MULT = 0.13f;


            float left_rect_x = iX + fOffsetX;
            float left_rect_y = iY + fOffsetY + ARROW_MULT * 22;

            float right_rect_x = iX + fOffsetX + ARROW_MULT * 66;



            float tri_k_x = iX + fOffsetX + ARROW_MULT * 45;
            float tri_k_y = iY + fOffsetY;

            float tri_point_x = right_rect_x;
            float tri_point_y = iY + fOffsetY;

            float tri_g_x = iX + fOffsetX + ARROW_MULT * 96;
            float tri_g_y = iY + fOffsetY + ARROW_MULT * 30;

            float tri_bot_x = right_rect_x;
            float tri_bot_y = iY + fOffsetY + ARROW_MULT * 60;

            float tri_j_x = iX + fOffsetX + ARROW_MULT * 45;
            float tri_j_y = iY + fOffsetY + ARROW_MULT * 60;

            float rect_bot_right_y = iY + fOffsetY + ARROW_MULT * 38;



            GraphicsPath pathArrow = new GraphicsPath();

            pathArrow.StartFigure();
            // Inside a figure, GraphicsPath joins each AddLine to the end of the previous one, so
            // the filled polygon visits these points in order. The shape goes out along the top of
            // the shaft, around the head, and back along the bottom of the shaft.
            pathArrow.AddLine(left_rect_x, left_rect_y, right_rect_x, left_rect_y);
            pathArrow.AddLine(tri_k_x, tri_k_y, tri_point_x, tri_point_y);
            pathArrow.AddLine(tri_point_x, tri_point_y, tri_g_x, tri_g_y);
            pathArrow.AddLine(tri_bot_x, tri_bot_y, tri_j_x, tri_j_y);
            pathArrow.AddLine(right_rect_x, rect_bot_right_y, left_rect_x, rect_bot_right_y);
            pathArrow.CloseFigure();


            inputGFX.FillPath(Brushes.Black, pathArrow);
            pathArrow.Dispose();
        }

        /// <summary>
        /// The mirror of drawArrowLeftToRight, with the tip at the left edge at 30 units down (3.9
        /// px). The head spans 0 to 51 units across and the shaft spans 22 to 38 units down, out to
        /// 96 units.
        /// </summary>
        public static void drawArrowRightToLeft(Graphics inputGFX, int iX, int iY, float fOffsetX, float fOffsetY)
        {
            float ARROW_MULT = 0.13f;


            float left_point_x = iX + fOffsetX;
            float left_point_y = iY + fOffsetY + ARROW_MULT * 30;

            float left_down_x = iX + fOffsetX + ARROW_MULT * 30;
            float left_down_y = iY + fOffsetY;

            float tri_bcd_x = iX + fOffsetX + ARROW_MULT * 51;
            float tri_bcd_y = iY + fOffsetY;

            float tri_left_to_point_x = left_down_x;
            float tri_left_to_point_y = iY + fOffsetY + ARROW_MULT * 22;

            float rect_top_right_x = iX + fOffsetX + ARROW_MULT * 96;
            float rect_top_right_y = iY + fOffsetY + ARROW_MULT * 22;

            float bottom_from_right_x = iX + fOffsetX + ARROW_MULT * 96;
            float bottom_from_right_y = iY + fOffsetY + ARROW_MULT * 38;

            float bottom_begin_from_rect_x = left_down_x;
            float bottom_begin_from_rect_y = iY + fOffsetY + ARROW_MULT * 60;

            float tri_lmn_x = iX + fOffsetX + ARROW_MULT * 51;
            float tri_lmn_y = iY + fOffsetY + ARROW_MULT * 60;




            GraphicsPath pathArrow = new GraphicsPath();

            pathArrow.StartFigure();
            // The vertex order is tip, head top, head back corner, shaft top, shaft end, shaft
            // bottom, head bottom, head bottom left. CloseFigure then returns the outline to the
            // tip.
            pathArrow.AddLine(left_point_x, left_point_y, left_down_x, left_down_y);
            pathArrow.AddLine(left_down_x, left_down_y, tri_bcd_x, tri_bcd_y);
            pathArrow.AddLine(tri_left_to_point_x, tri_left_to_point_y, rect_top_right_x, rect_top_right_y);
            pathArrow.AddLine(bottom_from_right_x, bottom_from_right_y, tri_left_to_point_x, bottom_from_right_y);
            pathArrow.AddLine(tri_lmn_x, tri_lmn_y, bottom_begin_from_rect_x, bottom_begin_from_rect_y);
            pathArrow.CloseFigure();


            inputGFX.FillPath(Brushes.Black, pathArrow);
            pathArrow.Dispose();
        }




        #endregion























        /// <summary>
        /// The wire pens stroke at widths 5, 2 and 6; the widest of the three is penWireShadow.
        /// </summary>
        public static Pen penWireOutside = new Pen(Color.FromArgb(255, 169, 169, 169), 5);

        public static Pen penWireInside = new Pen(Brushes.Gainsboro, 2);

        public static Pen penWireShadow = new Pen(Brushes.Gainsboro, 6);

        /// <summary>
        /// Unlike the static members around them, these paths are per instance, so each drawingMain
        /// owns its own three paths.
        /// </summary>
        GraphicsPath pathVarOuter = new GraphicsPath();
        GraphicsPath pathVarInner = new GraphicsPath();
        GraphicsPath pathVarDataType = new GraphicsPath();





        /// <summary>
        /// GraphicsUnit.Pixel fixes these sizes in device pixels instead of points.
        /// </summary>
        private static Font fontGrid = new Font("Times New Roman", 19.9f, FontStyle.Regular, GraphicsUnit.Pixel);
        private static Font fontGridSmall = new Font("Times New Roman", 15, FontStyle.Regular, GraphicsUnit.Pixel);
        private static Font fontGridVerySmall = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Pixel);

        public static int iFlowConnectOffset = 1;

        static SolidBrush brushInner = new SolidBrush(Color.FromArgb(255, 255, 255));

        static SolidBrush brushOuter = new SolidBrush(Color.FromArgb(120, 120, 120));
        /// <summary>
        /// A light red brush kept apart from the neutral inner and outer brushes.
        /// </summary>
        static SolidBrush solidBrushError = new SolidBrush(Color.FromArgb(255, 160, 160));

        /// <summary>
        /// drawSubParamShape writes its "in" and "out" labels in this font.
        /// </summary>
        public static Font myPenFont = new Font("Tahoma", 11.6f, FontStyle.Regular, GraphicsUnit.Pixel);
        public static Font myPenFontBold = new Font("Tahoma", 16, FontStyle.Bold, GraphicsUnit.Pixel);
        static Font mySmallerFont = new Font("Tahoma", 10, FontStyle.Regular, GraphicsUnit.Pixel);

        static Font fontBold = new Font("Tahoma", 15, FontStyle.Bold, GraphicsUnit.Pixel);




    }
}
