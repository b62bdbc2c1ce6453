using System;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;

namespace Renrorio
{
    /// <summary>
    /// This section of the form covers the drag and drop aspects of the ladder logic sceen
    /// </summary>
    public partial class Form2 : Form
    {

        /// <summary>
        /// This is called to figure out the column value (x grid position) on the where the function ladder logic cell has been dropped
        /// 
        /// </summary>
        public void setColumnRowRungAndYValues(int iRowCountdown, cell cellInput, int iX)
        {

            cellInput.iColumn = (iX / drawingMain.getCellWidth(myType)) + 1 + hScrollBar1.Value;

            cellInput.iRow = 0;
            cellInput.iRung = 0;
            iRowCountdown = iRowCountdown - iSubInputParameterCellsHigh;

            // only set the y value if the mouse is in the y region
            if ((iRowCountdown > 0) || (cell.typeCheck(cellInput.CellType, cell.typesDrawing.function)))
            {


                int iRungIndex = 0;

                while (cellInput.iRow <= 0)
                {
                    if (alRowsInRungs.Count <= iRungIndex)
                        break;

                    // 1 is the standard row
                    int iRowHigh = (int)alRowsInRungs[iRungIndex];
                    int iCommnetComp = 0;
                    if (((Comment)alComments[iRungIndex]).bComment)
                    {
                        iRowHigh++;
                        iCommnetComp = 1;
                    }

                    cellInput.iRung++;

                    if (iRowCountdown <= iRowHigh)
                    {
                        cellInput.iRow = iRowCountdown - iCommnetComp;
                       break;
                    }
                    else
                        iRowCountdown = iRowCountdown - iRowHigh;

                    iRungIndex++;

                } // while
            }


            // this sets the y for the coils to the bottom always
            if (cellInput.CellType == cell.types.coilOut ||
                cellInput.CellType == cell.types.coilSet ||
                cellInput.CellType == cell.types.coilReset ||
                cellInput.CellType == cell.types.coil ||
                cellInput.CellType == cell.types.coilCopy ||
                cellInput.CellType == cell.types.coilCounter ||
                cellInput.CellType == cell.types.coilDataLog ||
                cellInput.CellType == cell.types.coilDrum ||
                cellInput.CellType == cell.types.coilLoop ||
                cellInput.CellType == cell.types.coilLoopBreak ||
                cellInput.CellType == cell.types.coilCalc ||
                cellInput.CellType == cell.types.coilNext ||
                cellInput.CellType == cell.types.coilSerialComm ||
                cellInput.CellType == cell.types.coilShiftRotate ||
                cellInput.CellType == cell.types.coilSubroutine ||
                cellInput.CellType == cell.types.coilReturn ||
                cellInput.CellType == cell.types.coilDatabase ||
                cellInput.CellType == cell.types.coilNetwork ||
                cellInput.CellType == cell.types.coilFilter || 
                cellInput.CellType == cell.types.coilRamp ||
                cellInput.CellType == cell.types.coilPID ||
                cellInput.CellType == cell.types.PWM ||
                cellInput.CellType == cell.types.coilScale ||
                cellInput.CellType == cell.types.coilStatistics ||
                cellInput.CellType == cell.types.coilEmail ||
                cellInput.CellType == cell.types.motionIn ||
                cellInput.CellType == cell.types.motionOut ||
                cellInput.CellType == cell.types.coilTimer)
            {
                cellInput.iRow = 1;
            }
        } // 


        /// <summary>
        /// Is the cell already occupied?
        /// </summary>
        /// <returns></returns>
        public bool getCellOccupied(int iIndex)
        {
            iBlankCellToReplace = -1;



            bool bOccupied = false;

            if (iIndex > -1 &&
                iIndex < alCells.Count)
            {

                if (unplacedCell.CellType == cell.types.rightExtension)
                {
                    if ((unplacedCell.iRung != cellWirePoint.iRung) ||
                        (unplacedCell.iRow != cellWirePoint.iRow) ||
                        (unplacedCell.iColumn != cellWirePoint.iColumn))
                    {
                        bOccupied = true;
                    }
                }
                else
                {
                    cellHoveringOver = getCellType(iIndex);

                    // blank cells that are occupied will be replaced by coils
                    if (cellHoveringOver == cell.types.noop ||
                        cellHoveringOver == cell.types.coilOut ||
                        cellHoveringOver == cell.types.coilSet ||
                        cellHoveringOver == cell.types.coilReset ||
                        cellHoveringOver == cell.types.blankHorizontal ||
                        cellHoveringOver == cell.types.coilReturn ||
                        cellHoveringOver == cell.types.coil ||
                        cellHoveringOver == cell.types.coilCopy ||
                        cellHoveringOver == cell.types.coilCounter ||
                        cellHoveringOver == cell.types.coilDataLog ||
                        cellHoveringOver == cell.types.coilDrum ||
                        cellHoveringOver == cell.types.coilLoop ||
                        cellHoveringOver == cell.types.coilLoopBreak ||
                        cellHoveringOver == cell.types.coilCalc ||
                        cellHoveringOver == cell.types.coilNext ||
                        cellHoveringOver == cell.types.coilSerialComm ||
                        cellHoveringOver == cell.types.coilShiftRotate ||
                        cellHoveringOver == cell.types.coilSubroutine ||
                        cellHoveringOver == cell.types.coilTimer || 
                        cellHoveringOver == cell.types.coilNetwork || 
                        cellHoveringOver == cell.types.coilDatabase ||
                        cellHoveringOver == cell.types.coilFilter ||
                        cellHoveringOver == cell.types.coilPID ||
                        cellHoveringOver == cell.types.PWM ||
                        cellHoveringOver == cell.types.coilRamp ||
                        cellHoveringOver == cell.types.coilScale ||
                        cellHoveringOver == cell.types.coilStatistics ||
                        cellHoveringOver == cell.types.coilEmail)
                    {
                        iBlankCellToReplace = iIndex;

                    }

                    bOccupied = true;
                }
            }

            

            return (bOccupied);

        }// 


