/*
 * Paints the editor's cell graphics. For ladder-logic projects that means rung wires, coil
 * brackets and toolbox pictures. For flowchart projects it means rounded cartouches, start
 * ellipses, wire routers and decision diamonds. drawCellMainImage picks a path from the project
 * type, the placed state and the cell type, then hands off to drawContact, drawDecisionDiamond or
 * drawCoilImage. drawCoilImage ends by calling drawCornerImage, which stamps a small type icon
 * near the top-right corner. The three static wire pens are shared state: drawCellMainImage swaps
 * them for green or red debug pens, draws with them, then replaces them with gray defaults,
 * disposing the old set through disposeWirePens each time.
 */
using Microsoft.Win32;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Shapes;
using Rectangle = System.Drawing.Rectangle;

namespace Renrorio
{
    partial class drawingMain
    {
        /// <summary>
        /// Draws the body of a non-decision cell over a span of cellsWide by cellsHigh grid cells,
        /// then adds an error tint, a ladder lead wire and the corner icon. Each shape is drawn
        /// twice: a gradient outer shape inset 4 px and a pale inner face inset 8 px, leaving a 4
        /// px gradient band as the border. For example, with a cell width of 60 and three cells
        /// wide, the outer shape is 172 px wide and the inner face 164 px.
        /// </summary>
        public static void drawCoilImage(Graphics myGraphics, drawingCell myDrawingCell, Form2.ProjectType myType)
        {
            // Stays true unless the wire-router branch clears it; drawCornerImage separately
            // suppresses the icon for start cells, so only those two kinds end up without one.
            bool bCornerImage = true; // oveeride these with the drawCornerImage call // by placing cells.wire, we force the corner not to draw the small coil image
            // Grid span of the cell for this project type; every width and height below is a
            // multiple of these, so a wrong span stretches all shapes, the error tint and the icon
            // position together.
            int cellsHigh = cell.getCellsHigh(myType, myDrawingCell.myCell);
            int cellsWide = cell.getCellsWide(myType, myDrawingCell.myCell);

            // Near-white fill shared by the inner faces of all three flowchart branches; created
            // per call and disposed at the very end.
            System.Drawing.SolidBrush myWhite = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(244, 244, 244));

            // override the cells wide determination, and use the cells override if its set
            if (myDrawingCell.myCell.iCellsWideOverride > -1)
            {
                // Any non-negative override replaces the computed width, and because cellsWide is
                // later passed to drawCornerImage, the icon position follows the override too.
                cellsWide = myDrawingCell.myCell.iCellsWideOverride;
            }

            int iOffsetH = (getCellHeight(Form2.ProjectType.LadderLogic) - 10) / 2;
            int iOffsetW = (getCellWidth(Form2.ProjectType.LadderLogic) - 10) / 2;
            int iCellH = getCellHeight(myType);
            int iCellW = getCellWidth(myType);


