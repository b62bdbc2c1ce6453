/*
 * Turns the cells of one ladder or flow-chart editor (Form2) into byte packets for the PLC, and
 * holds the toolbox, menu, error-grid and form-lifetime handlers of the main window.
 * programMainLoopFlow orders flow-chart cells by their links, flags links that close a loop, and
 * encodes one rung per reachable cell. programMainLoop encodes a ladder rung by rung. Both build
 * each rung's bytes with Solve, split them into chunks behind a header from setupSendHeader, and
 * append every chunk to alPathsToSendOut in send order. Most menu and toolbox handlers act on
 * ladderWithFocus, and assignEmbeddedIODetails counts embedded I/O tags and lays out the word
 * offset where each data type's block starts.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Collections;
using System.Data;
using System.IO.Ports;
using System.Xml.Serialization;
using Renrorio.Properties;

namespace Renrorio
{
    public partial class Form1 : Form
    {
        //
        //----------------------------------------------------------------------------------------------------------------------------
        //
        //
        //
        //
        //
        // This function figures out the flow of the different rungs and then builds the 
        // packets that carry the information up to the PLC.
        //
        //
        //
        //
        //---------------------------------------------------------------------------------------------------------------------------

        
        private void programMainLoopFlow(Form2 inputForm2, programValues inputProgramValues, 
            dictionaryConnections inputDictConns,ArrayList alPathsToSendOut, int iModuleNumberForRouting, 
            Leaf inputLeaf, SubWithTagKeys inputSWTK, linkedSub inputLinkedSub, StreamWriter logFile, bool bEnableLogFile)
        {
            // Index in alCells of the cell that the start cell's yes link points to, found by
            // matching row and column; it stays -1 when there is no start cell with a yes link,
            // which sends control to the single-return branch below.
            int iStartCellCoordinate = -1;
            int iStartCellIndex = -1;
            // Projects and embedded subs are both encoded as subroutines; the flag is only passed
            // on to Solve.
            bool iIsSubroutine = inputForm2.bIsProject || inputForm2.bIsEmbeddedSub;

            // The per-cell link and ordering fields live on the editor's cells and are filled in
            // later, so they are cleared first; otherwise a second build would start from the
            // previous build's counts and indexes.
            for (int i = 0; i < inputForm2.alCells.Count; i++)
            {
                cell c = (cell)inputForm2.alCells[i];
                c.iLinksToThisCell = 0;
                c.bLinkedFromDecision = false;
                c.iLinkedFrom = -1;
                c.alParentIndexes = new ArrayList();
                c.iSortedIndex = -1;
                c.bLinkYesCausesLoop = false;
                c.bLinkNoCausesLoop = false;

                // If there is more than one start cell with a yes link, the last one in alCells
                // decides both indexes, because the loop keeps overwriting them.
                if (c.CellType == cell.types.start)
                {
                    cell cYes = c.cellYes;
                    if (cYes != null)
                    {
                        iStartCellIndex = i;
                        // Links are copies, not the same objects as the list entries, so the
                        // target is found by its grid position rather than by reference.
                        for (int j = 0; j < inputForm2.alCells.Count; j++)
                        {
                            cell cTest = (cell)inputForm2.alCells[j];
                            if (cYes.iRow == cTest.iRow && cYes.iColumn == cTest.iColumn)
                            {
                                iStartCellCoordinate = j;
                            }
                        }
                    }
                }
            }
            //This function updates the links to the cells for each one of the cells. 
            updateLinksToCells(inputForm2.alCells);

            // alSortedRungs holds copies of the cells in emit order, and alSortedRungNumber holds
            // each copy's index in alCells; the two stay in step only through the two ordering
            // passes, because router removal and return insertion below change alSortedRungs
            // alone.
            ArrayList alSortedRungs = new ArrayList();
            ArrayList alSortedRungNumber = new ArrayList();

            // This branch runs only when the start cell leads somewhere; entry 0 of the sorted
            // list is the cell the start points to, and the depth-first search below begins there.
            if (iStartCellCoordinate > -1)
            {
                alSortedRungs.Add(cell.transferDataOnly((cell)inputForm2.alCells[iStartCellCoordinate]));
                alSortedRungNumber.Add(iStartCellCoordinate);

                //find next rung with no other rungs leading into it
                for (int iLink = 0; iLink < inputForm2.alCells.Count; iLink++)
                {
                    cell c = (cell)inputForm2.alCells[iLink];
                    // Takes a cell reached by exactly one link that is not from a decision,
                    // skipping the start and its target, and keeps it straight after its only
                    // predecessor. Example: if cell 5 is linked only from cell 3 and 3 is not
                    // listed yet, 3 is appended, then 5 is inserted right after 3.
                    if (iLink != iStartCellIndex && iLink != iStartCellCoordinate && c.bLinkedFromDecision == false && c.iLinksToThisCell == 1)
                    {
                        //add the rung above if not already added
                        bool bSearchingForNoLink = false;
                        // Searches for the predecessor's alCells index among the indexes already
                        // placed.
                        for (int k = 0; k < alSortedRungNumber.Count; k++)
                        {
                            int iLinkedRungNumber = (int)alSortedRungNumber[k];
                            if (iLinkedRungNumber == c.iLinkedFrom)
                            {
                                bSearchingForNoLink = true;
                                break;
                            }
                        }
                        // If the predecessor is not listed yet, it is appended at the end, so the
                        // position search below always finds it.
                        if (!bSearchingForNoLink)
                        {
                            alSortedRungs.Add(cell.transferDataOnly((cell)inputForm2.alCells[c.iLinkedFrom]));
                            alSortedRungNumber.Add(c.iLinkedFrom);
                        }
                        cell cLinkedRung = (cell)inputForm2.alCells[c.iLinkedFrom];

                        // Finds where the predecessor now sits; because of the step above,
                        // iAddLocation is never -1 here.
                        int iAddLocation = -1;
                        for (int k = 0; k < alSortedRungNumber.Count; k++)
                        {
                            if (c.iLinkedFrom == (int)alSortedRungNumber[k])
                            {
                                iAddLocation = k;
                                break;
                            }
                        }

                        //add this rung after the one that it links off of
                        alSortedRungs.Insert(iAddLocation + 1, cell.transferDataOnly(c));
                        // The index list gets the same insert, so the position search on later
                        // passes still lines up with alSortedRungs.
                        alSortedRungNumber.Insert(iAddLocation + 1, iLink);
                    }
                }

                //just add anything that hasn't been added already
                for (int i = 0; i < inputForm2.alCells.Count; i++)
                {
                    cell c = (cell)inputForm2.alCells[i];
                    // Appends every cell not yet placed, comparing by grid position because the
                    // list holds copies; the start cell never enters the list.
                    if (i != iStartCellIndex && i != iStartCellCoordinate)
                    {
                        bool bFoundMatch = false;
                        for (int j = 0; j < alSortedRungs.Count; j++)
                        {
                            cell cTest = (cell)alSortedRungs[j];
                            if (cTest.iColumn == c.iColumn && cTest.iRow == c.iRow)
                            {
                                bFoundMatch = true;
                                break;
                            }
                        }
                        if (!bFoundMatch)
                        {
                            alSortedRungs.Add(cell.transferDataOnly(c));
                            alSortedRungNumber.Add(i);
                        }
                    }
                }

                //delete the wire routers
                bool bDeletInSwap = true;
                // Removes wire routers one at a time and rescans from the front after each
                // removal, because RemoveAt shifts the later indexes. Every other cell whose yes
                // or no link pointed at the router is pointed at a copy of the router's yes target
                // instead. Example: P.yes to R and R.yes to Q becomes P.yes to Q.
                while (bDeletInSwap)
                {
                    bDeletInSwap = false;
                    for (int iCheckWireRouter = 0; iCheckWireRouter < alSortedRungs.Count; iCheckWireRouter++)
                    {
                        cell cWireRouter = (cell)alSortedRungs[iCheckWireRouter];
                        if (cWireRouter.CellType == cell.types.wireRouter)
                        {
                            for (int iCheckParents = 0; iCheckParents < alSortedRungs.Count; iCheckParents++)
                            {
                                if (iCheckWireRouter != iCheckParents)
                                {
                                    cell cTestParent = (cell)alSortedRungs[iCheckParents];
                                    // A yes link is redirected only when the router has a yes
                                    // target; otherwise the parent keeps pointing at the router's
                                    // position.
                                    if (cTestParent.cellYes != null)
                                    {
                                        if (cTestParent.cellYes.iColumn == cWireRouter.iColumn && cTestParent.cellYes.iRow == cWireRouter.iRow)
                                        {
                                            if (cWireRouter.cellYes != null)
                                            {
                                                ((cell)alSortedRungs[iCheckParents]).cellYes = cell.transferDataOnly(cWireRouter.cellYes);
                                            }
                                        }
                                    }
                                    // A no link into a router is replaced by the router's yes
                                    // target, because a router has only one way out.
                                    if (cTestParent.cellNo != null)
                                    {
                                        if (cTestParent.cellNo.iColumn == cWireRouter.iColumn && cTestParent.cellNo.iRow == cWireRouter.iRow)
                                        {
                                            ((cell)alSortedRungs[iCheckParents]).cellNo = cell.transferDataOnly(cWireRouter.cellYes);
                                        }
                                    }
                                }
                            }
                            // The router is removed only after all the links into it have been
                            // redirected.
                            alSortedRungs.RemoveAt(iCheckWireRouter);
                            bDeletInSwap = true;
                            break;
                        }
                    }
                }

                //add returns for no outputs or unconnected 
                for (int iAddReturnCoil = 0; iAddReturnCoil < alSortedRungs.Count; iAddReturnCoil++)
                {
                    // Inserted returns land at the next index, so the loop visits them next; their
                    // type is coilReturn and they are not decisions, so neither block adds
                    // anything after them.
                    cell c = (cell)alSortedRungs[iAddReturnCoil];
                    // A cell with no yes target, or with one that has no direction, ends its path
                    // with its own return coil; a return coil itself needs none.
                    if (c.cellYes == null || c.directionYesFrom == cell.direction.none)
                    {
                        if (c.CellType != cell.types.coilReturn)
                        {
                            cell cCoilReturn = new cell()
                            {
                                CellType = cell.types.coilReturn
                            };
                            alSortedRungs.Insert(iAddReturnCoil + 1, cCoilReturn);
                            c.cellYes = cCoilReturn;
                        }
                    }
                    // Compare, contact and timer-compare cells branch, so a missing no path gets a
                    // return as well. When both paths are missing, the no return is inserted
                    // second, so the order becomes the cell, then its no return, then its yes
                    // return.
                    if (cell.typeCheck(c.CellType, cell.typesDrawing.compare) || cell.typeCheck(c.CellType, cell.typesDrawing.contact) || c.CellType == cell.types.TimerCompare)
                    {
                        if (c.cellNo == null || c.directionNoFrom == cell.direction.none)
                        {
                            cell cCoilReturn = new cell()
                            {
                                CellType = cell.types.coilReturn
                            };
                            alSortedRungs.Insert(iAddReturnCoil + 1, cCoilReturn);
                            c.cellNo = cCoilReturn;
                        }
                    }
                }
            }
            else //no coils on the ladder at all, just do an end
            {
                // With no start link there is nothing to order, and the program becomes a single
                // return rung.
                cell cAddCellReturn = new cell()
                {
                    CellType = cell.types.coilReturn
                };
                alSortedRungs.Add(cAddCellReturn);
            }

            //set cell links to match their indexs'
            inputForm2.iFlowRungsTotal = alSortedRungs.Count;
            // Each entry's sorted index becomes its list position, and each yes or no link copy
            // takes the index and incoming-link count of the entry at its grid position. A link
            // that matches no entry keeps its old index, and the search below follows a link only
            // when that index is above -1.
            for (int i = 0; i < alSortedRungs.Count; i++)
            {
                cell c = (cell)alSortedRungs[i];
                c.iSortedIndex = i;

                // Inner scan over every entry: this costs n squared for n entries.
                for (int j = 0; j < alSortedRungs.Count; j++)
                {
                    cell cTest = (cell)alSortedRungs[j];
                    if (c.cellYes != null)
                    {
                        if (cTest.iRow == c.cellYes.iRow && cTest.iColumn == c.cellYes.iColumn)
                        {
                            c.cellYes.iSortedIndex = j;
                            c.cellYes.iLinksToThisCell = cTest.iLinksToThisCell;
                        }
                    }
                    if (c.cellNo != null)
                    {
                        if (cTest.iRow == c.cellNo.iRow && cTest.iColumn == c.cellNo.iColumn)
                        {
                            c.cellNo.iSortedIndex = j;
                            c.cellNo.iLinksToThisCell = cTest.iLinksToThisCell;
                        }
                    }
                }
            }

            //-------------------------------------------
            //depth first search to infinite loops
            ArrayList alDepthFirst = new ArrayList();
            // The search starts at entry 0. Yes children are pushed to the front and no children
            // to the back, so yes paths are followed first. Cells that cannot be reached from
            // entry 0 never reach alCoordinatesVisited and get no packet.
            alDepthFirst.Add(alSortedRungs[0]);
            // Cells in the order they are first taken off the work list; this becomes the final
            // rung order.
            ArrayList alCoordinatesVisited = new ArrayList();

            // Each cell's alParentIndexes collects every ancestor on the path by which it was
            // queued. A link to an ancestor or to itself is marked as a loop and not followed.
            // Example: 0 to 1 to 2 to 0 gives 2 the parents {1, 0}, so 2's yes link is flagged.
            while (alDepthFirst.Count > 0)
            {
                cell cMain = (cell)alDepthFirst[0];
                // The work list holds the list entries themselves, so cMain and cMainRung are the
                // same object, found again through its sorted index.
                cell cMainRung = (cell)alSortedRungs[cMain.iSortedIndex];
                alDepthFirst.RemoveAt(0);
                bool bAlreadyOnList = false;
                // A cell reached again by a second path is skipped, so each cell is expanded and
                // emitted once.
                for (int ai = 0; ai < alCoordinatesVisited.Count; ai++)
                {
                    cell cTestVisited = (cell)alCoordinatesVisited[ai];
                    if (cTestVisited.iSortedIndex == cMain.iSortedIndex)
                    {
                        bAlreadyOnList = true;
                        break;
                    }
                }
                if (bAlreadyOnList == false)
                {
                    // Only links that were resolved to a list position are followed.
                    if (cMainRung.cellYes != null && cMainRung.cellYes.iSortedIndex > -1)
                    {
                        cell cChild = (cell)alSortedRungs[cMainRung.cellYes.iSortedIndex];
                        bool bAlreadyHasParent = false;
                        // Checks whether the child is already one of this cell's ancestors.
                        for (int j = 0; j < cMainRung.alParentIndexes.Count; j++)
                        {
                            int iParent = (int)cMainRung.alParentIndexes[j];
                            if (iParent == cChild.iSortedIndex)
                            {
                                bAlreadyHasParent = true;
                                break;
                            }
                        }

                        // A cell that links to itself counts as a loop too.
                        if (cChild.iSortedIndex == cMainRung.iSortedIndex)
                        {
                            bAlreadyHasParent = true;
                        }

                        // A looping yes link is flagged on the parent and not followed, which is
                        // what stops the search from running forever.
                        if (bAlreadyHasParent)
                        {
                            cMainRung.bLinkYesCausesLoop = true;
                        }
                        else
                        {
                            // Inserting at the front makes the yes child the next cell processed.
                            alDepthFirst.Insert(0, alSortedRungs[cChild.iSortedIndex]);
                            // The child inherits this cell and all of this cell's ancestors, so
                            // loops that close further down are still caught.
                            addToALIfNotOnList(cChild.alParentIndexes, cMainRung.iSortedIndex);
                            for (int j = 0; j < cMainRung.alParentIndexes.Count; j++)
                            {
                                int iParent = (int)cMainRung.alParentIndexes[j];
                                addToALIfNotOnList(cChild.alParentIndexes, (int)cMainRung.alParentIndexes[j]);
                            }
                        }
                    }
                    // The no branch is handled the same way, except that the child is queued at
                    // the back.
                    if (cMainRung.cellNo != null && cMainRung.cellNo.iSortedIndex > -1)
                    {
                        cell cChild = (cell)alSortedRungs[cMainRung.cellNo.iSortedIndex];
                        bool bAlreadyHasParent = false;
                        for (int j = 0; j < cMainRung.alParentIndexes.Count; j++)
                        {
                            int iParent = (int)cMainRung.alParentIndexes[j];
                            if (iParent == cChild.iSortedIndex)
                            {
                                bAlreadyHasParent = true;
                                break;
                            }
                        }

                        if (cChild.iSortedIndex == cMainRung.iSortedIndex)
                        {
                            bAlreadyHasParent = true;
                        }

                        if (bAlreadyHasParent)
                        {
                            cMainRung.bLinkNoCausesLoop = true;
                        }
                        else
                        {
                            // Queuing at the back puts no branches after every yes path already
                            // waiting.
                            alDepthFirst.Add(alSortedRungs[cChild.iSortedIndex]);
                            addToALIfNotOnList(cChild.alParentIndexes, cMainRung.iSortedIndex);
                            for (int j = 0; j < cMainRung.alParentIndexes.Count; j++)
                            {
                                int iParent = (int)cMainRung.alParentIndexes[j];
                                addToALIfNotOnList(cChild.alParentIndexes, (int)cMainRung.alParentIndexes[j]);
                            }
                        }
                    }

                    // A cell is recorded as visited only after its children are queued; the record
                    // fixes its final rung position.
                    alCoordinatesVisited.Add(cMain);
                }
            }
            // Shared by reference by every solveInsertCoil call below, so its value carries from
            // one cell to the next.
            int iCoilHeaderLocation = 0;
            //--------------
            //sorts the cells list
            for (int i = 0; i < alCoordinatesVisited.Count; i++)
            {
                // Renumbers by visit order and resolves link copies again, because entries that
                // were never visited dropped out and the rest moved.
                cell c = (cell)alCoordinatesVisited[i];
                c.iSortedIndex = i;

                for (int j = 0; j < alCoordinatesVisited.Count; j++)
                {
                    cell cTest = (cell)alCoordinatesVisited[j];
                    if (c.cellYes != null)
                    {
                        if (cTest.iRow == c.cellYes.iRow && cTest.iColumn == c.cellYes.iColumn)
                        {
                            c.cellYes.iSortedIndex = j;
                            c.cellYes.iLinksToThisCell = cTest.iLinksToThisCell;
                        }
                    }
                    if (c.cellNo != null)
                    {
                        if (cTest.iRow == c.cellNo.iRow && cTest.iColumn == c.cellNo.iColumn)
                        {
                            c.cellNo.iSortedIndex = j;
                            c.cellNo.iLinksToThisCell = cTest.iLinksToThisCell;
                        }
                    }
                }
            }
            //--------------

            for (int i = 0; i < alCoordinatesVisited.Count; i++)
            {
                cell c = (cell)alCoordinatesVisited[i];

                // Writes the final index back onto the editor's cells at the same grid position;
                // cells that were never visited keep the -1 set at the top.
                for (int j = 0; j < inputForm2.alCells.Count; j++)
                {
                    cell cTest = (cell)inputForm2.alCells[j];
                    if (cTest.iRow == c.iRow && cTest.iColumn == c.iColumn)
                    {
                        cTest.iSortedIndex = c.iSortedIndex;
                    }
                }
            }
            // Incoming links are counted again over the visited list, since only those cells are
            // emitted.
            updateLinksToCells(alCoordinatesVisited);
            // Copies the new counts onto the link copies through the indexes set by the
            // renumbering above, so each link needs an index within the visited list.
            for (int i = 0; i < alCoordinatesVisited.Count; i++)
            {
                cell c = (cell)alCoordinatesVisited[i];

                if (c.cellYes != null)
                {
                    cell cLinkGenerator = c.cellYes;
                    // The entry in the visited list that this link points to.
                    cell cNewLocation = (cell)alCoordinatesVisited[cLinkGenerator.iSortedIndex];
                    cLinkGenerator.iLinksToThisCell = cNewLocation.iLinksToThisCell;
                }
                if (c.cellNo != null)
                {
                    cell cLinkGenerator = c.cellNo;
                    cell cNewLocation = (cell)alCoordinatesVisited[cLinkGenerator.iSortedIndex];
                    cLinkGenerator.iLinksToThisCell = cNewLocation.iLinksToThisCell;
                }
            }
            // One rung per visited cell, in visit order. Both counters go up before encoding, so
            // the first rung gets the previous count plus one.
            for (int i = 0; i < alCoordinatesVisited.Count; i++)
            {
                cell cMainCell = (cell)alCoordinatesVisited[i];

                // Both counters live on inputProgramValues, so numbering continues across every
                // form built into the same program.
                inputProgramValues.iEffectiveOutputRung++;


                inputProgramValues.iProgramRungNumber++;



                ArrayList alToPLC = new ArrayList();
                // Byte 8 of each packet is overwritten with the body's word count, so the header
                // from setupSendHeader must be at least nine bytes long.
                int iByteCountLocation = 8;
                int iHeaderByteLocation = -1;
                int iContactInfoStartLocation = -1;
                int iContactInfoEndLocation = -1;

                // The yes target's sorted index is passed as the end location and the no target's
                // as the start location. A missing link leaves -1, which the ushort cast turns
                // into 65535.
                if (cMainCell.cellYes != null)
                {
                    iContactInfoEndLocation = cMainCell.cellYes.iSortedIndex;
                }

                if (cMainCell.cellNo != null)
                {
                    iContactInfoStartLocation = cMainCell.cellNo.iSortedIndex;
                }

                // Marks where this cell's bytes begin, for the log dump below.
                int iorig = alToPLC.Count;
                // printContactDataFlow writes the cell's own condition bytes into alToPLC;
                // solveInsertCoil then appends the coil bytes after them.
                Solve.printContactDataFlow(alToPLC, cMainCell, inputDictConns, inputSWTK.dict,
                    (ushort)iContactInfoEndLocation, (ushort)iContactInfoStartLocation, iIsSubroutine, logFile, bEnableLogFile);

                // Set when the yes target has incoming links counted or is linked from a decision,
                // or when the cell is a Stop ramp; it is passed to solveInsertCoil and controls
                // the trailing link word below.
                bool bUseOutputCellLink = false;
                if (cMainCell.cellYes != null)
                {
                    if (cMainCell.cellYes.iLinksToThisCell > 0 || cMainCell.cellYes.bLinkedFromDecision)
                    {
                        bUseOutputCellLink = true;
                    }
                }
                // The cast relies on a coilRamp cell's specific data being rampData.
                if (cMainCell.CellType == cell.types.coilRamp && ((rampData)cMainCell.specific).myRampType == rampData.rampTypes.Stop)
                {
                    bUseOutputCellLink = true;
                }

                FileInfo fiForm2 = new FileInfo(inputForm2.Text);

                int iCompare = string.Compare(fiForm2.Name, "EmbTestL2.viofs");

                // This call takes a link index and an empty list where programMainLoop passes its
                // loop map.
                Solve.solveInsertCoil(alToPLC, cMainCell, inputDictConns, inputSWTK, inputProgramValues.iDrumNumber,
                    ref iCoilHeaderLocation, new ArrayList(), this, bUseOutputCellLink,
                    (ushort)(iContactInfoEndLocation), iIsSubroutine, inputLeaf, inputLinkedSub,
                    logFile, inputForm2.iSubInputParameterCellsHigh, bEnableLogFile);

                // Coils and functions that follow their yes link, and every calc coil, end with
                // the yes target's sorted index as one 16-bit parameter split into two bytes.
                if (((cell.typeCheck(cMainCell.CellType, cell.typesDrawing.function) || cell.typeCheck(cMainCell.CellType, cell.typesDrawing.coil))
                    && bUseOutputCellLink != false) ||
                    cMainCell.CellType == cell.types.coilCalc)
                {
                    byte bByte1 = 0;
                    byte bByte2 = 0;

                    //parameter 1 for coils or functions
                    seperateUI16IntoTwoBytes((ushort)iContactInfoEndLocation, ref bByte1, ref bByte2);
                    alToPLC.Add(bByte1);
                    alToPLC.Add(bByte2);
                }

                // Logs this cell's bytes in hex, two bytes (one word) to a line after five spaces.
                // An odd final byte gets a line of its own, and a body of exactly one byte is
                // never written because the first byte never triggers a line.
                string sForLogFile = "     ";
                for (int i1 = iorig; i1 < alToPLC.Count; i1++)
                {
                    byte[] bMain = { (byte)alToPLC[i1] };
                    sForLogFile += BitConverter.ToString(bMain);

                    // A line is written after every second byte and after the last byte.
                    if (i1 == alToPLC.Count - 1 || ((i1 - iorig + 1) % 2 == 0))
                    {
                        // The first byte never triggers a line, even when it is also the last.
                        if (i1 != iorig)
                        {
                            if (bEnableLogFile)
                            {
                                logFile.WriteLine(sForLogFile);
                            }
                            sForLogFile = "     ";
                        }
                    }
                }

                // Drum coils are numbered in emit order; the count is raised after encoding, so
                // the next drum gets the next number.
                if (cMainCell.CellType == cell.types.coilDrum)
                {
                    inputProgramValues.iDrumNumber++;
                }

                // Splits the bytes into packets of up to 64 body bytes. Example: 150 bytes give
                // bodies of 64, 64 and 22 bytes, with offsets of 0, 32 and 64 words already sent
                // and word counts of 32, 32 and 11. The loop ends only when the last byte of
                // alToPLC has been copied.
                if (alToPLC != null)
                {
                    bool bFinishedAdding = false;
                    int iBytePosition = 0;
                    while (bFinishedAdding == false)
                    {
                        //------------------------------------------------------------------------------------------
                        //----------------------------------------------------------------------------------------
                        //
                        //this is where you actually send the information out
                        //
                        //-----------------------------------------------------------------------------------------
                        //---------------------------------------------------------------------------------------
                        ArrayList alToSendOut = new ArrayList();
                        // The header carries how many 16-bit words of this rung went out in
                        // earlier packets.
                        ushort uiNumUi16Sent = (ushort)(iBytePosition / 2);
                        // A new header for every chunk, all with the same rung number, so the
                        // receiver can join the chunks by rung and offset.
                        setupSendHeader(alToSendOut, true, inputProgramValues.iProgramRungNumber, iModuleNumberForRouting,
                            uiNumUi16Sent);
                        //-------
                        iHeaderByteLocation = alToSendOut.Count;
                        // Copies from where the previous chunk stopped; the last-byte check comes
                        // first, so exactly 64 remaining bytes still end the loop.
                        for (int i1 = iBytePosition; i1 < alToPLC.Count; i1++)
                        {
                            alToSendOut.Add(alToPLC[i1]);
                            if (i1 == alToPLC.Count - 1)
                            {
                                bFinishedAdding = true;
                                break;
                            }
                            // After 64 bytes the next chunk starts at the following byte.
                            if (i1 - iBytePosition + 1 >= 64)
                            {
                                iBytePosition = i1 + 1;
                                break;
                            }
                        }

                        // Body bytes divided by two, rounding down; with at most 64 bytes the
                        // count fits in the byte.
                        alToSendOut[iByteCountLocation] = (byte)((alToSendOut.Count - iHeaderByteLocation) / 2);

                        // Chunks are appended in order, so the receiver gets each rung's parts in
                        // sequence.
                        alPathsToSendOut.Add(alToSendOut);
                    }
                }
            }
        }


        /// <summary>
        /// Adds the index only if it is not already present, so parent lists act as sets in
        /// first-added order; the check is a linear scan.
        /// </summary>
        private void addToALIfNotOnList(ArrayList alParentListIndexes, int iIndexToAdd)
        {
            for (int i = 0; i < alParentListIndexes.Count; i++)
            {
                int iListIndex = (int)alParentListIndexes[i];
                if (iIndexToAdd == iListIndex)
                {
                    return;
                }

            }
            alParentListIndexes.Add(iIndexToAdd);
        }




        //
        //----------------------------------------------------------------------------------------------------------------------------------------------------------------------
        //
        //
        // This function sends out the rungs without figuring out the formatting.
        //
        //
        //----------------------------------------------------------------------------------------------------------------------------------------------------------------------
        //
        private void programMainLoop(Form2 inputForm2, programValues inputProgramValues, SubWithTagKeys inputSWTK, 
            dictionaryConnections inputDictConns, ArrayList alPathsToSendOut, int iModuleNumberForRouting, Leaf myLeaf,
            linkedSub inputLinkedSub, StreamWriter logFile, bool bEnableLogFile)
        {
            // Passed by reference to every solveInsertCoil call, so its value carries from rung to
            // rung.
            int iIterationCount = 0;
            // One loopNextMap per loop coil, holding its nesting depth and its zero-based loop and
            // next rungs.
            ArrayList alLoopsAndNextsLastIndex = new ArrayList();
            int iCurrentDepth = 0;

            bool bIsSubroutine = inputForm2.bIsProject || inputForm2.bIsEmbeddedSub;

            // Pairs each next coil with the most recent loop coil that has no next yet, in alCells
            // order. Example: loops on rungs 3 and 5, then nexts on rungs 7 and 9, give the
            // entries (depth 0, loop 2, next 8) and (depth 1, loop 4, next 6).
            for (int i = 0; i < inputForm2.alCells.Count; i++)
            {
                if (((cell)inputForm2.alCells[i]).CellType == cell.types.coilLoop)
                {
                    LoopData ld = (LoopData)((cell)inputForm2.alCells[i]).specific;

                    // The entry holds a copy of the loop's auto-active flag element, not the
                    // element itself.
                    loopNextMap l = new loopNextMap();
                    l.iDepth = iCurrentDepth;
                    l.myElement = Element.transferDataOnly(ld.eAutoLoopActiveFlag);
                    // Rungs are 1-based on the cells and 0-based in the map.
                    l.iRungLoop = ((cell)inputForm2.alCells[i]).iRung - 1;

                    alLoopsAndNextsLastIndex.Add(l);
                    iCurrentDepth++;
                }
                // A next coil closes the innermost open loop and lowers the depth for the loops
                // that follow.
                if (((cell)inputForm2.alCells[i]).CellType == cell.types.coilNext)
                {
                    // Searches from the end, so the most recently opened loop that is still
                    // unpaired gets this next.
                    for (int j = alLoopsAndNextsLastIndex.Count - 1; j >= 0; j--)
                    {
                        loopNextMap l = (loopNextMap)alLoopsAndNextsLastIndex[j];
                        // Entries whose iRungNext is still -1 have no next yet.
                        if (l.iRungNext == -1)
                        {
                            ((loopNextMap)alLoopsAndNextsLastIndex[j]).iRungNext = ((cell)inputForm2.alCells[i]).iRung - 1;
                            break;
                        }
                    }
                    // The depth drops even when no open loop was found.
                    iCurrentDepth--;
                }
            }

            // Sets the loop bound: with N entries in alRowsInRungs, a project encodes rungs 1 to
            // N-1 and any other form encodes rungs 1 to N.
            int iStartRung = 1;
            if (inputForm2.bIsProject == false)
            {
                iStartRung = 2;
            }

            // Both counters go up once per rung and continue across forms through
            // inputProgramValues.
            for (int iRung = 1; iRung < inputForm2.alRowsInRungs.Count + iStartRung - 1; iRung++)
            {
                inputProgramValues.iEffectiveOutputRung++;


                inputProgramValues.iProgramRungNumber++;



                ArrayList alToPLC = new ArrayList();
                int iByteCountLocation = 8;
                int iHeaderByteLocation = -1;


                // Solve.solve works out the contact logic of this rung, and printLoop writes it as
                // the first bytes of the rung.
                Output outputSolve = Solve.solve(inputForm2.alCells, inputForm2.alWires, iRung, true, 1, inputForm2);
                Solve.printLoop(alToPLC, true, outputSolve, inputDictConns, inputSWTK, bIsSubroutine, logFile, bEnableLogFile);

                // The rung's coil is on row 1, in the column recorded for this rung in
                // alCoilColumn.
                int iCoilCoordinate = inputForm2.getCellIndex(iRung, 1, (int)inputForm2.alCoilColumn[iRung - 1]);

                // The coil is used through a copy from cell.transferDataOnly.
                cell cMainCell = cell.transferDataOnly((cell)inputForm2.alCells[iCoilCoordinate]);
                // For a subroutine coil, each loop that the sub sits inside of and that has a
                // blank auto loop number is replaced by this form's loop cell on the same rung.
                if (cMainCell.CellType == cell.types.coilSubroutine)
                {
                    SubOutData dSubOut = (SubOutData)cMainCell.specific;
                    for (int j = 0; j < dSubOut.alLoopsInsideOf.Count; j++)
                    {
                        cell cLoopInsideSub = (cell)dSubOut.alLoopsInsideOf[j];
                        LoopData ldLopSub = (LoopData)cLoopInsideSub.specific;
                        // Only entries whose eAutoLoopNumber is blank are replaced.
                        if (Element.getIsBlank(ldLopSub.eAutoLoopNumber))
                        {
                            // If more than one loop cell is on that rung, the last one in alCells
                            // is used.
                            for (int k = 0; k < inputForm2.alCells.Count; k++)
                            {
                                if (cLoopInsideSub.iRung == ((cell)inputForm2.alCells[k]).iRung &&
                                    ((cell)inputForm2.alCells[k]).CellType == cell.types.coilLoop)
                                {
                                    dSubOut.alLoopsInsideOf[j] = (cell)inputForm2.alCells[k];
                                }
                            }
                        }
                    }
                }


                // This call takes the loop map and the shared iteration counter instead of a link
                // index.
                Solve.solveInsertCoil(alToPLC, cMainCell, inputDictConns, inputSWTK, inputProgramValues.iDrumNumber,
                    ref iIterationCount, alLoopsAndNextsLastIndex, this, bIsSubroutine, myLeaf, inputLinkedSub,
                    logFile, inputForm2.iSubInputParameterCellsHigh, 
                    bEnableLogFile);
                // Calc coils end with their own 1-based rung number as one 16-bit parameter.
                if (cMainCell.CellType == cell.types.coilCalc)
                {
                    byte bByte1 = 0;
                    byte bByte2 = 0;

                    //parameter 1 for coils or functions
                    seperateUI16IntoTwoBytes((ushort)iRung, ref bByte1, ref bByte2);
                    alToPLC.Add(bByte1);
                    alToPLC.Add(bByte2);
                }

                // Drum coils are numbered in rung order; the count is raised after encoding.
                if (cMainCell.CellType == cell.types.coilDrum)
                {
                    inputProgramValues.iDrumNumber++;
                }

                if (alToPLC != null)
                {
                    // Splits the rung into 130-byte bodies: the break comes after the byte at
                    // offset 129. Example: 300 bytes give bodies of 130, 130 and 40 bytes, with
                    // offsets of 0, 65 and 130 words and word counts of 65, 65 and 20. The loop
                    // ends only when the last byte has been copied.
                    bool bFinishedAdding = false;
                    int iBytePosition = 0;
                    while (bFinishedAdding == false)
                    {
                        //------------------------------------------------------------------------------------------
                        //----------------------------------------------------------------------------------------
                        //
                        //this is where you actually send the information out
                        //
                        //-----------------------------------------------------------------------------------------
                        //---------------------------------------------------------------------------------------
                        ArrayList alToSendOut = new ArrayList();
                        // The header gets 0 for words already sent; the real offset is patched
                        // into bytes 9 and 10 below.
                        setupSendHeader(alToSendOut, true, inputProgramValues.iProgramRungNumber, iModuleNumberForRouting,
                            0);
                        //-------
                        iHeaderByteLocation = alToSendOut.Count;

                        // Counts the bytes copied, so the next chunk starts right after them.
                        int iBytePositionNext = iBytePosition;

                        int i1;
                        for (i1 = iBytePosition; i1 < alToPLC.Count; i1++)
                        {
                            alToSendOut.Add(alToPLC[i1]);
                            if (i1 == alToPLC.Count - 1)
                            {
                                bFinishedAdding = true;
                                break;
                            }
                            // This test runs after the byte is added, so the chunk stops once it
                            // holds 130 bytes.
                            if (i1 - iBytePosition > 128)
                            {
                                iBytePositionNext++;
                                break;
                            }
                            iBytePositionNext++;
                        }

                        // Body bytes divided by two, rounding down; 130 bytes give 65.
                        alToSendOut[iByteCountLocation] = (byte)((alToSendOut.Count - iHeaderByteLocation) / 2);

                        // The words already sent go into header bytes 9 and 10, high byte first,
                        // so the header must be at least eleven bytes. Example: 260 bytes already
                        // sent give 130 words, stored as 0 and 130.
                        int iBytesSentAlready = iBytePosition / 2;

                        //send out the number of U16s that have already been sent
                        alToSendOut[9] = (byte)(iBytesSentAlready / 256);
                        alToSendOut[10] = (byte)(iBytesSentAlready & 255);

                        // The next chunk starts where this one stopped.
                        iBytePosition = iBytePositionNext;

                        alPathsToSendOut.Add(alToSendOut);

                        // Logs each chunk as it is queued.
                        Solve.printRung(logFile, iHeaderByteLocation, alToSendOut, bEnableLogFile);
                    }
                }
            }

            //LINKING for coils
            for (int i = 0; i < inputForm2.alCells.Count; i++)
            {
                // In ladder mode every coil or function cell's sorted index is its zero-based
                // rung, the value the flow-chart path sets from visit order instead.
                cell cMainCell = (cell)inputForm2.alCells[i];

                if (cell.typeCheck(cMainCell.CellType, cell.typesDrawing.coil) ||
                    cell.typeCheck(cMainCell.CellType, cell.typesDrawing.function))
                {
                    cMainCell.iSortedIndex = cMainCell.iRung - 1;
                }

                
            }
        }


        /// <summary>
        /// Empty click handler.
        /// </summary>
        private void bnDataView_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Drops the reference to the data view window once it has closed.
        /// </summary>
        private void myDataView_FormClosed(object sender, FormClosedEventArgs e)
        {
            myDataView = null;
        }

        /// <summary>
        /// Each contact button clears the current selection, then arms its cell type through
        /// updateTSB.
        /// </summary>
        private void buttonContactNO_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();

            updateTSB(cell.types.NO);
        }

        private void buttonContactNC_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();

            updateTSB(cell.types.NC);
        }

        private void buttonRise_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();

            updateTSB(cell.types.Rise);
        }

        private void buttonFall_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();

            updateTSB(cell.types.Fall);
        }

        //a toolbox button is down: check it, give its cell type to the ladder with focus and
        //let leaving the held button start the drag (buttonContactNO_MouseLeave)
        private void updateTSB(cell.types inputCellType)
        {
            foreach (ToolStrip ts in new ToolStrip[] { toolStrip3, toolStrip5 })
            {
                foreach (ToolStripItem item in ts.Items)
                {
                    ToolStripButton tsb = item as ToolStripButton;
                    if (tsb != null)
                    {
                        // Only the button being pressed stays checked, in either strip.
                        tsb.Checked = tsb.Pressed;
                    }
                }
            }
            // These fields record which cell type is armed and start the event count again from
            // zero for the press that follows.
            selectedCellType = inputCellType;
            bToolButtonDown = true;
            iEventsSinceToolDown = 0;
            // The ladder with focus is told about the type too, when there is one.
            if (ladderWithFocus != null)
            {
                ladderWithFocus.setCurrentCellType(inputCellType, false);
            }
        }

        /// <summary>
        /// Clears the check mark of every button in both toolbox strips.
        /// </summary>
        public void uncheckToolBoxItemsAll(Form2.ProjectType inputType)
        {
            foreach (ToolStrip ts in new ToolStrip[] { toolStrip3, toolStrip5 })
            {
                foreach (ToolStripItem item in ts.Items)
                {
                    if (item is ToolStripButton)
                    {
                        ((ToolStripButton)item).Checked = false;
                    }
                }
            }
        }

        //wires are drawn in ladders, wire routers and notes are placed in flow charts
        public void AdjustButtonsBasedOnProjectType(Form2.ProjectType inputType)
        {
            bool bFlowChart = inputType == Form2.ProjectType.FlowChart;
            buttonWire.Visible = !bFlowChart;
            buttonWireRouter.Visible = bFlowChart;
            buttonComment.Visible = bFlowChart;
        }

        private void bnQuestionToolbox_MouseEnter(object sender, EventArgs e)
        {
            // Lighter shade while the pointer is over the help button.
            bnQuestionToolbox.BackColor = Color.FromArgb(150, 200, 245);
        }

        private void bnQuestionToolbox_MouseLeave(object sender, EventArgs e)
        {
            // The base shade once the pointer leaves.
            bnQuestionToolbox.BackColor = Color.FromArgb(112, 177, 235);
        }

        private void bnQuestionToolbox_MouseDown(object sender, MouseEventArgs e)
        {
            // Darker shade while the button is held down.
            bnQuestionToolbox.BackColor = Color.FromArgb(80, 140, 200);
        }

        private void bnQuestionToolbox_MouseUp(object sender, MouseEventArgs e)
        {
            // Back to the hover shade on release, since the pointer is still over the button.
            bnQuestionToolbox.BackColor = Color.FromArgb(150, 200, 245);
        }

        /// <summary>
        /// The Edit menu items pass straight to the focused ladder and assume a ladder has focus.
        /// </summary>
        private void undoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ladderWithFocus.editUndo();
        }

        private void redoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ladderWithFocus.editRedo();
        }

        private void cutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ladderWithFocus.editCut();
        }

        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ladderWithFocus.editCopy();
        }

        private void pasteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ladderWithFocus.editPaste();
        }

        /// <summary>
        /// Print preview uses the same routine as printing.
        /// </summary>
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            printPressed();
        }

        /// <summary>
        /// The toolbar button and the side button both open a project through the file dialog.
        /// </summary>
        private void tsbOpenProject_Click(object sender, EventArgs e)
        {
            openProjectWithDialog();
        }

        private void buttonOpenSide_Click(object sender, EventArgs e)
        {
            openProjectWithDialog();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            //a second copy of the program closes (the constructor stopped after InitializeComponent)
            if (!mutexWasCreated)
            {
                Close();
                return;
            }
            // Restores the window position saved when the form last closed.
            Location = Settings.Default.Form1Point;

            //look for the controller on USB once at start; WndProc looks again when devices change
            System.Threading.Thread myThreadCheckConns = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(checkConns));
            // checkConns runs on its own thread, so the form opens without waiting for the search.
            myThreadCheckConns.Start("");

            //the project given on the command line
            if (startupFileInfo != null)
            {
                // The project directory is taken from the file's folder before the file is opened.
                sProjectDirectory = startupFileInfo.Directory.ToString();
                Open.openVioFile(startupFileInfo, this);
                updateRuntimePlayStopDropDowns();
            }
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void Form1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the focused ladder resize to the new window size.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (ladderWithFocus != null)
            {
                ladderWithFocus.adjustFormSize(true);
            }
        }

        /// <summary>
        /// Saves the window size and position for the next start, then closes the serial port if it
        /// is open and the network stream if a client is still connected.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            Settings.Default.Form1Size = Size;
            Settings.Default.Form1Point = Location;
            Settings.Default.Save();
            if (_serialPort.IsOpen)
            {
                _serialPort.Close();
                _serialPort.Dispose();
            }

            if (bConnected && client != null)
            {
                if (client.Connected)
                {
                    NetworkStream nwStream1 = client.GetStream();
                    nwStream1.Close();
                }
            }
        }

        /// <summary>
        /// Each recent-project item's text is the full file path.
        /// </summary>
        private void itemRecentProjects_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (File.Exists(e.ClickedItem.Text))
            {
                FileInfo fi = new FileInfo(e.ClickedItem.Text);

                sProjectDirectory = fi.Directory.ToString();

                Open.openVioFile(fi, this);
                updateRuntimePlayStopDropDowns();
            }
            else
            {
                // A path that no longer exists is reported, and the recent list is built again.
                MessageBox.Show("File no longer exists", "File no longer exists", MessageBoxButtons.OK);
                refreshRecentFiles();
            }
        }

        private void tsbFind_Click(object sender, EventArgs e)
        {
            findPressed();
        }

        /// <summary>
        /// Only one Find window is open at a time: bFindOpen is set here and cleared by
        /// newFind_Closing. The window gets the focused ladder's tags, cells and comments and is
        /// centred on this form; for example, X = 100 + 800/2 - 300/2 = 350 for a 300-wide window
        /// on an 800-wide form at X = 100.
        /// </summary>
        private void findPressed()
        {
            if (!bFindOpen)
            {
                ladderWithFocus.bMouseDown = false;
                newFind = new Find(this);
                newFind.passInVariables(ladderWithFocus.dictTagsSoftwareLocal, ladderWithFocus.alCells,
                    ladderWithFocus.alComments);
                bFindOpen = true;
                newFind.Closing += new CancelEventHandler(newFind_Closing);
                Point p = new Point();

                p.X = Location.X + Width / 2 - newFind.Width / 2;
                p.Y = Location.Y + Height / 2 - newFind.Height / 2;

                newFind.Location = p;
                newFind.Show(this);
            }
        }

        public void findLoadData()
        {
            if (bFindOpen)
            {

            }
        }

        private void newFind_Closing(object sender, CancelEventArgs e)
        {
            bFindOpen = false;
        }

        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            findPressed();
        }

        /// <summary>
        /// Deletes the focused ladder's selected cell, found by its position in alCells, then
        /// repaints.
        /// </summary>
        private void DeleteStripMenuItem1_Click(object sender, EventArgs e)
        {
            ladderWithFocus.deleteCell(ladderWithFocus.alCells.IndexOf(ladderWithFocus.cellSelected), false, true);
            ladderWithFocus.Refresh();
        }

        /// <summary>
        /// The focused ladder sets up the Edit menu before it drops down.
        /// </summary>
        private void editToolStripMenuItem1_DropDownOpening(object sender, EventArgs e)
        {
            if (ladderWithFocus != null)
            {
                ladderWithFocus.setupEditMenu();
            }
        }

        /// <summary>
        /// Rung, row and column insert and delete items all act on the focused ladder.
        /// </summary>
        private void itemRungInsertAbove_Click(object sender, EventArgs e)
        {
            ladderWithFocus.itemRungInsertAboveClick();
        }

        private void itemRungInsertBelow_Click(object sender, EventArgs e)
        {
            ladderWithFocus.itemRungInsertBelowClick();
        }

        private void itemRungDelete_Click(object sender, EventArgs e)
        {
            ladderWithFocus.itemRungDeleteClick();
        }

        private void itemRowInsertAbove_Click(object sender, EventArgs e)
        {
            ladderWithFocus.itemRowInsertAboveClick();
        }

        private void itemRowInsertBelow_Click(object sender, EventArgs e)
        {
            ladderWithFocus.itemRowInsertBelowClick();
        }

        private void itemRowDelete_Click(object sender, EventArgs e)
        {
            ladderWithFocus.itemRowDeleteClick();
        }

        private void itemColumnInsertBefore_Click(object sender, EventArgs e)
        {
            ladderWithFocus.itemColumnInsertBeforeClick();
        }

        private void itemColumnInsertAfter_Click(object sender, EventArgs e)
        {
            ladderWithFocus.itemColumnInsertAfterClick();
        }

        private void itemColumnDelete_Click(object sender, EventArgs e)
        {
            ladderWithFocus.itemColumnDeleteClick();
        }

        /// <summary>
        /// A press within 20 pixels either side of the panel's horizontal centre and in its top 10
        /// pixels toggles the panel. Collapsing saves the height in iLastHeight and shrinks the
        /// panel to 10 pixels; expanding restores the saved height. Example: for a 400-pixel-wide
        /// panel, x must be between 180 and 220.
        /// </summary>
        private void panelWarning1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.X >= panelWarning1.Width / 2 - 20 && e.X <= panelWarning1.Width / 2 + 20 && e.Y <= 10)
            {
                if (panelWarning1.bGrow)
                {
                    panelWarning1.Height = iLastHeight;
                }
                else
                {
                    iLastHeight = panelWarning1.Height;
                    panelWarning1.Height = 10;

                }
                panelWarning1.bGrow = !panelWarning1.bGrow;
                panelWarning1.Refresh();
            }
        }

        private void buttonErrors_Click(object sender, EventArgs e)
        {
            // Each button toggles its own filter, then the grid is rewritten using both buttons'
            // states.
            buttonErrors.Checked = !buttonErrors.Checked;
            Warning.writeWarnings(this, buttonErrors, buttonWarnings);
        }

        private void buttonWarnings_Click(object sender, EventArgs e)
        {
            buttonWarnings.Checked = !buttonWarnings.Checked;
            Warning.writeWarnings(this, buttonErrors, buttonWarnings);
        }

        private void panelBar1_Paint(object sender, PaintEventArgs e)
        {

        }



        /// <summary>
        /// Row index -1 is the header row, which is ignored; a data row selects the cell at its
        /// rung, row and column in the focused ladder.
        /// </summary>
        private void gridErrorsWarnings_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                object[] o = dtErrorsWarnings.Rows[e.RowIndex].ItemArray;
                // Columns are looked up by name, so the table must have Row, Column and Rung
                // columns.
                int iRowColumn = dtErrorsWarnings.Columns["Row"].Ordinal;
                int iColumColumn = dtErrorsWarnings.Columns["Column"].Ordinal;
                int iRungColumn = dtErrorsWarnings.Columns["Rung"].Ordinal;
                int iSelReturnRung = Convert.ToInt32(o[iRungColumn]);

                int iSelReturnRow = Convert.ToInt32(o[iRowColumn]);
                int iSelReturnColumn = Convert.ToInt32(o[iColumColumn]);
                ladderWithFocus.cellSelected =
                    (cell) ladderWithFocus.alCells[ladderWithFocus.getCellIndex(iSelReturnRung, iSelReturnRow, iSelReturnColumn)];

                ladderWithFocus.makeSelectedCellVisable(ladderWithFocus.cellSelected);

                ladderWithFocus.bMouseDown = false;
                ladderWithFocus.deselectWire();
                ladderWithFocus.Refresh();
            }
        }



        //a double click on a row of an error grid selects its cell in its ladder; a runtime error also
        //selects the unit and object instance that reported it
        private void ErrorWarningsDoubleClick(DataGridView inputGrid, DataTable inputTable, bool bRuntime)
        {
            // Returns when the grid has no current row or that row is outside the table.
            if (inputGrid.CurrentRow == null || inputGrid.CurrentRow.Index < 0 || inputGrid.CurrentRow.Index >= inputTable.Rows.Count)
            {
                return;
            }
            DataRow aRow = inputTable.Rows[inputGrid.CurrentRow.Index];
            // The ladder is matched by file name only, ignoring the folder.
            for (int i = 0; i < alLadders.Count; i++)
            {
                Form2 myF2 = (Form2)alLadders[i];
                FileInfo fi = new FileInfo(myF2.Text);
                if (string.Compare(fi.Name, aRow["File"].ToString()) == 0)
                {
                    // getCellIndex returns -1 when no cell is at that place, and then nothing is
                    // selected.
                    int iIndex = myF2.getCellIndex(Convert.ToInt32(aRow["Rung"]), Convert.ToInt32(aRow["Row"]), Convert.ToInt32(aRow["Column"]));
                    if (iIndex > -1)
                    {
                        if (bRuntime)
                        {
                            // For runtime errors, the unit number and object number in the row are
                            // selected as well.
                            updateDeviceOrObject(myF2, Convert.ToInt32(aRow["leafNumber"]), Convert.ToInt32(aRow["Object"]));
                        }
                        myF2.Visible = true;
                        myF2.Focus();
                        myF2.cellSelected = (cell)myF2.alCells[iIndex];
                        myF2.makeSelectedCellVisable(myF2.cellSelected);
                        myF2.bMouseDown = false;
                        myF2.deselectWire();
                        myF2.Refresh();
                    }
                    // The search stops at the first ladder whose name matches, even if that ladder
                    // has no cell at that place.
                    break;
                }
            }
        }

        /// <summary>
        /// Counts each configured input element by data type and direction, adding to the counts
        /// already held in the struct. Elements from the embedded side count as InOrFrom, the rest
        /// as OutOrTo, and types not listed are ignored. It then gives each direction consecutive
        /// blocks of words for each type.
        /// </summary>
        public static void assignEmbeddedIODetails(Form2 inputF2, ref elementTagnameCount myElementTagnameCount)
        {
                for (int i = 0; i < inputF2.myConfigInputsData.alElements.Count; i++)
            {
                Element el = (Element)inputF2.myConfigInputsData.alElements[i];
                connection c = inputF2.dictTagsSoftwareLocal.GetConn(el.sAddress);

                switch (c.dataType)
                {
                    case dataTypes._bit:
                        if (c.bFromEmbedded)
                        {
                            myElementTagnameCount.byNumBitInOrFrom++;
                        }
                        else
                        {
                            myElementTagnameCount.byNumBitOutOrTo++;
                        }
                        break;
                    case dataTypes._ui8:
                        if (c.bFromEmbedded)
                        {
                            myElementTagnameCount.byNumU8InOrFrom++;
                        }
                        else
                        {
                            myElementTagnameCount.byNumU8OutOrTo++;
                        }
                        break;
                    case dataTypes._ui16:
                        if (c.bFromEmbedded)
                        {
                            myElementTagnameCount.byNumU16InOrFrom++;
                        }
                        else
                        {
                            myElementTagnameCount.byNumU16OutOrTo++;
                        }
                        break;
                    case dataTypes._i16:
                        if (c.bFromEmbedded)
                        {
                            myElementTagnameCount.byNumS16InOrFrom++;
                        }
                        else
                        {
                            myElementTagnameCount.byNumS16OutOrTo++;
                        }
                        break;
                    case dataTypes._i32:
                        if (c.bFromEmbedded)
                        {
                            myElementTagnameCount.byNumS32InOrFrom++;
                        }
                        else
                        {
                            myElementTagnameCount.byNumS32OutOrTo++;
                        }
                        break;
                    case dataTypes._float:
                        if (c.bFromEmbedded)
                        {
                            myElementTagnameCount.byNumFloatInOrFrom++;
                        }
                        else
                        {
                            myElementTagnameCount.byNumFloatOutOrTo++;
                        }
                        break;
                }
            }

            // From-blocks start at word 3. Bits pack 16 to a word and U8 values two to a word,
            // both rounding up; U16 and S16 use one word each and S32 uses two. Example: 20 bits,
            // 3 U8, 2 U16, 1 S16 and 2 S32 give starts of 3, 5, 7, 9, 10 and 14 for float.
            myElementTagnameCount.iFirstFromObjectBit = 3;
            myElementTagnameCount.iFirstFromObjectU8 = (ushort)((myElementTagnameCount.byNumBitInOrFrom + 15) / 16 + myElementTagnameCount.iFirstFromObjectBit);
            myElementTagnameCount.iFirstFromObjectU16 = (ushort)(((myElementTagnameCount.byNumU8InOrFrom + 1) / 2 + myElementTagnameCount.iFirstFromObjectU8));
            myElementTagnameCount.iFirstFromObjectS16 = (ushort)(myElementTagnameCount.byNumU16InOrFrom + myElementTagnameCount.iFirstFromObjectU16);
            myElementTagnameCount.iFirstFromObjectS32 = (ushort)(myElementTagnameCount.byNumS16InOrFrom + myElementTagnameCount.iFirstFromObjectS16);
            myElementTagnameCount.iFirstFromObjectFloat = (ushort)(2 * myElementTagnameCount.byNumS32InOrFrom + myElementTagnameCount.iFirstFromObjectS32);


            // To-blocks start at word 4 and follow the same layout; the float count does not move
            // any start, because float is the last block.
            myElementTagnameCount.iFirstToObjectBit = 4;
            myElementTagnameCount.iFirstToObjectU8 = (ushort)((myElementTagnameCount.byNumBitOutOrTo + 15) / 16 + myElementTagnameCount.iFirstToObjectBit);
            myElementTagnameCount.iFirstToObjectU16 = (ushort)((myElementTagnameCount.byNumU8OutOrTo + 1) / 2 + myElementTagnameCount.iFirstToObjectU8);
            myElementTagnameCount.iFirstToObjectS16 = (ushort)(myElementTagnameCount.byNumU16OutOrTo + myElementTagnameCount.iFirstToObjectU16);
            myElementTagnameCount.iFirstToObjectS32 = (ushort)(myElementTagnameCount.byNumS16OutOrTo + myElementTagnameCount.iFirstToObjectS16);
            myElementTagnameCount.iFirstToObjectFloat = (ushort)(2 * myElementTagnameCount.byNumS32OutOrTo + myElementTagnameCount.iFirstToObjectS32);
        }
    }



}
