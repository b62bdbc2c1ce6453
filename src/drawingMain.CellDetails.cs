/*
 * Draws the inner content of diagram cells once a cell's position and project type are known.
 * drawCellDetails is the dispatcher: it tests the cell's CellType in a fixed order and either
 * draws a short label itself or hands off to a per-type helper such as drawDetailsMotionIn,
 * drawDetailsMotionOut or drawDetailsLoop. Each helper casts the cell's specific field to the data
 * class its type carries, so a cell whose specific object does not match its type fails with an
 * invalid cast. The two motion helpers also copy pin addresses from the connection dictionary into
 * that data before drawing. drawFunctionBlockVectors and drawFlowCommentImage paint cell
 * backgrounds: a layered rounded frame with a notched corner, and a comment box or note.
 */
namespace Renrorio
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    internal partial class drawingMain
    {
        /// <summary>
        /// Builds the frame from two nested rounded paths: an outer one inset 4 px with a vertical
        /// grey gradient and grey outline, and an inner one inset 8 px with a flat fill and a white
        /// tab cut into its top-right corner. Size follows the cell's span: a cell 2 wide with cell
        /// width W gets an outer path 2W-8 px wide and an inner path 2W-16 px wide.
        /// </summary>
        public static void drawFunctionBlockVectors(Graphics myGraphics, drawingCell myDrawingCell, Form2.ProjectType myType)
        {
            // Flat fill for the inner panel; it is disposed only after the whole frame is drawn.
            SolidBrush brush = new SolidBrush(Color.FromArgb(0xf4, 0xf4, 0xf4));
            int cellsHigh = cell.getCellsHigh(myType, myDrawingCell.myCell);
            int cellsWide = cell.getCellsWide(myType, myDrawingCell.myCell);
            int ix = myDrawingCell.x + 4;
            int iy = myDrawingCell.y + 4;
            // A 4 px inset on each side removes 8 px from the total span; the height is trimmed
            // the same way.
            int pixelsWide = (getCellWidth(myType) * cellsWide) - 8;
            int pixelsHigh = (getCellHeight(myType) * cellsHigh) - 8;
            Rectangle destRect = new Rectangle(ix, iy, pixelsWide, pixelsHigh);
            // An angle of 90 makes the gradient run top to bottom: light at the top edge of
            // destRect and darker at the bottom.
            LinearGradientBrush rgbBrush1 = new LinearGradientBrush(destRect, Color.FromArgb(0xf4, 0xf4, 0xf4), Color.FromArgb(0xc0, 0xc0, 0xc0), 90f, false);
            GraphicsPath path = getRoundedRectangle(ix, iy, 0x12, pixelsWide, pixelsHigh);
            myGraphics.FillPath(rgbBrush1, path);
            rgbBrush1.Dispose();
            // The outline is drawn after the fill so the border stays visible on top of the
            // gradient.
            myGraphics.DrawPath(Pens.Gray, path);
            // Second, smaller panel, inset another 4 px. It reuses ix, iy and the pixel sizes,
            // which the notch geometry below reads through x, y, pixelsW and pixelsH.
            ix = myDrawingCell.x + 8;
            iy = myDrawingCell.y + 8;
            pixelsWide = (getCellWidth(myType) * cellsWide) - 16;
            pixelsHigh = (getCellHeight(myType) * cellsHigh) - 16;
            // From here on path is the inner panel, which is filled now and outlined again at the
            // very end.
            path = getRoundedRectangle(ix, iy, 0x10, pixelsWide, pixelsHigh);
            myGraphics.FillPath(brush, path);
            int x = ix;
            int y = iy;
            int pixelsW = pixelsWide;
            int pixelsH = pixelsHigh;
            int radiusNotch = 0x10;
            int notchH = 30;
            int notchW = 0x27;
            int xRadiusNotch = radiusNotch * 2;
            // Left edge of the arc's 32 px bounding square, placed so the square sits flush
            // against the inner panel's right edge.
            int xCorner = (x + pixelsW) - xRadiusNotch;
            GraphicsPath gpCorner = new GraphicsPath();
            gpCorner.StartFigure();
            // A sweep from 270 to 360 degrees traces the panel's rounded top-right corner,
            // starting at the square's top middle and ending on the right edge 16 px below the
            // top.
            gpCorner.AddArc(xCorner, y, xRadiusNotch, xRadiusNotch, 270f, 90f);
            // From the arc's end the figure drops to y+30 and runs 39 px left, then climbs back to
            // the top edge. CloseFigure joins that point to the arc start, giving a tab 39 px wide
            // and 30 px tall.
            gpCorner.AddLine(x + pixelsW, y + notchH, (x + pixelsW) - notchW, y + notchH);
            gpCorner.AddLine((x + pixelsW) - notchW, y + notchH, (x + pixelsW) - notchW, y);
            gpCorner.CloseFigure();
            // White covers the grey panel inside the tab. Only the two straight edges are stroked
            // below; the arc and the top edge take their outline from the panel path.
            myGraphics.FillPath(Brushes.White, gpCorner);
            gpCorner.Dispose();
            myGraphics.DrawLine(Pens.Gray, x + pixelsW, y + notchH, (x + pixelsW) - notchW, y + notchH);
            myGraphics.DrawLine(Pens.Gray, (x + pixelsW) - notchW, y + notchH, (x + pixelsW) - notchW, y);
            // The inner outline is drawn last so it lies over the edges of the white tab.
            myGraphics.DrawPath(Pens.Gray, path);
            brush.Dispose();
        }

        /// <summary>
        /// When the cell carries note data, commentPreview.drawNote renders it at the cell's
        /// origin. Any non-null specific is cast to NoteData. Otherwise a light grey box fills the
        /// cell and the corner image is drawn.
        /// </summary>
        public static void drawFlowCommentImage(Graphics myGraphics, drawingCell myDrawingCell, Form2.ProjectType myType, Form1 inputForm1)
        {
            if (myDrawingCell.myCell.specific != null)
            {
                commentPreview.drawNote(myGraphics, (NoteData) myDrawingCell.myCell.specific, myDrawingCell.x, myDrawingCell.y);
            }
            else
            {
                // Always true on this path, so drawCornerImage always receives true for its passed
                // argument here.
                bool passed = true;
                int cellsHigh = cell.getCellsHigh(myType, myDrawingCell.myCell);
                int cellsWide = cell.getCellsWide(myType, myDrawingCell.myCell);
                // An override of 0 or more replaces the width from getCellsWide. A value of -1 or
                // below keeps the computed width.
                if (myDrawingCell.myCell.iCellsWideOverride > -1)
                {
                    cellsWide = myDrawingCell.myCell.iCellsWideOverride;
                }
                int cellWidth = getCellWidth(myType);
                int cellHeight = getCellHeight(myType);
                SolidBrush brush = new SolidBrush(Color.FromArgb(0xee, 0xee, 0xee));
                // Same 4 px inset as the function block frame: a cell 3 wide with a cell width of
                // 100 gets a box 292 px wide, starting 4 px in from the cell's left edge.
                myGraphics.FillRectangle(brush, myDrawingCell.x + 4, myDrawingCell.y + 4, (cellsWide * cellWidth) - 8, (cellsHigh * cellHeight) - 8);
                brush.Dispose();
                drawCornerImage(myDrawingCell, false, passed, false, cellsWide, myType);
            }
        }

        /// <summary>
        /// The if/else chain stops at the first match. The specific CellType tests therefore take
        /// precedence over the broad typesDrawing group tests in the last branch. Labels drawn here
        /// use myDrawingCell.myGraphics, while the helpers and the two images use the separately
        /// passed inputGraphics.
        /// </summary>
        public static void drawCellDetails(dictionaryConnections inputDictConns, drawingCell myDrawingCell, Form2.ProjectType myType, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form1 inputForm1, Form2 inputForm2)
        {
            // Left margin, read only by the caption drawn in the final branch.
            int x = 2 + myDrawingCell.x;
            // In flow charts, set and reset coils get a sentence layout and return early. The
            // plain coilSet and coilReset branches below then only run for other project types.
            if (myType == Form2.ProjectType.FlowChart)
            {
                if ((myDrawingCell.myCell.CellType == cell.types.coilSet) || (myDrawingCell.myCell.CellType == cell.types.coilReset))
                {
                    Point point;
                    point = new Point();
                    point.X = myDrawingCell.x + 10;
                    point.Y = myDrawingCell.y + 40;
                    int iExtraYOffset = 0;
                    // "turn" is drawn at y+35. The on/off word is drawn 153 px to its right at
                    // y+54, which leaves room for the variable between them.
                    myDrawingCell.myGraphics.DrawString("turn", myPenFont, Brushes.Black, (float) (point.X + 2), (float) (myDrawingCell.y + 0x23));
                    string sState = "off";
                    if (myDrawingCell.myCell.CellType == cell.types.coilSet)
                    {
                        sState = "on";
                    }
                    myDrawingCell.myGraphics.DrawString(sState, myPenFont, Brushes.Black, (float) (point.X + 0x9b), (float) (point.Y + 14));
                    // The cast requires the cell's specific to be a ConnectionSingle.
                    // iExtraYOffset is still 0, so the second offset passed is 10.
                    drawVariable(((ConnectionSingle) myDrawingCell.myCell.specific).eAddress1, "", Units.TimeUnits.none, inputDictConns, 0, 10 + iExtraYOffset, ref point, myDrawingCell.myGraphics, true, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    // Returning here stops the generic coil branches below from drawing a second
                    // label over this one.
                    return;
                }
            }
            if (myDrawingCell.myCell.CellType == cell.types.coilOut)
            {
                // Centres the label over the first cell column only: iTextX = cell x + cellWidth/2
                // - textWidth/2. For example, x 0, width 200 and text width 30 give 85.
                int stringWidth = getStringWidth("out", myPenFont, myDrawingCell.myGraphics);
                int iTextX = (myDrawingCell.x + (getCellWidth(myType) / 2)) - (stringWidth / 2);
                myDrawingCell.myGraphics.DrawString("out", myPenFont, Brushes.Black, (float) iTextX, (float) (myDrawingCell.y + 0x34));
                Point tl = new Point();
                tl.X = myDrawingCell.x + 10;
                tl.Y = myDrawingCell.y + 5;
                drawVariable(((ConnectionSingle) myDrawingCell.myCell.specific).eAddress1, "", Units.TimeUnits.none, inputDictConns, 10, 10, ref tl, myDrawingCell.myGraphics, true, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilSet)
            {
                // Same layout as the out label, only the text differs; each coil branch draws its
                // address variable from (x+10, y+5).
                int stringWidth = getStringWidth("set", myPenFont, myDrawingCell.myGraphics);
                int iTextX = (myDrawingCell.x + (getCellWidth(myType) / 2)) - (stringWidth / 2);
                myDrawingCell.myGraphics.DrawString("set", myPenFont, Brushes.Black, (float) iTextX, (float) (myDrawingCell.y + 0x34));
                Point tl = new Point();
                tl.X = myDrawingCell.x + 10;
                tl.Y = myDrawingCell.y + 5;
                drawVariable(((ConnectionSingle) myDrawingCell.myCell.specific).eAddress1, "", Units.TimeUnits.none, inputDictConns, 10, 10, ref tl, myDrawingCell.myGraphics, true, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilReset)
            {
                int stringWidth = getStringWidth("reset", myPenFont, myDrawingCell.myGraphics);
                int iTextX = (myDrawingCell.x + (getCellWidth(myType) / 2)) - (stringWidth / 2);
                myDrawingCell.myGraphics.DrawString("reset", myPenFont, Brushes.Black, (float) iTextX, (float) (myDrawingCell.y + 0x34));
                Point tl = new Point();
                tl.X = myDrawingCell.x + 10;
                tl.Y = myDrawingCell.y + 5;
                drawVariable(((ConnectionSingle) myDrawingCell.myCell.specific).eAddress1, "", Units.TimeUnits.none, inputDictConns, 10, 10, ref tl, myDrawingCell.myGraphics, true, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.start)
            {
                // The font is created on each call and disposed right after drawing.
                Font fontStart = new Font("Corbel", 25f, FontStyle.Bold, GraphicsUnit.Pixel);
                int stringWidth = getStringWidth("Start", fontStart, myDrawingCell.myGraphics);
                // Unlike the coil labels, Start is centred across the cell's full span. With 2
                // cells of 200 px and text 60 px wide, iTextX = x + 200 - 30.
                int iTextX = (myDrawingCell.x + ((getCellWidth(myType) * cell.getCellsWide(myType, myDrawingCell.myCell)) / 2)) - (stringWidth / 2);
                myDrawingCell.myGraphics.DrawString("Start", fontStart, Brushes.Black, (float) iTextX, (float) (myDrawingCell.y + 0x2d));
                fontStart.Dispose();
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilCalc)
            {
                // The int values that the detail helpers return are discarded by this dispatcher.
                drawDetailsCalculator(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilTimer)
            {
                drawDetailsTimer(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilNext)
            {
                // A fixed 36x30 image at (x+80, y+45), with no text or variable.
                inputGraphics.DrawImage(Renrorio.Properties.Resources.picNext, myDrawingCell.x + 80, myDrawingCell.y + 0x2d, 0x24, 30);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilCounter)
            {
                drawDetailsCounter(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilStatistics)
            {
                drawDetailsStatistics(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilCopy)
            {
                drawDetailsCopy(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilDataLog)
            {
                // Only the data-log, subroutine and timer-compare helpers receive a form argument.
                drawDetailsDataLog(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType, inputForm1);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilLoop)
            {
                drawDetailsLoop(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.motionIn)
            {
                drawDetailsMotionIn(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.motionOut)
            {
                drawDetailsMotionOut(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilLoopBreak)
            {
                inputGraphics.DrawImage(Renrorio.Properties.Resources.picLoopBreak, myDrawingCell.x + 80, myDrawingCell.y + 0x2d, 0x24, 30);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilShiftRotate)
            {
                drawDetailsShiftRotate(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilRamp)
            {
                drawDetailsRamp(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilPID)
            {
                drawDetailsPID(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.PWM)
            {
                drawDetailsPWM(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilSubroutine)
            {
                drawDetailsSubroutine(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType, inputForm1, false);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilSerialComm)
            {
                drawDetailsSerialComm(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilScale)
            {
                drawDetailsScale(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilDrum)
            {
                drawDetailsDrum(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.noop)
            {
                // The no-op label is centred over the first cell column, like the coil labels.
                int stringWidth = getStringWidth("no-op", myPenFont, myDrawingCell.myGraphics);
                int iTextX = (myDrawingCell.x + (getCellWidth(myType) / 2)) - (stringWidth / 2);
                myDrawingCell.myGraphics.DrawString("no-op", myPenFont, Brushes.Black, (float) iTextX, (float) (myDrawingCell.y + 0x34));
            }
            else if (myDrawingCell.myCell.CellType == cell.types.coilFilter)
            {
                drawDetailsFilter(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.TimerCompare)
            {
                drawDetailsTimerCompare(myDrawingCell, inputDictConns, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType, inputForm2);
            }
            else if ((((cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.contact) | cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.compare)) | cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.coil)) | cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.noop)))
            {
                new connection();
                // Contacts and coils show one address; compares show two, drawn left and right.
                if (cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.contact) || cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.coil))
                {
                    Point tl;
                    tl = new Point();
                    tl.X = myDrawingCell.x + 10;
                    tl.Y = myDrawingCell.y + 5;
                    int iExtraYOffset = 0;
                    // In flow charts the variable is pushed 36 px further down than in ladder
                    // diagrams.
                    if (myType == Form2.ProjectType.FlowChart)
                    {
                        iExtraYOffset = 0x24;
                    }
                    drawVariable(((ConnectionSingle) myDrawingCell.myCell.specific).eAddress1, "", Units.TimeUnits.none, inputDictConns, 10, 10 + iExtraYOffset, ref tl, myDrawingCell.myGraphics, true, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                }
                else if (cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.compare))
                {
                    Point tlLeft;
                    tlLeft = new Point();
                    tlLeft.X = myDrawingCell.x + 2;
                    tlLeft.Y = myDrawingCell.y + 15;
                    string hexString = "";
                    // Hex text is fetched only in hex display mode; otherwise hexString stays as
                    // initialised.
                    if (inputTagDecOrHex == Form1.tagDecOrHex.hex)
                    {
                        hexString = Element.getElementHexValAsString(((ConnectionDouble) myDrawingCell.myCell.specific).eAddress1.sAddress, ((ConnectionDouble) myDrawingCell.myCell.specific).eAddress1.sIndex, alElements, inputTagNameOrValue, Units.TimeUnits.none, inputDictConns);
                    }
                    // Compare cells are cast to ConnectionDouble, so they must carry two
                    // addresses. The left operand starts at (x+2, y+15).
                    drawVariableCompareLeft(myDrawingCell, ((ConnectionDouble) myDrawingCell.myCell.specific).eAddress1, inputDictConns, tlLeft, myDrawingCell.myGraphics, alElements, inputTagNameOrValue, hexString, myType, false, inputForm2);
                    Point tlRight;
                    tlRight = new Point();
                    // The right operand starts 101 px in, at the same height as the left one.
                    tlRight.X = myDrawingCell.x + 0x65;
                    tlRight.Y = myDrawingCell.y + 15;
                    string hexStringRight = "";
                    if (inputTagDecOrHex == Form1.tagDecOrHex.hex)
                    {
                        hexStringRight = Element.getElementHexValAsString(((ConnectionDouble) myDrawingCell.myCell.specific).eAddress2.sAddress, ((ConnectionDouble) myDrawingCell.myCell.specific).eAddress2.sIndex, alElements, inputTagNameOrValue, Units.TimeUnits.none, inputDictConns);
                    }
                    drawVariableCompareRight(myDrawingCell, ((ConnectionDouble) myDrawingCell.myCell.specific).eAddress2, inputDictConns, tlRight, myDrawingCell.myGraphics, alElements, inputTagNameOrValue, hexStringRight, myType);
                }
                string src = "";
                myDrawingCell.myGraphics.DrawString(src, myPenFont, Brushes.Black, (float) x, (float) ((myDrawingCell.y + (getCellHeight(myType) / 2)) - 0x25));
                // Ladder diagrams also draw the cell's note, starting from (x+13, y+14).
                if (myType == Form2.ProjectType.LadderLogic)
                {
                    Point tl;
                    tl = new Point();
                    tl.X = myDrawingCell.x + 13;
                    tl.Y = myDrawingCell.y + 14;
                    drawNote(myDrawingCell, 0, 0x41, ref tl, myDrawingCell.myGraphics, false);
                }
            }
        }

        /// <summary>
        /// Draws a high-speed counter block. It first scans every connection and copies the key of
        /// each pin with a matching motor-control role into the cell's data. If several connections
        /// share a role, the last one enumerated wins. If none matches, the stored address is kept.
        /// It then draws a title and action text chosen by myAction, and always returns 1.
        /// </summary>
        public static int drawDetailsMotionIn(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            Point tl;
            tl = new Point();
            // Body text is anchored at (x+43, y+40).
            tl.X = (myDrawingCell.x + 13) + 30;
            tl.Y = (myDrawingCell.y + 30) + 10;
            MotionInData specific = (MotionInData) myDrawingCell.myCell.specific;
            // The quadrature actions look up pins A and B. Every other action looks up the single
            // pulsed input.
            if ((specific.myAction == MotionInData.MotionInAction.QuadratureStart) || (specific.myAction == MotionInData.MotionInAction.QuadratureStop))
            {
                foreach (KeyValuePair<string, connection> pair in inputDictConns.dict)
                {
                    if (pair.Value.myMotorControlPinType == motorControlPinType.quadratureInputA)
                    {
                        specific.eQuadInputA.dtAddress = dataTypes._bit;
                        specific.eQuadInputA.sAddress = pair.Key;
                    }
                    else if (pair.Value.myMotorControlPinType == motorControlPinType.quadratureInputB)
                    {
                        specific.eQuadInputB.dtAddress = dataTypes._bit;
                        specific.eQuadInputB.sAddress = pair.Key;
                    }
                }
            }
            else
            {
                foreach (KeyValuePair<string, connection> pair2 in inputDictConns.dict)
                {
                    if (pair2.Value.myMotorControlPinType == motorControlPinType.pulsedInput)
                    {
                        specific.ePulsedInput.dtAddress = dataTypes._bit;
                        specific.ePulsedInput.sAddress = pair2.Key;
                    }
                }
            }
            // Titles are chosen by group: the three pulse actions share one title and the two
            // quadrature actions another, both drawn at (x+80, y+16).
            if (((specific.myAction == MotionInData.MotionInAction.CountUp) || (specific.myAction == MotionInData.MotionInAction.CountDown)) || (specific.myAction == MotionInData.MotionInAction.PulseStop))
            {
                inputGraphics.DrawString("High-Speed Pulse Counter", myPenFont, Brushes.Black, (float) (myDrawingCell.x + 80), (float) (myDrawingCell.y + 0x10));
            }
            if (specific.myAction == MotionInData.MotionInAction.CountUp)
            {
                inputGraphics.DrawString("Counts Up", myPenFont, Brushes.Black, (float) (tl.X + 0x9b), (float) (tl.Y + 4));
                drawVariable(specific.eCountValue, "", Units.TimeUnits.none, inputDictConns, 0, 0, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (specific.myAction == MotionInData.MotionInAction.CountDown)
            {
                inputGraphics.DrawString("Counts Down", myPenFont, Brushes.Black, (float) (tl.X + 0x9b), (float) (tl.Y + 4));
                drawVariable(specific.eCountValue, "", Units.TimeUnits.none, inputDictConns, 0, 0, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (specific.myAction == MotionInData.MotionInAction.PulseStop)
            {
                // Stop shows no variable. tl is shifted only to place its label, which ends up 89
                // px right of and 13 px below the starting anchor.
                tl.X += 0x12;
                tl.Y += 10;
                inputGraphics.DrawString("Stop Counter", myPenFont, Brushes.Black, (float) (tl.X + 0x47), (float) (tl.Y + 3));
            }
            if ((specific.myAction == MotionInData.MotionInAction.QuadratureStart) || (specific.myAction == MotionInData.MotionInAction.QuadratureStop))
            {
                inputGraphics.DrawString("High-Speed Quadrature Counter", myPenFont, Brushes.Black, (float) (myDrawingCell.x + 80), (float) (myDrawingCell.y + 0x10));
            }
            if (specific.myAction == MotionInData.MotionInAction.QuadratureStart)
            {
                tl.Y += 10;
                inputGraphics.DrawString("Start Counter", myPenFont, Brushes.Black, (float) (tl.X + 5), (float) (tl.Y + 3));
                // Only the start action shows the count variable; the stop action draws its label
                // alone.
                drawVariable(specific.eCountValue, "", Units.TimeUnits.none, inputDictConns, 0x4b, 0, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (specific.myAction == MotionInData.MotionInAction.QuadratureStop)
            {
                tl.Y += 10;
                inputGraphics.DrawString("Stop Counter", myPenFont, Brushes.Black, (float) (tl.X + 5 + 0x52), (float) (tl.Y + 3));
            }
            // The edge sentence appears only for pulse counting, 10 px below tl. drawVariable
            // received tl by ref and may have moved it.
            if ((specific.myAction == MotionInData.MotionInAction.CountUp) || (specific.myAction == MotionInData.MotionInAction.CountDown))
            {
                if (specific.myCauseToCount == MotionInData.MotionInCauseseToCount.RisingEdge)
                {
                    inputGraphics.DrawString("When your High-Speed Counter Input Pin Rises", myPenFont, Brushes.Black, (float) tl.X, (float) (tl.Y + 10));
                }
                else
                {
                    inputGraphics.DrawString("When your High-Speed Counter Input Pin Falls", myPenFont, Brushes.Black, (float) tl.X, (float) (tl.Y + 10));
                }
            }
            // A constant 1 regardless of what was drawn, unlike drawDetailsMotionOut, which
            // derives its result from tl.
            return 1;
        }

        /// <summary>
        /// Draws a stepper move or stop block. It returns a height in cells derived from where tl
        /// ends up after all rows are drawn.
        /// </summary>
        public static int drawDetailsMotionOut(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            Point tl;
            tl = new Point();
            tl.X = (myDrawingCell.x + 13) + 30;
            tl.Y = (myDrawingCell.y + 30) + 10;
            MotionOutData specific = (MotionOutData) myDrawingCell.myCell.specific;
            // Pins are looked up only while the stepper output address is empty. Once that address
            // is set, the direction pin is not refreshed either.
            if (string.Compare(specific.eStepperOutPin.sAddress, "") == 0)
            {
                foreach (KeyValuePair<string, connection> pair in inputDictConns.dict)
                {
                    if (pair.Value.myMotorControlPinType == motorControlPinType.stepperOut)
                    {
                        // The stepper pin is typed _i32 and the direction pin _bit.
                        specific.eStepperOutPin.dtAddress = dataTypes._i32;
                        specific.eStepperOutPin.sAddress = pair.Key;
                    }
                    else if (pair.Value.myMotorControlPinType == motorControlPinType.stepperDirection)
                    {
                        specific.eDirection.dtAddress = dataTypes._bit;
                        specific.eDirection.sAddress = pair.Key;
                    }
                }
            }
            // The stop form draws a single line. tl moves down 18 px, which only affects the
            // height returned at the end.
            if (!specific.bStart)
            {
                tl.Y += 0x12;
                inputGraphics.DrawString("Stop Stepper " + specific.iMotorNumber.ToString() + " Out", myPenFont, Brushes.Black, (float) ((myDrawingCell.x + 100) + 20), (float) ((myDrawingCell.y + 0x10) + 0x23));
            }
            else
            {
                inputGraphics.DrawString("Move Stepper " + specific.iMotorNumber.ToString(), myPenFont, Brushes.Black, (float) (myDrawingCell.x + 0x6c), (float) (myDrawingCell.y + 0x10));
                // Each label is placed relative to the current tl, and drawVariable then receives
                // tl by ref. Rows therefore stack in call order, and reordering these pairs
                // changes both the layout and the returned height.
                inputGraphics.DrawString("Stepper Location", myPenFont, Brushes.Black, (float) (tl.X - 9), (float) (tl.Y - 5));
                drawVariable(specific.eStepperLocation, "", Units.TimeUnits.none, inputDictConns, 0x4f, -8, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                inputGraphics.DrawString("Move To", myPenFont, Brushes.Black, (float) (tl.X - 0x2f), (float) (tl.Y + 3));
                drawVariable(specific.eMoveTo, "", Units.TimeUnits.none, inputDictConns, 0, 1, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                inputGraphics.DrawString("Speed", myPenFont, Brushes.Black, (float) (tl.X - 0x22), (float) (tl.Y + 3));
                drawVariable(specific.eAcceleration, "", Units.TimeUnits.perSec, inputDictConns, 0, 1, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                // The soft start row appears only when an address is set, and its value is shown
                // with ms units.
                if (string.Compare(specific.eSoftStart.sAddress, "") != 0)
                {
                    inputGraphics.DrawString("Soft Start/Stop", myPenFont, Brushes.Black, (float) (tl.X - 0x4d), (float) (tl.Y + 3));
                    drawVariable(specific.eSoftStart, "", Units.TimeUnits.ms, inputDictConns, 0, 1, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                }
                // The transition rows appear only when storing is enabled. The edge word sits 153
                // px right of tl, on the same row as the input variable.
                if (specific.bStoreLocationOfTransition)
                {
                    inputGraphics.DrawString("Store Location When", myPenFont, Brushes.Black, (float) (tl.X - 0x6b), (float) (tl.Y + 3));
                    if (specific.bRisingEdgeTrigger)
                    {
                        inputGraphics.DrawString("Rises", myPenFont, Brushes.Black, (float) (tl.X + 0x99), (float) (tl.Y + 3));
                    }
                    else
                    {
                        inputGraphics.DrawString("Falls", myPenFont, Brushes.Black, (float) (tl.X + 0x99), (float) (tl.Y + 3));
                    }
                    drawVariable(specific.eTransitionDigitalInput, "", Units.TimeUnits.none, inputDictConns, 0, 1, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    inputGraphics.DrawString("Transition Location", myPenFont, Brushes.Black, (float) (tl.X - 0x61), (float) (tl.Y + 3));
                    drawVariable(specific.eTransitionLocation, "", Units.TimeUnits.none, inputDictConns, 0, 1, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    inputGraphics.DrawString("Transition Detected Bit", myPenFont, Brushes.Black, (float) (tl.X - 0x72), (float) (tl.Y + 3));
                    drawVariable(specific.eTransitionDetectedBit, "", Units.TimeUnits.none, inputDictConns, 0, 1, ref tl, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                }
            }
            // tl is passed as both points, so the result depends on how far the drawn rows pushed
            // tl below the cell's top.
            return getCellsHighFromPixelsHigh(myDrawingCell.y, tl, tl, myType, false);
        }

        /// <summary>
        /// Draws the loop count taken from LoopData.iLoop as a titled value, then the cell's note
        /// beneath it, and always returns 1.
        /// </summary>
        public static int drawDetailsLoop(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            Point tl;
            tl = new Point();
            tl.X = myDrawingCell.x + 13;
            tl.Y = myDrawingCell.y + 30;
            string info = ((LoopData) myDrawingCell.myCell.specific).iLoop.ToString();
            drawTitleAndVariable(myDrawingCell, "Number of Loops", info, "", "", Units.TimeUnits.none, inputDictConns, 0, 0, ref tl, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, false, myType, false);
            // tl is passed by ref to both calls, so the note starts wherever the title call left
            // it.
            drawNote(myDrawingCell, 0, 7, ref tl, inputGraphics, true);
            return 1;
        }
    }
}