            // if we are drawing in Function Block mode, then enter this function after drawing the base
            if (myType == Form2.ProjectType.LadderLogic && myDrawingCell.myCell.CellType != cell.types.wireRouter)
            {
                // In ladder-logic mode every cell except the wire router is drawn as
                // function-block vector art instead of the shapes below; the error tint, lead wire
                // and corner icon after this chain still apply.
                drawFunctionBlockVectors(myGraphics, myDrawingCell, myType);
            }
            else if (myDrawingCell.myCell.CellType == cell.types.start)
            {
                // Start cells become two concentric ellipses, a gradient ring inset 4 px and a
                // pale face inset 8 px, instead of rounded rectangles.
                int x = myDrawingCell.x + 4;
                int y = myDrawingCell.y + 4;
                int w = getCellWidth(myType) * cellsWide - 8;
                int h = getCellHeight(myType) * cellsHigh - 8;

                //Create rounded rectangles for drawing around component
                Rectangle rect = new Rectangle(x, y, w, h);
                // Gradient at 90 degrees runs top to bottom, from near-white to mid gray, bounded
                // by the outer rectangle so the full range spans the shape's height.
                LinearGradientBrush myBrush = new LinearGradientBrush(rect, System.Drawing.Color.FromArgb(244, 244, 244), System.Drawing.Color.FromArgb(192, 192, 192), 90, false);

                GraphicsPath path1 = getRoundedRectangle(x, y, 18, w, h);

                myGraphics.FillEllipse(myBrush, x, y, w, h);
                myGraphics.DrawEllipse(Pens.Gray, x, y, w, h);

                x = myDrawingCell.x + 8;
                y = myDrawingCell.y + 8;
                w = getCellWidth(myType) * cellsWide - 16;
                h = getCellHeight(myType) * cellsHigh - 16;
                path1.Dispose();
                path1 = getRoundedRectangle(x, y, 18, w, h);

                myGraphics.FillEllipse(myWhite, x, y, w, h);
                myGraphics.DrawEllipse(Pens.Gray, x, y, w, h);
                path1.Dispose();
                myBrush.Dispose();
            }
            else if (myDrawingCell.myCell.CellType == cell.types.wireRouter)
            {
                bCornerImage = false; // by placing cells.wire, we force the corner not to draw the small coil image

                // The wire router uses tighter corners than the generic cartouche, radius 12
                // outside and 10 inside, and shows no corner icon.
                int x = myDrawingCell.x + 4;
                int y = myDrawingCell.y + 4;
                int w = getCellWidth(myType) * cellsWide - 8;
                int h = getCellHeight(myType) * cellsHigh - 8;

                //Create rounded rectangles for drawing around component
                Rectangle rect = new Rectangle(x, y, w, h);
                LinearGradientBrush myBrush = new LinearGradientBrush(rect, System.Drawing.Color.FromArgb(244, 244, 244), System.Drawing.Color.FromArgb(192, 192, 192), 90, false);

                GraphicsPath path1 = getRoundedRectangle(x, y, 12, w, h);

                // Filled and outlined as a path so the rounded corners, not the bounding
                // rectangle, define the visible border.
                myGraphics.FillPath(myBrush, path1);
                myGraphics.DrawPath(Pens.Gray, path1);

                x = myDrawingCell.x + 8;
                y = myDrawingCell.y + 8;
                w = getCellWidth(myType) * cellsWide - 16;
                h = getCellHeight(myType) * cellsHigh - 16;
                path1.Dispose();
                path1 = getRoundedRectangle(x, y, 10, w, h);

                myGraphics.FillPath(myWhite, path1);
                myGraphics.DrawPath(Pens.Gray, path1);
                path1.Dispose();
                myBrush.Dispose();
            }
            else
            {
                //Create rounded rectangles for drawing around component
                int x = myDrawingCell.x + 4;
                int y = myDrawingCell.y + 4;
                // Generic cartouche: outer radius 18 and inner radius 16, so the inner corners sit
                // nearly parallel to the outer ones within the 4 px band.
                int w = getCellWidth(myType) * cellsWide - 8;
                int h = getCellHeight(myType) * cellsHigh - 8;

                
                Rectangle rect = new Rectangle(x, y, w, h);
                LinearGradientBrush myBrush = new LinearGradientBrush(rect, System.Drawing.Color.FromArgb(244, 244, 244), System.Drawing.Color.FromArgb(192, 192, 192), 90, false);

                GraphicsPath path1 = getRoundedRectangle(x, y, 18, w, h);
                myGraphics.FillPath(myBrush, path1);
                myGraphics.DrawPath(Pens.Gray, path1);

                x = myDrawingCell.x + 8;
                y = myDrawingCell.y + 8;
                w = getCellWidth(myType) * cellsWide - 16;
                h = getCellHeight(myType) * cellsHigh - 16;
                path1.Dispose();
                path1 = getRoundedRectangle(x, y, 16, w, h);

                // Only the face is filled here; its outline is stroked last, after the corner box,
                // so the gray border lies over the white box's outer edges.
                myGraphics.FillPath(myWhite, path1);

                int CornerX = x;
                int CornerY = y;
                int CornerW = w;
                int CornerH = h;
                int arc_radius = 16;
                int CornerRight = CornerX + CornerW;
                int CornerBot = CornerY + CornerH;
                int A = arc_radius * 2;
                // B is the left edge of the square that holds the corner arc, chosen so the arc
                // touches the face's right edge. With x = 8 and w = 164, CornerRight is 172 and B
                // is 140, giving a 32 px square whose arc matches path1's radius of 16.
                int B = CornerRight - A;

                //Draw top right corner
                GraphicsPath path2 = new GraphicsPath();
                path2.StartFigure();
                // draw coil image with rectangle behind it
                int xCount = 39;
                int yCount = 30;

                // The arc runs from 270 degrees (top) through 90 degrees to 0 (right), following
                // the face's rounded corner; the two lines then cut back across to close the box.
                path2.AddArc(B, CornerY, A, A, 270, 90);
                path2.AddLine(x + w, y + yCount, x + w - xCount, y + yCount);
                path2.AddLine(x + w - xCount, y + yCount, x + w - xCount, y);
                path2.CloseFigure();

                // The box is filled white, but only its two straight inner edges are stroked here;
                // the curved outer edge is covered when path1's outline is drawn next.
                myGraphics.FillPath(Brushes.White, path2);
                myGraphics.DrawLine(Pens.Gray, x + w, y + yCount, x + w - xCount, y + yCount);
                myGraphics.DrawLine(Pens.Gray, x + w - xCount, y + yCount, x + w - xCount, y);
                myGraphics.DrawPath(Pens.Gray, path1);
                path1.Dispose();
                path2.Dispose();
                myBrush.Dispose();
            }

            // Error overlay: translucent red, alpha 95 of 255, laid over the whole cell after the
            // body so the body stays visible underneath. It always uses the radius-18 rounded
            // rectangle, whichever branch drew the body.
            if (myDrawingCell.myCell.bError)
            {
                if (myDrawingCell.myCell.iCellsWideOverride > -1)
                {
                    cellsWide = myDrawingCell.myCell.iCellsWideOverride;
                }
                // The full span is inset 4 px on every side to match the outer border; a 180 by
                // 120 span gives a 172 by 112 tint.
                int w = getCellWidth(myType) * cellsWide;
                int h = getCellHeight(myType) * cell.getCellsHigh(myType, myDrawingCell.myCell);
                int iOffset = 4;
                GraphicsPath pathError = getRoundedRectangle(myDrawingCell.x + iOffset, myDrawingCell.y + iOffset, 18, w - 2 * iOffset, h - 2 * iOffset);
                SolidBrush myErrorBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(95, 255, 0, 0));
                myGraphics.FillPath(myErrorBrush, pathError);
                myErrorBrush.Dispose();
                pathError.Dispose();
            }

