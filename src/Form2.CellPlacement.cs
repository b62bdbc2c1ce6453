/*
 * Turns pointer movement over the grid into a snapped position and a validity flag for the element
 * being placed, and commits that element when the user places it. updateCellPosition snaps the
 * pointer to the cell grid and gets rung, row and column from the ladder or flowchart helper. It
 * then sets bUnplacedCellValid from getLocationValid, occupancy checks and the coil-column rule.
 * placeNewCell later either pastes cellClipboard at that spot or opens the element's settings
 * dialog, and creates the cell only when bPopupOK ends up true. Form fields such as unplacedCell,
 * bUnplacedCellValid, bPopupOK, bMouseDown and the bGo* flags carry state between these methods
 * and timerGridMove_Tick, which scrolls the grid while the button is held and the placement runs
 * past the visible area.
 */
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Renrorio
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Commits unplacedCell at the position last worked out by updateCellPosition, so that
        /// method must have run for the current pointer position first. Nothing is created unless
        /// bUnplacedCellValid is true. When cellClipboard holds a cell, that cell is pasted.
        /// Otherwise the element's type picks a settings dialog, and the cell is created only if
        /// bPopupOK is true after the dialog closes.
        /// </summary>
        void placeNewCell()
        {
            // bPlacingCell stops a second placement from starting while this one is still running,
            // for example while one of the modal dialogs below is pumping messages.
            if (bPlacingCell == false)
            {
                bPlacingCell = true;
                if (bUnplacedCellValid)
                {
                    // bForceDrawUnplacedCell stays true for the whole placement and is cleared at
                    // the end, and also on the flowchart-comment early return below.
                    bForceDrawUnplacedCell = true;
                    // Cleared before any dialog opens, so every branch below reads false and takes
                    // its cancel path unless bPopupOK is set to true while the dialog is open.
                    bPopupOK = false;
                    // the element's dialog takes the click's MouseUp: the button is no longer held here
                    bMouseDown = false;
                    // The copy held in hoverValues is cleared too, so both views of the button
                    // state agree that it is up. This also makes timerGridMove_Tick stop its timer
                    // on its next tick.
                    hoverValues.bMouseDown = false;
                    if (cellClipboard != null)
                    {
                        // In a flowchart paste, these lists collect every cell whose Yes or No
                        // link points at the grid position being pasted over. Only row and column
                        // are compared. After the new cell exists, those links are pointed at it.
                        System.Collections.ArrayList alYes = new System.Collections.ArrayList(); //for flowchart
                        System.Collections.ArrayList alNo = new System.Collections.ArrayList(); //for flowchart
                        if (myType == ProjectType.FlowChart)
                        {
                            for (int k = 0; k < alCells.Count; k++)
                            {
                                cell cellTemp = (cell)alCells[k];
                                if (cellTemp.cellYes != null)
                                {
                                    if (cellTemp.cellYes.iRow == unplacedCell.iRow && cellTemp.cellYes.iColumn == unplacedCell.iColumn)
                                    {
                                        alYes.Add(cellTemp);
                                    }
                                }
                                if (cellTemp.cellNo != null)
                                {
                                    if (cellTemp.cellNo.iRow == unplacedCell.iRow && cellTemp.cellNo.iColumn == unplacedCell.iColumn)
                                    {
                                        alNo.Add(cellTemp);
                                    }
                                }
                            }
                        }

                        // The chosen rung, row and column are saved first, so the cell built by
                        // transferDataOnly from the clipboard is put back at the pointer's
                        // position, whatever position the clipboard data carried.
                        int iRung = unplacedCell.iRung;
                        int iRow = unplacedCell.iRow;
                        int iColumn = unplacedCell.iColumn;
                        unplacedCell = cell.transferDataOnly(cellClipboard);
                        unplacedCell.iRung = iRung;
                        unplacedCell.iRow = iRow;
                        unplacedCell.iColumn = iColumn;

                        this.createCell(unplacedCell);

                        // The collected links are set to cellSelected, not to unplacedCell, and
                        // only after createCell has run.
                        for (int k = 0; k < alYes.Count; k++)
                        {
                            cell cellTemp = (cell)alYes[k];
                            cellTemp.cellYes = cellSelected;
                        }
                        for (int k = 0; k < alNo.Count; k++)
                        {
                            cell cellTemp = (cell)alNo[k];
                            cellTemp.cellNo = cellSelected;
                        }
                        cl.Invoke();
                        // In ladder logic, rightWire runs after creation for a pasted cell, the
                        // same as for contacts, compares, loops and the settings-free types below.
                        if (this.myType == ProjectType.LadderLogic)
                        {
                            rightWire(unplacedCell);
                        }
                        // Clearing the clipboard allows one paste per copy: the next placement
                        // goes through the dialog path again.
                        cellClipboard = null;
                    }
                    else
                    {
                        int iCell = getCellIndex(unplacedCell.iRung, unplacedCell.iRow, unplacedCell.iColumn);
                        getCellOccupied(iCell);

                        // if the cell is a coil do this
                        if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.coil))
                        {
                            // Ladder projects use the Coil dialog for this group, and other
                            // project types use TurnOnOff. Both get the form and the unplaced
                            // cell.
                            if (myType == ProjectType.LadderLogic)
                            {
                                Coil myCoil = new Coil(this, unplacedCell);
                                myCoil.ShowDialog();
                            }
                            else
                            {
                                TurnOnOff myTurnOnOff = new TurnOnOff(this, unplacedCell);
                                myTurnOnOff.ShowDialog();
                            }
                            // On OK, the cell is created and cl is invoked. On cancel, the
                            // unplaced values are cleared, cl is invoked, and updateCellPosition
                            // runs again for the stored iX and iY with bRetest false. Every dialog
                            // branch below follows this same pattern.
                            if (bPopupOK)
                            {
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.TimerCompare)
                        {
                            // The fresh data object is attached to specific before the dialog
                            // opens, so the dialog works on it through the cell. On OK it is
                            // attached again before createCell. The branches below that create a
                            // data object work the same way.
                            TimerCompareData p = new TimerCompareData();
                            unplacedCell.specific = p;
                            TimerCompare cr = new TimerCompare(this, unplacedCell);
                            cr.ShowDialog();
                            cr.Dispose();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.contact) || cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.compare))
                        {
                            compare c = new compare(this, unplacedCell);
                            c.ShowDialog();
                            if (bPopupOK)
                            {
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                                if (myType == ProjectType.LadderLogic)
                                {
                                    rightWire(unplacedCell);
                                }
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilLoop)
                        {
                            // Loop data is attached before the dialog but not attached again on
                            // OK. The cell goes to createCell with whatever specific holds once
                            // the dialog closes.
                            LoopData p = new LoopData();
                            unplacedCell.specific = p;
                            Loop cr = new Loop(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                                if (myType == ProjectType.LadderLogic)
                                {
                                    rightWire(unplacedCell);
                                }
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilLoopBreak || unplacedCell.CellType == cell.types.coilNext || unplacedCell.CellType == cell.types.coilReturn || unplacedCell.CellType == cell.types.wireRouter)
                        {
                            this.createCell(unplacedCell);
                            this.cl.Invoke();
                            if (myType == ProjectType.LadderLogic)
                            {
                                rightWire(unplacedCell);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.flowComment)
                        {
                            // A flowchart comment is not placed in a ladder project. The early
                            // return skips the flag resets at the end of the method and the
                            // deselectWire call, so both flags are reset here.
                            if (myType == ProjectType.LadderLogic)
                            {
                                bForceDrawUnplacedCell = false;
                                bPlacingCell = false;
                                return;
                            }
                            NoteData n = new NoteData();
                            unplacedCell.specific = n;
                            Note cr = new Note(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilTimer)
                        {
                            TimerData p = new TimerData();
                            unplacedCell.specific = p;
                            Timer cr = new Timer(unplacedCell, this);
                            cr.ShowDialog();

                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.PWM)
                        {
                            PWMData p = new PWMData();
                            unplacedCell.specific = p;
                            PWM cr = new PWM(unplacedCell, this);
                            cr.ShowDialog();

                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.motionIn)
                        {
                            MotionInData p = new MotionInData();
                            unplacedCell.specific = p;
                            MotionIn cr = new MotionIn(unplacedCell, this);
                            cr.ShowDialog();

                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.motionOut)
                        {
                            MotionOutData p = new MotionOutData();
                            unplacedCell.specific = p;
                            MotionOut cr = new MotionOut(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilCounter) //is the unplaced cell a counter
                        {
                            counterDataRemix p = new counterDataRemix();
                            unplacedCell.specific = p;
                            Counter cr = new Counter(unplacedCell, this);
                            cr.ShowDialog();

                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilDataLog) //is the unplaced cell a data log
                        {
                            // The data-log dialog is offered only when some log name is shared by
                            // every subroutine entry whose leaf list holds one of the attached
                            // leaf indexes. For example, if one matching entry lists logs X and Y
                            // and another lists Y and Z, only Y survives. If no entry matches, the
                            // list stays empty.
                            DataLogToolData p = new DataLogToolData();
                            unplacedCell.specific = p;

                            bool bFound = false;
                            ArrayList alLogNames = new ArrayList();
                            // Attached leaf indexes come from myRuntimeInfo and are matched
                            // against each leaf's iIndex in every SubWithEmbed entry of the parent
                            // form.
                            for (int k = 0; k < myRuntimeInfo.alAttachedLeafs.Count; k++)
                            {
                                int iLeaf = (int)myRuntimeInfo.alAttachedLeafs[k];
                                for (int i = 0; i < myParentForm.subEntriesWithEmbedded1.alSubWithEmbeds.Count; i++)
                                {
                                    SubWithEmbed subWithEmbed = (SubWithEmbed)myParentForm.subEntriesWithEmbedded1.alSubWithEmbeds[i];
                                    for (int j = 0; j < subWithEmbed.alLeafsWithSameESub.Count; j++)
                                    {
                                        Leaf leafWithSameESub = (Leaf)subWithEmbed.alLeafsWithSameESub[j];
                                        if (iLeaf == leafWithSameESub.iIndex)
                                        {
                                            // The first matching entry seeds the list with its own
                                            // names. The break then leaves only the leaf loop of
                                            // that entry, and the search goes on with the next
                                            // entry.
                                            if (bFound == false) //the first time around populate the list
                                            {
                                                bFound = true;
                                                for (int l = 0; l < subWithEmbed.alDataLogNamesAssociated.Count; l++)
                                                {
                                                    string sLogName = (string)subWithEmbed.alDataLogNamesAssociated[l];
                                                    alLogNames.Add(sLogName.ToString()); //the original list
                                                }
                                                break;
                                            }
                                            else
                                            {
                                                // Every later match narrows the list to names also
                                                // in that entry. The loop walks backwards so that
                                                // RemoveAt(l) never moves an element the loop has
                                                // not yet checked: removing index 2 of X, Y, Z
                                                // leaves X and Y at indexes 0 and 1.
                                                for (int l = alLogNames.Count - 1; l >= 0; l--) //for each string of the original list
                                                {
                                                    string sLogName = (string)alLogNames[l];
                                                    bool bStillThere = false;
                                                    for (int m = 0; m < subWithEmbed.alDataLogNamesAssociated.Count; m++) //check if it is in the sublist
                                                    {
                                                        string sAssociatedName = (string)subWithEmbed.alDataLogNamesAssociated[m];
                                                        if (string.Compare(sLogName, sAssociatedName) == 0) //if it is there
                                                        {
                                                            bStillThere = true;
                                                            break;
                                                        }
                                                    }
                                                    if (bStillThere == false) //remove it if is not found in the sublist
                                                    {
                                                        alLogNames.RemoveAt(l);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // With no shared log name, the user gets a message and no dialog
                            // opens. No cell is created, and the cancel cleanup used by the other
                            // branches does not run.
                            if (alLogNames.Count == 0)
                            {
                                MessageBox.Show("Please create a Data Log using the 'Logs' Tab under 'Setup Hardware' button.");
                            }
                            else
                            {
                                DataLogTool cr = new DataLogTool(unplacedCell, this);
                                cr.ShowDialog();

                                if (bPopupOK)
                                {
                                    unplacedCell.specific = p;
                                    this.createCell(unplacedCell);
                                    this.cl.Invoke();
                                }
                                else
                                {
                                    clearUnplacedCellValues();
                                    this.cl.Invoke();
                                    updateCellPosition(iX, iY, false);
                                }
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilCalc) //is the unplaced cell a math calc
                        {
                            CalcData p = new CalcData();
                            unplacedCell.specific = p;
                            CalculatorSimple cr = new CalculatorSimple(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilCopy) //is the unplaced cell a copy
                        {
                            CopyData p = new CopyData();
                            unplacedCell.specific = p;
                            Copy cr = new Copy(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilShiftRotate)
                        {
                            shiftRotateData p = new shiftRotateData();
                            unplacedCell.specific = p;
                            ShiftRotate cr = new ShiftRotate(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilDrum)
                        {
                            DrumData p = new DrumData();
                            // Drum data is filled with its starting values by initializeDrumData
                            // before the dialog sees it.
                            DrumData.initializeDrumData(p);
                            unplacedCell.specific = p;
                            Drum cr = new Drum(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilDatabase)
                        {
                            // The database, network and email branches open a dialog with no cell
                            // passed to it, and they create no cell here whatever the dialog
                            // returns.
                            DatabaseRead cr = new DatabaseRead();
                            cr.ShowDialog();
                        }
                        else if (unplacedCell.CellType == cell.types.coilPID) //is the unplaced cell a PID
                        {
                            PIDData p = new PIDData();
                            unplacedCell.specific = p;
                            PID cr = new PID(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilNetwork)
                        {
                            network cr = new network();
                            cr.ShowDialog();
                        }
                        else if (unplacedCell.CellType == cell.types.coilEmail)
                        {
                            Email cr = new Email();
                            cr.ShowDialog();
                        }
                        else if (unplacedCell.CellType == cell.types.coilFilter) //is the unplaced cell a data filter
                        {
                            FilterData p = new FilterData();
                            unplacedCell.specific = p;
                            Filter cr = new Filter(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilRamp) //is the unplaced cell a ramp
                        {
                            rampData p = new rampData();
                            unplacedCell.specific = p;
                            Ramp cr = new Ramp(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilStatistics) //is the unplaced cell a statistics block
                        {
                            StatisticsData p = new StatisticsData();
                            unplacedCell.specific = p;
                            Statistics cr = new Statistics(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilSerialComm) //is the unplaced cell a serial comm
                        {
                            SerialData p = new SerialData();
                            unplacedCell.specific = p;
                            Serial cr = new Serial(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilScale) //is the unplaced cell a scale
                        {
                            ScaleData p = new ScaleData();
                            unplacedCell.specific = p;
                            Scale cr = new Scale(unplacedCell, this);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                        else if (unplacedCell.CellType == cell.types.coilSubroutine)
                        {
                            SubOutData p = new SubOutData();
                            unplacedCell.specific = p;
                            // The subroutine dialog also gets the parent form's alLeafs list,
                            // besides the cell and this form.
                            Subroutine cr = new Subroutine(unplacedCell, this, this.myParentForm.alLeafs);
                            cr.ShowDialog();
                            if (bPopupOK)
                            {
                                unplacedCell.specific = p;
                                this.createCell(unplacedCell);
                                this.cl.Invoke();
                            }
                            else
                            {
                                this.clearUnplacedCellValues();
                                this.cl.Invoke();
                                updateCellPosition(iX, iY, false);
                            }
                        }
                    }
                    // Runs after every valid placement, whether pasted, confirmed or cancelled.
                    // Only the ladder flowchart-comment return skips it.
                    deselectWire();
                }
                bForceDrawUnplacedCell = false;
            }
            // Sits outside the guard, so the flag is false whenever the method returns by this
            // path.
            bPlacingCell = false;
        }


        /// <summary>
        /// Snaps the pointer to the cell grid and, only when the snapped cell changes (or bRetest
        /// or bForceCoordUpdate asks for it), moves unplacedCell there. It then updates the
        /// grid-position label and sets bUnplacedCellValid. The return value tells the caller
        /// whether anything changed that needs a repaint.
        /// </summary>
        public bool updateCellPosition(int iX, int iY, bool bRetest)
        {
            bool bRedraw = false;

            // In debug mode the grid sits 30 pixels lower, so row snapping subtracts this extra
            // offset.
            int iYPossiblyUseMeForYOffset = 0;
            if (myParentForm.bDebugMode == true)
            {
                iYPossiblyUseMeForYOffset = 30;
            }


            ProgramSettings mst = myParentForm.mySettings;

            // Each coordinate is moved back to the left or top edge of its cell, measured from the
            // end of the labels. For example, with 40 pixels of labels and 60-pixel cells, iX 170
            // gives 130 % 60 = 10, so 160. When the pointer is inside the labels the remainder is
            // negative: iX 30 gives -10 % 60 = -10, so 40.
            int iXCoordNew = iX - ((iX - ProgramSettings.getRungLabelWidth(myType) - ProgramSettings.iRowLabelWidth) % drawingMain.getCellWidth(myType));
            int iYCoordNew = iY - ((iY - ProgramSettings.iColumnLabelHeight - iYPossiblyUseMeForYOffset) % drawingMain.getCellHeight(myType));
            // Snapped edges stored in iXCoordOld and iYCoordOld let small movements inside one
            // cell skip all of the work below. bForceCoordUpdate is a one-shot request and is
            // cleared as soon as it is honored.
            if (iXCoordNew != iXCoordOld || iYCoordNew != iYCoordOld || bRetest || bForceCoordUpdate)
            {
                bForceCoordUpdate = false;
                bRedraw = true;

                iXCoordOld = iXCoordNew;
                iYCoordOld = iYCoordNew;

                // The row comes from the snapped pixel edge plus the vertical scroll position, and
                // it is capped at iTotalRowCount. For example, with 40-pixel cells, a 20-pixel
                // column label and scroll 0, edge 60 gives 60 / 40 + 1 = row 2.
                int iNewY = iYCoordOld / drawingMain.getCellHeight(myType) + 1 + this.vScrollBar1.Value;
                if (iNewY > iTotalRowCount)
                {
                    iNewY = iTotalRowCount;
                }

                // if it is a ladder logic project do this
                if (myType == ProjectType.LadderLogic)
                {
                    setColumnRowRungAndYValues(iNewY, unplacedCell, iXCoordOld);
                }

                // if it is a flowchart do this
                else if (myType == ProjectType.FlowChart)
                {
                    // For flowcharts, the helper sets the cell's position from the raw pointer.
                    // Its row then replaces iNewY, both for the label and so that any cap above no
                    // longer applies.
                    setColumnRowRungAndYValuesFlowChart(iX, iY, unplacedCell, mst);
                    iNewY = unplacedCell.iRow;
                }

                if (cellSelected.CellType == cell.types.none)
                {
                    // The label shows the row with iSubInputParameterCellsHigh added back,
                    // followed by the column name. colNumberToString takes a zero-based column,
                    // hence the minus one.
                    myParentForm.labelGridPosition.Text = (iNewY + iSubInputParameterCellsHigh).ToString() + drawingMain.colNumberToString(unplacedCell.iColumn - 1);
                }
                else
                {
                    myParentForm.labelGridPosition.Text = (iNewY + iSubInputParameterCellsHigh).ToString() + drawingMain.colNumberToString(unplacedCell.iColumn - 1);
                    myParentForm.statusStrip1.Refresh();
                }

                if (myParentForm.bDebugMode == true)
                {
                    bRedraw = true;
                }

                // Row 0 is never valid in a ladder project. Flowcharts go on to the checks below
                // even at row 0.
                if (unplacedCell.iRow != 0 || myType == ProjectType.FlowChart)
                {
                    // if it is a ladder logic coil do this
                    if (unplacedCell.CellType == cell.types.coilSubroutine || unplacedCell.CellType == cell.types.coilCopy || unplacedCell.CellType == cell.types.coilCounter 
                        || unplacedCell.CellType == cell.types.coilDataLog || unplacedCell.CellType == cell.types.coilDrum || unplacedCell.CellType == cell.types.coilLoop || unplacedCell.CellType == cell.types.coilCalc
                        || unplacedCell.CellType == cell.types.coilNext || unplacedCell.CellType == cell.types.coilLoopBreak || unplacedCell.CellType == cell.types.coilOut || unplacedCell.CellType == cell.types.coil || unplacedCell.CellType == cell.types.coilReset || unplacedCell.CellType == cell.types.coilSet || unplacedCell.CellType == cell.types.coilShiftRotate
                        || unplacedCell.CellType == cell.types.coilSerialComm || unplacedCell.CellType == cell.types.coilReturn || unplacedCell.CellType == cell.types.coilEmail || unplacedCell.CellType == cell.types.coilDatabase
                        || unplacedCell.CellType == cell.types.coilFilter || unplacedCell.CellType == cell.types.coilPID || unplacedCell.CellType == cell.types.coilRamp || unplacedCell.CellType == cell.types.coilStatistics
                        || unplacedCell.CellType == cell.types.coilScale || unplacedCell.CellType == cell.types.coilNetwork || unplacedCell.CellType == cell.types.coilTimer || unplacedCell.CellType == cell.types.start
                        || unplacedCell.CellType == cell.types.wireRouter || unplacedCell.CellType == cell.types.PWM || unplacedCell.CellType == cell.types.motionIn || unplacedCell.CellType == cell.types.motionOut
                        || unplacedCell.CellType == cell.types.flowComment)
                    {
                        if (myType == ProjectType.FlowChart)
                        {
                            // A flowchart block is valid when getLocationValid allows its type and
                            // its cells are not occupied. The unplaced wire is updated either way.
                            if (getLocationValid(iX) == false)
                            {
                                bUnplacedCellValid = false;
                            }
                            else if (getCellOccupied() == true)
                            {
                                bUnplacedCellValid = false;
                            }
                            else
                            {
                                bUnplacedCellValid = true;
                            }
                            updateUnplacedWire();
                        }

                        // if the project is Ladder logic do this
                        else if (myType == ProjectType.LadderLogic)
                        {
                            // A ladder coil is forced into its rung's coil column,
                            // alCoilColumn[iRung - 1], so rungs are counted from 1 here and rung 0
                            // or below skips the check. The cell must then be free at row 1 of
                            // that column, holding noop or coilReturn, whatever row the pointer is
                            // on.
                            getCellOccupied();
                            if (unplacedCell.iRung >= 1)
                            {
                                unplacedCell.iColumn = (int)alCoilColumn[unplacedCell.iRung - 1];
                                int iCell = getCellIndex(unplacedCell.iRung, 1, (int)alCoilColumn[unplacedCell.iRung - 1]);
                                if (((cell)alCells[iCell]).CellType == cell.types.noop || ((cell)alCells[iCell]).CellType == cell.types.coilReturn)
                                {
                                    bUnplacedCellValid = true;
                                }
                                else
                                {
                                    bUnplacedCellValid = false;
                                }
                            }
                        }
                    }

                    // if the there is a ladderlogic compare or contact
                    else if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.contact) || cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.compare))
                    {
                        if (getLocationValid(iX) == false)
                        {
                            bUnplacedCellValid = false;
                        }
                        else if (getCellOccupied() == true)
                        {
                            if (cellHoveringOver == cell.types.blankHorizontal)
                            {
                                bUnplacedCellValid = true;
                            }
                            else
                            {
                                bUnplacedCellValid = false;
                            }
                        }
                        else
                        {
                            bUnplacedCellValid = true;
                        }
                        // if it is a compare or a contact then I created an unplaced wireAboveUnplacedCell, so get the wire that is associated with it
                        updateUnplacedWire();
                        getWireAboveUnplacedCell();
                    }

                    // An element hanging off the left edge is pulled back to column 1 only when
                    // part of it still overlaps the grid. For a 3-wide element, 1 - 3 = -2, so
                    // columns 0 and -1 become 1 and column -2 stays.
                    if (unplacedCell.iColumn < 1 && unplacedCell.iColumn > 1 - cell.getCellsWide(myType, unplacedCell))
                    {
                        unplacedCell.iColumn = 1;
                    }

                    // Rows get the same treatment using the element's height in cells.
                    if (unplacedCell.iRow < 1 && unplacedCell.iRow > 1 - cell.getCellsHigh(myType, unplacedCell))
                    {
                        unplacedCell.iRow = 1;
                    }

                }
                else
                {
                    // Reached when the row is 0 in a ladder project.
                    bUnplacedCellValid = false;
                }

                // These type rules come last so they override whatever validity the checks above
                // set. They match the types that getLocationValid refuses.
                if (myType == ProjectType.FlowChart)
                {
                    if (unplacedCell.CellType == cell.types.wireExtension || unplacedCell.CellType == cell.types.wirePoint || unplacedCell.CellType == cell.types.coilLoop
                        || unplacedCell.CellType == cell.types.coilLoopBreak || unplacedCell.CellType == cell.types.coilNext || unplacedCell.CellType == cell.types.coilDrum)
                    {
                        bUnplacedCellValid = false;
                    }
                }
                else if (unplacedCell.CellType == cell.types.wireRouter)
                {
                    bUnplacedCellValid = false;
                }
                // bBeyondRowRange is cleared on every recomputed position.
                bBeyondRowRange = false;

                // if the unplacedcell is a wire extension
                if (unplacedCell.CellType == cell.types.wireExtension)
                {
                    getWirePosition(iX, iY);
                    this.Refresh();
                }
            }
            return bRedraw;
        }

        /// <summary>
        /// Sets iWireAboveUnplacedCell to -1 when no new upper wire is needed. Otherwise it sets
        /// the row where that wire starts: the lowest point at or above the cell that existing
        /// wires or cells already reach.
        /// </summary>
        public void getWireAboveUnplacedCell()
        {
            // A rung of -1 means the unplaced cell has no position yet.
            if (unplacedCell.iRung == -1)
            {
                iWireAboveUnplacedCell = -1;
                return;
            }
            // Wires are looked up in unplacedWire's rung and column but at unplacedCell's rows. An
            // existing wire one row up or on the cell's own row means nothing new is drawn.
            int iWire = getWireIndex(unplacedWire.iRung, unplacedCell.iRow - 1, unplacedWire.iColumn);
            if (iWire == -1)
            {
                iWire = getWireIndex(unplacedWire.iRung, unplacedCell.iRow, unplacedWire.iColumn);
            }
            if (iWire != -1)
            {
                iWireAboveUnplacedCell = -1;
                return;
            }

            // Starts at row 1. Each wire found above in that column pushes the start to one row
            // below it, and each cell found in the cell's column or the column to its left pushes
            // it to that cell's row. For example, with the cell at row 4, a wire at row 1 gives 2
            // and a cell at row 3 then gives 3.
            int iMax = 1;
            for (int k = 0; k < unplacedCell.iRow; k++)
            {
                int index = getWireIndex(unplacedWire.iRung, k, unplacedWire.iColumn);
                if (index > -1)
                {
                    if (k + 1 > iMax)
                    {
                        iMax = k + 1;
                    }
                }
            }

            for (int k = 0; k < unplacedCell.iRow; k++)
            {
                int index = getCellIndex(unplacedCell.iRung, k, unplacedCell.iColumn);
                if (index > -1)
                {
                    if (iMax < k)
                    {
                        iMax = k;
                    }
                }
            }

            for (int k = 0; k < unplacedCell.iRow; k++)
            {
                int index = getCellIndex(unplacedCell.iRung, k, unplacedCell.iColumn - 1);
                if (index > -1)
                {
                    if (iMax < k)
                    {
                        iMax = k;
                    }
                }
            }

            iWireAboveUnplacedCell = iMax;
        }

        /// <summary>
        /// Linear search of alWires for an exact rung, row and column match. Returns the first
        /// matching index, or -1 when nothing matches.
        /// </summary>
        public int getWireIndex(int iRung, int iRow, int iColumn)
        {
            for (int k = 0; k < this.alWires.Count; k++)
            {
                Wire item = (Wire)this.alWires[k];
                if (item.iRung == iRung && item.iColumn == iColumn && item.iRow == iRow)
                {
                    return k;
                }
            }
            return -1;
        }

        /// <summary>
        /// Converts a corner of the cell at (iRung, iRow, iColumn) into wire coordinates. Top
        /// corners use row - 1 and right corners use column + 1, so the bottom-left corner is the
        /// wire stored at the cell's own position. Any other enum value returns -1.
        /// </summary>
        public int getWireIndex(int iRung, int iRow, int iColumn, wirePosition inputWirePosition)
        {
            int iReturn = -1;
            switch (inputWirePosition)
            {
                case wirePosition.rightTop:
                    {
                        iReturn = getWireIndex(iRung, iRow - 1, iColumn + 1);
                        break;
                    }
                case wirePosition.leftTop:
                    {
                        iReturn = getWireIndex(iRung, iRow - 1, iColumn);
                        break;
                    }
                case wirePosition.rightBottom:
                    {
                        iReturn = getWireIndex(iRung, iRow, iColumn + 1);
                        break;
                    }
                case wirePosition.leftBottom:
                    {
                        iReturn = getWireIndex(iRung, iRow, iColumn);
                        break;
                    }
            }
            return iReturn;
        }

        /// <summary>
        /// Returns the first occupied column strictly between iColumn and the rung's coil column,
        /// or -1 if there is none. Because alCoilColumn is read at iRung - 1, iRung must be at
        /// least 1.
        /// </summary>
        public int getNeighborColumnRight(int iRung, int iRow, int iColumn)
        {
            for (int k = iColumn + 1; k < (int)alCoilColumn[iRung - 1]; k++)
            {
                if (getCellIndex(iRung, iRow, k) > -1)
                {
                    return k;
                }
            }
            return -1;
        }


        /// <summary>
        /// Rules, by type and by project kind, for whether unplacedCell may go at its current
        /// column. The pixel argument does not enter any check.
        /// </summary>
        public bool getLocationValid(int iX)
        {
            bool bLocationValid = true;

            // These types may never be placed on a flowchart, and wire routers and comments may
            // never be placed in a ladder project. These rules are checked first, whatever the
            // position.
            if (myType == ProjectType.FlowChart)
            {
                switch (unplacedCell.CellType)
                {
                    case cell.types.wirePoint:
                    case cell.types.coilNext:
                    case cell.types.coilLoopBreak:
                    case cell.types.coilLoop:
                    case cell.types.coilDrum:
                        {
                            return false;
                        }
                }
            }
            else
            {
                if (unplacedCell.CellType == cell.types.wireRouter || unplacedCell.CellType == cell.types.comment)
                {
                    return false;
                }
            }


            // When bIsProject is true, a return coil is refused at any position.
            if (bIsProject == true && unplacedCell.CellType == cell.types.coilReturn)
            {
                return false;
            }
            // Flowchart blocks have no column rules. Occupancy is checked separately by the
            // caller.
            if (myType == ProjectType.FlowChart)
            {
                return true;
            }

            // A right extension must stay on the wire point's rung and row, and run from the wire
            // point's column up to, but not including, the next occupied column or the coil
            // column. For example, with the wire point at column 3 and a neighbor at 6, columns 3
            // to 5 are valid.
            if (unplacedCell.CellType == cell.types.rightExtension)
            {
                if (cellWirePoint.iRung == unplacedCell.iRung && cellWirePoint.iRow == unplacedCell.iRow)
                {
                    int iColumnNeighbor = getNeighborColumnRight(cellWirePoint.iRung, cellWirePoint.iRow, cellWirePoint.iColumn);
                    if (iColumnNeighbor > -1)
                    {
                        if (unplacedCell.iColumn >= iColumnNeighbor || unplacedCell.iColumn < cellWirePoint.iColumn)
                        {
                            bLocationValid = false;
                        }
                    }
                    else
                    {
                        if ((int)alCoilColumn[unplacedCell.iRung - 1] <= unplacedCell.iColumn || unplacedCell.iColumn < cellWirePoint.iColumn)
                        {
                            bLocationValid = false;
                        }
                    }
                }
                else
                {
                    bLocationValid = false;
                }
            }
            else
            {
                // Other ladder elements must sit between column 2 and the column before the rung's
                // coil column. Column 1 and the coil column itself are refused.
                if (unplacedCell.iColumn < 2 || (int)alCoilColumn[unplacedCell.iRung - 1] <= unplacedCell.iColumn)
                {
                    bLocationValid = false;
                }
            }
            return bLocationValid;
        }



        /// <summary>
        /// Works out the flowchart cell position from raw pixels. Multi-cell elements are centred
        /// on the pointer, and the nearest gridline is recorded in cellAddRowColumnLocation for row
        /// and column insertion. It also sets the bGo* flags that timerGridMove_Tick uses to
        /// scroll.
        /// </summary>
        public void setColumnRowRungAndYValuesFlowChart(int iX, int iY, cell cellInput, ProgramSettings inputSettings)
        {
            // Half of the element's extra size, in pixels, is taken off so the pointer sits at its
            // centre. A 3-wide element with 60-pixel cells shifts left by (2 * 60) / 2 = 60, one
            // whole cell.
            int iModColX = (cell.getCellsWide(myType, cellInput) - 1) * drawingMain.getCellWidth(myType) / 2;
            int iModColY = (cell.getCellsHigh(myType, cellInput) - 1) * drawingMain.getCellHeight(myType) / 2;
            // Integer division truncates toward zero, so positions up to one cell left of the grid
            // still give 0 and pass this check. For example, iX 10 with a 40-pixel row label and
            // 60-pixel cells gives -30 / 60 = 0.
            if ((iX - ProgramSettings.iRowLabelWidth - iModColX) / drawingMain.getCellWidth(myType) >= 0)
            {
                bGoLeft = false;
                cellInput.iColumn = (iX - ProgramSettings.iRowLabelWidth - iModColX) / drawingMain.getCellWidth(myType) + 1 + hScrollBar1.Value;
                // Subtracting half a cell first rounds to the nearest boundary between columns,
                // not the column under the pointer. With 60-pixel cells and no scroll, 100 pixels
                // into the grid gives column 2 for the cell but (100 - 30) / 60 + 1 = 2 for the
                // insert point, and 80 pixels in gives 1.
                cellAddRowColumnLocation.iColumn = ((iX - ProgramSettings.iRowLabelWidth - iModColX) - drawingMain.getCellWidth(myType) / 2) / drawingMain.getCellWidth(myType) + 1 + hScrollBar1.Value;

                // Can be true even in this branch, because of the truncation noted above.
                if (iX < ProgramSettings.iRowLabelWidth)
                {
                    cellAddRowColumnLocation.bOnRowHeader = true;
                }
                else
                {
                    cellAddRowColumnLocation.bOnRowHeader = false;
                }

                // iCellsWideOverride replaces the type's default width whenever it is not
                // negative.
                int iCellsWide = cell.getCellsWide(myType, cellInput);
                if (cellInput.iCellsWideOverride > -1)
                {
                    iCellsWide = cellInput.iCellsWideOverride;
                }
                // bGoRight is set when the element's right end passes the last visible column.
                if (cellInput.iColumn + iCellsWide > hScrollBar1.Value + myDrawingPage.columnsWide)
                {
                    bGoRight = true;
                }
                else
                {
                    bGoRight = false;
                }
            }
            else
            {
                // Left of the grid, the column is pinned to the first visible column and scrolling
                // left is requested.
                bGoLeft = true;
                cellInput.iColumn = 1 + hScrollBar1.Value;
            }
            // Flowcharts have no rungs, so rung 0 is always used.
            cellInput.iRung = 0;

            int iYOffsetPossiblyUsesMe = 0;
            if (myParentForm.bDebugMode == true)
            {
                iYOffsetPossiblyUsesMe = 30;
            }

            if ((iY - ProgramSettings.iColumnLabelHeight - iModColY) / drawingMain.getCellHeight(myType) >= 0)
            {
                bGoUp = false;
                // Rows are counted below any parameter rows, so iSubInputParameterCellsHigh is
                // subtracted here and added back wherever a row is shown or compared with the
                // visible area.
                cellInput.iRow = (iY - ProgramSettings.iColumnLabelHeight - iYOffsetPossiblyUsesMe - iModColY) / drawingMain.getCellHeight(myType) + 1 + vScrollBar1.Value - iSubInputParameterCellsHigh;
                cellAddRowColumnLocation.iRow = ((iY - ProgramSettings.iColumnLabelHeight - iYOffsetPossiblyUsesMe - iModColY) - drawingMain.getCellHeight(myType) / 2) / drawingMain.getCellHeight(myType) + 1 + vScrollBar1.Value - iSubInputParameterCellsHigh;


                // The column-header band sits below the debug-mode offset.
                if (iY > iYOffsetPossiblyUsesMe && iY < iYOffsetPossiblyUsesMe + ProgramSettings.iColumnLabelHeight)
                {
                    cellAddRowColumnLocation.bOnColumnHeader = true;
                }
                else
                {
                    cellAddRowColumnLocation.bOnColumnHeader = false;
                }

                // The insert row is kept at 1 or above when it rounds to 0, and a negative cell
                // row is raised to 0.
                if (cellAddRowColumnLocation.iRow == 0)
                {
                    cellAddRowColumnLocation.iRow = 1;
                }
                if (cellInput.iRow < 0)
                {
                    cellInput.iRow = 0;
                }
                int iCellsHigh = cell.getCellsHigh(myType, cellInput);
                if (cellInput.iCellHeightOverride > -1)
                {
                    iCellsHigh = cellInput.iCellHeightOverride;
                }
                // bGoDown is set when the element's bottom, counted with the parameter rows,
                // passes the last visible row.
                if ((cellInput.iRow + iCellsHigh + iSubInputParameterCellsHigh) > vScrollBar1.Value + myDrawingPage.rowsWide)
                {
                    bGoDown = true;
                }
                else
                {
                    bGoDown = false;
                }
            }
            else
            {
                // Above the grid, the row is pinned to the first visible row and scrolling up is
                // requested.
                bGoUp = true;
                cellInput.iRow = 1 + vScrollBar1.Value;
            }
        }

        /// <summary>
        /// While the button is held, each tick scrolls one step in every direction whose bGo flag
        /// is set and then repaints. When the button is up, the timer stops itself, so clearing
        /// bMouseDown anywhere stops the scrolling at the next tick.
        /// </summary>
        private void timerGridMove_Tick(object sender, System.EventArgs e)
        {
            if (bMouseDown == true)
            {

                if (bGoLeft == true)
                {
                    // Each step is bounded: a scroll bar moves only when it is visible and its
                    // value is above 0 when going back, or below Maximum when going forward.
                    if (hScrollBar1.Value > 0 && hScrollBar1.Visible == true)
                    {
                        hScrollBar1.Value -= 1;
                    }
                }
                if (bGoRight == true)
                {
                    if (hScrollBar1.Value < hScrollBar1.Maximum && hScrollBar1.Visible == true)
                    {
                        hScrollBar1.Value += 1;
                    }
                }
                if (bGoUp == true)
                {
                    if (vScrollBar1.Value > 0 && vScrollBar1.Visible == true)
                    {
                        vScrollBar1.Value -= 1;
                    }
                }
                if (bGoDown == true)
                {
                    if (vScrollBar1.Value < vScrollBar1.Maximum && vScrollBar1.Visible == true)
                    {
                        vScrollBar1.Value += 1;
                    }
                }
                this.Refresh();
            }
            else
            {
                timerGridMove.Stop();
            }
        }


    }
}