        /// <summary>
        /// returns a ladder type
        /// </summary>
        /// <param name="iCellIndex"></param>
        /// <returns></returns>
        public cell.types getCellType(int iCellIndex)
        {
            return ((cell)alCells[iCellIndex]).CellType;
        } // getCellType


        /// <summary>
        /// Is the cell already occupied?
        /// </summary>
        /// <returns></returns>
        public bool getCellOccupied()
        {
            // - this resolves a bug that when first running the application it would index out of 
            // range when coils are dropped into a brand new rung
            iBlankCellToReplace = -1;

            bool bOccupied = false;
            int iIndex;
            if (myType == ProjectType.LadderLogic)
                iIndex = getCellIndex(unplacedCell.iRung, unplacedCell.iRow, unplacedCell.iColumn);
            else // flow
                iIndex = getCellIndexFlow(unplacedCell);

            if (iIndex > -1)
            {

                if (unplacedCell.CellType == cell.types.rightExtension)
                {
                    if ((unplacedCell.iRung != cellWirePoint.iRung) ||
                        (unplacedCell.iRow != cellWirePoint.iRow) ||
                        (unplacedCell.iColumn != cellWirePoint.iColumn))
                    {
                        bOccupied = true;
                    }
                }
                else
                {
                    cellHoveringOver = getCellType(iIndex);

                    // blank cells that are occupied will be replaced by coils
                    if (cellHoveringOver == cell.types.noop ||
                        cellHoveringOver == cell.types.coil ||
                        cellHoveringOver == cell.types.coilOut ||
                        cellHoveringOver == cell.types.coilSet ||
                        cellHoveringOver == cell.types.coilReset ||
                        cellHoveringOver == cell.types.coilReturn ||
                        cellHoveringOver == cell.types.coilOut ||
                        cellHoveringOver == cell.types.coilCopy ||
                        cellHoveringOver == cell.types.coilCounter ||
                        cellHoveringOver == cell.types.coilDataLog ||
                        cellHoveringOver == cell.types.coilDrum ||
                        cellHoveringOver == cell.types.coilLoop ||
                        cellHoveringOver == cell.types.coilLoopBreak ||
                        cellHoveringOver == cell.types.coilCalc ||
                        cellHoveringOver == cell.types.coilNext ||
                        cellHoveringOver == cell.types.coilSerialComm ||
                        cellHoveringOver == cell.types.coilShiftRotate ||
                        cellHoveringOver == cell.types.coilSubroutine ||
                        cellHoveringOver == cell.types.coilTimer || 
                        cellHoveringOver == cell.types.coilEmail ||
                        cellHoveringOver == cell.types.coilNetwork || 
                        cellHoveringOver == cell.types.coilFilter ||
                        cellHoveringOver == cell.types.coilPID ||
                        cellHoveringOver == cell.types.PWM ||
                        cellHoveringOver == cell.types.coilRamp ||
                        cellHoveringOver == cell.types.coilScale ||
                        cellHoveringOver == cell.types.coilStatistics ||
                        cellHoveringOver == cell.types.coilDatabase)
                    {
                        if (myType == ProjectType.LadderLogic)
                        {
                            iIndex = getCellIndex(unplacedCell.iRung, unplacedCell.iRow, (int)alCoilColumn[unplacedCell.iRung - 1]);
                            iBlankCellToReplace = iIndex;
                        }
                    }
                    else if (cellHoveringOver == cell.types.blankHorizontal)
                    {
                        iBlankCellToReplace = iIndex;
                    }

                    bOccupied = true;

                    // check if the replacement cell can even go over that cell
                    if (unplacedCell.CellType == cell.types.noop ||
                        unplacedCell.CellType == cell.types.coil ||
                        unplacedCell.CellType == cell.types.coilOut ||
                        unplacedCell.CellType == cell.types.coilSet ||
                        unplacedCell.CellType == cell.types.coilReset ||
                        unplacedCell.CellType == cell.types.coilReturn ||
                        unplacedCell.CellType == cell.types.coilOut ||
                        unplacedCell.CellType == cell.types.coilCopy ||
                        unplacedCell.CellType == cell.types.coilCounter ||
                        unplacedCell.CellType == cell.types.coilDrum ||
                        unplacedCell.CellType == cell.types.coilLoop ||
                        unplacedCell.CellType == cell.types.coilDataLog ||
                        unplacedCell.CellType == cell.types.coilLoopBreak ||
                        unplacedCell.CellType == cell.types.coilCalc ||
                        unplacedCell.CellType == cell.types.coilNext ||
                        unplacedCell.CellType == cell.types.coilSerialComm ||
                        unplacedCell.CellType == cell.types.coilShiftRotate ||
                        unplacedCell.CellType == cell.types.coilSubroutine ||
                        unplacedCell.CellType == cell.types.coilTimer || 
                        unplacedCell.CellType == cell.types.coilEmail ||
                        unplacedCell.CellType == cell.types.coilNetwork ||
                        unplacedCell.CellType == cell.types.coilFilter ||
                        unplacedCell.CellType == cell.types.coilPID ||
                        unplacedCell.CellType == cell.types.PWM ||
                        unplacedCell.CellType == cell.types.coilRamp ||
                        unplacedCell.CellType == cell.types.coilScale ||
                        unplacedCell.CellType == cell.types.coilStatistics ||
                        unplacedCell.CellType == cell.types.coilDatabase)
                    {
                        if (myType == ProjectType.LadderLogic)
                        {
                            iIndex = getCellIndex(unplacedCell.iRung, 1, (int)alCoilColumn[unplacedCell.iRung - 1]);
                        }
                        iBlankCellToReplace = iIndex;
                    }


                } // else if ...
            } // if iIndexCoil > -1


            return (bOccupied);

        }// 


