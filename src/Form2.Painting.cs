/*
 * Lays out and paints a ladder-logic or flow-chart editing page held in alCells and alWires.
 * Per-rung lists of rightmost columns for contacts, compares and wires set where coil-type cells
 * may sit: adjustCoilPositions pushes each coil as far right as the visible columns allow and
 * records its column in alCoilColumn. addBlankHorizonalsToMainRow then fills the main row of each
 * rung with blank horizontal cells up to the coil. OnPaintBackground draws the whole page in a
 * fixed layer order, ending with the debug strip of leaf icons and object numbers. The closing
 * handler hides this form instead of closing it unless it is forced, a project, or the last
 * ladder.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Management;
using System.Linq;
using System.Resources;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.IO.Ports;

using NTS = System.Text.UTF8Encoding;
using System.Security.Cryptography.X509Certificates;

namespace Renrorio {
    public partial class Form2 : Form {

        /// <summary>
        /// For each rung index from 1 up (index 0 is never touched), adds blank horizontal cells
        /// one column at a time on row 1, just past whichever of the rightmost blank horizontal and
        /// the rightmost content is further right. It stops once either reaches one column before
        /// the coil. Example: blank at 3, content at 5, coil at 9 gives new cells at 6, 7 and 8.
        /// The three lists are read at the same index i, so the content and coil lists must be at
        /// least as long as the blank list.
        /// </summary>
        public void addBlankHorizonalsToMainRow() {
            ArrayList alRightmostTotal = getTotalRightmostCell();
            ArrayList alRightmostBlankHorizontal = getRightmostCell(cell.types.blankHorizontal);
            ArrayList alRightmostCoil = getRightmostCoil();

            for(int i=1;i< alRightmostBlankHorizontal.Count;i++) {
                // Both bounds are checked so that a rung whose content already reaches the coil's
                // left neighbour gets no filler, even if its blank horizontals lie further left.
                while ((int)alRightmostBlankHorizontal[i] < (int)alRightmostCoil[i] - 1 && (int)alRightmostTotal[i] < (int)alRightmostCoil[i] - 1) {

                    int iMax; 

                    // The new cell goes after the larger of the two values, so filler never lands
                    // on or left of an existing contact or compare.
                    if((int)alRightmostBlankHorizontal[i] > (int)alRightmostTotal[i])
                    {
                        iMax = (int)alRightmostBlankHorizontal[i];
                    }
                    else
                    {
                        iMax = (int)alRightmostTotal[i];
                    }   
                    
                    createBlankHorizontalCell(cell.types.blankHorizontal, i, 1, iMax + 1, -1);
                    // Only this local entry advances, so it alone ends the while loop.
                    // alRightmostTotal stays unchanged, and later iterations use iMax from the
                    // blank column once it passes the content column.
                    alRightmostBlankHorizontal[i] = iMax + 1;
                }
            }

            return;
        
        }

        /// <summary>
        /// Returns a list indexed directly by rung number. Each entry holds the largest column of
        /// any contact-group cell, compare-group cell, or blank horizontal off row 1 in that rung.
        /// Rungs with no such cell keep 0, and an empty alCells gives an empty list. Row-1 blank
        /// horizontals are left out, so the filler added by addBlankHorizonalsToMainRow does not
        /// count as content when adjustCoilPositions works out the coil's leftmost column.
        /// </summary>
        public ArrayList getTotalRightmostCell() {
            ArrayList alRightmostTotal = new ArrayList();
            int i;
            cell cellThis;

            for (i = 0; i < alCells.Count; i++) {
                cellThis = (cell)alCells[i];
                // Pads with zeros until index iRung exists. A rung seen late still gets entries
                // for every lower rung number.
                while (alRightmostTotal.Count < 1 + cellThis.iRung) {
                    alRightmostTotal.Add(0);
                }

                // typeCheck tests membership in a drawing group rather than one exact type, so
                // every contact or compare variant counts here.
                if (cell.typeCheck(cellThis.CellType, cell.typesDrawing.contact) ||
                    cell.typeCheck(cellThis.CellType, cell.typesDrawing.compare) ||
                    (cellThis.CellType == cell.types.blankHorizontal && cellThis.iRow != 1)) {

                    if ((int)alRightmostTotal[cellThis.iRung] < cellThis.iColumn) {
                        alRightmostTotal[cellThis.iRung] = cellThis.iColumn;
                    }
                }

            }

            return alRightmostTotal;
        }

        /// <summary>
        /// Runs only for ladder-logic pages and only while the parent window is not minimized. For
        /// every coil-like cell it first finds the leftmost allowed column, which is the later of 2
        /// past the rung's rightmost content and 2 past its rightmost wire. It then right-aligns
        /// the cell to the visible columns if that position is not left of the minimum; otherwise
        /// the cell goes at the minimum. The resulting column is stored per rung in alCoilColumn at
        /// index iRung - 1.
        /// </summary>
        public void adjustCoilPositions(bool bForPrinter) {
            //called when the form is resized, or when a coil is placed or deleted

            if (myType == ProjectType.LadderLogic) {
                ArrayList alTotalRightest = getTotalRightmostCell();
                ArrayList alVerticalWires = getRightmostVerticalWires();
                ProgramSettings settingsForm = myParentForm.mySettings;

                cell cellThis;
                int i;
                for (i = 0; i < alCells.Count; i++) {
                    cellThis = (cell)alCells[i];

                    // Only the types listed here are moved. A new right-aligned element type must
                    // be added to this list or it keeps its column.
                    if (cellThis.CellType == cell.types.coil ||
                        cellThis.CellType == cell.types.coilSet ||
                        cellThis.CellType == cell.types.coilReset ||
                        cellThis.CellType == cell.types.noop ||
                        cellThis.CellType == cell.types.coilOut ||
                        cellThis.CellType == cell.types.coilCopy ||
                        cellThis.CellType == cell.types.coilCounter ||
                        cellThis.CellType == cell.types.coilDrum ||
                        cellThis.CellType == cell.types.coilLoop ||
                        cellThis.CellType == cell.types.coilLoopBreak ||
                        cellThis.CellType == cell.types.coilCalc ||
                        cellThis.CellType == cell.types.coilNext ||
                        cellThis.CellType == cell.types.coilShiftRotate ||
                        cellThis.CellType == cell.types.coilReturn ||
                        cellThis.CellType == cell.types.coilSubroutine ||
                        cellThis.CellType == cell.types.coilDatabase ||
                        cellThis.CellType == cell.types.coilNetwork ||
                        cellThis.CellType == cell.types.coilFilter ||
                        cellThis.CellType == cell.types.coilRamp ||
                        cellThis.CellType == cell.types.coilPID ||
                        cellThis.CellType == cell.types.PWM ||
                        cellThis.CellType == cell.types.coilScale ||
                        cellThis.CellType == cell.types.coilSerialComm ||
                        cellThis.CellType == cell.types.coilStatistics ||
                        cellThis.CellType == cell.types.coilDataLog ||
                        cellThis.CellType == cell.types.coilEmail ||
                        cellThis.CellType == cell.types.coilTimer ||
                        cellThis.CellType == cell.types.motionIn ||
                        cellThis.CellType == cell.types.motionOut) {

               
                        if (myParentForm.WindowState != FormWindowState.Minimized) {
                            // Example: rightmost contact in column 5 gives a minimum of column 7,
                            // leaving column 6 for the main-row filler.
                            int iColumn = 2 + (int)alTotalRightest[cellThis.iRung];   //the left most allowed position

                            // The wire list only has entries up to the highest rung that has a
                            // wire, so higher rungs skip this check.
                            if(alVerticalWires.Count > cellThis.iRung) { 
                                if((int)alVerticalWires[cellThis.iRung] + 2 > iColumn) {
                                    iColumn = (int)alVerticalWires[cellThis.iRung] + 2;       
                                }
                            }
               
                            int iColumnPre = cellThis.iColumn;

                            // Width comes from getCellsWide unless iCellsWideOverride is set above
                            // -1. Example: 20 visible columns and a 3-wide coil give column 18. If
                            // the minimum were 19, the coil would sit at 19 and extend past the
                            // visible area.
                            if (bForPrinter) {
                                if (cellThis.iCellsWideOverride == -1 && 
                                    iVisiableColumns - cell.getCellsWide(myType,cellThis) + 1 >= iColumn) {
                                    cellThis.iColumn = iVisiableColumns - cell.getCellsWide(myType, cellThis) + 1;
                                }
                                else if (cellThis.iCellsWideOverride > -1 && 
                                    iVisiableColumns - cellThis.iCellsWideOverride + 1 >= iColumn) {
                                    cellThis.iColumn = iVisiableColumns - cellThis.iCellsWideOverride + 1;
                                }
                                else {
                                    cellThis.iColumn = iColumn;
                                }
                            }
                            else {
                                if (cellThis.iCellsWideOverride == -1 && 
                                    iVisiableColumns - cell.getCellsWide(myType,cellThis) + 1 >= iColumn) {

                                    cellThis.iColumn = iVisiableColumns - cell.getCellsWide(myType,cellThis) + 1;

                                }
                                else if (cellThis.iCellsWideOverride > -1 && 
                                    iVisiableColumns - cellThis.iCellsWideOverride + 1 >= iColumn) {
                                    cellThis.iColumn = iVisiableColumns - cellThis.iCellsWideOverride + 1;
                                }
                                else {
                                    cellThis.iColumn = iColumn;
                                }
                                // Only the screen path clamps to column 3; the printer path uses
                                // the computed column as is.
                                if(cellThis.iColumn <= 2) {
                                    cellThis.iColumn = 3;   //Takes care of a possible collision caused by minimizing the screen
                                }

                            }

                            alCells[i] = cellThis;

                            // alCoilColumn is indexed by rung minus 1, unlike the lists above,
                            // which are indexed by the rung itself. It is padded with zeros so the
                            // entry for this rung exists.
                            while (alCoilColumn.Count < cellThis.iRung) {
                                alCoilColumn.Add(0);
                            }
                            alCoilColumn[cellThis.iRung - 1] = cellThis.iColumn;
                         }
                    }
                }

                 
                // Finds the right edge of the widest-reaching coil over all rungs, plus one
                // column. Example: coil at 18 that is 3 wide gives 21, then 22. Each rung's coil
                // is looked up on row 1 at its recorded column, with the index converted back to a
                // rung number by i + 1.
                int iMax = 0;
                for (i = 0; i < alCoilColumn.Count; i++) {
                    cell cellTemp = (cell)alCells[getCellIndex(i + 1, 1, (int)alCoilColumn[i])];
                    if ((int)alCoilColumn[i] + cell.getCellsWide(myType,cellTemp) > iMax) {
                        iMax = (int)alCoilColumn[i] + cell.getCellsWide(myType,cellTemp);
                    }

                }
                iMax++;   //add one more for the last vertical line;
            }

        }

        /// <summary>
        /// Returns, per rung number, the largest iColumn of any entry in alWires, with zeros for
        /// rungs that have none. It is indexed the same way as getTotalRightmostCell.
        /// </summary>
        public ArrayList getRightmostVerticalWires() {
            ArrayList alRightmostVerticalWires = new ArrayList();

            for (int i = 0; i < alWires.Count; i++) {
                Wire wireThis = (Wire)alWires[i];

                while (alRightmostVerticalWires.Count < wireThis.iRung + 1) {
                    alRightmostVerticalWires.Add(0);
                }

                if ((int)alRightmostVerticalWires[wireThis.iRung] < wireThis.iColumn) {
                    alRightmostVerticalWires[wireThis.iRung] = wireThis.iColumn;
                }
            }

            return alRightmostVerticalWires;        
        }

        public void extendWire() {
            cm();     //wireExtentionDelegate
        }


        /// <summary>
        /// Turns on all six scalar types and all data categories for vtAll, and leaves arrays
        /// optional.
        /// </summary>
        public void setValidTypes() {
            vtAll.allowBit = true;
            vtAll.allowUI8 = true;
            vtAll.allowI16 = true;
            vtAll.allowUI16 = true;
            vtAll.allowI32 = true;
            vtAll.allowFloat = true;
            vtAll.arraySetting = ValidTypes.arrayOptions.optional;  //The rules change based on the command pallet
            vtAll.allowedDataCategories = ValidTypes.dataCategories.all; 
        }

        public void openProject(string sOpenDlgResult) {
        }

        /// <summary>
        /// Paints the whole page inside one try with an empty catch, so an exception in any step
        /// stops the rest of this frame silently and skips the iRefreshCount increment. Layer order
        /// matters: grid, breakpoint and selection highlights, the first passes of the main wire
        /// and placed wires, placed cells, the second passes, comments, sub input parameters, wire
        /// points, flow-chart connections, then the cell being placed, the grid headers and the
        /// debug strip.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
            FileInfo fiFilename = new FileInfo(this.Text);
            string sFilename = fiFilename.Name;

            int iDebugMode = 0;

            // The value chosen here goes to most drawing helpers below, so all of them see the
            // same debug setting for this frame.
            if (myParentForm.bDebugMode) {
                iDebugMode = 30;
            }

            try {
                ProgramSettings settingsForm = myParentForm.mySettings;

                base.OnPaintBackground(e);

                // Scales every later drawing call by fScale, so the coordinates below are unscaled
                // units. This is why client-pixel values are divided by fScale and string widths
                // are multiplied by it further down.
                e.Graphics.ScaleTransform(myParentForm.fScale, myParentForm.fScale);

                myDrawingPage.columnFrom = hScrollBar1.Value;
                myDrawingPage.rowFrom = vScrollBar1.Value;
                // Available pixels divided by the scaled cell size, plus one so a partly visible
                // last column or row is still drawn. Example: 900 pixels left after labels, cell
                // width 50, scale 1.2 gives 15, then 16 columns.
                myDrawingPage.columnsWide = (int)((Width - ProgramSettings.getRungLabelWidth(myType) - ProgramSettings.iRowLabelWidth) / (drawingMain.getCellWidth(myType) * myParentForm.fScale)) + 1;
                myDrawingPage.rowsWide = (int)((Height - ProgramSettings.iColumnLabelHeight) / (drawingMain.getCellHeight(myType) * myParentForm.fScale)) + 1;
                myDrawingPage.myGraphics = e.Graphics;
                myDrawingPage.myGraphics.SmoothingMode = SmoothingMode.HighQuality;
                myDrawingPage.forPrinter = false;

                SolidBrush whiteBrush = new SolidBrush(Color.White);

                //begin drawing
                drawingMain.drawGrid(myDrawingPage, myType, iDebugMode);

                // leafSelected stays null when no leaf index is selected. The checks below that
                // read it also require swtkThisSub to be non-null.
                SubWithTagKeys swtkThisSub = myRuntimeInfo.getSelectedSWTK(this);
                Leaf leafSelected = null;
                if(myRuntimeInfo.iLeafSelected >= 0) {
                    leafSelected = (Leaf)myParentForm.alLeafs[myRuntimeInfo.iLeafSelected];
                }

                //debug highlight of the rung where the break point is hit.
                if (iRungStoppedAtLocal > -1 && myParentForm.bDebugMode && swtkThisSub != null && leafSelected.iObjectStoppedAt == swtkThisSub.iDebugRunningObject) {
                    if (myType == ProjectType.LadderLogic) {
                        drawingMain.HighliteRungWithHitBreakpoint(iRungStoppedAtLocal, myDrawingPage, alRowsInRungs,
                                            alComments, whiteBrush, iSubInputParameterCellsHigh, myType, iDebugMode);
                    }
                    else {
                        // In flow charts the stopped value is matched against each cell's
                        // iSortedIndex, and cells with -1 are never highlighted.
                        for(int i=0;i< alCells.Count;i++) {
                            cell cellThis = ((cell)alCells[i]);

                            if (cellThis.iSortedIndex != -1 && cellThis.iSortedIndex == iRungStoppedAtLocal) {
                                drawingMain.HighliteFlowBlockWithHitBreakpoint(cellThis, myDrawingPage, whiteBrush, iSubInputParameterCellsHigh, myType, iDebugMode);
                            }
                        }
                    }


                }


                drawingMain.highliteComment(e.Graphics, iHighliteCommentRung, alRowsInRungs, alComments,
                    myDrawingPage, iSubInputParameterCellsHigh, myType);


                //Draw Wire Highlited
                drawingMain.highliteWire(myDrawingPage, alRowsInRungs, alComments, wireSelected, cellSelected,
                                iWireRowTop, iWireRowBottom, iWireLeft, iWireRight, e.Graphics, myType, iSubInputParameterCellsHigh, iDebugMode);

                drawingMain.highliteSelectedCell(e.Graphics, cellSelected, myType, myDrawingPage, alRowsInRungs, alComments, iSubInputParameterCellsHigh, iDebugMode);


                if (myType == ProjectType.LadderLogic) {
                    // drawMainWire, drawPlacedWires, drawWire and drawWireExtension are each
                    // called twice, with a true/false flag or an outside/inside pen, before and
                    // after the cell layer. Moving a call across the drawPlacedCells call changes
                    // what is painted over what.
                    drawingMain.drawMainWire(myDrawingPage, true, iSubInputParameterCellsHigh, myParentForm.bnRuntimeStop.Enabled, myType, iDebugMode);
                }

                //Draw Wire above a new Relay
                if (bMouseInsideForm || bForceDrawUnplacedCell) {//we need to also draw if the mouse is inside, or the mouse is outside and the unplacedcell is a paste

                    if (myType == ProjectType.LadderLogic && bUnplacedCellValid) {
                        if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.contact) ||
                            cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.compare)) {

                            if (iWireAboveUnplacedCell > -1) {
                                drawingMain.drawWire(myDrawingPage, false, true,
                                    unplacedWire, unplacedCell, alRowsInRungs, alComments, myType,
                                    iWireAboveUnplacedCell, e.Graphics, iSubInputParameterCellsHigh, iDebugMode);
                            }
                        }

                    }
                }


                drawingMain.drawPlacedWires(myDrawingPage, true, alRowsInRungs, alComments, alWires, myType,
                            e.Graphics, iSubInputParameterCellsHigh, iDebugMode);


                if (unplacedCell.CellType == cell.types.wireExtension) {
                    drawingMain.drawWireExtension(myDrawingPage, e.Graphics, drawingMain.penWireOutside, true,
                        directionWireExtension, cellWirePoint, cellWireExtension, bWireExtensionValid, false, myType, alRowsInRungs, alComments, iSubInputParameterCellsHigh);
                }

                drawingMain.drawPlacedCells(myDrawingPage, dictTagsSoftwareLocal, alCells, unplacedCell, bUnplacedCellValid, bWireExtensionValid, alRowsInRungs,
                    alComments, myType, e.Graphics, iCellHoveringOver, iSubInputParameterCellsHigh, bMouseInsideForm, bForceDrawUnplacedCell, alElementsRunning, myParentForm.myTagNameOrValue, myParentForm.myTagDecOrHex, myParentForm, iRungStoppedAtLocal, -1, this, iDebugMode, alCellsVisiable);



                //debug highlight of the rung where the break point is hit.
                if (myParentForm.bDebugMode && iRungStoppedAtLocal>-1) {

                    drawingMain.drawBreakPointCurrentRowMarkerOrCallStackArrow(iRungStoppedAtLocal,
                                                                               myDrawingPage, alRowsInRungs,
                    alComments, whiteBrush, iSubInputParameterCellsHigh, this, Form2.Arrows.currentRung);
                }







                drawingMain.drawPlacedWires(myDrawingPage, false, alRowsInRungs, alComments, alWires, myType,
                            e.Graphics, iSubInputParameterCellsHigh, iDebugMode);

                // Reads alCoilColumn at the rung minus 1, so adjustCoilPositions must already have
                // recorded a coil column for this rung.
                if (unplacedCell.CellType == cell.types.wireExtension && unplacedCell.iRung >= 1) {
                    int iCellIndex = getCellIndex(unplacedCell.iRung, 1, (int)alCoilColumn[unplacedCell.iRung - 1]);

                    cell mainCoil = (cell)alCells[iCellIndex];
                    drawingMain.drawWireExtension(myDrawingPage, e.Graphics, drawingMain.penWireInside, false,
                        directionWireExtension, cellWirePoint, cellWireExtension, bWireExtensionValid, false, myType, alRowsInRungs, alComments, iSubInputParameterCellsHigh);

                }

                drawingMain.drawComments(myDrawingPage, alRowsInRungs, alComments, unplacedCell, iX, hoverValues, this,
                    e.Graphics, iSubInputParameterCellsHigh, iDebugMode);

                // The returned height is stored and used by every later call in this frame and by
                // the next paint. The calls above it in this frame still use the previous paint's
                // value.
                iSubInputParameterCellsHigh = drawingMain.drawSubInputParameters(dictTagsSoftwareLocal, myDrawingPage, iSubInputParameterCellsHigh, hoverValues, this, e.Graphics, bMouseInsideForm, alElementsRunning, myParentForm.myTagNameOrValue, myParentForm.myTagDecOrHex, iDebugMode);

                if (myType == ProjectType.LadderLogic) {
                    drawingMain.drawMainWire(myDrawingPage, false, iSubInputParameterCellsHigh, myParentForm.bnRuntimeStop.Enabled, myType, iDebugMode);
                }

                if (unplacedCell.CellType == cell.types.wirePoint ||
                    unplacedCell.CellType == cell.types.wireExtension) {
                    drawingMain.drawWirePoint(myDrawingPage, e.Graphics, cellWirePoint, bWirePointValid, myType, alRowsInRungs, alComments, iSubInputParameterCellsHigh);
                }

                if (myType == ProjectType.FlowChart) {
                    drawingMain.drawCellConnections(myDrawingPage, dictTagsSoftwareLocal, alCells, unplacedCell, myType, iCellHoveringOver, directionHover,
                        iSubInputParameterCellsHigh, bMouseInsideForm, myParentForm.myTagNameOrValue, myParentForm.myTagDecOrHex, directionConnectingFrom, cellConnecting, myParentForm.bDebugMode, iDebugMode);
                }



                //Draw Wire and Selected Cell Last
                if (bMouseInsideForm || bForceDrawUnplacedCell) {
                    if (myType == ProjectType.LadderLogic && bUnplacedCellValid) {
                        if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.contact) ||
                            cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.compare)) {

                            if (iWireAboveUnplacedCell > -1) {
                                drawingMain.drawWire(myDrawingPage, false, false,
                                    unplacedWire, unplacedCell, alRowsInRungs, alComments, myType,
                                    iWireAboveUnplacedCell, e.Graphics, iSubInputParameterCellsHigh, iDebugMode);
                            }

                        }

                    }

                    drawingMain.drawUnplacedItem(myDrawingPage, dictTagsSoftwareLocal, false, unplacedCell, e.Graphics, bUnplacedCellValid,
                        myType, alRowsInRungs, alComments, iSubInputParameterCellsHigh, myParentForm, alElements, myParentForm.myTagNameOrValue, myParentForm.myTagDecOrHex, iDebugMode, this);
                }



            // The headers get false only when leaves are attached, this sub is selected, and the
            // selected leaf is stopped at a rung.
            bool bLeafRunning = true;
            if(myRuntimeInfo.alAttachedLeafs.Count > 0 && swtkThisSub != null && leafSelected.iRungStoppedAt > -1) {
                bLeafRunning = false;
            }
                drawingMain.drawGridHeaders(myDrawingPage, alRowsInRungs, alComments, whiteBrush,
                    iSubInputParameterCellsHigh, myType, iDebugMode, bLeafRunning, cellAddRowColumnLocation, bMouseInsideForm);
                whiteBrush.Dispose();



                //draw object instance index
                if (myParentForm.bDebugMode ){

                    float fDrawX;


                    // fWidth is in client pixels because of the fScale factor. It is divided by
                    // fScale again before being added to drawing coordinates at the label.
                    float fWidth = drawingMain.getStringWidth("Object#", myPenSmall, e.Graphics) * myParentForm.fScale;

                    //initial starting print position - changed to cluster near the middle of the screen
                    float fDecimalX = iUnitWidthSmall * (myRuntimeInfo.alAttachedLeafs.Count - 1) + iUnitWidthLarge;  

                     //add space for the later pen, so we know how much to add below.
                    if (!bIsEmbeddedSub && swtkThisSub != null) {
                        fDecimalX += fWidth + 4;


                        // These values, together with fDebugRunningXShift below, are stored on
                        // swtkThisSub in client pixels, while the offset list is kept in unscaled
                        // units.
                        swtkThisSub.fDebugRunningXShiftNumberStart = fDecimalX - 2;

                        float fRun = 0;
                        swtkThisSub.alDebugRunningObjectNumberXOffsets.Clear();
                        // Mirrors the spacing of the drawing loop further down and must be kept in
                        // step with it. The running object's number uses the big font, minus 1,
                        // and is pulled 3 left unless it is the first; every other number uses the
                        // small font, plus 1. Each stored offset is the running end minus 2.
                        // Example: 3 instances, object 2 running, small width 7, big width 12
                        // gives ends 8, 16, 24 and offsets 6, 14, 22.
                        for (int i = 1; i <= swtkThisSub.iObjectInstances; i++) {
                            if (i == swtkThisSub.iDebugRunningObject) {
                                if(i != 1) {
                                    fRun -= 3;
                                }

                                fRun += drawingMain.getStringWidth(i.ToString(), myPenBig, e.Graphics)-1;
                                swtkThisSub.alDebugRunningObjectNumberXOffsets.Add(fRun - 2);
                            } else {
                                fRun += drawingMain.getStringWidth(i.ToString(), myPenSmall, e.Graphics) + 1;
                                swtkThisSub.alDebugRunningObjectNumberXOffsets.Add(fRun - 2);
                            }
                        }

                        fRun *= myParentForm.fScale;

                        fDecimalX += fRun;
                    }

                    // The start position is in unscaled units. The project branch below computes
                    // its own start and replaces this value.
                    fDrawX = (ClientSize.Width - fDecimalX) / (2 * myParentForm.fScale);

                    if (swtkThisSub != null) {
                        swtkThisSub.fDebugRunningXShift = fDrawX * myParentForm.fScale;
                    }

                    //this is the background
                    SolidBrush myBrushHover = new SolidBrush(Color.FromArgb(255, 255, 255));


                // Project view centres only the leaf icons and draws no object numbers. The start
                // is shifted left by half the icon widths and by 4 for each gap between icons,
                // matching the 4 added after each icon.
                if (bIsProject) {

                    fDrawX = (ClientSize.Width + iUnitWidthLarge) / (2 * myParentForm.fScale);
                    fDrawX -= (iUnitWidthLarge + (myRuntimeInfo.alAttachedLeafs.Count - 1) * iUnitWidthSmall)/2;
                    fDrawX -= (myRuntimeInfo.alAttachedLeafs.Count - 1) * 4;

                    for (int i=0;i< myRuntimeInfo.alAttachedLeafs.Count;i++) {
                        int iLeaf = (int)myRuntimeInfo.alAttachedLeafs[i];
                        Leaf leafThis = (Leaf)myParentForm.alLeafs[iLeaf];

                        if (iLeaf == myRuntimeInfo.iLeafSelected) {
                            // The selected leaf is drawn larger and 3 units higher than the
                            // others, which are drawn at 6, and it advances fDrawX by
                            // iUnitWidthLarge instead of iUnitWidthSmall.
                            leafThis.draw(e.Graphics, false, false, false, false, false, false, 1,
                                21, (float).96, (int)(fDrawX), 3, true, -2, false, -1);

                            fDrawX += iUnitWidthLarge;

                        }
                        else {
                            leafThis.draw(e.Graphics, false, false, false, false, false, false, 1,
                                15, (float).72, (int)(fDrawX), 6, true, -2, false, -1);

                            fDrawX += iUnitWidthSmall;
                        }


                        fDrawX += 4;
                    }


 
                } else { 

                    for (int i = 0; i < myRuntimeInfo.alAttachedLeafs.Count; i++) {
                        int iLeaf = (int)myRuntimeInfo.alAttachedLeafs[i];
                        Leaf leafThis = (Leaf)myParentForm.alLeafs[iLeaf];

                        // Outside project view, a hovered leaf gets a white background 2 units
                        // left of its icon: 17 wide for small icons, 23 for the selected one,
                        // which also starts one unit further right.
                        if (iLeaf != myRuntimeInfo.iLeafSelected) {
                        
                            //hover background
                            if (iLeaf == myRuntimeInfo.iLeafHover) {
                                e.Graphics.FillRectangle(myBrushHover, fDrawX - 2, 0, 17, 30);
                            }

                            leafThis.draw(e.Graphics, false, false, false, false, false, false, 1,
                                15, (float).72, (int)(fDrawX), 6, true, -2, false, -1);

                            fDrawX += iUnitWidthSmall;

                        } else {
                            fDrawX ++;

                            //hover background
                            if (iLeaf == myRuntimeInfo.iLeafHover) {
                                e.Graphics.FillRectangle(myBrushHover, fDrawX - 2, 0, 23, 30);
                            }

                            leafThis.draw(e.Graphics, false, false, false, false, false, false, 1,
                                21, (float).96, (int)(fDrawX), 3, true, -2, false, -1);

                            fDrawX += iUnitWidthLarge;

                        }
                    }

                    // Draws the label and instance numbers with the same font choice, the same
                    // 3-unit pull-back for the running number and the same 1-unit gaps used to
                    // build alDebugRunningObjectNumberXOffsets. The big number is drawn at y -2
                    // and small ones at y 5, and a hovered number gets a background as wide as its
                    // text.
                    if (!bIsEmbeddedSub && swtkThisSub != null) {
                        fDrawX += 4;
                        e.Graphics.DrawString("Object#", myPenSmall, Brushes.Black, (int)fDrawX, 5);
                        fDrawX += fWidth / myParentForm.fScale;

                        for (int i = 1; i <= swtkThisSub.iObjectInstances; i++) {
                            if (i == swtkThisSub.iDebugRunningObject) {
                                if (i != 1) {
                                    fDrawX -= 3;
                                }

                                float fNumberWidth = drawingMain.getStringWidth(i.ToString(), myPenBig, e.Graphics);

                                if (myRuntimeInfo.iDebugRunningObjectHover == i) {
                                    e.Graphics.FillRectangle(myBrushHover, fDrawX, 0, fNumberWidth, 30);
                                }

                                e.Graphics.DrawString(i.ToString(), myPenBig, Brushes.Black,
                                    (int)(fDrawX), -2);

                                fDrawX += fNumberWidth - 1;
                            } else {

                                float fNumberWidth = drawingMain.getStringWidth(i.ToString(), myPenSmall, e.Graphics);

                                if (myRuntimeInfo.iDebugRunningObjectHover == i) {
                                    e.Graphics.FillRectangle(myBrushHover, fDrawX, 0, fNumberWidth, 30);
                                }

                                e.Graphics.DrawString(i.ToString(), myPenSmall, Brushes.Black,
                                    (int)(fDrawX), 5);


                                fDrawX += fNumberWidth+ 1;
                            }
                        }
                    }
                }
                    
                    myBrushHover.Dispose();



                }




                // Counts only paints that reach the end without an exception.
                iRefreshCount++;

            }
            catch {
            }
        }




        /// <summary>
        /// Lets the form close, and turns off debug mode, when the close is forced, the form is a
        /// project, or it is the only ladder. Otherwise it cancels the close and hides the form,
        /// but only hides it if no earlier handler had already cancelled. In both cases sender and
        /// e are then passed on to cj, which sees e.Cancel as set here.
        /// </summary>
        public void Form2_FormClosing(object sender, FormClosingEventArgs e) {
            if (bForceClose || bIsProject || myParentForm.alLadders.Count == 1) {
                myParentForm.bDebugMode = false;
            }
            else {
                //if it can't be closed, then just make it not visible
                if (!e.Cancel) {
                    Visible = false;
                }
                e.Cancel = true;
            }

            cj((Form2)sender, e);
        }



        /// <summary>
        /// The type of the cell being placed is set to inputCellType whatever that type is.
        /// </summary>
        public void setCurrentCellType(cell.types inputCellType, bool bCellClosed) {
            switch (inputCellType) {
                case cell.types.coilOut:
                    break;
                case cell.types.coilSet:
                    break;
                case cell.types.coilReturn:
                    break;
                case cell.types.coilReset:
                    break;
            }
            unplacedCell.CellType = inputCellType;
        }

        /// <summary>
        /// Replaces the selection with a fresh cell object rather than null, clears the type being
        /// placed and the clipboard, and refreshes the cell position at the last stored mouse
        /// coordinates before clearing the selected horizontal wires.
        /// </summary>
        public void deselectAll() {
            cellSelected = new cell();
            unplacedCell.CellType = cell.types.none;
            cellClipboard = null;

            updateCellPosition(iX, iY, false);

            alSelectedHorizontalWires = new ArrayList();

        }

    }
}
