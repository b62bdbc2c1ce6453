/*
 * Draws the placed cells, flowchart breakpoint markers, the subroutine input/output header box and
 * the rung comments onto a scrolled page, and provides small geometry helpers for paths, rotation
 * and angles. Every drawing method turns cell rows and columns into pixels using the page's
 * rowFrom/columnFrom scroll origin, the label widths and heights, and iDebugOffset.
 * drawPlacedCells walks all cells, records the ones on the page and picks a drawing routine by
 * cell type. For flowcharts in debug mode it calls drawBreakpointFlow for the per-hardware
 * breakpoint icons. drawSubInputParameters returns the header height in cells, the same kind of
 * value the other methods take as iSubInputParameterCellsHigh to place rows below the header.
 * drawComments sets and turns the form's shared ToolTip1 on or off on every pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management; //for show computer details
using System.Drawing.Drawing2D; //for trend graphics path
using System.Xml.Serialization;
using System.Diagnostics;

namespace Renrorio
{
    partial class drawingMain
    {
        public static void pathAdd(dirFirst inDirFirst, ref System.Drawing.Drawing2D.GraphicsPath pathIn, int xFromArm, int yFromArm, int xToArm, int yToArm)
        {
            // Builds an L-shaped route of two segments that share a corner. Example: from (0,0) to
            // (10,5) with right gives (0,0)-(10,0) then (10,0)-(10,5); otherwise it gives
            // (0,0)-(0,5) then (0,5)-(10,5).
            if (inDirFirst == dirFirst.right)
            {
                //horizontal first
                pathIn.AddLine(xFromArm, yFromArm, xToArm, yFromArm);
                // The second segment starts where the first one ended, so the path stays
                // continuous through the corner.
                pathIn.AddLine(xToArm, yFromArm, xToArm, yToArm);
            }
            else
            {
                //vertical first
                pathIn.AddLine(xFromArm, yFromArm, xFromArm, yToArm);
                // The second segment starts at the vertical leg's end and runs across to the
                // target.
                pathIn.AddLine(xFromArm, yToArm, xToArm, yToArm);
            }
        }

        public static System.Drawing.Point rotatePoint(int x, int y, int xOrigin, int yOrigin, double angle)
        {
            // A point on the origin maps to itself, so it is returned without any trig.
            if (x == xOrigin && y == yOrigin)
            {
                return new System.Drawing.Point(x, y);
            }

            // The angle arrives in degrees, and Math.Sin/Cos need radians.
            double radAngle = (System.Math.PI * angle) / 180.0;

            // Standard 2D rotation about (xOrigin, yOrigin). The int cast truncates toward zero,
            // so 2.9 becomes 2 and -2.9 becomes -2. Example: (10,0) about (0,0) by 90 gives cos*10
            // ≈ 6e-16, which truncates to 0, so the result is (0,10).
            int newX = (int)(Math.Cos(radAngle) * (x - (double)xOrigin) - Math.Sin(radAngle) * ((double)y - (double)yOrigin) + (double)xOrigin);
            int newY = (int)(Math.Sin(radAngle) * (x - (double)xOrigin) + Math.Cos(radAngle) * ((double)y - (double)yOrigin) + (double)yOrigin);

            return new System.Drawing.Point(newX, newY);
        }

        /// <summary>
        /// Returns the direction from point 1 to point 2 in degrees, in the range [0, 360),
        /// measured from +x toward +y. With screen coordinates, where y grows downward, positive
        /// angles turn clockwise on screen. Example: (0,0) to (1,-1) gives atan(-1) + 2π = 315;
        /// (0,0) to (-1,1) gives atan(-1) + π = 135.
        /// </summary>
        public static double getAngle(double px1, double py1, double px2, double py2)
        {
            double xSlide = px2 - px1;
            double ySlide = py2 - py1;

            double angle = 0.0;
            const double PI = System.Math.PI;

            // Identical points have no direction, so they get 0 instead of the NaN that atan(0/0)
            // would produce.
            if (xSlide == 0.0 && ySlide == 0.0)
            {
                //dubious case, same point, does not matter
                angle = 0.0;
            }
            else if (xSlide < 0.0)
            {
                // Left half-plane: atan only covers -90..90, so adding π moves the result into
                // 90..270. This branch always has a nonzero xSlide.
                angle = System.Math.Atan(ySlide / xSlide) + PI;
            }
            else if (ySlide < 0.0)
            {
                // Lower-right quadrant: atan is negative here, and adding 2π maps it into
                // 270..360. With xSlide 0 and ySlide < 0, the division gives -infinity, atan gives
                // -π/2, and the result is 270.
                angle = System.Math.Atan(ySlide / xSlide) + 2.0 * PI;
            }
            else
            {
                // Upper-right quadrant, including xSlide 0 with ySlide > 0, where +infinity gives
                // atan = π/2 (90 degrees).
                angle = System.Math.Atan(ySlide / xSlide);
            }

            angle = angle * 180.0 / PI;

            return angle;
        }

        /// <summary>
        /// Draws every placed cell that is on the page. It fills alCellsVisiable with those cells
        /// and marks each one's bDrawn, so callers can tell afterwards which cells reached the
        /// screen. The parameter i passed on to the breakpoint drawing is the index into alCells,
        /// and it is compared with iCellHoveringOver for hover images.
        /// </summary>
        public static void drawPlacedCells(drawingPage myDrawingPage, dictionaryConnections inputDictConn, System.Collections.ArrayList alCells, cell unplacedCell,
            bool bUnplacedCellValid, bool bWireExtensionValid, System.Collections.ArrayList alRowsInRungs, System.Collections.ArrayList alComments, Form2.ProjectType myType, System.Drawing.Graphics myGFX,
            int iCellHoveringOver, int iSubInputParameterCellsHigh, bool bMouseInsideForm, bool bForceDrawUnplacedCell, System.Collections.ArrayList alElements,
            Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form1 myForm1, int iRungStoppedAt, int iRungFirstIndex, 
            Form2 myForm2, int iDebugOffset, System.Collections.ArrayList alCellsVisiable)
        {
            System.Drawing.Drawing2D.GraphicsPath currentPath = new System.Drawing.Drawing2D.GraphicsPath();
            // The visible list is rebuilt from scratch on each draw. Cells that were visible on
            // the last scroll position but not now must not linger.
            alCellsVisiable.Clear();
            // sw1 times the function image drawing and sw2 the rest of function cell drawing.
            // Start/Stop across loop passes accumulates the time over all function cells.
            System.Diagnostics.Stopwatch sw1 = new Stopwatch();
            System.Diagnostics.Stopwatch sw2 = new Stopwatch();
            for (int i = 0; i < alCells.Count; i++)
            {
                cell ICell = (cell)alCells[i];
                // Reset first, so any cell skipped by either check below is left as not drawn.
                ICell.bDrawn = false;
                if (getShouldDrawPlacedItem(ICell, myDrawingPage.forPrinter, unplacedCell, bUnplacedCellValid, bMouseInsideForm, bForceDrawUnplacedCell))
                {
                    int iRow = Form2.getRealRow(ICell.iRung, ICell.iRow, alRowsInRungs, alComments, iSubInputParameterCellsHigh);
                    // Pixel origin of the cell: the row just after rowFrom lands at the top of the
                    // grid. Example: iRow 5 with rowFrom 2 gives (5-2-1) = 2 cell heights below
                    // the column labels, plus iDebugOffset.
                    int y = (iRow - myDrawingPage.rowFrom - 1) * getCellHeight(myType) + ProgramSettings.iColumnLabelHeight + iDebugOffset;
                    // Same mapping horizontally: the column after columnFrom sits just right of
                    // the rung and row labels.
                    int x = (ICell.iColumn - myDrawingPage.columnFrom - 1) * getCellWidth(myType) + ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth;

                    // The position is computed before this check, but only cells that pass it are
                    // drawn or listed as visible.
                    if (Form2.isOnPageCell(ICell, myDrawingPage, alRowsInRungs, alComments, iSubInputParameterCellsHigh, myType))
                    {
                        alCellsVisiable.Add(ICell);
                        ICell.bDrawn = true;

                        drawingCell myDrawingCell = new drawingCell();
                        myDrawingCell.myGraphics = myGFX;
                        myDrawingCell.myCell = ICell;
                        myDrawingCell.x = x;
                        myDrawingCell.y = y;
                        {
                            bool bIsBreak = false; //used if debugging. This is determined below
                            SubWithTagKeys mySWTK = myForm2.myRuntimeInfo.getSelectedSWTK(myForm2); //get the ESubs, LinkedSubs, or Subs from the runtiem info
                            Leaf myLeaf_Ignore = null;
                            if (myForm2.myRuntimeInfo.iLeafSelected >= 0)
                            {
                                myLeaf_Ignore = (Leaf)myForm1.alLeafs[myForm2.myRuntimeInfo.iLeafSelected]; //get the hardware. Don't show where the sub is stopped, not applicable for hardware
                            }
                            //determine if the current cell 'i' is the stopped at position. This needs to be done to draw the arrow for pause
                            if (myForm1.bDebugMode && ICell.iSortedIndex != -1 && ICell.iSortedIndex == iRungStoppedAt && mySWTK != null && myLeaf_Ignore.iObjectStoppedAt == mySWTK.iDebugRunningObject)
                            {
                                bIsBreak = true;
                            }

                            // Function cells draw their coil-style image, then breakpoints, then
                            // their details, all inside this branch. That is why the shared
                            // details call below leaves them out.
                            if (cell.typeCheck(ICell.CellType, cell.typesDrawing.function))
                            {
                                sw1.Start();
                                drawCoilImage(myDrawingPage.myGraphics, myDrawingCell, myType);
                                sw1.Stop();
                                sw2.Start();
                                // Flowcharts use per-cell breakpoint icons, plus the pause arrow
                                // when stopped here. Other project types use the general
                                // breakpoint drawing.
                                if (myType == Form2.ProjectType.FlowChart)
                                {
                                    drawBreakpointFlow(myForm2, myDrawingCell, myDrawingPage, i, iCellHoveringOver, ICell, myForm1.bDebugMode);
                                    if (bIsBreak)
                                    {
                                        FlowBreakpointArrow(ICell, myDrawingPage, iSubInputParameterCellsHigh, myType, iDebugOffset);
                                    }
                                }
                                else
                                {
                                    drawBreakPoints(myForm2, myGFX, unplacedCell, myType, myDrawingPage, myForm2.alBreakPoints, alRowsInRungs, alComments, iSubInputParameterCellsHigh, myForm2.hoverValues, bMouseInsideForm, myForm2.bIsProject, iDebugOffset, ICell);
                                }
                                drawCellDetails(inputDictConn, myDrawingCell, myType, myDrawingCell.myGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myForm1, myForm2);
                                sw2.Stop();
                            }
                            else if (cell.typeCheck(ICell.CellType, cell.typesDrawing.blankHorizontal))
                            {
                                // Blank horizontal wires draw only their main image: no
                                // breakpoints and no details.
                                drawCellMainImage(myDrawingCell, true, myType, false, false, myGFX, myForm1, alElements, inputDictConn);
                            }
                            else if (cell.typeCheck(ICell.CellType, cell.typesDrawing.contact) || cell.typeCheck(ICell.CellType, cell.typesDrawing.compare))
                            {
                                // The debug flag is passed through so a contact can be drawn with
                                // its live state while debugging.
                                if (myForm1.bDebugMode)
                                {
                                    drawContact(myDrawingCell, myType, true, false, myForm1, alElements, inputDictConn);
                                }
                                else
                                {
                                    drawContact(myDrawingCell, myType, false, false, myForm1, alElements, inputDictConn);
                                }
                                // Contacts and compares get breakpoint drawing only for
                                // flowcharts; no drawBreakPoints call is made for them in other
                                // project types.
                                if (myType == Form2.ProjectType.FlowChart)
                                {
                                    drawBreakpointFlow(myForm2, myDrawingCell, myDrawingPage, i, iCellHoveringOver, ICell, myForm1.bDebugMode);
                                    if (bIsBreak)
                                    {
                                        FlowBreakpointArrow(ICell, myDrawingPage, iSubInputParameterCellsHigh, myType, iDebugOffset);
                                    }
                                }
                            }
                            else if (cell.typeCheck(ICell.CellType, cell.typesDrawing.comment))
                            {
                                // Flow comments draw only their image, with no breakpoint or
                                // details handling.
                                drawFlowCommentImage(myGFX, myDrawingCell, myType, myForm1);
                            }
                            else if (cell.typeCheck(ICell.CellType, cell.typesDrawing.coil) || cell.typeCheck(ICell.CellType, cell.typesDrawing.noop))
                            {
                                // Coils and no-ops get the debug flag too, then breakpoints the
                                // same way as function cells.
                                drawCellMainImage(myDrawingCell, true, myType, myForm1.bDebugMode, false, myDrawingCell.myGraphics, myForm1, alElements, inputDictConn);
                                if (myType == Form2.ProjectType.FlowChart)
                                {
                                    drawBreakpointFlow(myForm2, myDrawingCell, myDrawingPage, i, iCellHoveringOver, ICell, myForm1.bDebugMode);
                                    if (bIsBreak)
                                    {
                                        FlowBreakpointArrow(ICell, myDrawingPage, iSubInputParameterCellsHigh, myType, iDebugOffset);
                                    }
                                }
                                else
                                {
                                    drawBreakPoints(myForm2, myGFX, unplacedCell, myType, myDrawingPage, myForm2.alBreakPoints, alRowsInRungs, alComments, iSubInputParameterCellsHigh, myForm2.hoverValues, bMouseInsideForm, myForm2.bIsProject, iDebugOffset, ICell);
                                }
                            }

                            // Details (tag names or values) are drawn after the image for these
                            // four types, so the text sits on top of it.
                            if (cell.typeCheck(ICell.CellType, cell.typesDrawing.contact) || cell.typeCheck(ICell.CellType, cell.typesDrawing.compare)
                                || cell.typeCheck(ICell.CellType, cell.typesDrawing.coil) || cell.typeCheck(ICell.CellType, cell.typesDrawing.noop))
                            {
                                drawCellDetails(inputDictConn, myDrawingCell, myType, myGFX, alElements, inputTagNameOrValue, inputTagDecOrHex, myForm1, myForm2);
                            }
                        }
                    }
                }
            }
        }

        //might be nice to have these breakpoint data saved per runtime whether is is a sub, esub, or linked sub
        //for now just do shifting so that linked subs will work with breakpoints
        //this might not be perfect at all, it assumes that ESubs and Hardware would not have shifting row breakpoints
        //eg right click break point might not closely match the red arrows and might be off by some rows
        //but left click break pointing allowing pausing at the correct rows. the right click is probably a side effect issue that has to do with the cell offset (defect)
        public static void drawBreakpointFlow(Form2 inputF2, drawingCell myDrawingCell, drawingPage myDrawingPage, int i, int iCellHoveringOver, cell cellBreakout, bool bDebugMode)
        {
            // Only in debug mode: finds every attached hardware leaf with a breakpoint on this
            // cell, then draws their icons and the breakpoint button. If no leaf has one, it draws
            // a plain off button while the mouse hovers a cell type that can take a breakpoint.
            if (bDebugMode)
            {
                System.Collections.ArrayList alShares = new System.Collections.ArrayList();
                //for now subs can't have breakpoints so it is the same as ladder logic
                //only need to show cell breakpoints for hardware or esubs

                //hardware
                for (int j = 0; j < inputF2.myRuntimeInfo.alAttachedESubs.Count; j++)
                {
                    // Each attached ESub is checked on its own, because a leaf's breakpoints apply
                    // only to the ESub named in its Destination.
                    string sESubName = (string)inputF2.myRuntimeInfo.alAttachedESubs[j];
                    SubWithTagKeys myCurrentSubWTK = inputF2.myRuntimeInfo.getSWTKFromESub(inputF2, sESubName);
                    // Shift between this form's own sorted indexes and the ESub's indexes. It
                    // stays 0 when this form is not found among the ESub's linked subs.
                    int iRowFirstDiff = 0;
                    for (int h = 0; h < myCurrentSubWTK.alLinkedSubs.Count; h++)
                    {
                        linkedSub myLinkedSub = (linkedSub)myCurrentSubWTK.alLinkedSubs[h];
                        // Linked subs are matched by window text; only the first match adds its
                        // iRungFirstIndex, then the loop stops.
                        if (string.Compare(inputF2.Text, myLinkedSub.myF2.Text) == 0)
                        {
                            iRowFirstDiff += myLinkedSub.iRungFirstIndex;
                            break;
                        }
                    }

                    for (int h = 0; h < inputF2.myRuntimeInfo.alAttachedLeafs.Count; h++)
                    {
                        int iHardWareIndex = (int)inputF2.myRuntimeInfo.alAttachedLeafs[h];
                        Leaf myLeaf = (Leaf)inputF2.myParentForm.alLeafs[iHardWareIndex];
                        if (string.Compare(myLeaf.Destination, sESubName) == 0)
                        {
                            for (int k = 0; k < myLeaf.alBreakpoints.Count; k++)
                            {
                                int iBreakpoint = (int)myLeaf.alBreakpoints[k];
                                // Breakpoints are stored in the ESub's numbering. Example: a cell
                                // with iSortedIndex 4 in a linked sub starting at 10 matches
                                // breakpoint 14. The leaf is added once per matching breakpoint
                                // entry, not once per leaf.
                                if (iBreakpoint == cellBreakout.iSortedIndex + iRowFirstDiff)
                                {
                                    alShares.Add(myLeaf);
                                }
                            }
                        }
                    }
                }

                // alShares holds the leafs that break on this cell; their icons are drawn before
                // the button image.
                if (alShares.Count > 0)
                {
                    for (int j = 0; j < alShares.Count; j++)
                    {
                        Leaf myLeaf = (Leaf)alShares[j];
                        // Each sharing leaf's icon is placed 11 px further right: the first at
                        // x+28, the second at x+39, and so on.
                        myLeaf.draw(myDrawingPage.myGraphics, false, false, false, false, false, false, 1, 18, 0.88f, myDrawingCell.x + 28 + j * 11, myDrawingCell.y + 6, true, -2, false, -1);
                    }

                    // i is the cell's index in the list drawPlacedCells walks, so the hover state
                    // follows the cell under the mouse.
                    if (iCellHoveringOver == i)
                    {
                        myDrawingPage.myGraphics.DrawImage(Renrorio.Properties.Resources.breakPointButtonOnHover, myDrawingCell.x + 2, myDrawingCell.y + 2, 31, 31);
                    }
                    else
                    {
                        myDrawingPage.myGraphics.DrawImage(Renrorio.Properties.Resources.breakPointButtonOn, myDrawingCell.x + 2, myDrawingCell.y + 2, 31, 31);
                    }
                }
                else if (iCellHoveringOver == i && cellBreakout.CellType != cell.types.wireRouter
                    && cellBreakout.CellType != cell.types.start && cellBreakout.CellType != cell.types.flowComment)
                {
                    // Wire routers, start blocks and flow comments never show the off button when
                    // hovered; every other hovered cell without a shared breakpoint does.
                    myDrawingPage.myGraphics.DrawImage(Renrorio.Properties.Resources.breakPointButtonOff, myDrawingCell.x + 2, myDrawingCell.y + 2, 31, 31);
                }
            }
        }

        public static bool evaluateContact(cell inputCell, dictionaryConnections inputDictConns)
        {
            return false;
        }




        /// <summary>
        /// Draws the rounded header box listing the sub's input/output parameters in three columns.
        /// Returns its height in whole cells, which is what row placement elsewhere takes as
        /// iSubInputParameterCellsHigh. For projects it can return early without drawing anything.
        /// </summary>
        public static int drawSubInputParameters(dictionaryConnections inputDictConns, drawingPage myDrawingPage, int iSubInputParameterCellsHigh, hoverOver hoverValues,
            Form2 inputForm2, Graphics myGFX, bool bMouseInsideForm, System.Collections.ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, int iDebugOffset)
        {
            if (inputForm2.bIsProject)
            {
                if (inputForm2.myRuntimeInfo.alAttachedESubs.Count == 0)
                {
                    // No attached ESub: nothing is drawn and the caller's height passes through
                    // unchanged.
                    return iSubInputParameterCellsHigh;
                }
                if (inputForm2.myRuntimeInfo.alAttachedESubs.Count == 1)
                {
                    string sESubName = (string)inputForm2.myRuntimeInfo.alAttachedESubs[0];
                    ESub myESub = inputForm2.myParentForm.dictESubs[sESubName];
                    if (myESub.alConnectedLeafIndexes.Count == 0)
                    {
                        // A single ESub with no connected hardware gets no header, so its height
                        // is 0.
                        return 0;
                    }
                    int iLeafIndex = (int)myESub.alConnectedLeafIndexes[0];
                    if (iLeafIndex == 0)
                    {
                        // When the single ESub's first connected leaf index is 0, no header is
                        // drawn either. With two or more ESubs none of these early returns apply.
                        return 0; //should be highly unlikely that a hardware sub is the at the first position
                    }
                }
            }

            ProgramSettings mySettings = inputForm2.myParentForm.mySettings;
            //intentionally, not fully accurate. Everything was done using pixels before. Try to make consistent for now
            int iXOff = ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(inputForm2.myType) - myDrawingPage.columnFrom*getCellWidth(inputForm2.myType);
            // iXOff/iYOff are the scrolled pixel origin of the grid: label sizes minus the columns
            // and rows scrolled past.
            int iYOff = ProgramSettings.iColumnLabelHeight - myDrawingPage.rowFrom * getCellHeight(inputForm2.myType) + iDebugOffset;

            // Fixed pixel layout: the first column starts 79 px right and 36 px down, and the
            // columns are 245 px apart horizontally despite the name iYSpacing.
            int iXOffset = 79;
            int iYOffset = 36;
            int iYSpacing = 245;
            System.Drawing.Point curLocationX1 = new System.Drawing.Point();
            curLocationX1.X = iXOff + iXOffset;
            curLocationX1.Y = iYOff + iYOffset;
            // Rows needed for three per row, rounded up. Example: 7 parameters give 7/3 = 2, and
            // the remainder 1 bumps it to 3 rows.
            int iRowCountTemp = inputForm2.myConfigInputsData.alElements.Count / 3;
            if (inputForm2.myConfigInputsData.alElements.Count % 3 > 0) //remainder
            {
                iRowCountTemp++;
            }

            System.Drawing.Point correctedTo = new System.Drawing.Point(curLocationX1.X, ProgramSettings.iColumnLabelHeight + iDebugOffset + iYOffset);
            // Each parameter row takes 19 px; 3 rows push the bottom down 57 px before it is
            // converted to cells.
            correctedTo.Y += iRowCountTemp * 19; //extra 4 is for square itself outside of physical drawing. the 15 inside for sub parameter itself
            // Converts the header's pixel bottom into a whole number of cell rows, measured from
            // the unscrolled label height.
            int iTotalCellHeightCount = getCellsHighFromPixelsHigh(ProgramSettings.iColumnLabelHeight + iDebugOffset, correctedTo, correctedTo, inputForm2.myType, true);
            if (myDrawingPage.rowFrom < 0)
            {
                // When scrolled above row 0, iYOff is pinned to the unscrolled label height for
                // what is placed after this point: the header text and the second and third column
                // starts.
                iYOff = ProgramSettings.iColumnLabelHeight;
            }
            // With no parameters the box still keeps a fixed size: 1 cell for ladder logic and 2
            // for other types.
            if (inputForm2.myConfigInputsData.alElements.Count == 0)
            {
                if (inputForm2.myType == Form2.ProjectType.LadderLogic)
                {
                    iTotalCellHeightCount = 1;
                }
                else
                {
                    iTotalCellHeightCount = 2;
                }
            }

            //fill color
            System.Drawing.SolidBrush myBrush = new SolidBrush(Color.White);
            // The inner fill turns light gray only while the mouse is inside the form and hovering
            // the parameter area.
            if (hoverValues.hoverType == hoverOver.hoverTypes.subInputParameters)
            {
                if (bMouseInsideForm)
                {
                    myBrush = new SolidBrush(Color.FromArgb(244, 244, 244)); //244
                }
            }

            //main gray shade
            int iShadeOffSetX = ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(inputForm2.myType) - myDrawingPage.columnFrom * getCellWidth(inputForm2.myType) + 15;
            int iShadeOffsetY = ProgramSettings.iColumnLabelHeight - myDrawingPage.rowFrom * getCellHeight(inputForm2.myType) + iDebugOffset + 5;
            int iShadeWidth = 760;
            // The box is 10 px shorter than its cell span, which together with the +5 start leaves
            // a 5 px gap above and below.
            int iShadeHeight = iTotalCellHeightCount * getCellHeight(inputForm2.myType) - 10;
            Rectangle myRect = new Rectangle(iShadeOffSetX, iShadeOffsetY, iShadeWidth, iShadeHeight);
            // Vertical gradient (90 degrees) from light to darker gray for the outer rounded
            // frame.
            System.Drawing.Drawing2D.LinearGradientBrush diagLinGradientQ4 = new System.Drawing.Drawing2D.LinearGradientBrush(myRect, System.Drawing.Color.FromArgb(244, 244, 244), System.Drawing.Color.FromArgb(192, 192, 192), (float)90.0, false);
            System.Drawing.Drawing2D.GraphicsPath myShadeRoundedRect = getRoundedRectangle(iShadeOffSetX, iShadeOffsetY, 18, iShadeWidth, iShadeHeight);
            myGFX.FillPath(diagLinGradientQ4, myShadeRoundedRect);
            myGFX.DrawPath(Pens.Gray, myShadeRoundedRect);

            //inner fill rect
            iShadeOffSetX = iShadeOffSetX + 4;
            // The inner fill is inset 4 px on every side, so width and height shrink by 8, with a
            // slightly smaller corner radius.
            iShadeOffsetY = iShadeOffsetY + 4;
            iShadeWidth = iShadeWidth - 8;
            iShadeHeight = iShadeHeight - 8;
            myShadeRoundedRect = getRoundedRectangle(iShadeOffSetX, iShadeOffsetY, 16, iShadeWidth, iShadeHeight);
            myGFX.FillPath(myBrush, myShadeRoundedRect);
            myGFX.DrawPath(Pens.Gray, myShadeRoundedRect);
            // The solid fill brush is disposed once both paths using it are drawn.
            myBrush.Dispose();


            //drawings header text
            if (inputForm2.bIsEmbeddedSub)
            {
                myGFX.DrawString("Embedded Subroutine Inputs and Outputs", fontGrid, Brushes.Black, iXOff + 25, iYOff + 12);
            }
            else
            {
                myGFX.DrawString("Subroutine Inputs and Outputs", fontGrid, Brushes.Black, iXOff + 25, iYOff + 12);
            }

            //allow 3 wide scrolling, and columns
            System.Drawing.Point curLocationX2 = new System.Drawing.Point();
            // The second and third columns start one and two column spacings right of the first,
            // on the same top line.
            curLocationX2.X = iXOff + iXOffset + iYSpacing;
            curLocationX2.Y = iYOff + iYOffset;

            System.Drawing.Point curLocationX3 = new System.Drawing.Point();
            curLocationX3.X = iXOff + iXOffset + iYSpacing * 2;
            curLocationX3.Y = iYOff + iYOffset;

            for (int i = 0; i < inputForm2.myConfigInputsData.alElements.Count; i++)
            {
                // Each parameter's connection decides the shape variant: embedded subs read
                // bFromEmbedded, other subs read bPassedByRef.
                connection tempConn = inputDictConns.GetConn(((Element)inputForm2.myConfigInputsData.alElements[i]).sAddress);
                bool bPassByRef;
                if(inputForm2.bIsEmbeddedSub)
                {
                    bPassByRef = tempConn.bFromEmbedded;
                }
                else
                {
                    bPassByRef = tempConn.bPassedByRef;
                }
                // Parameters fill the columns left to right, then wrap: index 0, 3, 6 go to the
                // first column, 1, 4, 7 to the second, and 2, 5, 8 to the third.
                if (i % 3 == 0) //first column
                {
                    // The column point is passed by ref, so whatever drawVariable changes in it
                    // carries over to that column's next parameter.
                    drawSubInputParameter(myGFX, ref curLocationX1, (Element)inputForm2.myConfigInputsData.alElements[i], bPassByRef, inputDictConns, alElements, inputTagNameOrValue, inputTagDecOrHex, inputForm2.myType, inputForm2.bIsEmbeddedSub);
                }
                if (i % 3 == 1)
                {
                    drawSubInputParameter(myGFX, ref curLocationX2, (Element)inputForm2.myConfigInputsData.alElements[i], bPassByRef, inputDictConns, alElements, inputTagNameOrValue, inputTagDecOrHex, inputForm2.myType, inputForm2.bIsEmbeddedSub);
                }
                else if (i % 3 == 2)
                {
                    drawSubInputParameter(myGFX, ref curLocationX3, (Element)inputForm2.myConfigInputsData.alElements[i], bPassByRef, inputDictConns, alElements, inputTagNameOrValue, inputTagDecOrHex, inputForm2.myType, inputForm2.bIsEmbeddedSub);
                }
            }

            return iTotalCellHeightCount;
        }

        public static void drawSubInputParameter(Graphics myGFX, ref System.Drawing.Point inputPoint, Element inputElement,
            bool bPassByRef, dictionaryConnections inputDictConns, System.Collections.ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex
            , Form2.ProjectType myType, bool bIsEmbeddedSub)
        {
            // The parameter's marker shape sits 51 px left of and 1 px below the text point, so
            // the label follows right after it.
            System.Drawing.Point pt = new System.Drawing.Point();
            pt.X = inputPoint.X - 51;
            pt.Y = inputPoint.Y + 1;
            drawSubParamShape(myGFX, pt.X, pt.Y, 8, 52, 19, bIsEmbeddedSub, bPassByRef);
            //no units when drawing header inputs and outputs of sub/esub
            drawVariable(inputElement,"", Units.TimeUnits.none, inputDictConns, 0, 1, ref inputPoint, myGFX, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
        }

        /// <summary>
        /// Draws each rung's comment bubble, or an add-comment icon when the rung has none, for
        /// rungs on the page. It sets the form tooltip while the mouse is on an editable spot.
        /// Comment i belongs to rung i+1.
        /// </summary>
        public static void drawComments(drawingPage myDrawingPage, System.Collections.ArrayList alRowsInRung, System.Collections.ArrayList alComments, cell unplacedCell,
            int iX, hoverOver hoverValues, Form2 inputForm2, Graphics myGFX, int iSubInputParameterCellsHigh, int iDebugOffset)
        {
            // Stays false unless some rung set a tooltip on this pass; it decides whether the
            // tooltip is active at the end.
            bool bChange = false;

            ProgramSettings mySettings = inputForm2.myParentForm.mySettings;

            for (int i = 0; i < alComments.Count; i++)
            {
                cell myFakeCell = new cell();
                myFakeCell.CellType = cell.types.comment;

                if (((Comment)alComments[i]).bComment)
                {
                    myFakeCell.iRow = 0;
                }
                else
                {
                    myFakeCell.iRow = 1;
                }

                myFakeCell.iRung = i + 1;
                myFakeCell.iColumn = 1;

                if (Form2.isOnPageComment(myFakeCell, myDrawingPage, alRowsInRung, alComments, iSubInputParameterCellsHigh, inputForm2.myType))
                {
                    int iRungCheck = i + 1;
                    Font fntWriteText = new Font("Microsoft Sans Serif", 15, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    if (((Comment)alComments[i]).bComment) //comment
                    {
                        //left position
                        int iX2 = ProgramSettings.getRungLabelWidth(inputForm2.myType) + ProgramSettings.iRowLabelWidth + getCellWidth(inputForm2.myType) / 2 + 5;
                        // A text bubble starts half a cell plus 5 px right of the labels, on the
                        // rung's row 0. The +3 here and -2 below leave it 1 px lower overall.
                        int iY2 = Form2.getCellYPosition(iRungCheck, 0, alRowsInRung, alComments, myDrawingPage.rowFrom, iSubInputParameterCellsHigh, inputForm2.myType, iDebugOffset) + 3;

                        //global offset due to cells
                        iX2 = iX2 - myDrawingPage.columnFrom * getCellWidth(inputForm2.myType);
                        iY2 = iY2 - 2;

                        // Printed pages always get the plain bubble, never the hover variant or a
                        // tooltip.
                        if (myDrawingPage.forPrinter)
                        {
                            //image
                            myGFX.DrawImage(Renrorio.Properties.Resources.TextBubble, iX2, iY2, (int)(3.4 * getCellWidth(inputForm2.myType)), getCellHeight(inputForm2.myType) - 2);
                        }
                        else if (unplacedCell.iRung == iRungCheck && unplacedCell.iRow == 0 && iX - ProgramSettings.iRowLabelWidth - ProgramSettings.getRungLabelWidth(inputForm2.myType) >= getCellWidth(inputForm2.myType) * 3 / 4 && unplacedCell.iColumn <= 4
                            && unplacedCell.CellType == cell.types.none)
                        {
                            bChange = true;
                            inputForm2.ToolTip1.SetToolTip(inputForm2, "Modify or Remove Rung Comment");
                            //image
                            myGFX.DrawImage(Renrorio.Properties.Resources.TextBubbleScroll, iX2, iY2, (int)(3.4 * getCellWidth(inputForm2.myType)), getCellHeight(inputForm2.myType) - 2);
                        }
                        else
                        {
                            //image
                            myGFX.DrawImage(Renrorio.Properties.Resources.TextBubble, iX2, iY2, (int)(3.4 * getCellWidth(inputForm2.myType)), getCellHeight(inputForm2.myType) - 2);
                        }

                        //message
                        string myMessage = ((Comment)alComments[i]).sComment;
                        // Text is drawn inside the bubble, 50 px in and 13 px down. The bubble is
                        // 3.4 cells wide and the text is not clipped to it.
                        myGFX.DrawString(myMessage, fntWriteText, Brushes.Black, iX2 + 50, iY2 + 13);
                    }
                    else if (!myDrawingPage.forPrinter) //no sub rung comments on printed pages
                    {
                        //left position
                        int iX2 = ProgramSettings.getCommentMinOffsetX(inputForm2.myType);

                        //global offset due to cells
                        iX2 = iX2 - myDrawingPage.columnFrom * getCellWidth(inputForm2.myType);

                        // The add icon sits on the rung's row 1, nudged by the project type's
                        // minimum comment offsets.
                        int iY2 = Form2.getCellYPosition(iRungCheck, 1, alRowsInRung, alComments, myDrawingPage.rowFrom, iSubInputParameterCellsHigh, inputForm2.myType, iDebugOffset);
                        iY2 += ProgramSettings.getCommentMinOffsetY(inputForm2.myType);
                        // The pressed icon and the "Add Rung Comment" tooltip show only when the
                        // hover target is a comment on this rung and no cell is being placed.
                        if (unplacedCell.iRung == iRungCheck && hoverValues.hoverType == hoverOver.hoverTypes.comment && unplacedCell.CellType == cell.types.none)
                        {
                            bChange = true;
                            inputForm2.ToolTip1.SetToolTip(inputForm2, "Add Rung Comment");
                            //image
                            myGFX.DrawImage(Renrorio.Properties.Resources.CommentMouseDown, iX2, iY2, 29, 26);
                        }
                        else
                        {
                            //image
                            myGFX.DrawImage(Renrorio.Properties.Resources.Comment, iX2, iY2, 29, 26);
                        }
                    }
                }
            }

            // The tooltip is switched off whenever no rung on this pass matched a hover condition,
            // so a stale tip from an earlier position disappears.
            inputForm2.ToolTip1.Active = bChange;
        }
    }
}