        /// <summary>
        /// Automatically extends a wire node to the right when the right mouse button is clicked on the node
        /// </summary>
        public void rightWire(cell inputCell)
        {
            ProgramSettings mySettings = myParentForm.mySettings;

            if (inputCell.iRow > 1) // only for 
            {
                int iNeighborColumn = getNeighborColumnRight(inputCell.iRung, inputCell.iRow, inputCell.iColumn);
                int iWireRight = getWireIndex(inputCell.iRung, inputCell.iRow, inputCell.iColumn);
                int iWireUp = getWireIndex(inputCell.iRung, inputCell.iRow - 1, inputCell.iColumn);

                if (iNeighborColumn == inputCell.iColumn + 1 ||
                    iWireRight > -1 ||
                    iWireUp > -1)
                {
                    unplacedWire = new Wire();
                    unplacedCell.CellType = cell.types.none;
                    return;
                }

                // extend the jump off the last wire node
                cellWirePoint.iRung = inputCell.iRung;
                cellWirePoint.iRow = inputCell.iRow;
                cellWirePoint.iColumn = inputCell.iColumn + 1;

                bWirePointValid = true;
                bWireExtensionValid = false;
                extendWire();

            } // if iSelectedRow > 1
        } // rightWire

        /// <summary>
        /// It will deselect the wire segments, which causes them to get deleted if the user presses delete after
        /// </summary>
        public void deselectWire()
        {
            wireSelected = new Wire();
            alSelectedHorizontalWires = new System.Collections.ArrayList();
        } // deselectWire


