/*
 * Keeps the cell grid of a Form2 page in step with its edits: it builds the element list used for
 * upload, records undo snapshots, recounts rows per rung, sizes the scrollbars and finds which
 * cell or connection point sits under a position. Most methods read and rewrite the same shared
 * lists: alCells, alWires, alRowsInRungs, alComments, alCoilColumn and alBreakPoints. Rungs are
 * numbered from 1, so per-rung lists hold rung n at index n-1. The exceptions are getRightmostCoil
 * and getRightmostCell, which index by the rung number itself and leave slot 0 as padding. After
 * an edit, gridChangeOccured runs the column, rung and height passes in that order, then takes the
 * parent form out of debug mode. The hover and placement helpers work on unplacedCell,
 * unplacedWire and cellConnecting, which are set elsewhere before these methods are called.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Renrorio
{
    public partial class Form2 : Form
    {
        #region Upload
        /// <summary> Create Array List used in upload. </summary>
        public ArrayList populateAlElements(ArrayList alCellsInput, dictionaryConnections inputDictConns)
        {
            // Builds the list by having each helper append through ref. Entries for input
            // configuration come first, then entries for the cells in the order they appear in
            // alCellsInput. With no drawn cells, the result holds only what the input
            // configuration adds.
            ArrayList alElements = new ArrayList();

            // inputDictConns is used only here. Every cell handler below reads
            // dictTagsSoftwareLocal instead.
            configureInputsData.addElements(myConfigInputsData, ref alElements, inputDictConns);

            for (int i = 0; i < alCellsInput.Count; i++)
            {
                cell myCell = (cell)alCellsInput[i];
                // Cells whose bDrawn is false add nothing, whatever their type.
                if (((cell)alCellsInput[i]).bDrawn)
                {
                    // Any type not named in this switch, such as a blank or noop cell, falls
                    // through and adds no elements.
                    switch (myCell.CellType)
                    {
                        // Plain contacts, edge contacts and the simple coil kinds all share the
                        // ConnectionSingle handler.
                        case cell.types.NC:
                        case cell.types.NO:
                        case cell.types.Rise:
                        case cell.types.Fall:
                        case cell.types.coilOut:
                        case cell.types.coilSet:
                        case cell.types.coilReset:
                        case cell.types.coil:

                            ConnectionSingle.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        // All six comparison types share the ConnectionDouble handler.
                        case cell.types.Less:
                        case cell.types.Greater:
                        case cell.types.LessEqual:
                        case cell.types.GreaterEqual:
                        case cell.types.Equal:
                        case cell.types.NotEqual:

                            ConnectionDouble.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.TimerCompare:
                            TimerCompareData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilCopy:
                            CopyData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilCounter:
                            counterDataRemix.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilDrum:
                            DrumData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilDataLog:
                            DataLogToolData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilCalc:
                            CalcData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilScale:
                            ScaleData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilSerialComm:
                            SerialData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilStatistics:
                            StatisticsData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilShiftRotate:
                            shiftRotateData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilTimer:
                            TimerData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilSubroutine:
                            SubOutData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilRamp:
                            rampData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilPID:
                            PIDData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilFilter:
                            FilterData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.motionIn:
                            MotionInData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.motionOut:
                            MotionOutData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                        case cell.types.PWM:

                            PWMData.addElements(myCell, ref alElements, dictTagsSoftwareLocal);
                            break;
                    }
                }
            }
            return alElements;
        }

        #endregion

        #region History
        /// <summary> Called when ever a new event modifes the program </summary>
        public void historyAdd()
        {
            // Drops every snapshot at index iCellHistory and beyond, so a new edit after undo
            // discards the redo states. Example: with 5 snapshots and iCellHistory at 3, indices 4
            // and 3 are removed, leaving 3; after the add below there are 4 and iCellHistory
            // becomes 4.
            while (alHistory.Count > iCellHistory)
            {
                alHistory.RemoveAt(iCellHistory);
            }

            // Each live list is copied element by element, so later edits to the grid do not
            // change what this snapshot holds.
            History alNewHistory = new History();
            alNewHistory.alCells = copyCellAL(alCells);
            alNewHistory.alWires = copyWireAL(alWires);
            alNewHistory.alCoilColumn = copyCoilColumn(alCoilColumn);
            alNewHistory.alRowsInRungs = copyRowsInRungs(alRowsInRungs);
            alNewHistory.alComments = copyComments(alComments);
            alNewHistory.alConnNameChanges = copyConnNameChanges(alConnNameChanges);

            // Each tag connection is copied with transferConnDataOnly under its own key. Keys come
            // from a dictionary, so Add never meets a duplicate here.
            foreach (System.Collections.Generic.KeyValuePair<string, connection> kvp in dictTagsSoftwareLocal.dict)
            {
                alNewHistory.myDictConns.dict.Add(kvp.Key, connection.transferConnDataOnly(kvp.Value));
            }

            alHistory.Add(alNewHistory);
            // Caps history at 200 snapshots by discarding the oldest. When that happens,
            // iCellHistory still ends at 200, the new count.
            if (alHistory.Count > 200)
            {
                alHistory.RemoveAt(0);
            }

            // iCellHistory always points one past the newest snapshot after an add.
            iCellHistory = alHistory.Count;

            // With only one snapshot there is no earlier state to return to, so undo is enabled
            // only from the second one on. This method never disables it.
            if (alHistory.Count > 1)
            {
                myParentForm.undoToolStripMenuItem1.Enabled = true;
            }
        }
        /// <summary>
        /// Ints are value types, so unboxing and re-adding each one gives a list that is
        /// independent of the input. An element that is not a boxed int throws
        /// InvalidCastException.
        /// </summary>
        public ArrayList copyCoilColumn(ArrayList alInput)
        {
            ArrayList myList = new ArrayList();
            for (int i = 0; i < alInput.Count; i++)
            {
                myList.Add((int)alInput[i]);
            }

            return myList;
        }
        /// <summary>
        /// Copies the per-rung row counts the same way as copyCoilColumn, so the snapshot is not
        /// changed by the in-place edits that adjustRungs makes.
        /// </summary>
        public ArrayList copyRowsInRungs(ArrayList alInput)
        {
            ArrayList myList = new ArrayList();
            for (int i = 0; i < alInput.Count; i++)
            {
                myList.Add((int)alInput[i]);
            }

            return myList;
        }
        /// <summary>
        /// Only bComment and sComment are carried over into each new Comment.
        /// </summary>
        public ArrayList copyComments(ArrayList alInput)
        {
            ArrayList myList = new ArrayList();
            for (int i = 0; i < alInput.Count; i++)
            {
                Comment myComment = new Comment();
                myComment.bComment = ((Comment)alInput[i]).bComment;
                myComment.sComment = ((Comment)alInput[i]).sComment;
                myList.Add(myComment);
            }

            return myList;
        }
        public ArrayList copyConnNameChanges(ArrayList alInput)
        {
            ArrayList myList = new ArrayList();
            for (int i = 0; i < alInput.Count; i++)
            {
            }

            return myList;
        }
        /// <summary>
        /// Each cell is duplicated through cell.transferDataOnly, so the snapshot holds separate
        /// cell objects.
        /// </summary>
        public ArrayList copyCellAL(ArrayList alInput)
        {
            ArrayList myList = new ArrayList();
            for (int i = 0; i < alInput.Count; i++)
            {
                myList.Add(cell.transferDataOnly((cell)alInput[i]));
            }

            return myList;
        }
        /// <summary>
        /// A wire is fully described by rung, row and column, so new Wire objects built from those
        /// three fields stand apart from the live ones.
        /// </summary>
        public ArrayList copyWireAL(ArrayList alInput)
        {
            ArrayList myList = new ArrayList();
            for (int i = 0; i < alInput.Count; i++)
            {
                Wire myWire = new Wire();
                myWire.iRung = ((Wire)alInput[i]).iRung;
                myWire.iRow = ((Wire)alInput[i]).iRow;
                myWire.iColumn = ((Wire)alInput[i]).iColumn;
                myList.Add(myWire);
            }
            return myList;
        }
        #endregion

        /// <summary>
        /// The order matters. adjustRungs reads iVisiableColumns for the coil column of a new rung,
        /// and adjustHeight needs the row counts that adjustRungs has just rebuilt.
        /// </summary>
        public void gridChangeOccured()
        {
            adjustNumOfVisiableColumns(false);
            adjustRungs(false);
            adjustHeight();

            // Any grid change clears the program checksum stored on the parent form.
            myParentForm.iProgramCheckSum = 0;

            // Collects the tag dictionary of every open ladder page, so updateUsedConnections can
            // see tags used on all of them and not only on this page.
            ArrayList alDictToolConns = new ArrayList();
            int i;
            for (i = 0; i < myParentForm.alLadders.Count; i++)
            {
                alDictToolConns.Add(((Form2)myParentForm.alLadders[i]).dictTagsSoftwareLocal);
            }

            if (myType == Form2.ProjectType.LadderLogic)
            {
                connection.updateUsedConnections(alDictToolConns, dictTagsSoftwareLocal, alCells);
            }

            // If the Find window is open, it is handed the current tags, cells and comments so its
            // results match the edited grid.
            if (myParentForm.bFindOpen)
            {
                myParentForm.newFind.passInVariables(dictTagsSoftwareLocal, alCells, alComments);
            }

            drawingPage myDrawingPage = new drawingPage();
            myDrawingPage.columnFrom = 0;
            myDrawingPage.rowFrom = 0;
            myDrawingPage.columnsWide = (int)((this.Width - ProgramSettings.getRungLabelWidth(myType) - ProgramSettings.iRowLabelWidth) / (drawingMain.getCellWidth(myType) * myParentForm.fScale));
            myDrawingPage.rowsWide = (int)((this.Height - ProgramSettings.iColumnLabelHeight) / (drawingMain.getCellHeight(myType) * myParentForm.fScale));

            // Flags the debug list as stale so it is rebuilt later.
            bDebugListChanged = true;

            // Any edit leaves debug mode: tag display is set back to values, and the stepping,
            // leaf and runtime-debug controls are disabled until debugging is set up again.
            myParentForm.myTagNameOrValue = Form1.tagNameOrValue.value;
            myParentForm.bnTagNameValueChange();
            myParentForm.bnTagNameValue.Enabled = false;
            myParentForm.bDebugMode = false;
            myParentForm.bnLeaf.Enabled = false;
            myParentForm.bnStepIn.Enabled = false;
            myParentForm.bnStepOut.Enabled = false;
            myParentForm.bnStepOver.Enabled = false;
            myParentForm.bRuntimeAllowed = false;
            myParentForm.bnRuntimeDebug.Enabled = false;
            RuntimeInfo.updateAttachedESubsAndLeafs(false, myParentForm);
        }

        #region Update the Screen
        /// <summary>
        /// Recomputes how many grid rows each rung needs and keeps exactly one empty rung at the
        /// end. This runs only for LadderLogic pages; for any other type it does nothing.
        /// </summary>
        public void adjustRungs(bool bRefresh)
        {
            if (myType == Form2.ProjectType.LadderLogic)
            {
                // Index n-1 holds the highest row used in rung n. Missing rungs are padded with 0,
                // so a rung number of 0 or less would index -1 and throw.
                ArrayList alTempRowsInRungs = new ArrayList();
                #region remove from cells
                for (int i = 0; i < alCells.Count; i++)
                {
                    cell modCell = (cell)alCells[i];
                    // Noop and coilReturn cells never count toward a rung's height.
                    if (modCell.CellType != cell.types.noop)	// skip these cells
                    {
                        if (modCell.CellType != cell.types.coilReturn)	// skip these cells
                        {
                            if (modCell.CellType != cell.types.blankHorizontal)	// skip these cells
                            {
                                while (alTempRowsInRungs.Count < modCell.iRung)
                                {
                                    alTempRowsInRungs.Add(0);
                                }

                                if ((int)alTempRowsInRungs[modCell.iRung - 1] < modCell.iRow)
                                {
                                    alTempRowsInRungs[modCell.iRung - 1] = modCell.iRow;
                                }
                            }
                            else
                            {
                                // A blankHorizontal in row 1 does not count, so a rung holding
                                // only its row-1 blanks and return coil reports 0 rows. Blanks in
                                // lower rows do count.
                                if (modCell.iRow > 1)
                                {
                                    while (alTempRowsInRungs.Count < modCell.iRung)
                                    {
                                        alTempRowsInRungs.Add(0);
                                    }

                                    if ((int)alTempRowsInRungs[modCell.iRung - 1] < modCell.iRow)
                                    {
                                        alTempRowsInRungs[modCell.iRung - 1] = modCell.iRow;
                                    }
                                }
                            }
                        }


                    }
                }
                for (int i = 0; i < alWires.Count; i++)
                {
                    Wire currentWire = (Wire)alWires[i];
                    while (alTempRowsInRungs.Count < currentWire.iRung)
                    {
                        alTempRowsInRungs.Add(0);
                    }
                    // A wire at row r joins row r to row r+1, so its rung needs at least r+1 rows.
                    // Example: a wire at row 2 raises a rung whose cells reach row 1 up to 3.
                    if ((int)alTempRowsInRungs[currentWire.iRung - 1] < (currentWire.iRow + 1))
                    {
                        alTempRowsInRungs[currentWire.iRung - 1] = (currentWire.iRow + 1);
                    }
                }
                #endregion remove from cells

                // Removes cells in any rung past the last rung found above. This drops the empty
                // trailing rung made by the previous call, which is rebuilt below, so repeated
                // calls do not pile up empty rungs. i-- keeps the scan on the element that slid
                // into slot i.
                for (int i = 0; i < alCells.Count; i++)
                {
                    cell modCell = (cell)alCells[i];
                    if (modCell.iRung > alTempRowsInRungs.Count)
                    {
                        alCells.RemoveAt(i);
                        i--;
                    }
                }
                #region update alRowsInRungs 1
                alRowsInRungs.Clear();
                for (int i = 0; i < alTempRowsInRungs.Count; i++)
                {
                    alRowsInRungs.Add((int)alTempRowsInRungs[i]);
                }
                #endregion
                #region adjust each rung for coilreturn
                // alRowsInRungs was just filled to the same length as the temp list, so this extra
                // entry makes the temp list one longer and the branch below runs on every call.
                // The extra entry is the new empty rung at the end.
                alTempRowsInRungs.Add(0);
                if (alTempRowsInRungs.Count > alRowsInRungs.Count)	// New rung added or a move 
                {
                    #region alRowsInRungs
                    // From here on both names point at the same list, so the +1 and minimum-height
                    // changes in the loop below also change alRowsInRungs.
                    alRowsInRungs = alTempRowsInRungs;
                    #endregion
                    connection myConn = new connection();

                    #region create cell
                    cell newOutputCoil = new cell();
                    // The new rung gets a noop cell when bIsProject is set and a coilReturn cell
                    // otherwise. Either way it sits at row 1 in column iVisiableColumns.
                    if (bIsProject)
                    {
                        newOutputCoil.CellType = cell.types.noop;
                    }
                    else
                    {
                        newOutputCoil.CellType = cell.types.coilReturn;
                    }
                    newOutputCoil.iColumn = iVisiableColumns;
                    newOutputCoil.iRow = 1;
                    newOutputCoil.iRung = alTempRowsInRungs.Count;
                    addCellTo_alCellsWithCheck(newOutputCoil);

                    // Fills columns 1 up to iVisiableColumns-1 of row 1 with blankHorizontal
                    // cells, so the new rung is a complete horizontal line to its coil.
                    for (int i = 1; i < iVisiableColumns; i++)
                    {
                        createBlankHorizontalCell(cell.types.blankHorizontal, alTempRowsInRungs.Count, 1, i, -1);
                    }
                    // Records the coil column of the new rung. The loop below uses this to find
                    // the coil at row 1 of each rung.
                    alCoilColumn.Add(newOutputCoil.iColumn);
                    #endregion
                }
                #endregion
                #region increment down and verify correct spacing
                for (int i = 0; i < alTempRowsInRungs.Count; i++)
                {
                    // Each rung gets one row more than its highest used row. The minimum is 2
                    // rows, or the coil's height plus 1 when a coil is found at the rung's coil
                    // column. Example: highest row 2 becomes 3; if the coil there is 3 cells high,
                    // the minimum is 4, so the rung gets 4 rows.
                    alTempRowsInRungs[i] = (int)alTempRowsInRungs[i] + 1;
                    int smallestAllowed = 2;
                    #region calc
                    if (alCoilColumn.Count > i)
                    {
                        int iCellIndex = getCellIndex(i + 1, 1, (int)alCoilColumn[i]);
                        if (iCellIndex >= 0)
                        {
                            cell calcCell = (cell)alCells[iCellIndex];
                            smallestAllowed = cell.getCellsHigh(myType, calcCell) + 1;
                        }
                    }
                    #endregion
                    if ((int)alTempRowsInRungs[i] < smallestAllowed)
                    {
                        alTempRowsInRungs[i] = smallestAllowed;
                    }
                }
                #endregion

                alRowsInRungs = alTempRowsInRungs;

                // Comments and breakpoints are padded with blanks or trimmed from the end so there
                // is exactly one per rung. getTotalRowCount and adjustHeight index alComments by
                // rung and need this.
                while (alComments.Count < alRowsInRungs.Count)
                {
                    alComments.Add(new Comment());
                }

                while (alBreakPoints.Count < alRowsInRungs.Count)
                {
                    alBreakPoints.Add(false);
                }

                while (alComments.Count > alRowsInRungs.Count)
                {
                    alComments.RemoveAt(alComments.Count - 1);
                }

                while (alBreakPoints.Count > alRowsInRungs.Count)
                {
                    alBreakPoints.RemoveAt(alBreakPoints.Count - 1);
                }


                // alCoilColumn is only trimmed to the rung count, never padded. A rung past its
                // end keeps the minimum height of 2.
                while (alCoilColumn.Count > alRowsInRungs.Count)
                {
                    alCoilColumn.RemoveAt(alCoilColumn.Count - 1);
                }

                // Scrollbar sizes depend on the row counts just set, so adjustHeight has to run
                // after them.
                adjustHeight();
                if (bRefresh)
                {
                    this.Refresh();
                }
                getTotalRowCount();

            }
        }
        /// <summary>
        /// Total rows = the rows of every rung, plus one for each rung with a visible comment, plus
        /// the sub-input parameter rows. Example: rungs [3,2] with a comment on the first and
        /// iSubInputParameterCellsHigh 0 gives 1+3+2 = 6. alComments must be at least as long as
        /// alRowsInRungs.
        /// </summary>
        public void getTotalRowCount()
        {
            iTotalRowCount = 0;
            for (int i = 0; i < alRowsInRungs.Count; i++)
            {
                if (((Comment)alComments[i]).bComment)
                {
                    iTotalRowCount++;
                }
                iTotalRowCount += (int)alRowsInRungs[i];
            }
            iTotalRowCount += iSubInputParameterCellsHigh;
        }

        /// <summary>
        /// Linear search for a cell anchored exactly at this rung, row and column. It does not look
        /// at cells that only span over the position. The first match in list order wins, and -1
        /// means none.
        /// </summary>
        public int getCellIndex(int iRung, int iRow, int iColumn)
        {
            for (int i = 0; i < alCells.Count; i++)
            {
                if (((cell)alCells[i]).iColumn == iColumn &&
                    ((cell)alCells[i]).iRow == iRow &&
                    ((cell)alCells[i]).iRung == iRung)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Compares every grid square covered by the unplaced cell with the footprint of each
        /// existing cell. It returns the index of the first overlap found, scanning column by
        /// column, then row, then list order, or -1. A width of 0 or less checks nothing and
        /// returns -1.
        /// </summary>
        public int getCellIndexFlow(cell unplacedCell)
        {
            int iCellsWide = cell.getCellsWide(myType, unplacedCell);
            int iCellsHigh = cell.getCellsHigh(myType, unplacedCell);
            if (iCellsHigh == -1)
            {
                // Only the unplaced cell's height is forced to 1. An existing cell whose height is
                // -1 gives an empty row range, so it can never match.
                iCellsHigh = 1; // probably the blue flag case, where no height is add until blue flag is added.
            }
            for (int j = 0; j < iCellsWide; j++)
            {
                for (int k = 0; k < iCellsHigh; k++)
                {
                    for (int i = 0; i < alCells.Count; i++)
                    {
                        int iColumn = unplacedCell.iColumn + j;
                        int iRow = unplacedCell.iRow + k;
                        cell alCell = (cell)alCells[i];
                        int iAlCellWidth = cell.getCellsWide(myType, alCell);
                        int iAlCellHeight = cell.getCellsHigh(myType, alCell);
                        if ((iColumn >= alCell.iColumn && iColumn < alCell.iColumn + iAlCellWidth) &&
                            (iRow >= alCell.iRow && iRow < alCell.iRow + iAlCellHeight))
                        {
                            return i;
                        }
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns the index of the first cell whose footprint contains the unplaced cell's anchor
        /// square, or -1. Outside debug mode it also sets directionHover to the connection point
        /// under the pointer at (iX, iY). iCellHoveringOver is set from the full footprint, so it
        /// can differ from the returned index.
        /// </summary>
        public int getCellIndexFlowHover(cell unplacedCell,
            int iX, int iY, bool bIn, int iDebugOffset)
        {
            for (int i = 0; i < alCells.Count; i++) // go through all cells and see where hovering
            {
                cell alCell = (cell)alCells[i];
                int iAlCellWidth = cell.getCellsWide(myType, alCell);
                int iAlCellHeight = cell.getCellsHigh(myType, alCell);
                if ((unplacedCell.iColumn >= alCell.iColumn &&
                    unplacedCell.iColumn < alCell.iColumn + iAlCellWidth) &&
                    (unplacedCell.iRow >= alCell.iRow &&
                    unplacedCell.iRow < alCell.iRow + iAlCellHeight))
                {
                    // iCellHoveringOver is indexed into alCells in the direction checks below.
                    iCellHoveringOver = getCellIndexFlow(unplacedCell);
                    if (!myParentForm.bDebugMode)
                    {

                        #region bLeft, bDown, bUp, BRight
                        bool bUp = false;
                        bool bRight = false;
                        bool bDown = false;
                        bool bLeft = false;
                        // Fills the four flags with the sides of this cell that may take a flow
                        // connection; only those sides are considered.
                        drawingMain.getValidFlowConnectionPoints(alCell, cellConnecting, iCellHoveringOver,
                            alCells, ref bUp, ref bRight, ref bDown, ref bLeft);
                        #endregion

                        directionHover = cell.direction.none;
                        // When bIn is true, the nearest allowed connection point wins with no
                        // radius limit beyond the 5000-pixel start value. The side the current
                        // connection started from, on the cell it started from, is skipped so a
                        // connection cannot return to its own start.
                        if (bIn)
                        {
                            double lowestDistance = 5000d;
                            if (bUp)
                            {
                                if (!(directionConnectingFrom == cell.direction.up &&
                                    cellConnecting.iColumn == ((cell)alCells[iCellHoveringOver]).iColumn &&
                                    cellConnecting.iRow == ((cell)alCells[iCellHoveringOver]).iRow))
                                {
                                    int yCenter =
                                        drawingMain.getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.up, 0, false, true, iDebugOffset);
                                    int xCenter =
                                        drawingMain.getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.up, 0, false, true);

                                    // Euclidean pixel distance from the pointer to this side's
                                    // connection point. The multiplied form used for the down side
                                    // gives the same value.
                                    double distance = Math.Sqrt(Math.Pow(iX - xCenter, 2) + Math.Pow(iY - yCenter, 2));
                                    if (distance < lowestDistance)
                                    {
                                        lowestDistance = distance;
                                        directionHover = cell.direction.up;
                                    }
                                }
                            }
                            if (bRight)
                            {
                                if (!(directionConnectingFrom == cell.direction.right &&
                                    cellConnecting.iColumn == ((cell)alCells[iCellHoveringOver]).iColumn &&
                                    cellConnecting.iRow == ((cell)alCells[iCellHoveringOver]).iRow))
                                {
                                    int yCenter =
                                        drawingMain.getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.right, 0, false, true, iDebugOffset);
                                    int xCenter =
                                        drawingMain.getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.right, 0, false, true);
                                    double distance = Math.Sqrt(Math.Pow(iX - xCenter, 2) + Math.Pow(iY - yCenter, 2));
                                    if (distance < lowestDistance)
                                    {
                                        lowestDistance = distance;
                                        directionHover = cell.direction.right;
                                    }
                                }
                            }
                            if (bDown)
                            {
                                if (!(directionConnectingFrom == cell.direction.down &&
                                    cellConnecting.iColumn == ((cell)alCells[iCellHoveringOver]).iColumn &&
                                    cellConnecting.iRow == ((cell)alCells[iCellHoveringOver]).iRow))
                                {
                                    int yCenter =
                                        drawingMain.getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.down, 0, false, true, iDebugOffset);
                                    int xCenter =
                                        drawingMain.getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.down, 0, false, true);
                                    double distance = Math.Sqrt((iX - xCenter) * (iX - xCenter) + (iY - yCenter) * (iY - yCenter));
                                    if (distance < lowestDistance)
                                    {
                                        lowestDistance = distance;
                                        directionHover = cell.direction.down;
                                    }
                                }
                            }
                            if (bLeft)
                            {
                                if (!(directionConnectingFrom == cell.direction.left &&
                                    cellConnecting.iColumn == ((cell)alCells[iCellHoveringOver]).iColumn &&
                                    cellConnecting.iRow == ((cell)alCells[iCellHoveringOver]).iRow))
                                {
                                    int yCenter =
                                        drawingMain.getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.left, 0, false, true, iDebugOffset);
                                    int xCenter =
                                        drawingMain.getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.left, 0, false, true);
                                    double distance = Math.Sqrt(Math.Pow(iX - xCenter, 2) + Math.Pow(iY - yCenter, 2));
                                    if (distance < lowestDistance)
                                    {
                                        lowestDistance = distance;
                                        directionHover = cell.direction.left;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When bIn is false, a side counts only if the pointer is within half
                            // the connection diameter of its point. The sides are checked up,
                            // right, down, left, so where circles overlap the later side overrides
                            // the earlier one.
                            int yCenter =
                                drawingMain.getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.up, 0, false, true, iDebugOffset);
                            int xCenter =
                                drawingMain.getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.up, 0, false, true);
                            double distance = Math.Sqrt(Math.Pow(iX - xCenter, 2) + Math.Pow(iY - yCenter, 2));
                            if (distance <= drawingMain.getFlowConnDiameter(alCell.CellType) / 2)
                            {
                                if (bUp)
                                {
                                    directionHover = cell.direction.up;
                                }
                            }
                            yCenter =
                                drawingMain.getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.right, 0, false, true, iDebugOffset);
                            xCenter =
                                drawingMain.getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.right, 0, false, true);
                            distance = Math.Sqrt(Math.Pow(iX - xCenter, 2) + Math.Pow(iY - yCenter, 2));
                            if (distance <= drawingMain.getFlowConnDiameter(alCell.CellType) / 2)
                            {
                                if (bRight)
                                {
                                    directionHover = cell.direction.right;
                                }
                            }
                            yCenter =
                                drawingMain.getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.down, 0, false, true, iDebugOffset);
                            xCenter =
                                drawingMain.getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.down, 0, false, true);
                            distance = Math.Sqrt((iX - xCenter) * (iX - xCenter) + (iY - yCenter) * (iY - yCenter));
                            if (distance <= drawingMain.getFlowConnDiameter(alCell.CellType) / 2)
                            {
                                if (bDown)
                                {
                                    directionHover = cell.direction.down;
                                }
                            }
                            yCenter =
                                drawingMain.getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.left, 0, false, true, iDebugOffset);
                            xCenter =
                                drawingMain.getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, alCell, cell.direction.left, 0, false, true);
                            distance = Math.Sqrt(Math.Pow(iX - xCenter, 2) + Math.Pow(iY - yCenter, 2));
                            if (distance <= drawingMain.getFlowConnDiameter(alCell.CellType) / 2)
                            {
                                if (bLeft)
                                {
                                    directionHover = cell.direction.left;
                                }
                            }
                            // Hovering the starting side of the cell the connection began from
                            // clears directionHover and reports no cell at all.
                            if (iCellHoveringOver > -1)
                            {
                                if (this.cellConnecting != null &&
                                    this.cellConnecting.iColumn == ((cell)alCells[iCellHoveringOver]).iColumn &&
                                    this.cellConnecting.iRow == ((cell)alCells[iCellHoveringOver]).iRow)
                                {
                                    if (directionConnectingFrom == directionHover)
                                    {
                                        directionHover = cell.direction.none;
                                        return -1;
                                    }
                                }
                            }
                        }
                    }
                    // In debug mode this is reached without touching directionHover, which keeps
                    // its previous value.
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Skipped while the mouse is down or a cell is waiting to be placed, so scrollbars do not
        /// resize in the middle of a drag. The grid extent is measured in cells and compared with
        /// what fits on screen.
        /// </summary>
        public void adjustHeight()
        {
            if ((!bMouseDown) && (unplacedCell.CellType == cell.types.none))
            {
                int iRowSize = 0;

                // At least 5 columns are assumed even for an empty page.
                int iColSize = 5;
                for (int i = 0; i < alCells.Count; i++)
                {
                    if (cell.typeCheck(((cell)alCells[i]).CellType, cell.typesDrawing.function))
                    {
                        int cellWide = cell.getCellsWide(myType, (cell)alCells[i]);
                        if (((cell)alCells[i]).iCellsWideOverride > -1)
                        {
                            cellWide = ((cell)alCells[i]).iCellsWideOverride;
                        }
                        // The assignment gives the last occupied column; the comparison can never
                        // lower iColSize, since c+w > S implies c+w-1 >= S. Example: a cell at
                        // column 4 that is 3 wide covers 4 to 6, so iColSize becomes 6 if it was
                        // smaller.
                        if (((cell)alCells[i]).iColumn + cellWide > iColSize)
                        {
                            iColSize = ((cell)alCells[i]).iColumn + cellWide - 1;
                        }
                    }
                    else
                    {
                        if (myType == Form2.ProjectType.LadderLogic)
                        {
                            // On ladder pages, non-function cells count only by their anchor
                            // column; width is ignored.
                            if (((cell)alCells[i]).iColumn > iColSize)
                            {
                                iColSize = ((cell)alCells[i]).iColumn;
                            }
                        }
                        else
                        {
                            int cellWide = cell.getCellsWide(myType, (cell)alCells[i]);
                            if (((cell)alCells[i]).iCellsWideOverride > -1)
                            {
                                cellWide = ((cell)alCells[i]).iCellsWideOverride;
                            }
                            if (((cell)alCells[i]).iColumn + cellWide > iColSize)
                            {
                                iColSize = ((cell)alCells[i]).iColumn + cellWide - 1;
                            }
                        }
                    }
                }
                // addd for flowchart
                if (myType == Form2.ProjectType.FlowChart)
                {
                    // Flowcharts get 7 spare columns past the last used one, and 7 spare rows
                    // below.
                    iColSize += 7;
                }

                // now the rows
                for (int i = 0; i < alRowsInRungs.Count; i++)
                {
                    // The same count as getTotalRowCount: rung rows plus a row for each shown
                    // comment.
                    iRowSize += (int)alRowsInRungs[i];
                    if (((Comment)alComments[i]).bComment)
                    {
                        iRowSize++;
                    }
                }

                if (myType == Form2.ProjectType.FlowChart)
                {
                    // Flowchart cells are placed freely, so each cell's bottom row (height or its
                    // override) can push the row count past the rung sum.
                    for (int i = 0; i < alCells.Count; i++)
                    {
                        int cellHeight = cell.getCellsHigh(myType, (cell)alCells[i]);
                        if (((cell)alCells[i]).iCellHeightOverride > -1)
                        {
                            cellHeight = ((cell)alCells[i]).iCellHeightOverride;
                        }
                        if (((cell)alCells[i]).iRow + cellHeight > iRowSize)
                        {
                            iRowSize = ((cell)alCells[i]).iRow + cellHeight - 1;
                        }
                    }
                    // addd for flowchart
                    iRowSize += 7;
                }

                iRowSize += iSubInputParameterCellsHigh;
                // One extra row is kept for the comment field.
                iRowSize++; // add one for the comment field

                #region final adjustment
                // Whole cells that fit between the row/rung labels and the form edges at the
                // current scale, truncated. Example: width 1000, labels 100 and 50, cell width 50,
                // scale 1 gives 17 columns.
                int iReacableColSize = (int)((this.Width - ProgramSettings.getRungLabelWidth(myType) - ProgramSettings.iRowLabelWidth) / (drawingMain.getCellWidth(myType) * myParentForm.fScale));
                int iReachableRowSize = (int)((this.Height - ProgramSettings.iColumnLabelHeight) / (drawingMain.getCellHeight(myType) * myParentForm.fScale));
                if (iRowSize > iReachableRowSize)
                {
                    vScrollBar1.Visible = true;
                    // One page of the vertical scrollbar is the number of visible rows, and its
                    // range is the full row count.
                    vScrollBar1.LargeChange = iReachableRowSize;
                    vScrollBar1.Maximum = iRowSize;
                    vScrollBar1.Refresh();
                }
                else
                {
                    // Once everything fits, the scroll position is reset before hiding, so no rows
                    // stay scrolled out of view.
                    vScrollBar1.Value = 0;
                    vScrollBar1.Visible = false;
                }
                if (iColSize > iReacableColSize)
                {
                    hScrollBar1.Visible = true;
                    // A page step is 8 columns, or one less than the visible columns when fewer
                    // than 9 fit, but never below 1.
                    if (iReacableColSize < 9)
                    {
                        int iNewScrollChange = iReacableColSize - 1;
                        if (iNewScrollChange < 1)
                        {
                            iNewScrollChange = 1;
                        }
                        hScrollBar1.LargeChange = iNewScrollChange;
                    }
                    else
                    {
                        hScrollBar1.LargeChange = 8;
                    }
                    int iReachableColHeight = iColSize;
                    iReachableColHeight -= hScrollBar1.LargeChange;
                    if (iReachableColHeight < hScrollBar1.LargeChange)
                    {
                        iReachableColHeight = hScrollBar1.LargeChange;
                    }

                    // Sets Maximum so the highest reachable Value (Maximum - LargeChange + 1)
                    // equals the number of hidden columns. Example: 30 columns, 17 visible, page 8
                    // gives Maximum 20 and a top Value of 13 = 30 - 17.
                    hScrollBar1.Maximum = iColSize + hScrollBar1.LargeChange - 1 - iReacableColSize;
                    hScrollBar1.Refresh();
                }
                else
                {
                    hScrollBar1.Value = 0;
                    hScrollBar1.Visible = false;
                }
                #endregion
            }
        }
        #endregion

        #region react to key stroke

        /// <summary>
        /// Scrolls one SmallChange per wheel notch, and only while the vertical scrollbar is shown.
        /// Deltas between -120 and 120, as some touchpads send, are ignored.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e.Delta <= -120 && vScrollBar1.Visible == true)
            {
                // Scrolling down is clamped at Maximum and scrolling up is clamped at 0, so
                // setting Value never throws.
                if (vScrollBar1.Value + vScrollBar1.SmallChange <= vScrollBar1.Maximum)
                {
                    vScrollBar1.Value += vScrollBar1.SmallChange;
                }
                else
                {
                    vScrollBar1.Value = vScrollBar1.Maximum;
                }
                // Forces the pointer's grid position to be recomputed against the new scroll
                // offset before repainting, so hover state matches what is drawn.
                bForceCoordUpdate = true;
                mouseMove();
                this.Refresh();
            }
            else if (e.Delta >= 120 && vScrollBar1.Visible == true)
            {

                if (vScrollBar1.Value - vScrollBar1.SmallChange >= 0)
                {
                    vScrollBar1.Value -= vScrollBar1.SmallChange;
                }
                else
                {
                    vScrollBar1.Value = 0;
                }
                bForceCoordUpdate = true;
                mouseMove();
                this.Refresh();
            }
        }

        #endregion

        #region smallest helper functions
        /// <summary>
        /// Pixel top of a grid row = (absolute row - 1 - first visible row) * cell height + column
        /// label height + debug offset. Example: absolute row 5, rowFrom 2, cell height 20, label
        /// 30 gives (5-1-2)*20 + 30 = 70. No fScale is applied here.
        /// </summary>
        public static int getCellYPosition(int iRung, int iRow, ArrayList alRowsInRungs, ArrayList alComments, int rowFrom, int iSubInputParameterCellsHigh, Form2.ProjectType myType, int iDebugOffset)
        {
            int iReturn = 0;
            int iTrueRow = getRealRow(iRung, iRow, alRowsInRungs, alComments, iSubInputParameterCellsHigh);
            iReturn = (iTrueRow - 1 - rowFrom) * drawingMain.getCellHeight(myType) + ProgramSettings.iColumnLabelHeight;
            iReturn += iDebugOffset;
            return iReturn;
        }
        /// <summary>
        /// Turns a rung-relative row into an absolute row. It starts after the sub-input parameter
        /// rows, adds all earlier rungs, then one row for each comment shown on this rung or any
        /// earlier rung, since a comment sits above its rung. Example: rows [3,4], comments
        /// [true,false], rung 2 row 1 gives 0+3+1+1 = 5.
        /// </summary>
        public static int getRealRow(
            int iRung, int iRow, ArrayList alRowsInRungs, ArrayList alComments, int iSubInputParameterCellsHigh)
        {
            // calc cell y coord
            int iLocalRow = iSubInputParameterCellsHigh;
            // If the rung lies beyond the known rungs, only the sub-input parameter row count is
            // returned.
            if ((iRung - 1) <= alRowsInRungs.Count)
            {

                for (int i = 0; i < iRung - 1; i++)
                {
                    iLocalRow += (int)alRowsInRungs[i];
                }
                for (int i = 0; i <= iRung - 1; i++)
                {
                    // Comment rows are counted only when alComments reaches this rung; otherwise
                    // every comment is ignored.
                    if (alComments.Count >= (iRung))
                    {
                        Comment myComment = new Comment();
                        myComment = (Comment)alComments[i];
                        if (myComment.bComment == true)
                        {
                            iLocalRow++;
                        }
                    }

                }
                iLocalRow += iRow;
            }
            return iLocalRow;
        }
        /// <summary>
        /// Setting CellType to none marks that no cell is waiting to be placed, and adjustHeight
        /// checks for exactly that before it resizes.
        /// </summary>
        public void clearUnplacedCellValues()
        {
            unplacedCell.sDescription = "";
            unplacedCell.CellType = cell.types.none;
            unplacedCell.bOneShot = false;
            unplacedCell.iCellsWideOverride = -1;
            unplacedCell.iCellHeightOverride = -1;
            unplacedCell.bPlaced = false;
        }
        /// <summary>
        /// Drops a vertical wire run in unplacedWire's column from row iWireAboveUnplacedCell down
        /// to the row just above the placed cell. Example: start row 1 and cell row 4 add wires at
        /// rows 1, 2 and 3. If the start row is not above the cell, no wires are added, but
        /// unplacedWire is still cleared.
        /// </summary>
        public void addWire()
        {
            // if it is between two parts and in the same column, create the wire
            if (iWireAboveUnplacedCell > -1)
            {
                if (unplacedWire.iRung != -1 &&
                    unplacedWire.iColumn != -1)
                {
                    for (int i = iWireAboveUnplacedCell; i < unplacedCell.iRow; i++)
                    {
                        int iColumn = unplacedWire.iColumn;
                        Wire newWire = new Wire();
                        newWire.iRung = unplacedWire.iRung;
                        newWire.iColumn = unplacedWire.iColumn;
                        newWire.iRow = i;
                        alWires.Add(newWire);
                    }
                    unplacedWire = new Wire();
                    // Warnings and the used-bit list are refreshed because the new wires change
                    // which parts connect.
                    Warning.updateWarningsAndUsedBits(myParentForm);
                }
            }
        }
        /// <summary>
        /// The blank cell gets a ConnectionSingle as its specific data and goes through the same
        /// add path as other cells.
        /// </summary>
        public void createBlankHorizontalCell(cell.types CellType, int iRung, int iRow, int iColumn, int iConnectionIndex)
        {
            ProgramSettings mySettings = myParentForm.mySettings;
            cell cellBlank = new cell();

            cellBlank.CellType = CellType;
            cellBlank.iRung = iRung;
            cellBlank.iRow = iRow;
            cellBlank.iColumn = iColumn;
            cellBlank.specific = new ConnectionSingle();
            addCellTo_alCellsWithCheck(cellBlank);

        }


        /// <summary>
        /// Scans left from the column just before iColumn, down to column 1, for the nearest cell
        /// anchored in the same rung and row. Returns its column, or -1 if none; column 0 is never
        /// checked.
        /// </summary>
        public int getNeighborColumnLeft(int iRung, int iRow, int iColumn)
        {
            for (int i = iColumn - 1; i > 0; i--)
            {
                if (getCellIndex(iRung, iRow, i) > -1)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Scans upward from the row above iRow. At each row it checks this column and the one to
        /// its left, and returns the first row with a cell anchored in either, or -1.
        /// </summary>
        public int getNeighborRowLeft(int iRung, int iRow, int iColumn)
        {
            for (int i = iRow - 1; i > 0; i--)
            {
                if (getCellIndex(iRung, i, iColumn) > -1)
                {
                    return i;
                }
                if (getCellIndex(iRung, i, iColumn - 1) > -1)
                {
                    return i;
                }
            }
            return -1;
        }
        public void updateUnplacedWire()
        {
            /** Determine any wires that need to be added from a row to the left of the current cell */
            int iLeftIndex = getNeighborColumnLeft(unplacedCell.iRung,
                unplacedCell.iRow, unplacedCell.iColumn);
            // With a cell right next to it on the left, the cell already joins that line, so any
            // pending wire is cleared.
            if (iLeftIndex == unplacedCell.iColumn - 1)
            {
                unplacedWire = new Wire();
            }
            else
            {
                // Otherwise a wire is planned in the column to the left, starting at the nearest
                // row above that has a cell. That row is -1 when nothing is found above.
                int iRowFromLeft = getNeighborRowLeft(unplacedCell.iRung,
                    unplacedCell.iRow, unplacedCell.iColumn);
                unplacedWire.iRung = unplacedCell.iRung;
                unplacedWire.iRow = iRowFromLeft;
                unplacedWire.iColumn = unplacedCell.iColumn - 1;
            }
        }
        public void addCellTo_alCellsWithCheck(cell inputCell)
        {
            for (int i = 0; i < alCells.Count; i++)
            {
                cell alCell = (cell)alCells[i];
                if (alCell.iColumn == inputCell.iColumn &&
                    alCell.iRung == inputCell.iRung)
                {
                    int iRow = alCell.iRow;
                }
            }

            // Appended at the end, so where two cells share a position, getCellIndex finds the one
            // added earlier.
            alCells.Add(inputCell);

        }
        /// <summary>
        /// For each rung, removes blankHorizontal cells from its rightmost blank column leftward
        /// while that column is at or past the rung's rightmost coil, function or noop column.
        /// Example: coil at 10 and blanks up to 12 removes columns 12, 11 and 10. A rung with no
        /// such cell has coil value 0, so all of its blanks are removed.
        /// </summary>
        public void removeExcessBlankHorizonalsFromMainRow()
        {
            // count rightmost blankHorizontal and rightmost contact
            ArrayList alRightmostContacts = getRightmostCell(cell.types.contact);
            // Both lists are padded for every cell before the type is tested, so they have the
            // same length and every rung index below is valid in both.
            ArrayList alRightmostBlankHorizonals = getRightmostCell(cell.types.blankHorizontal);
            ArrayList alRightmostCoil = getRightmostCoil();
            // Index 0 is padding, since these lists are indexed by rung number, so rungs start at
            // 1.
            for (int rung = 1; rung < alRightmostBlankHorizonals.Count; rung++)
            {
                while ((int)alRightmostBlankHorizonals[rung] > (int)alRightmostCoil[rung] - 1)
                {
                    for (int i = 0; i < alCells.Count; i++)
                    {
                        cell tempCell = (cell)alCells[i];
                        if (tempCell.iRung == rung &&
                            tempCell.iColumn == (int)alRightmostBlankHorizonals[rung] &&
                            tempCell.CellType == cell.types.blankHorizontal)
                        {
                            // Blanks in every row of the rung at that column are removed, not only
                            // row 1. i-- keeps the scan on the element that slid into slot i.
                            alCells.Remove(tempCell);
                            i--;
                        }
                    }
                    alRightmostBlankHorizonals[rung] = (int)alRightmostBlankHorizonals[rung] - 1;
                }
            }
        }
        /// <summary>
        /// Slot n holds the rightmost anchor column among coil, function and noop cells in rung n.
        /// Rungs without any, and slot 0, hold 0. The list length is the largest rung number plus
        /// 1.
        /// </summary>
        public ArrayList getRightmostCoil()
        {
            ArrayList alMax = new ArrayList();
            for (int i = 0; i < alCells.Count; i++)
            {
                cell tempCell = (cell)alCells[i];
                while (alMax.Count < 1 + tempCell.iRung)
                {
                    alMax.Add(0);
                }
                if (cell.typeCheck(tempCell.CellType, cell.typesDrawing.coil) ||
                    cell.typeCheck(tempCell.CellType, cell.typesDrawing.function) ||
                    cell.typeCheck(tempCell.CellType, cell.typesDrawing.noop))
                {
                    if ((int)alMax[tempCell.iRung] < tempCell.iColumn)
                    {
                        alMax[tempCell.iRung] = tempCell.iColumn;
                    }
                }

            }
            return alMax;
        }
        /// <summary>
        /// Like getRightmostCoil, but it counts only cells of exactly inputCellType.
        /// </summary>
        public ArrayList getRightmostCell(cell.types inputCellType)
        {
            ArrayList alMax = new ArrayList();
            for (int i = 0; i < alCells.Count; i++)
            {
                cell tempCell = (cell)alCells[i];
                while (alMax.Count < 1 + tempCell.iRung)
                {
                    alMax.Add(0);
                }
                if (tempCell.CellType == inputCellType)
                {
                    if ((int)alMax[tempCell.iRung] < tempCell.iColumn)
                    {
                        alMax[tempCell.iRung] = tempCell.iColumn;
                    }
                }

            }
            return alMax;
        }

        #endregion
    }
}
