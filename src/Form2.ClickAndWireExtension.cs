/*
 * Handles mouse clicks on the ladder-logic and flowchart editing form, scrolls a cell into view,
 * and checks and places wire extensions. clickFunction reads shared hover state (iX, iY,
 * unplacedCell, iCellHoveringOver, hoverValues, tempWire). It then inserts a flowchart row or
 * column, picks a runtime leaf, places a pending item, edits a rung comment, toggles a breakpoint,
 * selects a cell or wire, or opens the right-click menu. A wire takes two clicks: placeWirePoint
 * records validity through getWireExtensionValid and its left/right helpers, and a later click
 * commits it in placeWireExtention. The getConnectedWire methods measure how far a selected
 * horizontal run or vertical wire reaches.
 */
using Microsoft.Win32;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.Compression;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Serialization;
using Renrorio.Properties;

namespace Renrorio
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Scrolls the form so the given cell is on screen, moving only on an axis where it is out
        /// of view. The cell's bounds are computed in pixels scaled by fScale and compared against
        /// a visible window whose offset is the negated form Location. When a move is needed, the
        /// new offset is clamped to the scroll bars' Minimum and Maximum and layout is redone.
        /// </summary>
        public void makeSelectedCellVisable(cell inputCell)
        {
            ProgramSettings mySettings = myParentForm.mySettings;
            bool runMakeVisable = false;

            // The visible window spans -iOldX to -iOldX + iFormWidth across and -iOldY to -iOldY +
            // iFormHeight down; both offsets are rewritten below when the cell falls outside them.
            int iFormWidth = this.ClientSize.Width;
            int iFormHeight = this.ClientSize.Height;
            int iOldX = this.Location.X;
            int iOldY = this.Location.Y;
            // Left edge of the cell: the columns before it times the cell width, plus the row and
            // rung label widths, then scaled. With column 3, cell width 100, label widths 40 and
            // 60 and scale 1, this gives 400.
            int iCellX = (int)((inputCell.iColumn * drawingMain.getCellWidth(myType) + ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(myType)) * myParentForm.fScale);
            // Left edge of the last column the cell covers, not its right edge. A cell two wide at
            // column 3 in the same example gives (4 × 100 + 100) = 500.
            int iCellXEnd = (int)(((inputCell.iColumn + cell.getCellsWide(myType, inputCell) - 1) * drawingMain.getCellWidth(myType) + ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(myType)) * myParentForm.fScale);

            // Debug mode shifts rows by 30 units, the same offset the other position checks in
            // this file apply before calling getCellYPosition.
            int iDebugModeOffset = 0;
            if (myParentForm.bDebugMode)
            {
                iDebugModeOffset = 30;
            }

            // Top of the cell in pixels, from the rung row counts, comments, vertical scroll bar
            // value and input-parameter height that getCellYPosition takes.
            int iCellY = (int)(getCellYPosition(inputCell.iRung, inputCell.iRow, alRowsInRungs, alComments, vScrollBar1.Value, iSubInputParameterCellsHigh, myType, iDebugModeOffset) * myParentForm.fScale);

            // The cell's bottom is its top plus cell height times cells high. If that lies below
            // the visible bottom (-iOldY + iFormHeight), the offset is chosen so the bottom lands
            // exactly on that edge. The top test is only an else, so a cell taller than the window
            // is aligned by its bottom.
            if (iCellY + (int)(drawingMain.getCellHeight(myType) * cell.getCellsHigh(myType, inputCell) * myParentForm.fScale) > -iOldY + iFormHeight)
            {
                iOldY = -iCellY - (int)(drawingMain.getCellHeight(myType) * cell.getCellsHigh(myType, inputCell) * myParentForm.fScale) + iFormHeight;
                runMakeVisable = true;
            }
            else if (iCellY < -iOldY)
            {
                iOldY = -iCellY;
                runMakeVisable = true;
            }

            // The right-edge check aligns iCellXEnd with the window's right side.
            if (iCellXEnd > iFormWidth - iOldX)
            {
                runMakeVisable = true;
                iOldX = iFormWidth - iCellXEnd;
            }
            // The left check keeps one extra cell width of margin and runs after the right check,
            // so when both fire the left placement wins. Example: iCellX 400, cell width 100,
            // window scrolled to 350; 300 < 350 holds, so iOldX becomes -300, leaving one cell
            // width visible left of the cell.
            if (iCellX - (int)(drawingMain.getCellWidth(myType) * myParentForm.fScale) < -iOldX)
            {
                iOldX = -iCellX + (int)(drawingMain.getCellWidth(myType) * myParentForm.fScale);
                runMakeVisable = true;
            }
            if (runMakeVisable)
            {
                // The new vertical offset is clamped into the scroll bar's range: a value past
                // Maximum or below Minimum sticks at that bound. The horizontal offset is handled
                // the same way below.
                if (-iOldY <= this.VerticalScroll.Maximum && -iOldY >= this.VerticalScroll.Minimum)
                {
                    this.VerticalScroll.Value = -iOldY;
                }
                else if (-iOldY > this.VerticalScroll.Maximum)
                {
                    this.VerticalScroll.Value = this.VerticalScroll.Maximum;
                }
                else if (-iOldY < this.VerticalScroll.Minimum)
                {
                    this.VerticalScroll.Value = this.VerticalScroll.Minimum;
                }
                if (-iOldX <= this.HorizontalScroll.Maximum && -iOldX >= this.HorizontalScroll.Minimum)
                {
                    this.HorizontalScroll.Value = -iOldX;
                }
                else if (-iOldX > this.HorizontalScroll.Maximum)
                {
                    this.HorizontalScroll.Value = this.HorizontalScroll.Maximum;
                }
                else if (-iOldX < this.HorizontalScroll.Minimum)
                {
                    this.HorizontalScroll.Value = this.HorizontalScroll.Minimum;
                }

                this.PerformLayout();
            }
        }

        /// <summary>
        /// Mouse click handler for the editing surface, and the order of its tests matters.
        /// Flowchart header clicks return early, clicks in the runtime viewer strip skip everything
        /// else, and then one block handles a left click or a right click with nothing pending.
        /// Last, a right click cancels any pending item and may open the context menu. e is cast to
        /// MouseEventArgs, so reaching that cast with any other EventArgs type throws
        /// InvalidCastException.
        /// </summary>
        public void clickFunction(object sender, EventArgs e)
        {
            int i;
            cell myCell;
            ArrayList alCellsReferencingYes;
            ArrayList alCellsReferencingNo;
            int j;
            cell cellReferencingYes;
            int k;
            cell cellReferencingNo;

            int l;
            cell cellReferencingYes2;
            int m;
            cell cellReferencingNo2;
            ArrayList alCellsReferencingYes2;
            ArrayList alCellsReferencingNo2;
            int n;
            cell myCell2;
            int i1;
            cell cellReferencingYes3;
            int j1;
            cell cellReferencingNo3;
            int k1;
            cell cellReferencing4;

            // Flowchart insert mode, used outside debug mode and only while the mouse is inside
            // the form. A click on a column or row header opens a gap after the clicked position.
            if (myType == Form2.ProjectType.FlowChart && !myParentForm.bDebugMode && bMouseInsideForm)
            {
                // Every cell right of the clicked column moves one column right, after the
                // selection is dropped. Links are matched by row and column rather than by object
                // identity. So before each shift, the yes and no links aimed at this cell's
                // position are gathered, then reassigned to the cell itself, carrying them along
                // with the move.
                if (cellAddRowColumnLocation.bOnColumnHeader)
                {
                    cellSelected = new cell();
                    for (i = 0; i < alCells.Count; i++)
                    {
                        myCell = (cell)alCells[i];
                        alCellsReferencingYes = new ArrayList();
                        alCellsReferencingNo = new ArrayList();
                        for (j = 0; j < alCells.Count; j++)
                        {
                            cellReferencingYes = (cell)alCells[j];
                            // Targets that are already-processed cells are skipped, because one of
                            // them may have just moved onto this cell's position. Example with
                            // clicked column 2: cell A at row 1 column 3 (index 0) shifts to
                            // column 4. When cell B at row 1 column 4 (index 1) is processed, a
                            // link to A now matches B's coordinates, but A is alCells[0], so the
                            // link stays on A.
                            if (cellReferencingYes.cellYes != null && cellReferencingYes.cellYes.iRow == myCell.iRow && cellReferencingYes.cellYes.iColumn == myCell.iColumn && !isLinkToProcessedCell(cellReferencingYes.cellYes, i))
                            {
                                alCellsReferencingYes.Add(cellReferencingYes);
                            }
                        }
                        for (k = 0; k < alCells.Count; k++)
                        {
                            cellReferencingNo = (cell)alCells[k];
                            if (cellReferencingNo.cellNo != null && cellReferencingNo.cellNo.iRow == myCell.iRow && cellReferencingNo.cellNo.iColumn == myCell.iColumn && !isLinkToProcessedCell(cellReferencingNo.cellNo, i))
                            {
                                alCellsReferencingNo.Add(cellReferencingNo);
                            }
                        }
                        // Only cells strictly after the clicked column move; cells in the clicked
                        // column stay put.
                        if (myCell.iColumn > cellAddRowColumnLocation.iColumn)
                        {
                            myCell.iColumn++;
                        }
                        for (l = 0; l < alCellsReferencingYes.Count; l++)
                        {
                            cellReferencingYes2 = (cell)alCellsReferencingYes[l];
                            cellReferencingYes2.cellYes = myCell;
                        }
                        for (m = 0; m < alCellsReferencingNo.Count; m++)
                        {
                            cellReferencingNo2 = (cell)alCellsReferencingNo[m];
                            cellReferencingNo2.cellNo = myCell;
                        }
                    }
                    // Repaint and stop; no selection or placement follows a header click.
                    this.Invalidate();
                    return;
                }
                else if (cellAddRowColumnLocation.bOnRowHeader)
                {
                    cellSelected = new cell();
                    for (n = 0; n < alCells.Count; n++)
                    {
                        myCell2 = (cell)alCells[n];
                        alCellsReferencingYes2 = new ArrayList();
                        alCellsReferencingNo2 = new ArrayList();
                        for (i1 = 0; i1 < alCells.Count; i1++)
                        {
                            cellReferencingYes3 = (cell)alCells[i1];
                            if (cellReferencingYes3.cellYes != null && cellReferencingYes3.cellYes.iRow == myCell2.iRow && cellReferencingYes3.cellYes.iColumn == myCell2.iColumn && !isLinkToProcessedCell(cellReferencingYes3.cellYes, n))
                            {
                                alCellsReferencingYes2.Add(cellReferencingYes3);
                            }
                        }
                        for (j1 = 0; j1 < alCells.Count; j1++)
                        {
                            cellReferencingNo3 = (cell)alCells[j1];
                            if (cellReferencingNo3.cellNo != null && cellReferencingNo3.cellNo.iRow == myCell2.iRow && cellReferencingNo3.cellNo.iColumn == myCell2.iColumn && !isLinkToProcessedCell(cellReferencingNo3.cellNo, n))
                            {
                                alCellsReferencingNo2.Add(cellReferencingNo3);
                            }
                        }
                        if (myCell2.iRow > cellAddRowColumnLocation.iRow)
                        {
                            myCell2.iRow++;
                        }
                        for (k1 = 0; k1 < alCellsReferencingYes2.Count; k1++)
                        {
                            cellReferencing4 = (cell)alCellsReferencingYes2[k1];
                            cellReferencing4.cellYes = myCell2;
                        }
                        for (int l1 = 0; l1 < alCellsReferencingNo2.Count; l1++)
                        {
                            cellReferencing4 = (cell)alCellsReferencingNo2[l1];
                            cellReferencing4.cellNo = myCell2;
                        }
                    }
                    this.Invalidate();
                    return;
                }
            }


            // This flag is set when the click lands in the top 60 units, while the parent's
            // runtime stop button is enabled and this is not a project form. Such clicks skip all
            // of the editing below.
            bool bIsInsideVariableViewerRow = false;

            if (myParentForm.bnRuntimeStop.Enabled && !bIsProject)
            {
                if (iY < 60)
                {
                    bIsInsideVariableViewerRow = true;
                }
                // Within the top 30 units, a click acts only when a leaf is selected or hovered.
                if (iY < 30)
                {
                    if (myRuntimeInfo.iLeafSelected > -1 || myRuntimeInfo.iLeafHover > -1)
                    {
                        myRuntimeInfo.getSelectedSWTK(this);
                        // A hovered leaf takes precedence over the selected one. Outside an
                        // embedded sub, a hovered debug object likewise overrides the object
                        // stored in the selected SubWithTagKeys.
                        int iLeafClicked = myRuntimeInfo.iLeafSelected;
                        if (myRuntimeInfo.iLeafHover > -1)
                        {
                            iLeafClicked = myRuntimeInfo.iLeafHover;
                        }
                        SubWithTagKeys mySWTK = myRuntimeInfo.getSelectedSWTK(this);
                        int iDebugObjectClicked = mySWTK.iDebugRunningObject;
                        Leaf myLeaf = (Leaf)myParentForm.alLeafs[iLeafClicked];
                        if (!bIsEmbeddedSub && myRuntimeInfo.iDebugRunningObjectHover > -1)
                        {
                            iDebugObjectClicked = myRuntimeInfo.iDebugRunningObjectHover;
                        }
                        // Switching to a hovered leaf resets every running element's val to a
                        // fresh object. It also passes that leaf with false to setBreakPointRung
                        // before the choice is reported.
                        if (myRuntimeInfo.iLeafHover > -1)
                        {
                            for (int i3 = 0; i3 < this.alElementsRunning.Count; i3++)
                            {
                                Element elementRunning = (Element)this.alElementsRunning[i3];
                                elementRunning.val = new object();
                            }
                            myParentForm.setBreakPointRung(myLeaf, false);
                        }
                        // cq receives this form with the chosen leaf and object indexes.
                        cq.Invoke(this, iLeafClicked, iDebugObjectClicked);
                    }
                }
            }
            if (!bIsInsideVariableViewerRow)
            {
                // Any editing click clears the highlighted comment rung.
                iHighliteCommentRung = -1;
                if (myType == Form2.ProjectType.LadderLogic)
                {
                    getWirePosition(iX, iY);
                }
                // This block is skipped only for a right click while a pending cell exists. A left
                // click, or a right click with nothing pending, clears the current cell and wire
                // selection and then tries the actions below in order.
                if (!(((MouseEventArgs)e).Button == MouseButtons.Right && unplacedCell != null && unplacedCell.CellType != cell.types.none))
                {
                    cellSelected = new cell();
                    iSelectedCell = -1;
                    wireSelected = new Wire();
                    iWireSelected = -1;
                    // A pending item is placed according to its type: a wire point advances to its
                    // extension stage, a wire extension is committed, and anything else goes to
                    // placeNewCell.
                    if (unplacedCell.CellType != cell.types.none)
                    {
                        if (unplacedCell.CellType == cell.types.wirePoint)
                        {
                            placeWirePoint();
                        }
                        else if (unplacedCell.CellType == cell.types.wireExtension)
                        {
                            placeWireExtention();
                        }
                        else
                        {
                            placeNewCell();
                        }
                    }
                    else if (directionHover != cell.direction.none && myType == Form2.ProjectType.FlowChart)
                    {
                        directionConnectingFrom = cell.transferDirectionOnly(directionHover);
                        directionHover = cell.direction.none;
                        if (iCellHoveringOver > -1)
                        {
                            this.cellConnecting = (cell)this.alCells[this.iCellHoveringOver];
                            if (cellConnecting.directionNoFrom == this.directionConnectingFrom)
                            {
                                cellConnecting.directionNoFrom = cell.direction.none;
                                cellConnecting.cellNo = null;
                            }
                            if (cellConnecting.directionYesFrom == this.directionConnectingFrom)
                            {
                                cellConnecting.directionYesFrom = cell.direction.none;
                                cellConnecting.cellYes = null;
                            }
                        }
                    }
                    else if (mouseOverInputParameters())
                    {
                        configureInputs myFormConfigureInputs = new configureInputs(this, bIsEmbeddedSub);
                        myFormConfigureInputs.ShowDialog();
                        getTotalRowCount();
                        cp.Invoke(this);
                    }
                    else if (unplacedCell.iRung != 0 || myType == Form2.ProjectType.FlowChart)
                    {
                        int iDebugModeOffset = 0;
                        if (myParentForm.bDebugMode)
                        {
                            iDebugModeOffset = 30;
                        }
                        // Comment icon click. The outcome is read from myCommentBoxResult and
                        // sCommentBoxResult after the modal dialog closes. Rungs are numbered from
                        // 1, so rung n's comment is alComments[n - 1]. OK stores a new comment,
                        // Remove puts a default Comment in its place, and either one calls
                        // adjustRungs and historyAdd.
                        if (mouseOverComment())
                        {
                            this.bMouseDown = false;
                            CommentBox myFormCommentBox = new CommentBox(this);
                            myFormCommentBox.Text = "Rung #" + unplacedCell.iRung.ToString() + " Comment";
                            hoverValues.hoverType = hoverOver.hoverTypes.nothing;
                            myFormCommentBox.ShowDialog();
                            if (myCommentBoxResult == CommentBoxResult.OK)
                            {
                                Comment commentNew = new Comment();
                                commentNew.bComment = true;
                                commentNew.sComment = this.sCommentBoxResult;
                                alComments[unplacedCell.iRung - 1] = commentNew;
                                adjustRungs(true);
                                historyAdd();
                            }
                            else if (myCommentBoxResult == CommentBoxResult.Remove)
                            {
                                Comment commentCleared = new Comment();
                                alComments[unplacedCell.iRung - 1] = commentCleared;
                                adjustRungs(true);
                                historyAdd();
                            }
                            // An open find window is given fresh tags, cells and comments so its
                            // results match the edit.
                            if (myParentForm.bFindOpen)
                            {
                                myParentForm.newFind.passInVariables(this.dictTagsSoftwareLocal, this.alCells, this.alComments);
                            }
                        }
                        // Breakpoint toggle, using a zero-based rung index: ladder rung n gives n
                        // - 1, while a flowchart uses the hovered cell's iSortedIndex.
                        if (hoverValues.hoverType == hoverOver.hoverTypes.breakPoint)
                        {
                            int breakpointRungSortedIndex = -1;
                            if (myType == Form2.ProjectType.LadderLogic)
                            {
                                breakpointRungSortedIndex = unplacedCell.iRung - 1;
                            }
                            else
                            {
                                breakpointRungSortedIndex = ((cell)alCells[iCellHoveringOver]).iSortedIndex;
                            }

                            // With exactly one attached leaf the toggle happens here; with none or
                            // several, the BreakPoints dialog takes the rung index instead.
                            if (this.myRuntimeInfo.alAttachedLeafs.Count == 1)
                            {
                                int index = -1;
                                // Breakpoint ids span all linked subs: an id is this form's local
                                // index plus the iRungFirstIndex of the linked sub whose form
                                // title equals this form's title. Example: first index 20 and
                                // ladder rung 3 give id 2 + 20 = 22.
                                int iFirstRungIndexOfThisForm = 0;
                                SubWithTagKeys subWithTagKeys = this.myRuntimeInfo.getSelectedSWTK(this);
                                int leafUsed = (int)this.myRuntimeInfo.alAttachedLeafs[0];
                                Leaf leaf = (Leaf)this.myParentForm.alLeafs[leafUsed];

                                for (int i3 = 0; i3 < subWithTagKeys.alLinkedSubs.Count; i3++)
                                {
                                    linkedSub linkedSub = (linkedSub)subWithTagKeys.alLinkedSubs[i3];
                                    if (String.Compare(this.Text, linkedSub.myF2.Text) == 0)
                                    {
                                        iFirstRungIndexOfThisForm += linkedSub.iRungFirstIndex;
                                        break;
                                    }
                                }

                                for (int i4 = 0; i4 < leaf.alBreakpoints.Count; i4++)
                                {
                                    int id = (int)leaf.alBreakpoints[i4];
                                    if (id == breakpointRungSortedIndex + iFirstRungIndexOfThisForm)
                                    {
                                        index = i4;
                                        break;
                                    }
                                }

                                // An id already present is removed. Otherwise a new one is added,
                                // unless six are already stored; Count > 5 means at least six.
                                if (index > -1)
                                {
                                    leaf.alBreakpoints.RemoveAt(index);
                                }
                                else if (leaf.alBreakpoints.Count > 5)
                                {
                                    MessageBox.Show("Up to 6 breakpoints are allowed per unit.\nThere are already 6 Breakpoints for this unit.");
                                }
                                else
                                {
                                    leaf.alBreakpoints.Add(breakpointRungSortedIndex + iFirstRungIndexOfThisForm);
                                }

                            }
                            else
                            {
                                BreakPoints breakPosForm = new BreakPoints(this, breakpointRungSortedIndex);
                                breakPosForm.ShowDialog();
                            }

                            // cn is invoked after either path.
                            cn.Invoke();
                        }
                        else if (myType == Form2.ProjectType.LadderLogic && unplacedCell.iRow == 0 && (unplacedCell.iColumn >= 2 && unplacedCell.iColumn <= 4) && getCellYPosition(unplacedCell.iRung, unplacedCell.iRow, this.alRowsInRungs, this.alComments, this.vScrollBar1.Value, this.iSubInputParameterCellsHigh, myType, iDebugModeOffset) >= 0)
                        {
                            this.bMouseDown = false;
                            CommentBox myFormCommentBox = new CommentBox(this);
                            myFormCommentBox.Text = "Rung #" + this.unplacedCell.iRung.ToString() + " Comment";
                            myFormCommentBox.textBox1.Text = ((Comment)this.alComments[this.unplacedCell.iRung - 1]).sComment;
                            this.hoverValues.hoverType = hoverOver.hoverTypes.nothing;
                            myFormCommentBox.ShowDialog();
                            if (this.myCommentBoxResult == CommentBoxResult.OK)
                            {
                                Comment commentNew = new Comment();
                                commentNew.bComment = true;
                                commentNew.sComment = this.sCommentBoxResult;
                                this.alComments[this.unplacedCell.iRung - 1] = commentNew;
                                adjustRungs(true);
                                historyAdd();
                            }
                            else if (this.myCommentBoxResult == CommentBoxResult.Remove)
                            {
                                Comment commentCleared = new Comment();
                                this.alComments[this.unplacedCell.iRung - 1] = commentCleared;
                                adjustRungs(true);
                                historyAdd();
                            }
                            if (this.myParentForm.bFindOpen)
                            {
                                this.myParentForm.newFind.passInVariables(this.dictTagsSoftwareLocal, this.alCells, this.alComments);
                            }
                            this.unplacedCell.iColumn = 0;
                        }
                        else if (this.iCellHoveringOver > -1)
                        {
                            this.cellSelected = (cell)this.alCells[this.iCellHoveringOver];

                            if (cellSelected.CellType == cell.types.blankHorizontal)
                            {
                                this.iWireLeft = getConnectedWireLeft();
                                this.iWireRight = getConnectedWireRight();
                                this.cl.Invoke();
                            }
                            else if (getCellOccupied(this.iCellHoveringOver))
                            {
                                deselectWire();
                            }
                            
                        }
                        else
                        {
                            wireSelected = this.tempWire;
                            iWireSelected = this.iTempWire;
                            if (this.wireSelected.iRung > 0 && this.iWireSelected >= 0)
                            {
                                this.iWireRowTop = getConnectedWireTop();
                                this.iWireRowBottom = getConnectedWireBottom();
                            }
                            this.alSelectedHorizontalWires = new ArrayList();
                        }

                        

                    }
                        
                }
                // Right click, whether or not the block above ran: the pending item is discarded.
                // Every yes or no link pointing at that same object is cleared first, so no cell
                // keeps a reference to it.
                if (((MouseEventArgs)e).Button == MouseButtons.Right)
                {
                    this.bMouseDown = false;
                    for (int i3 = 0; i3 < this.alCells.Count; i3++)
                    {
                        cell cell = (cell)this.alCells[i3];
                        if (cell.cellYes == this.unplacedCell)
                        {
                            cell.cellYes = null;
                        }
                        if (cell.cellNo == this.unplacedCell)
                        {
                            cell.cellNo = null;
                        }
                    }
                    this.unplacedCell.CellType = cell.types.none;
                    this.cl.Invoke();
                    // The context menu opens only when the hovered cell sits at the selected
                    // cell's rung, row and column. Its type must be a blank horizontal, contact,
                    // compare, coil or function, and it must not be in column 1 unless this is a
                    // flowchart. The menu is placed at the mouse position scaled by fScale, and
                    // bRightClickJustDone is set before it opens.
                    if (this.iCellHoveringOver > -1)
                    {
                        cell cell = (cell)this.alCells[this.iCellHoveringOver];
                        if ((cell.typeCheck(cellSelected.CellType, cell.typesDrawing.blankHorizontal) ||
                            cell.typeCheck(cellSelected.CellType, cell.typesDrawing.contact) ||
                            cell.typeCheck(cellSelected.CellType, cell.typesDrawing.compare) ||
                            cell.typeCheck(cellSelected.CellType, cell.typesDrawing.coil) ||
                            cell.typeCheck(cellSelected.CellType, cell.typesDrawing.function))
                            && (this.cellSelected.iRung == cell.iRung && this.cellSelected.iRow == cell.iRow && this.cellSelected.iColumn == cell.iColumn)
                            && (this.cellSelected.iColumn != 1 || this.myType == Form2.ProjectType.FlowChart))
                        {
                            this.bRightClickJustDone = true;
                            setupRightClickMenu();
                            Point pointMenu = new Point();
                            pointMenu.X = (int)(this.iX * this.myParentForm.fScale);
                            pointMenu.Y = (int)(this.iY * this.myParentForm.fScale);
                            this.rightClickMenu.Show(this, pointMenu);
                            return;
                        }
                    }
                    else
                    {
                        // A right click over no cell clears every selection.
                        deselectAll();
                    }
                }
            }

        }

        /// <summary>
        /// Reports a leaf and object index to cq on behalf of any Form2, the same call
        /// clickFunction makes for runtime viewer clicks.
        /// </summary>
        public void throwEventChangedDeviceOrObject(Form2 inputF2, int iLeaf, int iObject)
        {
            cq.Invoke(inputF2, iLeaf, iObject);
        }

        /// <summary>
        /// Returns true when target is, by reference, one of the first iProcessed entries of
        /// alCells; with iProcessed 0 it is always false. The header insert in clickFunction uses
        /// it to leave links to already-moved cells alone.
        /// </summary>
        private bool isLinkToProcessedCell(cell target, int iProcessed)
        {
            for (int iIndex = 0; iIndex < iProcessed; iIndex++)
            {
                if (object.ReferenceEquals(alCells[iIndex], target))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Walks left from the selected cell's column while the same rung and row hold a cell of
        /// the same type, and returns the leftmost such column. A vertical Wire at column c - 1
        /// sits on the left edge of column c, so one there in the cell's row or the row above ends
        /// the walk at c. Example: selected column 5, matching cells at 3, 4 and 5, a wire at
        /// column 2: the walk returns 3. Column 0 is never visited.
        /// </summary>
        public int getConnectedWireLeft()
        {
            int firstColumn = this.cellSelected.iColumn;
            for (int i3 = this.cellSelected.iColumn; i3 > 0; i3--)
            {
                bool bFoundCell = false;
                for (int i4 = 0; i4 < this.alCells.Count; i4++)
                {
                    cell tempCell = (cell)this.alCells[i4];
                    if (this.cellSelected.CellType == tempCell.CellType && tempCell.iRung == this.cellSelected.iRung && tempCell.iRow == this.cellSelected.iRow && tempCell.iColumn == i3)
                    {
                        firstColumn = i3;
                        bFoundCell = true;
                        break;
                    }
                }
                if (!bFoundCell)
                {
                    break;
                }
                for (int i5 = 0; i5 < this.alWires.Count; i5++)
                {
                    Wire tempWire = (Wire)this.alWires[i5];
                    if (tempWire.iRung == this.cellSelected.iRung && (tempWire.iRow == this.cellSelected.iRow || tempWire.iRow == this.cellSelected.iRow - 1) && tempWire.iColumn == i3 - 1)
                    {
                        return firstColumn;
                    }
                }
            }
            return firstColumn;
        }

        /// <summary>
        /// Mirror of getConnectedWireLeft: walks right while matching cells continue and returns
        /// the rightmost matched column. It stops before the rung's coil column (from alCoilColumn
        /// at rung - 1), or at the first column c that has a vertical Wire at column c, its right
        /// edge.
        /// </summary>
        public int getConnectedWireRight()
        {
            int lastColumn = this.cellSelected.iColumn;
            for (int i4 = this.cellSelected.iColumn; i4 < (int)this.alCoilColumn[this.cellSelected.iRung - 1]; i4++)
            {
                bool bFoundCell = false;
                for (int i5 = 0; i5 < this.alCells.Count; i5++)
                {
                    cell item = (cell)this.alCells[i5];
                    if (this.cellSelected.CellType == item.CellType && item.iRung == this.cellSelected.iRung && item.iRow == this.cellSelected.iRow && item.iColumn == i4)
                    {
                        lastColumn = i4;
                        bFoundCell = true;
                        break;
                    }
                }
                if (!bFoundCell)
                {
                    break;
                }
                for (int i5 = 0; i5 < this.alWires.Count; i5++)
                {
                    Wire item = (Wire)this.alWires[i5];
                    if (item.iRung == this.cellSelected.iRung && (item.iRow == this.cellSelected.iRow || item.iRow == this.cellSelected.iRow - 1) && item.iColumn == i4)
                    {
                        return lastColumn;
                    }
                }
            }
            return lastColumn;
        }

        /// <summary>
        /// Walks up from the selected wire's row while the same rung and column hold a Wire, and
        /// returns the highest such row. A Wire at row r joins rows r and r + 1, so a cell in row r
        /// beside it (at the wire's column or the next) marks a junction and ends the walk there.
        /// Row 0 is never examined.
        /// </summary>
        public int getConnectedWireTop()
        {
            int topRow = this.wireSelected.iRow;
            for (int i4 = this.wireSelected.iRow; i4 > 0; i4--)
            {
                bool bIsWire = false;
                for (int i5 = 0; i5 < this.alWires.Count; i5++)
                {
                    Wire item = (Wire)this.alWires[i5];
                    if (item.iRung == this.wireSelected.iRung && item.iColumn == this.wireSelected.iColumn && item.iRow == i4)
                    {
                        topRow = i4;
                        bIsWire = true;
                        break;
                    }
                }
                if (bIsWire == false)
                {
                    break;
                }
                for (int i5 = 0; i5 < this.alCells.Count; i5++)
                {
                    cell cell = (cell)this.alCells[i5];
                    if (cell.iRung == this.wireSelected.iRung && ((cell.iColumn == this.wireSelected.iColumn || cell.iColumn == this.wireSelected.iColumn + 1) && cell.iRow == i4))
                    {
                        return topRow;
                    }
                }
            }
            return topRow;
        }

        /// <summary>
        /// Walks down from the selected wire's row, bounded by the rung's row count in
        /// alRowsInRungs. Each step records a Wire found at row i, then stops if a cell sits beside
        /// row i + 1, that wire's lower end; only after that does a missing wire end the walk.
        /// Example: wires at rows 2 and 3 and a cell at row 4 return 3.
        /// </summary>
        public int getConnectedWireBottom()
        {
            int bottomRow = this.wireSelected.iRow;
            int rows = (int)this.alRowsInRungs[wireSelected.iRung - 1];
            for (int i = this.wireSelected.iRow; i < rows; i++)
            {
                bool bIsWire = false;
                for (int j = 0; j < this.alWires.Count; j++)
                {
                    Wire wire = (Wire)this.alWires[j];
                    if (wire.iRung == wireSelected.iRung && wire.iColumn == wireSelected.iColumn && wire.iRow == i)
                    {
                        bottomRow = i;
                        bIsWire = true;
                        break;
                    }
                }
                for (int j = 0; j < this.alCells.Count; j++)
                {
                    cell cell = (cell)this.alCells[j];
                    if (cell.iRung == wireSelected.iRung && ((cell.iColumn == wireSelected.iColumn || cell.iColumn == wireSelected.iColumn + 1) && cell.iRow == i + 1))
                    {
                        return bottomRow;
                    }
                }
                if (!bIsWire)
                {
                    break;
                }
            }
            return bottomRow;
        }

        /// <summary>
        /// Hit test for the input-parameter block. The point must be below the column labels, above
        /// the block's bottom edge and right of the row and rung labels, with unplacedCell at
        /// column 4 or less (12 in a flowchart). The bottom edge moves with scrolling: label height
        /// 20, three parameter rows, scroll value 1 and cell height 50 give 20 + 2 × 50 = 120.
        /// Entering or leaving the area triggers one repaint, tracked by
        /// bWasInsideProgramSettingsLastTime.
        /// </summary>
        public bool mouseOverInputParameters()
        {
            int iWrapLimit = 4;
            if (myType == Form2.ProjectType.FlowChart)
            {
                iWrapLimit = 12;
            }
            int iInputParametersBottom = ProgramSettings.iColumnLabelHeight + (iSubInputParameterCellsHigh - vScrollBar1.Value) * drawingMain.getCellHeight(myType);
            if (iY <= iInputParametersBottom && unplacedCell.iColumn <= iWrapLimit && iX > ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(myType) && iY > ProgramSettings.iColumnLabelHeight)
            {
                if (!bWasInsideProgramSettingsLastTime)
                {
                    this.Invalidate();
                }
                bWasInsideProgramSettingsLastTime = true;
                return true;
            }
            if (bWasInsideProgramSettingsLastTime)
            {
                this.Invalidate();
                bWasInsideProgramSettingsLastTime = false;
            }
            return false;
        }

        /// <summary>
        /// Hit test for the comment icon. It is checked only when unplacedCell is at column 1 row 1
        /// and the row under iYCoordOld is within iTotalRowCount. The icon is a box 29 wide and 24
        /// high at the comment offsets.
        /// </summary>
        public bool mouseOverComment()
        {
            ProgramSettings mySettings = myParentForm.mySettings;
            int iRowHover = iYCoordOld / drawingMain.getCellHeight(this.myType) + 1;
            if (unplacedCell.iColumn == 1 && unplacedCell.iRow == 1 && iRowHover <= iTotalRowCount)
            {
                // The vertical test uses the position within the current cell, after removing the
                // 30-unit debug shift. Example: cell height 50, label height 20 and iY 95 give (95
                // - 20) % 50 = 25 before that shift.
                int tempModulteDivision = (iY - ProgramSettings.iColumnLabelHeight) % drawingMain.getCellHeight(this.myType);
                int iCommentDebugModeOffset = 0;
                if (myParentForm.bDebugMode)
                {
                    iCommentDebugModeOffset = 30;
                }
                if (iX > ProgramSettings.getCommentMinOffsetX(myType) &&
                    iX < (ProgramSettings.getCommentMinOffsetX(myType) + 29) &&
                    tempModulteDivision - iCommentDebugModeOffset > ProgramSettings.getCommentMinOffsetY(myType) &&
                    tempModulteDivision - iCommentDebugModeOffset < (ProgramSettings.getCommentMinOffsetY(myType) + 24))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True only in debug mode: anywhere on a ladder program, or over a flowchart cell that is
        /// not a wire router, start or flow comment.
        /// </summary>
        public bool mouseOverBreakPoint()
        {
            if (myParentForm.bDebugMode)
            {
                if (myType == Form2.ProjectType.LadderLogic)
                {
                    return true;
                }
                if (iCellHoveringOver > -1)
                {
                    cell cell = (cell)alCells[iCellHoveringOver];
                    if ((cell.CellType != cell.types.wireRouter) && (cell.CellType != cell.types.start) && (cell.CellType != cell.types.flowComment))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Commits a wire from cellWirePoint to cellWireExtension as blank horizontal cells along
        /// one row plus vertical Wire entries in one column. Both ends are first sorted into
        /// left/right columns and top/bottom rows. historyAdd and the warning update run whether or
        /// not the extension is valid.
        /// </summary>
        public void placeWireExtention()
        {
            int Rung = this.cellWireExtension.iRung;
            int iColumnRight;
            int iColumnLeft;
            if (this.cellWirePoint.iColumn < this.cellWireExtension.iColumn)
            {
                iColumnRight = this.cellWireExtension.iColumn;
                iColumnLeft = this.cellWirePoint.iColumn;
            }
            else
            {
                iColumnRight = this.cellWirePoint.iColumn;
                iColumnLeft = this.cellWireExtension.iColumn;
            }
            int iRowBottom;
            int iRowTop;
            if (this.cellWirePoint.iRow < this.cellWireExtension.iRow)
            {
                iRowBottom = this.cellWireExtension.iRow;
                iRowTop = this.cellWirePoint.iRow;
            }
            else
            {
                iRowBottom = this.cellWirePoint.iRow;
                iRowTop = this.cellWireExtension.iRow;
            }
            int horzontalRow = 0;
            int verticalColumn = 0;
            // For left or right, the horizontal lies on the wire point's row and the vertical sits
            // at the extension's column - 1, its left edge. For up or down, the horizontal lies on
            // the extension's row and the vertical at the point's column - 1. With no direction,
            // both stay 0.
            if (this.directionWireExtension == direction.right || this.directionWireExtension == direction.left)
            {
                horzontalRow = this.cellWirePoint.iRow;
                verticalColumn = this.cellWireExtension.iColumn - 1;
            }
            else if (this.directionWireExtension == direction.up || this.directionWireExtension == direction.down)
            {
                horzontalRow = this.cellWireExtension.iRow;
                verticalColumn = this.cellWirePoint.iColumn - 1;
            }
            if (bWireExtensionValid)
            {
                // The upper end is exclusive in both loops. Example: point at row 2 column 3,
                // extension at row 4 column 6, direction right. This gives blanks at row 2 columns
                // 3, 4 and 5, and Wires at column 5 rows 2 and 3, each joining one row to the
                // next.
                for (int column = iColumnLeft; column < iColumnRight; column++)
                {
                    createBlankHorizontalCell(cell.types.blankHorizontal, cellWirePoint.iRung, horzontalRow, column, -1);
                }
                for (int row = iRowTop; row < iRowBottom; row++)
                {
                    Wire myWire = new Wire();
                    myWire.iRung = cellWirePoint.iRung;
                    myWire.iColumn = verticalColumn;
                    myWire.iRow = row;
                    alWires.Add(myWire);
                }
                // After the grid changes, rung sizes and visible columns are recomputed, then
                // clickMouse runs.
                adjustRungs(false);
                adjustNumOfVisiableColumns(false);
                clickMouse();

            }
            historyAdd();
            Warning.updateWarningsAndUsedBits(myParentForm);
        }

        /// <summary>
        /// First click of a wire. When the point is valid, the pending cell becomes a wire
        /// extension and cellWireExtension starts as a copy of the point's data, so the next click
        /// goes to placeWireExtention.
        /// </summary>
        public void placeWirePoint()
        {
            if (bWirePointValid)
            {
                this.bWireExtensionValid = getWireExtensionValid();
                this.unplacedCell.CellType = cell.types.wireExtension;
                this.cellWireExtension = cell.transferDataOnly(this.cellWirePoint);
                this.cellWireExtension.CellType = cell.types.wireExtension;
            }
        }

        /// <summary>
        /// Decides whether a wire from cellWirePoint to cellWireExtension in directionWireExtension
        /// may be placed. General rules come first, then per-direction checks that the new segments
        /// neither overlap existing Wires nor cross cells; the first failed test returns false.
        /// </summary>
        public bool getWireExtensionValid()
        {
            // wire cannot extend into the first column
            if (this.cellWireExtension.iColumn == 1)
            {
                return false;
            }
            // wire past the coil column is invalid
            if (this.cellWirePoint.iRung - 1 >= 0 && this.cellWireExtension.iColumn > (int)this.alCoilColumn[this.cellWirePoint.iRung - 1])
            {
                return false;
            }

            // Both ends must be on the same rung, and the extension may not reach row 0.
            if (this.cellWireExtension.iRung != this.cellWirePoint.iRung)
            {
                return false;
            }

            if (this.cellWireExtension.iRow < 1)
            {
                return false;
            }

            switch (directionWireExtension)
            {
                case direction.up:
                    // Up walks the rows from the point's row - 1 to the extension row, testing the
                    // vertical's column (the point's column - 1); point row 5 and extension row 3
                    // visit rows 4 and 3. A Wire already at row i3 rejects, as does one at i3 - 1
                    // when the extension's column differs from the point's.
                    for (int i3 = cellWirePoint.iRow - 1; i3 >= cellWireExtension.iRow; i3--)
                    {
                        for (int i4 = 0; i4 < alWires.Count; i4++)
                        {
                            Wire wire = (Wire)alWires[i4];
                            if (wire.iRung == cellWirePoint.iRung && wire.iColumn == cellWirePoint.iColumn - 1)
                            {
                                if (wire.iRow == i3)
                                {
                                    return false;
                                }
                                if (wire.iRow == i3 - 1 && cellWirePoint.iColumn != cellWireExtension.iColumn)
                                {
                                    return false;
                                }
                            }
                        }

                        if (!upDownVerticalCellCross(i3))
                        {
                            return false;
                        }

                        if (!upDownTurn(i3))
                        {
                            return false;
                        }
                    }

                    if (!upDownHorizontalOverlap())
                    {
                        return false;
                    }

                    break;

                // For left and right, a vertical is tested only when the rows differ. Its bounds
                // are the rows strictly between the two ends.
                case direction.right:
                    {
                        int iVerticalMax = 0;
                        int iVerticalMin = 0;

                        if (cellWireExtension.iRow < cellWirePoint.iRow)
                        {
                            iVerticalMax = cellWirePoint.iRow - 1;
                            iVerticalMin = cellWireExtension.iRow + 1;
                        }
                        else if (cellWireExtension.iRow > cellWirePoint.iRow)
                        {
                            iVerticalMax = cellWireExtension.iRow - 1;
                            iVerticalMin = cellWirePoint.iRow + 1;
                        }
                        // With equal rows both bounds stay 0, so only the horizontal test runs.
                        if (iVerticalMax > 0)
                        {
                            if (!leftRightVerticalCrossing(iVerticalMax, iVerticalMin))
                            {
                                return false;
                            }
                            if (!leftRightHorizontalBend())
                            {
                                return false;
                            }
                        }

                        if (!leftRightHorizontalCrossing(cellWireExtension.iColumn, cellWirePoint.iColumn, 0))
                        {
                            return false;
                        }

                        break;
                    }

                // Down mirrors up with the row tests swapped. A Wire at i3 - 1 already joins i3 -
                // 1 to i3, and one at i3 conflicts only when the columns differ.
                case direction.down:
                    for (int i3 = cellWirePoint.iRow + 1; i3 <= cellWireExtension.iRow; i3++)
                    {
                        for (int i4 = 0; i4 < alWires.Count; i4++)
                        {
                            Wire wire = (Wire)alWires[i4];
                            if (wire.iRung == cellWirePoint.iRung && wire.iColumn == cellWirePoint.iColumn - 1)
                            {
                                if (wire.iRow == i3 - 1)
                                {
                                    return false;
                                }
                                if (wire.iRow == i3 && cellWirePoint.iColumn != cellWireExtension.iColumn)
                                {
                                    return false;
                                }
                            }
                        }
                        if (!upDownVerticalCellCross(i3))
                        {
                            return false;
                        }
                        if (!upDownTurn(i3))
                        {
                            return false;
                        }
                    }
                    if (!upDownHorizontalOverlap())
                    {
                        return false;
                    }
                    break;

                case direction.left:
                    {
                        int iVerticalMax = 0;
                        int iVerticalMin = 0;

                        if (cellWireExtension.iRow < cellWirePoint.iRow)
                        {
                            iVerticalMax = cellWirePoint.iRow - 1;
                            iVerticalMin = cellWireExtension.iRow + 1;
                        }
                        else if (cellWireExtension.iRow > cellWirePoint.iRow)
                        {
                            iVerticalMax = cellWireExtension.iRow - 1;
                            iVerticalMin = cellWirePoint.iRow + 1;
                        }
                        if (iVerticalMax > 0)
                        {
                            if (!leftRightVerticalCrossing(iVerticalMax, iVerticalMin))
                            {
                                return false;
                            }
                            if (!leftRightHorizontalBend())
                            {
                                return false;
                            }
                        }

                        // Left swaps the bounds and uses offset 1. Either way,
                        // leftRightHorizontalCrossing tests cells in the same columns
                        // placeWireExtention fills.
                        if (!leftRightHorizontalCrossing(cellWirePoint.iColumn, cellWireExtension.iColumn, 1))
                        {
                            return false;
                        }

                        break;
                    }
            }
            return true;
        }

        /// <summary>
        /// When the rows differ, rejects a cell on the wire point's row just past the vertical, on
        /// the side away from the horizontal run: column extension for a right extension, extension
        /// - 1 for a left one.
        /// </summary>
        public bool leftRightHorizontalBend()
        {
            int zeroOrOne = 0;
            if (directionWireExtension == direction.left)
            {
                zeroOrOne = 1;
            }
            for (int i3 = 0; i3 < alCells.Count; i3++)
            {
                cell tempCell = (cell)alCells[i3];
                if (tempCell.iColumn + zeroOrOne == cellWireExtension.iColumn && tempCell.iRung == cellWireExtension.iRung && tempCell.iRow == cellWirePoint.iRow && cellWirePoint.iRow != cellWireExtension.iRow)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the vertical a left or right extension would add at column extension - 1. For
        /// each row from iMax down to iMin, it rejects a Wire on the vertical's end segment (the
        /// extension row going up, the row above it going down) and any cell on either side of the
        /// vertical. Last, when the rows differ, it rejects a Wire in that column on the point's
        /// row or the row above. If iMin exceeds iMax, only that final check runs.
        /// </summary>
        public bool leftRightVerticalCrossing(int iMax, int iMin)
        {
            for (int i3 = iMax; i3 >= iMin; i3--)
            {
                for (int i4 = 0; i4 < alWires.Count; i4++)
                {
                    Wire wire = (Wire)alWires[i4];
                    if (wire.iRung == cellWireExtension.iRung && wire.iColumn == cellWireExtension.iColumn - 1)
                    {
                        if (wire.iRow == cellWireExtension.iRow && cellWireExtension.iRow < cellWirePoint.iRow)
                        {
                            return false;
                        }
                        if (wire.iRow == cellWireExtension.iRow - 1 && cellWireExtension.iRow > cellWirePoint.iRow)
                        {
                            return false;
                        }
                    }
                }
                for (int i4 = 0; i4 < alCells.Count; i4++)
                {
                    cell cell = (cell)alCells[i4];
                    if (cell.iRung == cellWireExtension.iRung && cell.iColumn == cellWireExtension.iColumn && cell.iRow == i3)
                    {
                        return false;
                    }
                    if (cell.iRung == cellWireExtension.iRung && cell.iColumn + 1 == cellWireExtension.iColumn && cell.iRow == i3)
                    {
                        return false;
                    }
                }
            }
            for (int i3 = 0; i3 < alWires.Count; i3++)
            {
                Wire wire = (Wire)alWires[i3];
                if (wire.iRung == this.cellWireExtension.iRung && wire.iColumn == this.cellWireExtension.iColumn - 1 && (wire.iRow == this.cellWirePoint.iRow || wire.iRow == this.cellWirePoint.iRow - 1) && this.cellWirePoint.iRow != this.cellWireExtension.iRow)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks the horizontal run on the wire point's row between iMin and iMax. First, a
        /// vertical Wire at column i3 - 1, for any column i3 strictly between them on that row or
        /// the row above, rejects. Then any cell on that row in columns iMin to iMax - 1 rejects.
        /// Example: iMin 3 and iMax 6 test wires at columns 3 and 4 and cells at columns 3, 4 and
        /// 5.
        /// </summary>
        public bool leftRightHorizontalCrossing(int iMax, int iMin, int iCellColumnOffset)
        {
            for (int i3 = iMin + 1; i3 <= iMax - 1; i3++)
            {
                for (int i4 = 0; i4 < alWires.Count; i4++)
                {
                    Wire item = (Wire)alWires[i4];
                    if (item.iRung == cellWireExtension.iRung && item.iColumn == i3 - 1 && (item.iRow == cellWirePoint.iRow || item.iRow == cellWirePoint.iRow - 1))
                    {
                        return false;
                    }
                }
            }
            // The offset is added to both the loop range and the cell column, so offset 1 tests
            // the same cells as offset 0.
            for (int i3 = iMin + iCellColumnOffset; i3 <= iMax - 1 + iCellColumnOffset; i3++)
            {
                for (int j = 0; j < alCells.Count; j++)
                {
                    cell cell = (cell)alCells[j];
                    if (cell.iColumn + iCellColumnOffset == i3 && cell.iRung == cellWirePoint.iRung && cell.iRow == cellWirePoint.iRow)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