        /// <summary>
        /// This will get called when the users intends to place a wire segment and will determine the wire coordinates and type
        /// </summary>
        /// <param name="iX"></param>
        /// <param name="iY"></param>
        public void getWirePosition(int iX, int iY)
        {
            ProgramSettings mySettings = myParentForm.mySettings;

            int iX_2 = iX - ProgramSettings.getRungLabelWidth(myType) - ProgramSettings.iRowLabelWidth;
            int iY_2 = iY - ProgramSettings.iColumnLabelHeight;

            int iRemainderX = iX_2 % drawingMain.getCellWidth(myType);
            int iRemainderY = iY_2 % drawingMain.getCellHeight(myType);

            int iColumnCount = iX_2 / drawingMain.getCellWidth(myType);
            int iRowCount = iY_2 / drawingMain.getCellHeight(myType);

            iCellHoveringOver = -1; // initialize it to invalid

            int iX_2_corrected = iColumnCount;

            Wire wire = new Wire();

            // if the iX_2 value is greater than grid, then wire selected would not be valid unless over blank wire spaces

            #region angles - 6/18/2010
            double angle45 = Math.Atan2(drawingMain.getCellHeight(myType), drawingMain.getCellWidth(myType));
            double angle45deg = (180.0 / Math.PI) * angle45;

            double angle1 = Math.Atan2(drawingMain.getCellHeight(myType) / 2 - iRemainderY, iRemainderX);
            double angleDef1 = (180.0 / Math.PI) * angle1;

            double angle2 = Math.Atan2(iRemainderY - drawingMain.getCellHeight(myType) / 2, iRemainderX);
            double angleDef2 = (180.0 / Math.PI) * angle2;

            double angle3 = Math.Atan2(drawingMain.getCellHeight(myType) / 2 - iRemainderY, drawingMain.getCellWidth(myType) - iRemainderX);
            double angleDef3 = (180.0 / Math.PI) * angle3;

            double angle4 = Math.Atan2(iRemainderY - drawingMain.getCellHeight(myType) / 2, drawingMain.getCellWidth(myType) - iRemainderX);
            double angleDef4 = (180.0 / Math.PI) * angle4;

            #endregion

            // 6/17/2010 - fixed and value
            wire.iRung = unplacedCell.iRung;
            wire.iColumn = iX_2_corrected + hScrollBar1.Value;
            wire.iRow = unplacedCell.iRow;



            wirePosition wireType = wirePosition.notvalid;
            // the following is simple trigonometry, check the angle to figure out where the region for the wires are
            if (iRemainderX <= drawingMain.getCellWidth(myType) / 2 && iRemainderY <= drawingMain.getCellHeight(myType) / 2 && angleDef1 >= angle45deg)
            {
                // left
                wireType = wirePosition.leftTop;

                iTempWire = getWireIndex(wire.iRung, wire.iRow, wire.iColumn, wireType);
                if (iTempWire >= 0)
                {
                    tempWire = (Wire)alWires[iTempWire];
                }
                else
                {
                    tempWire = new Wire();
                }


            }
            else if (iRemainderX >= drawingMain.getCellWidth(myType) / 2 && iRemainderY >= drawingMain.getCellHeight(myType) / 2 && angleDef4 >= angle45deg)
            {
                //right
                wireType = wirePosition.rightBottom;


                iTempWire = getWireIndex(wire.iRung, wire.iRow, wire.iColumn, wireType);
                if (iTempWire >= 0)
                {
                    tempWire = (Wire)alWires[iTempWire];
                }
                else
                {
                    tempWire = new Wire();
                }

            }
            else if (iRemainderX <= drawingMain.getCellWidth(myType) / 2 && iRemainderY >= drawingMain.getCellHeight(myType) / 2 && angleDef2 >= angle45deg)
            {
                // bottom
                wireType = wirePosition.leftBottom;

                iTempWire = getWireIndex(wire.iRung, wire.iRow, wire.iColumn, wireType);
                if (iTempWire >= 0)
                {
                    tempWire = (Wire)alWires[iTempWire];
                }
                else
                {
                    tempWire = new Wire();
                }


            }
            else if (iRemainderX >= drawingMain.getCellWidth(myType) / 2 && iRemainderY <= drawingMain.getCellHeight(myType) / 2 && angleDef3 >= angle45deg)
            {
                //top
                wireType = wirePosition.rightTop;
                iTempWire = getWireIndex(wire.iRung, wire.iRow, wire.iColumn, wireType);
                if (iTempWire >= 0)
                {
                    tempWire = (Wire)alWires[iTempWire];
                }
                else
                {
                    tempWire = new Wire();
                }

            }
            else
            {
                // the selection is occuring outside of a blank wire
                iCellHoveringOver = getCellIndex(unplacedCell.iRung, unplacedCell.iRow, unplacedCell.iColumn);

                tempWire = new Wire();

            }

            // - for wire kinks and still using coils
            if (wire.iRung > 0 &&
                (wire.iColumn >= (int)alCoilColumn[wire.iRung - 1] - 1))
            {
                int iCoilIndex = getCellIndex(wire.iRung, 1, (int)alCoilColumn[wire.iRung - 1]);
                cell cellTemp = (cell)alCells[iCoilIndex];
                int iCellsWide = cell.getCellsWide(myType, cellTemp);
                if (cellTemp.iCellsWideOverride > -1)
                    iCellsWide = cellTemp.iCellsWideOverride;

                // make sure we are in the actual region of the coil, otherwise wires can't get placed
                if (unplacedCell.iRow <= cell.getCellsHigh(myType, cellTemp) &&
                    unplacedCell.iColumn < (iCellsWide + (int)alCoilColumn[wire.iRung - 1]))
                {
                    iCellHoveringOver = getCellIndex(wire.iRung, 1, (int)alCoilColumn[wire.iRung - 1]);
                }

                tempWire = new Wire();
            }
        } // getWirePosition


        /// <summary>
        /// Sets off selected object when the user right clicks
        /// </summary>
        public void iSetUnplacedSpecificNull()
        {
            unplacedCell.specific = null;
        }

        /// <summary>
        /// This clears the history off the screen.
        /// </summary>
        public void clearHistory()
        {
            // everything after the current location should be removed
            alHistory.RemoveRange(iCellHistory, alHistory.Count - iCellHistory);
            // remove everything before the current location
            alHistory.RemoveRange(0, iCellHistory - 1);
            iCellHistory = 1; // then select the one index to be one
        }

        /// <summary>
        /// Copies history information to fields
        /// </summary>
        public void editHistory()
        {
            History history = (History)alHistory[iCellHistory - 1];
            alCells = copyCellAL(history.alCells);
            alWires = copyWireAL(history.alWires);
            alCoilColumn = copyCoilColumn(history.alCoilColumn);
            alRowsInRungs = copyRowsInRungs(history.alRowsInRungs);
            alComments = copyComments(history.alComments);
            alConnNameChanges = copyConnNameChanges(history.alConnNameChanges);


            // the dictionary is refilled in place so that the objects keep referencing the main dictionary
            this.dictTagsSoftwareLocal.dict.Clear();
            foreach (KeyValuePair<string, connection> dictionaryEntry in history.myDictConns.dict)
                this.dictTagsSoftwareLocal.dict.Add(dictionaryEntry.Key, connection.transferConnDataOnly(dictionaryEntry.Value));


            // this is done to prevent corruption, as the keys for cell and wire selected would be out of index
            cellSelected = new cell();

            gridChangeOccured();

            Warning.updateWarningsAndUsedBits(myParentForm);

            myParentForm.redoToolStripMenuItem1.Enabled = true;


            this.Refresh();

            if (iCellHistory == 1)
                myParentForm.undoToolStripMenuItem1.Enabled = false;
            else
                myParentForm.undoToolStripMenuItem1.Enabled = true;

            if (iCellHistory == alHistory.Count)
                myParentForm.redoToolStripMenuItem1.Enabled = false;
            else
                myParentForm.redoToolStripMenuItem1.Enabled = true;
        }