            // Ladder projects add a short lead wire from the cell's left edge 7 px inward at mid
            // height. It is drawn in three passes: shadow, then outer, then a lighter line one
            // pixel higher for a highlight. It uses whatever pens drawCellMainImage last left in
            // the static fields.
            if (myType == Form2.ProjectType.LadderLogic)
            {
                myGraphics.DrawLine(penWireShadow, myDrawingCell.x, myDrawingCell.y + getCellHeight(myType) / 2, myDrawingCell.x + 7, myDrawingCell.y + getCellHeight(myType) / 2);
                myGraphics.DrawLine(penWireOutside, myDrawingCell.x, myDrawingCell.y + getCellHeight(myType) / 2, myDrawingCell.x + 7, myDrawingCell.y + getCellHeight(myType) / 2);
                // overwrite that white line a little bit with a softer gray
                myGraphics.DrawLine(penWireInside, myDrawingCell.x, myDrawingCell.y + getCellHeight(myType) / 2 - 1, myDrawingCell.x + 8, myDrawingCell.y + getCellHeight(myType) / 2 - 1);
            }

            // Passes the possibly overridden width so the icon's horizontal position matches the
            // drawn shape. The icon is drawn on myDrawingCell.myGraphics, not on the myGraphics
            // argument.
            drawCornerImage(myDrawingCell, false, bCornerImage, false, cellsWide, myType);


