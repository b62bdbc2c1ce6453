/*
 * Implements a hand-drawn push button that holds no event handlers: the caller forwards mouse
 * positions and uses the returned booleans to decide when to redraw or act. mouseDown arms the
 * button, mouseUp reports a completed click, and mouseMove reports hover changes, all using the
 * same inclusive bounds test. Down and Hover, set by those calls, then choose the fill, outline
 * and gloss colours in draw.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Renrorio
{
    public class buttonSimple
    {
        private Point ptLocation = new Point();
        private int iWidth = 120, iHeight = 30;
        private string sText = "";
        /// <summary>
        /// bVisible starts false, so a new button ignores presses and releases and draws nothing
        /// until Visible is set to true.
        /// </summary>
        private bool bEnabled = true, bDown = false, bHover = false, bVisible = false;
        public bool Enabled { get { return bEnabled; } set { bEnabled = value; } }
        public bool Down { get { return bDown; } set { bDown = value; } }
        public bool Hover { get { return bHover; } set { bHover = value; } }
        public bool Visible { get { return bVisible; } set { bVisible = value; } }
        public Point Location { get { return ptLocation; } set { ptLocation = value; } }
        public int Width { get { return iWidth; } set { iWidth = value; } }
        public int Height { get { return iHeight; } set { iHeight = value; } }

        /// <summary>
        /// Returns true only when a visible, enabled button is pressed inside its bounds, and arms
        /// Down so the following mouseUp can count as a click.
        /// </summary>
        public bool mouseDown(Point pt)
        {
            if (Visible == false || bEnabled == false) return false;
            if (InRange(pt))
            {
                Down = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// True means a click: the release is inside the bounds and Down was armed. Any other
        /// release on a visible, enabled button clears Down, so dragging off before releasing
        /// cancels the click.
        /// </summary>
        public bool mouseUp(Point pt)
        {
            if (Visible == false || bEnabled == false) return false;
            if (InRange(pt) && Down == true)
            {
                Down = false;
                return true;
            }
            Down = false;
            return false;
        }
        /// <summary>
        /// Returns true only when hover flips, for example on first entering the bounds, so callers
        /// redraw only on a change. Visible and Enabled are not checked here.
        /// </summary>
        public bool mouseMove(Point pt)
        {
            if (InRange(pt) )
            {
                if (Hover == false)
                {
                    Hover = true;
                    return true;
                }
            }
            else
            {
                if (Hover == true)
                {
                    Hover = false;
                    return true;
                }
            }
            return false;
        }
    
        /// <summary>
        /// Both edges count as inside: with Location.X 10 and Width 120, X values from 10 to 130
        /// match, a span of 121 pixels.
        /// </summary>
        public bool InRange(Point pt)
        {
            if (pt.X >= Location.X)
            {
                if (pt.X <= Location.X + Width)
                {
                    if (pt.Y >= Location.Y)
                    {
                        if (pt.Y <= Location.Y + Height)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        public string Text { get { return sText; } set { sText = value; } }

        /// <summary>
        /// Builds a 16-pixel Tahoma font for each call and disposes of it once drawing ends.
        /// </summary>
        public void draw(Graphics gfx, float fIPenHalf = 1.0f)
        {
            using (Font fontIO = new Font("Tahoma", 16, FontStyle.Regular, GraphicsUnit.Pixel))
                draw(gfx, fontIO, fIPenHalf);
        }        

        /// <summary>
        /// fIPenHalf is half the outline thickness: the outline pen is twice it, and the gloss is
        /// inset by three times it.
        /// </summary>
        public void draw(Graphics gfx, Font fontIO, float fIPenHalf = 1.0f, int iYTextOffset = 0)
        {  
            if (Visible == false) return;

            Pen pen = new Pen(Brushes.Black, fIPenHalf * 2);
            SolidBrush sb = new SolidBrush(Color.Black);
            if (bEnabled == false)
            {
                sb.Dispose();
                sb = new SolidBrush(Color.LightGray);
            }
            // The pen is rebuilt from sb, so the outline takes the same black or light gray as the
            // text.
            pen.Dispose();
            pen = new Pen(sb, fIPenHalf * 2);
            // draw rounded rectangle
            GraphicsPath gp = drawingMain.getRoundedRectangle(ptLocation.X, ptLocation.Y, 5, iWidth, iHeight);
            if (Hover == true && bEnabled == true)
            {
                using (SolidBrush fill = new SolidBrush(Color.FromArgb(200, 200, 200)))
                    gfx.FillPath(fill, gp);
            }
            else
            {
                using (SolidBrush fill = new SolidBrush(Color.FromArgb(240, 240, 240)))
                    gfx.FillPath(fill, gp);
            }
            gfx.DrawPath(pen, gp);
            if (Down == true)
            {
                // When pressed, a white outline inset by 1 pixel is drawn, at half the outer
                // outline's width.
                gp = drawingMain.getRoundedRectangle(ptLocation.X + 1, ptLocation.Y + 1, 5, iWidth - 2, iHeight - 2);
                Pen penWhite = new Pen(Brushes.White, fIPenHalf);
                gfx.DrawPath(penWhite, gp);
                penWhite.Dispose();
            }
            // For fIPenHalf 1 on a 120 by 30 button, the gloss starts 3 pixels in, with a radius
            // argument of 3, a width of 114 and a height of 20.
            GraphicsPath gloss = setupHardwareIOButton.getRoundedGloss((int)(fIPenHalf * 3) + ptLocation.X, (int)(fIPenHalf * 3) + ptLocation.Y, iHeight / 8, iWidth - (int)(fIPenHalf * 6), iHeight * 2 / 3);
            Color ltGray = Color.FromArgb(180, 180, 180);
            Color edgeGray = Color.FromArgb(250, 250, 250);
            if (Hover == true && bEnabled == true)
            {
                ltGray = Color.FromArgb(150, 150, 150);
                edgeGray = Color.FromArgb(220, 220, 220);
            }
            // The gradient band covers only the top third, 10 pixels for a height of 30, at an
            // angle of 263 degrees.
            Rectangle stopGradientRectangle = new Rectangle((int)(fIPenHalf * 3) + ptLocation.X, (int)(fIPenHalf * 3) + ptLocation.Y, iWidth - (int)(fIPenHalf * 6), iHeight / 3);
            LinearGradientBrush lgb = new LinearGradientBrush(stopGradientRectangle, edgeGray, ltGray, 90 + 180 - 7);
            gfx.FillPath(lgb, gloss);
            lgb.Dispose();
            int iStringWidth = drawingMain.getStringWidth(Text, fontIO, gfx);
            // The text is centred horizontally using its measured width: 60-pixel text on a
            // 120-pixel button starts 30 pixels in, then sits 3 pixels plus iYTextOffset below the
            // top.
            gfx.DrawString(Text, fontIO, sb, Location.X + Width / 2 - iStringWidth / 2, Location.Y + 3 + iYTextOffset);
            pen.Dispose();
            sb.Dispose();
        }
    }
}