        public void editUndo()
        {
            if (iCellHistory > 1)
            {
                iCellHistory--;
                editHistory();

            }
        } // editUndo

        public void editRedo()
        {
            if (iCellHistory < alHistory.Count)
            {
                iCellHistory++;
                editHistory();
            }
        } // editRedo

        /// <summary>
        /// It checks if cell and wire selected is valid
        /// </summary>
        public void setupEditMenu()
        {
            bool bCell = false;

            myParentForm.itemRungDelete.Enabled = false;
            myParentForm.itemRungInsertAbove.Enabled = false;
            myParentForm.itemRungInsertBelow.Enabled = false;

            myParentForm.itemRowDelete.Enabled = false;
            myParentForm.itemRowInsertAbove.Enabled = false;
            myParentForm.itemRowInsertBelow.Enabled = false;

            myParentForm.itemColumnDelete.Enabled = false;
            myParentForm.itemColumnInsertAfter.Enabled = false;
            myParentForm.itemColumnInsertBefore.Enabled = false;



            if (cell.typeCheck(cellSelected.CellType, cell.typesDrawing.contact) ||
                cell.typeCheck(cellSelected.CellType, cell.typesDrawing.compare) ||
                cell.typeCheck(cellSelected.CellType, cell.typesDrawing.coil) ||
                cell.typeCheck(cellSelected.CellType, cell.typesDrawing.function))
            {
                bCell = true;

                if (myType == ProjectType.LadderLogic)
                {
                    // rung options

                    myParentForm.itemRungInsertAbove.Enabled = true;


                    if (cellSelected.iRung != alRowsInRungs.Count - 1)
                        myParentForm.itemRungInsertBelow.Enabled = true;

                    myParentForm.itemRungDelete.Enabled = true;

                    // row options
                    if (cellSelected.iRow > 1)
                        myParentForm.itemRowInsertAbove.Enabled = true;

                    if (cellSelected.iRow < ((int)alRowsInRungs[cellSelected.iRung - 1]) - 1)
                        myParentForm.itemRowInsertBelow.Enabled = true;


                    myParentForm.itemRowDelete.Enabled = true;

                    // Column options
                    myParentForm.itemColumnInsertBefore.Enabled = true;

                    if (cell.typeCheck(cellSelected.CellType, cell.typesDrawing.contact) ||
                        cell.typeCheck(cellSelected.CellType, cell.typesDrawing.compare))
                    {
                        myParentForm.itemColumnInsertAfter.Enabled = true;
                    }
                    myParentForm.itemColumnDelete.Enabled = true;

                } // if a ladder logic project type, allow row, column, rung editing
            } // cell drawing
            // wire selected only applies to cells that are blank - 12/16/2009
            if (cell.typeCheck(cellSelected.CellType, cell.typesDrawing.blankHorizontal))
            {

                // delete options
                if (cellSelected.iRow > 1)
                    myParentForm.itemDelete.Enabled = true;

                // rung options

                myParentForm.itemRungInsertAbove.Enabled = true;


                if (cellSelected.iRung != alRowsInRungs.Count - 1)
                    myParentForm.itemRungInsertBelow.Enabled = true;

                myParentForm.itemRungDelete.Enabled = true;

                // row options
                if (cellSelected.iRow > 1)
                    myParentForm.itemRowInsertAbove.Enabled = true;

                if (cellSelected.iRow < ((int)alRowsInRungs[cellSelected.iRung - 1]) - 1)
                    myParentForm.itemRowInsertBelow.Enabled = true;


                myParentForm.itemRowDelete.Enabled = true;

                // Column options
                myParentForm.itemColumnInsertBefore.Enabled = true;

                myParentForm.itemColumnInsertAfter.Enabled = true;

                myParentForm.itemColumnDelete.Enabled = true;

            }
            else if (wireSelected.iRung > -1)
            {
                myParentForm.itemDelete.Enabled = true;
            }

            myParentForm.itemCopy.Enabled = bCell;
            myParentForm.itemCut.Enabled = bCell;
            myParentForm.itemDelete.Enabled = bCell;
        } // setupEditMenu


        #region Insertion and Deletion of Rows, Columns and Rungs

        #region Item Click Events

        private void itemRowInsertAbove_Click(object sender, EventArgs e)
        {
            itemRowInsertAboveClick();
        }
        public void itemRowInsertAboveClick()
        {

            rowAdd(cellSelected, true);
        }
        #region item click subroutines
        private void itemRowInsertBelow_Click(object sender, EventArgs e)
        {
            itemRowInsertBelowClick();
        }
        public void itemRowInsertBelowClick()
        {
            rowAdd(cellSelected, false);
        }

        #endregion


        private void itemRowDelete_Click(object sender, EventArgs e)
        {
            itemRowDeleteClick();
        }
        public void itemRowDeleteClick()
        {
            rowDelete(cellSelected);
        }



        private void itemRungInsertAbove_Click(object sender, EventArgs e)
        {
            itemRungInsertAboveClick();
        }

        #region item click subroutines
        public void itemRungInsertAboveClick()
        {
            rungAdd(cellSelected, true);
        }
      
        private void itemRungInsertBelow_Click(object sender, EventArgs e)
        {
            itemRungInsertBelowClick();
        }
        public void itemRungInsertBelowClick()
        {
            rungAdd(cellSelected, false);
        }

        #endregion