            myWhite.Dispose();
            
        }

        /// <summary>
        /// Chooses a type icon and draws it near the top-right of the cell span on
        /// myDrawingCell.myGraphics. Types not listed in the switch keep the picCoil default. Start
        /// cells never get an icon, and a false bCornerImage draws nothing.
        /// </summary>
        public static void drawCornerImage(drawingCell myDrawingCell, bool bLargeCenterImage, bool bCornerImage, bool bToolbarImage, int iCellsWide, Form2.ProjectType myType)
        {
            Image coilImage = Renrorio.Properties.Resources.picCoil;
            switch (myDrawingCell.myCell.CellType)
            {
                case cell.types.start:
                    bCornerImage = false;
                    break;
                case cell.types.coilCalc:
                    coilImage = Renrorio.Properties.Resources.picCalculator;
                    break;
                case cell.types.coilCopy:
                    coilImage = Renrorio.Properties.Resources.picCopy;
                    break;
                case cell.types.coilCounter:
                    coilImage = Renrorio.Properties.Resources.picCounter;
                    break;
                case cell.types.coilDatabase:
                    coilImage = Renrorio.Properties.Resources.picDatabase;
                    break;
                case cell.types.coilDataLog:
                    coilImage = Renrorio.Properties.Resources.picDataLog;
                    break;
                case cell.types.coilDrum:
                    coilImage = Renrorio.Properties.Resources.picDrum;
                    break;
                case cell.types.coilEmail:
                    coilImage = Renrorio.Properties.Resources.picEmail;
                    break;
                case cell.types.coilFilter:
                    coilImage = Renrorio.Properties.Resources.picFilter;
                    break;
                case cell.types.coilLoop:
                    coilImage = Renrorio.Properties.Resources.picLoop;
                    break;
                case cell.types.coilLoopBreak:
                    coilImage = Renrorio.Properties.Resources.picLoopBreak;
                    break;
                case cell.types.coilNetwork:
                    coilImage = Renrorio.Properties.Resources.picNetwork;
                    break;
                case cell.types.coilNext:
                    coilImage = Renrorio.Properties.Resources.picNext;
                    break;
                case cell.types.flowComment:
                    coilImage = Renrorio.Properties.Resources.postIt;
                    break;
                case cell.types.motionIn:
                case cell.types.motionOut:
                    coilImage = Renrorio.Properties.Resources.picMotion;
                    break;
                case cell.types.coilOut:
                case cell.types.coilSet:
                case cell.types.coilReset:
                case cell.types.coil:
                    // The four basic coil types show the coil picture in ladder-logic projects and
                    // the on/off picture in any other project type.
                    if (myType == Form2.ProjectType.LadderLogic)
                    {
                        coilImage = Renrorio.Properties.Resources.picCoil;
                    }
                    else
                    {
                        coilImage = Renrorio.Properties.Resources.picTurnOnOff;
                    }
                    break;
                case cell.types.coilPID:
                    coilImage = Renrorio.Properties.Resources.picPID;
                    break;
                case cell.types.coilRamp:
                    coilImage = Renrorio.Properties.Resources.picRamp;
                    break;
                case cell.types.coilReturn:
                    coilImage = Renrorio.Properties.Resources.picReturn;
                    break;
                case cell.types.coilScale:
                    coilImage = Renrorio.Properties.Resources.picScale;
                    break;
                case cell.types.coilSerialComm:
                    coilImage = Renrorio.Properties.Resources.picSerialComm;
                    break;
                case cell.types.coilShiftRotate:
                    coilImage = Renrorio.Properties.Resources.picShiftRotate;
                    break;
                case cell.types.coilStatistics:
                    coilImage = Renrorio.Properties.Resources.picStatistics;
                    break;
                case cell.types.coilSubroutine:
                    coilImage = Renrorio.Properties.Resources.picSubroutine;
                    break;
                case cell.types.coilTimer:
                    coilImage = Renrorio.Properties.Resources.picTimer2;
                    break;
                case cell.types.PWM:
                    coilImage = Renrorio.Properties.Resources.picPWM;
                    break;
            }



            // Right-hand reference point for the icon: the span width minus 10. Three cells of 60
            // px give 170, so a normal icon covers x + 135 to x + 165.
            int cartouchWidth = iCellsWide * getCellWidth(myType) - 10;

            if (bCornerImage)
            {
                // Comment cells get a larger 39 px square note picture at x + cartouchWidth - 40
                // and return at once, skipping the normal placement.
                if (myDrawingCell.myCell.CellType == cell.types.flowComment)
                {
                    myDrawingCell.myGraphics.DrawImage(coilImage, myDrawingCell.x + cartouchWidth - 40, myDrawingCell.y + 12, 39, 39);
                    return;
                }
                
                GraphicsPath path3 = new GraphicsPath();

                int CornerX = myDrawingCell.x;
                int CornerY = myDrawingCell.y;

                // Standard icon, 30 by 25 px, 12 px below the cell top, which places it inside the
                // white corner box drawn by drawCoilImage's generic branch.
                myDrawingCell.myGraphics.DrawImage(coilImage, myDrawingCell.x + cartouchWidth - 35, myDrawingCell.y + 12, 30, 25);

            }

        }

        /// <summary>
        /// Shorter overload that forwards bSolvesTrue as false, so decision diamonds drawn through
        /// it take the red colours when debug mode is on.
        /// </summary>
        public static void drawCellMainImage(drawingCell myDrawingCell, bool bPlaced, Form2.ProjectType myType,
            bool bDebugMode, bool bDebugValue, Graphics myGFX, Form1 myForm1, ArrayList alElements, dictionaryConnections inputDictConns)
        {
            drawCellMainImage(myDrawingCell, bPlaced, myType, bDebugMode, bDebugValue, myGFX, myForm1, alElements, false, inputDictConns);
        }

        /// <summary>
        /// Draws one cell according to project type. Ladder-logic cells draw wires and brackets on
        /// myGFX and, when unplaced, a toolbox picture. Flowchart cells draw on
        /// myDrawingCell.myGraphics through drawDecisionDiamond or drawCoilImage. bSolvesTrue only
        /// affects drawDecisionDiamond.
        /// </summary>
        public static void drawCellMainImage(drawingCell myDrawingCell, bool bPlaced, Form2.ProjectType myType, bool bDebugMode, bool bDebugValue, Graphics myGFX, Form1 myForm1, ArrayList alElements, bool bSolvesTrue, dictionaryConnections inputDictConns)
        {
            Image coilImage = null;

            if (myType == Form2.ProjectType.LadderLogic)
            {
                // draw placed ladderlogic rungs
                int iBackRadius = 20;

                // Debug colouring reads the cell's specific payload as a ConnectionSingle and
                // resolves its first address through Element.getElementValAsFloat. Only a
                // successful read of exactly 1 counts as high. A null payload, a failed lookup or
                // any other value, such as 0.5 or 2, gives the red pens.
                if ((bDebugMode) && (myDrawingCell.myCell.CellType != cell.types.noop))
                {
                    bool bConnectionWasHigh = false;
                    ConnectionSingle myConnection = (ConnectionSingle)myDrawingCell.myCell.specific;
                    if (myConnection != null)
                    {
                        float fConnectionValue = 0;
                        if (Element.getElementValAsFloat(myConnection.eAddress1.sAddress, myConnection.eAddress1.sIndex, ref fConnectionValue, alElements, inputDictConns))
                        {
                            if (fConnectionValue == 1)
                            {
                                bConnectionWasHigh = true;
                            }
                        }
                    }
                    // The pen fields are static and shared, so the old set is disposed before new
                    // pens are assigned; each set is replaced whole, never changed in place.
                    disposeWirePens();
                    if (bConnectionWasHigh)
                    {
                        // Green set: shadow and inner share a pale tint, while the 5 px outer pen
                        // carries the strong colour. The red set below follows the same pattern.
                        drawingMain.penWireShadow = new Pen(System.Drawing.Color.FromArgb(255, 160, 240, 160), 6);
                        drawingMain.penWireOutside = new Pen(System.Drawing.Color.FromArgb(255, 120, 190, 67), 5);
                        drawingMain.penWireInside = new Pen(System.Drawing.Color.FromArgb(255, 160, 240, 160), 2);
                    }
                    else
                    {
                        drawingMain.penWireShadow = new Pen(System.Drawing.Color.FromArgb(255, 240, 160, 160), 6);
                        drawingMain.penWireOutside = new Pen(System.Drawing.Color.FromArgb(255, 236, 39, 44), 5);
                        drawingMain.penWireInside = new Pen(System.Drawing.Color.FromArgb(255, 240, 160, 160), 2);
                    }
                }


                if (cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.coil)
                    || cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.noop))
                {
                    
                    // by drawingGlpyh the line, then drawing smaller line ontop of it, we can get a shadow effect
                    myGFX.DrawLine(drawingMain.penWireShadow, myDrawingCell.x, myDrawingCell.y + getCellHeight(myType) / 2, myDrawingCell.x + getCellWidth(myType) / 2 - iBackRadius - 5, myDrawingCell.y + getCellHeight(myType) / 2);
                    myGFX.DrawLine(drawingMain.penWireOutside, myDrawingCell.x,  myDrawingCell.y + getCellHeight(myType) / 2, myDrawingCell.x + getCellWidth(myType) / 2 - iBackRadius - 5 , myDrawingCell.y + getCellHeight(myType) / 2);
                    // Each bracket is drawn three times, with the 6 px shadow, 5 px outer and 2 px
                    // inner pens. The inner pass uses a square shifted 1 px left and 1 px down, so
                    // the highlight sits slightly offset.
                    myGFX.DrawArc(drawingMain.penWireShadow, myDrawingCell.x + 74, myDrawingCell.y + 40, iBackRadius * 2, iBackRadius * 2, 130, 100);
                    myGFX.DrawArc(drawingMain.penWireOutside, myDrawingCell.x + 74, myDrawingCell.y + 40, iBackRadius * 2, iBackRadius * 2, 130, 100);
                    myGFX.DrawArc(drawingMain.penWireInside, myDrawingCell.x + 73, myDrawingCell.y + 41, iBackRadius * 2, iBackRadius * 2, 130, 100);
                    // overwrite that white line a little bit with a softer gray
                    myGFX.DrawLine(drawingMain.penWireInside, myDrawingCell.x, myDrawingCell.y + getCellHeight(myType) / 2 - 1, myDrawingCell.x + getCellWidth(myType) / 2 - iBackRadius - 5, myDrawingCell.y + getCellHeight(myType) / 2 - 1);

                    // Right bracket: starting at 310 degrees and sweeping 100 ends at 50 degrees,
                    // mirroring the left arc's 130 to 230 range; its square sits 10 px further
                    // right, so the two arcs face each other.
                    myGFX.DrawArc(drawingMain.penWireShadow, myDrawingCell.x + 84, myDrawingCell.y + 40, iBackRadius * 2, iBackRadius * 2, 310, 100);
                    myGFX.DrawArc(drawingMain.penWireOutside, myDrawingCell.x + 84, myDrawingCell.y + 40, iBackRadius * 2, iBackRadius * 2, 310, 100);
                    myGFX.DrawArc(drawingMain.penWireInside, myDrawingCell.x + 83, myDrawingCell.y + 41, iBackRadius * 2, iBackRadius * 2, 310, 100);

                    //Draw the bullet
                    if (myDrawingCell.myCell.bOneShot)
                    {
                        // One-shot cells get a 25 px bullet picture at x + 132, y + 48; the using
                        // block disposes the image right after it is drawn.
                        using (Image bulletImage = Properties.Resources.bulletDark)
                        {
                            myGFX.DrawImage(bulletImage, myDrawingCell.x + 132, myDrawingCell.y + 48, 25, 25);
                        }
                    }

                }
                else if (cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.contact)
                    || cell.typeCheck(myDrawingCell.myCell.CellType, cell.typesDrawing.compare))
                {
                    // Contacts and comparisons are drawn by drawContact, which receives the debug
                    // flags, form and element list so it can resolve its own state.
                    drawContact(myDrawingCell, myType, bDebugMode, bDebugValue, myForm1, alElements, inputDictConns);
                }
                
                
                // After the cell's shape is drawn, the shared pens are reset to gray defaults, so
                // the placed-wire step below and the next cell drawn start from non-debug colours.
                disposeWirePens();
                drawingMain.penWireOutside = new Pen(System.Drawing.Color.FromArgb(255, 169, 169, 169), 5);
                drawingMain.penWireInside = new Pen(System.Drawing.Brushes.Gainsboro, 2);
                drawingMain.penWireShadow = new Pen(System.Drawing.Brushes.Gainsboro, 6);

                // Placed ladder cells draw only the blank horizontal wire, and every placed cell
                // returns here, so the full-cell pictures below apply to unplaced cells only.
                if (bPlaced)
                {
                    switch (myDrawingCell.myCell.CellType)
                    {
                        case cell.types.blankHorizontal:
                            
                            int y = myDrawingCell.y + getCellHeight(myType) / 2;
                            int x_shift = 0;
                            // In column 1 the wire starts half a cell in. With a 120 px cell at x
                            // = 0, x becomes 60 and the line runs from 60 to 120. The shift is
                            // written into myDrawingCell.x, so it stays on that object after this
                            // call.
                            if (myDrawingCell.myCell.iColumn == 1)
                            {
                                myDrawingCell.x += getCellWidth(myType) / 2;
                                x_shift = getCellWidth(myType) / 2;
                            }
                       
                            // Same three-pass wire as the coil lead: shadow, outer, then an inner
                            // line one pixel higher.
                            myGFX.DrawLine(drawingMain.penWireShadow, myDrawingCell.x, y, myDrawingCell.x + getCellWidth(myType) - x_shift, y);
                            myGFX.DrawLine(drawingMain.penWireOutside, myDrawingCell.x, y, myDrawingCell.x + getCellWidth(myType) - x_shift, y);
                            // overwrite that white line a little bit with a softer gray
                            myGFX.DrawLine(drawingMain.penWireInside, myDrawingCell.x, y - 1, myDrawingCell.x + getCellWidth(myType) - x_shift, y - 1);
                            break;
                    }
                    return;
                }

                // Unplaced ladder cells show one full-cell picture per type; coilDataLog and
                // coilDatabase share FDatabase.
                switch (myDrawingCell.myCell.CellType)
                {
                    case cell.types.coilOut:
                    case cell.types.coilSet:
                    case cell.types.coilReset:
                    case cell.types.coil:
                        coilImage = Renrorio.Properties.Resources.FCoil;
                        break;
                    case cell.types.coilTimer:
                        coilImage = Renrorio.Properties.Resources.FTimer;
                        break;
                    case cell.types.coilCounter:
                        coilImage = Renrorio.Properties.Resources.FCounter;
                        break;
                    case cell.types.coilDataLog:
                        coilImage = Renrorio.Properties.Resources.FDatabase;
                        break;
                    case cell.types.coilCalc:
                        coilImage = Renrorio.Properties.Resources.FMath;
                        break;
                    case cell.types.coilDrum:
                        coilImage = Renrorio.Properties.Resources.FDrum;
                        break;
                    case cell.types.coilShiftRotate:
                        coilImage = Renrorio.Properties.Resources.FShiftRotate;
                        break;
                    case cell.types.coilCopy:
                        coilImage = Renrorio.Properties.Resources.FCopy;
                        break;
                    case cell.types.coilSubroutine:
                        coilImage = Renrorio.Properties.Resources.FSubroutine;
                        break;
                    case cell.types.coilLoop:
                        coilImage = Renrorio.Properties.Resources.FFor;
                        break;
                    case cell.types.coilLoopBreak:
                        coilImage = Renrorio.Properties.Resources.FLoopBreak;
                        break;
                    case cell.types.coilNext:
                        coilImage = Renrorio.Properties.Resources.FNext;
                        break;
                    case cell.types.coilReturn:
                        coilImage = Renrorio.Properties.Resources.FReturn;
                        break;
                    case cell.types.coilEmail:
                        coilImage = Renrorio.Properties.Resources.FEmail;
                        break;
                    case cell.types.coilDatabase:
                        coilImage = Renrorio.Properties.Resources.FDatabase;
                        break;
                    case cell.types.coilNetwork:
                        coilImage = Renrorio.Properties.Resources.FNetwork;
                        break;
                    case cell.types.coilFilter:
                        coilImage = Renrorio.Properties.Resources.FFilter;
                        break;
                    case cell.types.coilRamp:
                        coilImage = Renrorio.Properties.Resources.FRamp;
                        break;
                    case cell.types.coilSerialComm:
                        coilImage = Renrorio.Properties.Resources.FSerialComm;
                        break;
                    case cell.types.coilScale:
                        coilImage = Renrorio.Properties.Resources.FScale;
                        break;
                    case cell.types.coilStatistics:
                        coilImage = Renrorio.Properties.Resources.FStatistics;
                        break;
                    case cell.types.coilPID:
                        coilImage = Renrorio.Properties.Resources.FPID;
                        break;
                    case cell.types.wireRouter:
                        coilImage = Renrorio.Properties.Resources.WireShaper;
                        break;
                    case cell.types.motionIn:
                        coilImage = Renrorio.Properties.Resources.FMotionIn;
                        break;
                    case cell.types.motionOut:
                        coilImage = Renrorio.Properties.Resources.FMotionOut;
                        break;
                    case cell.types.PWM:
                        coilImage = Renrorio.Properties.Resources.FPWM;
                        break;
                }
              
                // The picture is inset 5 px on every side, so a 120 by 100 cell shows a 110 by 90
                // image.
                myGFX.DrawImage(coilImage, myDrawingCell.x + 5, myDrawingCell.y + 5, getCellWidth(myType) - 10, getCellHeight(myType) - 10);
            }
            else if (myType == Form2.ProjectType.FlowChart)
            {
                // Flowchart drawing branches on the cell's own bPlaced flag, not on the bPlaced
                // argument.
                if (myDrawingCell.myCell.bPlaced)
                {
                    switch (myDrawingCell.myCell.CellType)
                    {
                        // These eleven contact and compare types become decision diamonds; every
                        // other type is drawn as a cartouche through drawCoilImage.
                        case cell.types.NC:
                        case cell.types.NO:
                        case cell.types.Rise:
                        case cell.types.Fall:
                        case cell.types.Less:
                        case cell.types.Greater:
                        case cell.types.LessEqual:
                        case cell.types.GreaterEqual:
                        case cell.types.Equal:
                        case cell.types.NotEqual:
                        case cell.types.TimerCompare:
                            drawDecisionDiamond(myDrawingCell, myType, bDebugMode, bSolvesTrue);
                            break;
                        default:

                            // then draw the coil image over top of the placed rung
                            drawCoilImage(myDrawingCell.myGraphics, myDrawingCell, myType);
                            break;
                    }
                }
                else
                {
                    switch (myDrawingCell.myCell.CellType)
                    {
                        case cell.types.NC:
                        case cell.types.NO:
                        case cell.types.Rise:
                        case cell.types.Fall:
                        case cell.types.Less:
                        case cell.types.Greater:
                        case cell.types.LessEqual:
                        case cell.types.GreaterEqual:
                        case cell.types.Equal:
                        case cell.types.NotEqual:
                        case cell.types.TimerCompare:
                            // Unplaced decision types show the Decision bitmap stretched over the
                            // cell's full span, inset 3 px on every side.
                            coilImage = Renrorio.Properties.Resources.Decision;
                            myDrawingCell.myGraphics.DrawImage(coilImage, myDrawingCell.x + 3, myDrawingCell.y + 3, getCellWidth(myType) * cell.getCellsWide(myType, myDrawingCell.myCell) - 6, getCellHeight(myType) * cell.getCellsHigh(myType, myDrawingCell.myCell) - 6);
                            break;
                        default:
                            // then draw the coil image over top of the placed rung
                            drawCoilImage(myDrawingCell.myGraphics, myDrawingCell, myType);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Draws a flowchart decision diamond sized to a fixed 3 by 3 block of cells. It draws a
        /// gradient outer diamond, a pale inner diamond, a white wedge at the top, and the type
        /// symbol in the middle column. In debug mode the outline, gradient and inner fill turn
        /// green when bSolvesTrue is set and red otherwise.
        /// </summary>
        public static void drawDecisionDiamond(drawingCell myDrawingCell, Form2.ProjectType myType, bool bDebugMode, bool bSolvesTrue)
        {
            int x = (int)(myDrawingCell.x + 4);
            int y = (int)(myDrawingCell.y + 4);
            // Width and height use a fixed factor of 3, whatever getCellsWide and getCellsHigh
            // would report for the cell.
            int w = getCellWidth(myType) * 3 - 8;
            int h = getCellHeight(myType) * 3 - 8;

            Rectangle rect = new Rectangle(x, y, w, h);
            SolidBrush myWhite = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(244, 244, 244));
            LinearGradientBrush myBrush = new LinearGradientBrush(rect, System.Drawing.Color.FromArgb(244, 244, 244), System.Drawing.Color.FromArgb(192, 192, 192), 90, false);
            System.Drawing.Pen penToUse = new Pen(Brushes.Gray, 1);
            // The default pen and gradient are disposed before their debug replacements are
            // assigned; the final disposals at the end release whichever set is current.
            if (bDebugMode)
            {
                penToUse.Dispose();
                myBrush.Dispose();
                if (bSolvesTrue)
                {
                    penToUse = new Pen(System.Drawing.Color.FromArgb(83, 190, 83), 1);
                    myBrush = new LinearGradientBrush(rect, System.Drawing.Color.FromArgb(244, 244, 244), System.Drawing.Color.FromArgb(83, 190, 83), 90, false);
                }
                else
                {
                    penToUse = new Pen(System.Drawing.Color.FromArgb(186, 78, 79), 1);
                    myBrush = new LinearGradientBrush(rect, System.Drawing.Color.FromArgb(244, 244, 244), System.Drawing.Color.FromArgb(186, 78, 79), 90, false);
                }
            }
            GraphicsPath path1 = getRoundedRectangle(x, y, 18, w, h);



            // Big path shapes Start Here //
            GraphicsPath path3 = new GraphicsPath();
            int A;
            int B;


            path3.StartFigure();


            // draw the decision background
            A = 24;
            B = 88;
            // With a cell height of 60 the block is 180 px tall, so the left tip's square starts
            // at y + 78, centred on y + 90, and 6 px in from the left edge.
            Rectangle arc1 = new Rectangle(myDrawingCell.x + 6, myDrawingCell.y + (getCellHeight(myType) * 3 - A) / 2, A, A);
            path3.AddArc(arc1, 136, 88);
            Rectangle arc2 = new Rectangle(myDrawingCell.x + (getCellWidth(myType) * 3 - B) / 2, myDrawingCell.y + 6, B, B);
            path3.AddArc(arc2, 241, 58);
            Rectangle arc3 = new Rectangle(myDrawingCell.x + getCellWidth(myType) * 3 - 6 - A, myDrawingCell.y + (getCellHeight(myType) * 3 - A) / 2, A, A);
            path3.AddArc(arc3, -44, 88);
            Rectangle arc4 = new Rectangle(myDrawingCell.x + (getCellWidth(myType) * 3 - B) / 2, myDrawingCell.y + getCellHeight(myType) * 3 - 6 - B, B, B);
            path3.AddArc(arc4, 61, 58);
            path3.CloseFigure();

            myDrawingCell.myGraphics.FillPath(myBrush, path3);
            myDrawingCell.myGraphics.DrawPath(penToUse, path3);


            // inner decision
            path3.Dispose();
            path3 = new GraphicsPath();
            path3.StartFigure();

            // inner
            A = 18;
            B = 70;
            int shiftHeight = 5;
            int shiftWidth = 5;
            int modHeight = 10;
            int modWidth = 10;

            arc1 = new Rectangle(myDrawingCell.x + 6 + shiftWidth, myDrawingCell.y + (getCellHeight(myType) * 3 - A) / 2, A, A);
            path3.AddArc(arc1, 136 + modWidth, 88 - (2 * modWidth));
            arc2 = new Rectangle(myDrawingCell.x + (getCellWidth(myType) * 3 - B) / 2, myDrawingCell.y + 6 + shiftHeight, B, B);
            path3.AddArc(arc2, 241 + modHeight, 58 - (2 * modHeight));
            arc3 = new Rectangle(myDrawingCell.x + getCellWidth(myType) * 3 - 6 - A - shiftWidth, myDrawingCell.y + (getCellHeight(myType) * 3 - A) / 2, A, A);
            path3.AddArc(arc3, -44 + modWidth, 88 - (2 * modWidth));
            arc4 = new Rectangle(myDrawingCell.x + (getCellWidth(myType) * 3 - B) / 2, myDrawingCell.y + getCellHeight(myType) * 3 - 6 - B - shiftHeight, B, B);
            path3.AddArc(arc4, 61 + modHeight, 58 - (2 * modHeight));
            path3.CloseFigure();

            // In debug mode the inner fill becomes pale green or pale red, matching the outer
            // colours chosen earlier.
            if (bDebugMode)
            {
                myWhite.Dispose();
                if (bSolvesTrue)
                {
                    myWhite = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(193, 238, 193));
                }
                else
                {
                    myWhite = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(237, 192, 192));
                }
            }
            // The inner diamond is filled now but outlined only after the wedge, so the wedge's
            // white covers part of the fill and the outline still lies on top.
            myDrawingCell.myGraphics.FillPath(myWhite, path3);


            // yes arrow


            GraphicsPath path4 = new GraphicsPath();
            // The wedge reuses the inner top arc, then adds a V from 30 px right of centre, down
            // 19 px to the centre, and back to 30 px left. Its top sits at y + 23: 6 px margin, 5
            // px shift and 12 px more.
            path4.StartFigure();
            arc2 = new Rectangle(myDrawingCell.x + (getCellWidth(myType) * 3 - B) / 2, myDrawingCell.y + 6 + shiftHeight, B, B);
            path4.AddArc(arc2, 241 + modHeight, 58 - (2 * modHeight));

            int px1 = myDrawingCell.x + (getCellWidth(myType) * 3) / 2 + 30;
            int py1 = myDrawingCell.y + 6 + shiftHeight + 12;
            path4.AddLine(px1, py1, px1 - 30, py1 + 19);
            path4.AddLine(px1 - 30, py1 + 19, px1 - (30 + 30), py1);
            path4.CloseFigure();



            // Only the two V lines are stroked in plain gray; the curved part is covered by
            // path3's outline, drawn straight after with the debug-aware pen.
            myDrawingCell.myGraphics.FillPath(Brushes.White, path4);
            myDrawingCell.myGraphics.DrawLine(Pens.Gray, px1, py1, px1 - 30, py1 + 19);
            myDrawingCell.myGraphics.DrawLine(Pens.Gray, px1 - 30, py1 + 19, px1 - (30 + 30), py1);
            myDrawingCell.myGraphics.DrawPath(penToUse, path3);

            // Vertical middle of the top cell row; the 25 px symbol drawn from py - 8 spans py - 8
            // to py + 17.
            int py = myDrawingCell.y + getCellHeight(myType) / 2;

            // Types not listed keep the pSearchSymbolsOn default; imageToUse2 is drawn only for
            // the timer-compare case.
            Image imageToUse = Renrorio.Properties.Resources.pSearchSymbolsOn;
            Image imageToUse2 = Renrorio.Properties.Resources.pSearchSymbolsGreaterEqual;
            switch (myDrawingCell.myCell.CellType)
            {
                case cell.types.NO:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsOn;
                    break;
                case cell.types.NC:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsOff;
                    break;
                case cell.types.Rise:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsRise;
                    break;
                case cell.types.Fall:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsFall;
                    break;
                case cell.types.Less:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsLess;
                    break;
                case cell.types.Greater:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsGreater;
                    break;
                case cell.types.LessEqual:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsLessEqual;
                    break;
                case cell.types.GreaterEqual:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsGreaterEqual;
                    break;
                case cell.types.Equal:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsEqual;
                    break;
                case cell.types.NotEqual:
                    imageToUse = Renrorio.Properties.Resources.pSearchSymbolsNotEqual;
                    break;
                case cell.types.TimerCompare:
                    // Timer compare shows the timer picture in the main slot plus a comparison
                    // symbol 37 px lower. The symbol is Less when timerCompareType is Less and
                    // GreaterEqual otherwise. A null payload skips the second symbol.
                    TimerCompareData tc = (TimerCompareData)myDrawingCell.myCell.specific;
                    if (tc != null)
                    {
                        if (tc.timerCompareType == TimerCompareData.compareType.Less)
                        {
                            imageToUse2 = Renrorio.Properties.Resources.pSearchSymbolsLess;
                        }
                        myDrawingCell.myGraphics.DrawImage(imageToUse2, myDrawingCell.x + getCellWidth(myType) / 2 - 13 + (int)(getCellWidth(myType)), py + 29, 25, 25);
                    }
                    imageToUse = Renrorio.Properties.Resources.pTimer;
                    break;
            }

            // The x offset is 1.5 cell widths minus 13, which centres the 25 px symbol in the
            // middle column. With a 60 px cell it spans x + 77 to x + 102, around the centre at x
            // + 90.
            myDrawingCell.myGraphics.DrawImage(imageToUse, myDrawingCell.x + getCellWidth(myType) / 2 - 13 + (int)(getCellWidth(myType)), py - 8, 25, 25);

            penToUse.Dispose();
            myWhite.Dispose();
            myBrush.Dispose();
            path1.Dispose();
            path3.Dispose();
            path4.Dispose();
        }

        /// <summary>
        /// Disposes the three shared static wire pens but leaves the fields pointing at them, so
        /// the pens must be reassigned before any further drawing; both callers here assign a fresh
        /// set immediately.
        /// </summary>
        private static void disposeWirePens()
        {
            if (drawingMain.penWireShadow != null) drawingMain.penWireShadow.Dispose();
            if (drawingMain.penWireOutside != null) drawingMain.penWireOutside.Dispose();
            if (drawingMain.penWireInside != null) drawingMain.penWireInside.Dispose();
        }

    }
}