        private void itemRungDelete_Click(object sender, EventArgs e)
        {
            itemRungDeleteClick();
        }
        public void itemRungDeleteClick()
        {
            rungDelete(cellSelected);
        }


        private void itemColumnInsertBefore_Click(object sender, EventArgs e)
        {
            itemColumnInsertBeforeClick();
        }

        #region item click subroutines
        public void itemColumnInsertBeforeClick()
        {
            columnAdd(cellSelected.iColumn, true);
        }
        
        private void itemColumnInsertAfter_Click(object sender, EventArgs e)
        {
            itemColumnInsertAfterClick();
        }
        public void itemColumnInsertAfterClick()
        {
            columnAdd(cellSelected.iColumn, false);
        }

        #endregion


        private void itemColumnDelete_Click(object sender, EventArgs e)
        {
            itemColumnDeleteClick();
        }
        public void itemColumnDeleteClick()
        {
            columnDelete();
        }
               
        #endregion

        #region Item Subroutines
        public void rowAdd(cell cellInput, bool bAddAbove)
        {


            int iRealRowInput = cellInput.iRow;
            if (bAddAbove == false)
                iRealRowInput = iRealRowInput + 1;

            // iterate through the rung cells first and modify their row numbers
            for (int i = alCells.Count - 1; i >= 0; i--)
            {
                cell temp = (cell)alCells[i];
                if (temp.iRung == cellInput.iRung)
                    if (temp.iRow >= iRealRowInput)
                        ((cell)alCells[i]).iRow = ((cell)alCells[i]).iRow + 1;
            } // for each cell

            // now for each wire in the given rung, if it lies in between the start and end value, add a blank wire node in in the upwards and twist
            for (int i = alWires.Count - 1; i >= 0; i--)
            {
                Wire wireCopy = new Wire();
                wireCopy.iColumn = ((Wire)alWires[i]).iColumn;
                wireCopy.iRow = ((Wire)alWires[i]).iRow;
                wireCopy.iRung = ((Wire)alWires[i]).iRung;

                if (wireCopy.iRung == cellInput.iRung)
                {
                    if (wireCopy.iRow == iRealRowInput - 1)
                    {
                        alWires.Add(wireCopy);
                    }
                    if (wireCopy.iRow >= iRealRowInput - 1)
                        ((Wire)alWires[i]).iRow = ((Wire)alWires[i]).iRow + 1;
                }

            } // for iCellIndex

            gridChangeOccured();


            historyAdd();

            Warning.updateWarningsAndUsedBits(myParentForm);

            this.Refresh();

        }


        public void rowDelete(cell inputCell)
        {


            // now for each wire in the given rung, if it lies in between the start and end value, add a blank wire node in in the upwards and twist
            for (int i = alCells.Count - 1; i >= 0; i--)
            {
                cell temp = (cell)alCells[i];

                if (temp.iRung == inputCell.iRung)
                {
                    if (temp.iRow == inputCell.iRow)
                    {
                        if (inputCell.iRow == 1 && myType == ProjectType.LadderLogic)
                        {
                            if (cell.typeCheck(temp.CellType, cell.typesDrawing.coil) ||
                                 cell.typeCheck(temp.CellType, cell.typesDrawing.function) ||
                                 cell.typeCheck(temp.CellType, cell.typesDrawing.noop))
                            {
                                ((cell)alCells[i]).CellType = cell.types.noop;
                            }
                            else
                            {
                                ((cell)alCells[i]).CellType = cell.types.blankHorizontal;
                            }
                        } // if k is one
                        else
                        {
                            alCells.RemoveAt(i);
                        } // else
                    }
                    else if (temp.iRow > inputCell.iRow)
                    {
                        if (inputCell.iRow > 1)
                            ((cell)alCells[i]).iRow--;
                    }
                } // if temp.iRung
            } // for each cell

            // now for each wire in the given rung, if it lies in between the start and end value, add a blank wire node in in the upwards and twist
            for (int i = alWires.Count - 1; i >= 0; i--)
            {
                if (inputCell.iRow > 1)
                {
                    Wire tempWire = (Wire)alWires[i];

                    if (tempWire.iRung == inputCell.iRung)
                    {
                        if (tempWire.iRow == inputCell.iRow - 1)
                        {
                            alWires.RemoveAt(i);
                        }
                        else if (tempWire.iRow > inputCell.iRow - 1)
                            ((Wire)alWires[i]).iRow--;
                    }
                }

            } // for iCellIndex

            gridChangeOccured();


            Warning.updateWarningsAndUsedBits(myParentForm);

            historyAdd();

            this.Refresh();

        }


        public void columnAdd(int iColumn, bool bBefore)
        {
            int iRung = cellSelected.iRung;

            // iterate through the cells and update the column numbers of each cell past the insertion point
            for (int i = alCells.Count - 1; i >= 0; i--)
            {
                cell cellInput = (cell)alCells[i];
                if (cellInput.iRung == cellSelected.iRung)
                {
                    // for cells
                    cell cellToAdd = new cell();
                    cellToAdd.CellType = cell.types.blankHorizontal;
                    cellToAdd.iColumn = ((cell)alCells[i]).iColumn;
                    cellToAdd.iRow = ((cell)alCells[i]).iRow;
                    cellToAdd.iRung = ((cell)alCells[i]).iRung;

                    if (bBefore)
                    {


                        if (cellToAdd.iColumn == iColumn)
                        {
                            addCellTo_alCellsWithCheck(cellToAdd);
                        }

                        if (cellToAdd.iColumn >= iColumn)
                            ((cell)alCells[i]).iColumn = ((cell)alCells[i]).iColumn + 1;
                    }
                    else if (!bBefore)
                    {
                        if (cellToAdd.iColumn == iColumn)
                        {
                            cellToAdd.iColumn = iColumn + 1;
                            addCellTo_alCellsWithCheck(cellToAdd);
                        }
                        else if (cellToAdd.iColumn >= iColumn + 1)
                            ((cell)alCells[i]).iColumn = ((cell)alCells[i]).iColumn + 1;
                    }

                } // if cellInput.iRung == cellSelected.iRung
            } // for each cell

            // iterate through the wires and update the column numbers of each wire past the insertion point
            for (int i = alWires.Count - 1; i >= 0; i--)
            {
                if (((Wire)alWires[i]).iRung == cellSelected.iRung)
                {
                    // for wires
                    Wire temp = (Wire)alWires[i];
                    if (temp.iRung == cellSelected.iRung)
                    {
                        if (temp.iColumn > iColumn - 1)
                        {
                            ((Wire)alWires[i]).iColumn++;
                        }

                    }
                }
            } // for each cell

            adjustNumOfVisiableColumns(false);
            adjustRungs(true);

            historyAdd();

            Warning.updateWarningsAndUsedBits(myParentForm);

            this.Refresh();

        } // columnAdd


        public void columnDelete()
        {
            int iRung = cellSelected.iRung;

            // iterate through cells, if they lie on the column, delete them
            for (int i = alCells.Count - 1; i >= 0; i--)
            {
                if (i > alCells.Count - 1)
                    i = alCells.Count - 1;

                cell cell = (cell)alCells[i];
                if (cell.iRung == cellSelected.iRung)
                {
                    // delete a cell
                    if (cell != cellSelected)
                    {
                        if (cell.iColumn == cellSelected.iColumn)
                        {
                            // delete it
                            deleteCell(i, true, false);
                        }
                        else if (cell.iColumn > cellSelected.iColumn)
                        {
                            // decrease its column count
                            ((cell)alCells[i]).iColumn = ((cell)alCells[i]).iColumn - 1;
                        }
                    }

                } // if cell.iRung
            } // for each cell

            for (int w = alWires.Count - 1; w >= 0; w--)
            {
                Wire wire = (Wire)alWires[w];
                if (wire.iRung == cellSelected.iRung)
                {
                    int iPrecedingWire = -1;
                    // make sure the wire preceding it doesn't delete it
                    if (wire.iColumn == cellSelected.iColumn - 1)
                    {
                        iPrecedingWire = w;
                    }
                    // get rid of the wire preceding -- sloppy but effective, basically for every wire that was preceding a cell that was now deleted, get rid of the one on the other side as well
                    if (iPrecedingWire > -1)
                    {
                        for (int iSecondWire = alWires.Count - 1; iSecondWire >= 0; iSecondWire--)
                        {
                            Wire tempWire = (Wire)alWires[iSecondWire];
                            if (tempWire.iColumn == cellSelected.iColumn &&
                                (tempWire.iRung == wire.iRung) && (tempWire.iRow == wire.iRow))
                            {
                                // delete it
                                alWires.RemoveAt(iSecondWire);
                                break;
                            }
                        }
                    }
                } // if wire.iRung == cellSelected.iRung

            } // for

            // iterate through wires, if they lie in the proper rung, reduce their column count
            for (int w = alWires.Count - 1; w >= 0; w--)
            {
                Wire wire = (Wire)alWires[w];
                if (wire.iRung == cellSelected.iRung)
                {
                    if (wire.iColumn >= cellSelected.iColumn)
                        ((Wire)alWires[w]).iColumn = ((Wire)alWires[w]).iColumn - 1;
                }
            } // for each cell

            // delete the actual cell we are on
            for (int k = 0; k < alCells.Count; k++)
            {
                cell temp = (cell)alCells[k];
                if (temp == cellSelected)
                {
                    deleteCell(k, true, false);
                }
            }

            gridChangeOccured();

            adjustNumOfVisiableColumns(false);
            adjustRungs(true);

            cellSelected = new cell();

            historyAdd();

            Warning.updateWarningsAndUsedBits(myParentForm);

            this.Refresh();

        } // columnDelete








        public void rungDelete(cell cellInput)
        {
            int iRung = cellInput.iRung;

            // remove the cells within the given rung and decrement all rungs after it
            for (int i = alCells.Count - 1; i >= 0; i--)
            {
                cell cell = (cell)alCells[i];

                if (cell.iRung > iRung)
                    ((cell)alCells[i]).iRung--;
                else if (cell.iRung == iRung)
                    alCells.RemoveAt(i);
            }

            if (iRung - 1 >= 0 && iRung - 1 < alBreakPoints.Count)
                alBreakPoints.RemoveAt(iRung - 1);

            alComments.RemoveAt(iRung - 1);

            // do the same with wire segments
            for (int i = alWires.Count - 1; i >= 0; i--)
            {
                Wire temp = (Wire)alWires[i];

                if (temp.iRung > iRung)
                    ((Wire)alWires[i]).iRung--;
                else if (temp.iRung == iRung)
                    alWires.RemoveAt(i);
            }


            // make sure the alCoilColumn is adjusted as well
            alRowsInRungs.RemoveAt(iRung - 1);
            alCoilColumn.RemoveAt(iRung - 1);


            // this is done to prevent corruption as the selected objects are out of range
            cellSelected = new cell();
            wireSelected = new Wire();

            gridChangeOccured();

            historyAdd();

            Warning.updateWarningsAndUsedBits(myParentForm);


            this.Refresh();
        } // rungDelete


        public void rungAdd(cell cellInput, bool bAddAbove)
        {
            int iRealRungInput = cellInput.iRung;
            if (bAddAbove == false)
                iRealRungInput = iRealRungInput + 1;

            // iterate through the rung cells first and modify their rung numbers
            for (int i = alCells.Count - 1; i >= 0; i--)
            {
                cell temp = (cell)alCells[i];
                if (temp.iRung >= iRealRungInput)
                    ((cell)alCells[i]).iRung = ((cell)alCells[i]).iRung + 1;
            } // for each cell

            // if the rung is an comment or open block, add a spot at the designated area

            Comment tempComment = new Comment();
            tempComment.bComment = false;

            alComments.Insert(iRealRungInput - 1, tempComment);
            alBreakPoints.Insert(iRealRungInput - 1, false);

            // now do the same thing for the wires, if it falls within the designated area, increase its rung number
            for (int i = alWires.Count - 1; i >= 0; i--)
            {
                Wire temp = (Wire)alWires[i];
                if (temp.iRung >= iRealRungInput)
                    ((Wire)alWires[i]).iRung = ((Wire)alWires[i]).iRung + 1;
            } // for each wire


            // add a blank cell on the new rung added at the row column point  1, 2
            cell currentCell = new cell();
            currentCell.iRung = iRealRungInput;
            currentCell.iRow = 1;
            currentCell.iColumn = 1;

            if (bIsProject)
                currentCell.CellType = cell.types.noop;
            else
                currentCell.CellType = cell.types.coilReturn;

            addCellTo_alCellsWithCheck(currentCell);

            // alter the alCoilColumn array
            alRowsInRungs.Insert(iRealRungInput - 1, 1);
            alCoilColumn.Insert(iRealRungInput - 1, 1);

            // - this prevents corruption to occur as if the rung is deleted and a new click is registered synchronously and the rung is above the current selected one, it will be out of range
            cellSelected = new cell();
            wireSelected = new Wire();

            gridChangeOccured();

            historyAdd();


            Warning.updateWarningsAndUsedBits(myParentForm);

            this.Refresh();

        }


        /// <summary>
        /// This method is intended to be given a specific cell for a highlight and ensure that it is displayed to the screen
        /// </summary>
        /// <param name="inputCell"></param>
        public void makeSelectedCellVisableRemix(cell inputCell)
        {
            if (myDrawingPage.rowsWide > -1)
            {
                int iRow = -1;
                int iColumn = -1;

                int iCellWidth = -1;
                int iCellHeigh = -1;

                if (inputCell.CellType == cell.types.none)
                {
                    iRow = 1;
                    iColumn = 1;
                }
                else if (myType == ProjectType.LadderLogic)
                {
                    iRow = getRealRow(inputCell.iRung, inputCell.iRow, alRowsInRungs, alComments, iSubInputParameterCellsHigh);
                    iColumn = inputCell.iColumn;
                }
                else // flow
                {
                    iRow = inputCell.iRow + iSubInputParameterCellsHigh;
                    iColumn = inputCell.iColumn;
                }

                iCellWidth = cell.getCellsWide(myType, inputCell);
                iCellHeigh = cell.getCellsHigh(myType, inputCell);

                if (iCellHeigh == -1)
                    iCellHeigh = 1;

                // vertical
                int iRealRow = iRow - 1;
                if (iRealRow < myDrawingPage.rowFrom)
                {
                    vScrollBar1.Value = iRealRow;
                }
                else if ((iRow + iCellHeigh + 1) > myDrawingPage.rowsWide + myDrawingPage.rowFrom)
                {
                    vScrollBar1.Value = iRow + iCellHeigh - myDrawingPage.rowsWide + 1;
                }


                // horizontal
                if ((iColumn - 1) < hScrollBar1.Value)
                {
                    hScrollBar1.Value = iColumn - 1;
                }
                else if (((iColumn) + iCellWidth) > (myDrawingPage.columnsWide + hScrollBar1.Value))
                {
                    hScrollBar1.Value = (iColumn - myDrawingPage.columnsWide + iCellWidth);
                }
            }

        }

        public void makeSelectedCommentVisiable(int iCommentIndex)
        {
            int iRow = getRealRow(iCommentIndex, 0, alRowsInRungs, alComments, iSubInputParameterCellsHigh);
            // vertical
            int iRealRow = iRow - 1;
            if (iRealRow < myDrawingPage.rowFrom)
            {
                vScrollBar1.Value = iRealRow;
            }
            else if (iRealRow > myDrawingPage.rowsWide + myDrawingPage.rowFrom - 3)
            {
                vScrollBar1.Value = iRealRow - myDrawingPage.rowsWide + 3;
            }
            if (0 < hScrollBar1.Value )
            {
                hScrollBar1.Value = 0;
            }
        }
        #endregion

        #endregion
    } // class Form2
}
