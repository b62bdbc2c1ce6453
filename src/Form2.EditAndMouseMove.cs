/*
 * Handles editing of the drawing grid: cut, copy, paste and delete of cells and wires, the
 * right-click menu, the tag dialog, and checks on where a wire may be routed. Mouse movement flows
 * from Form2_MouseMove, which stores unscaled coordinates in iX and iY, into mouseMove. mouseMove
 * snaps a wire point or wire extension to the grid, updates the carried cell, tracks hover and
 * starts a drag by cutting the selected cell. alCells, alWires, cellSelected, unplacedCell,
 * cellClipboard, cellWirePoint and cellWireExtension are shared by all of these methods. Deleting
 * goes deleteCell, then deleteWire, then gridChangeOccured, with history and warnings updated
 * along the way.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;

namespace Renrorio
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Checks that the horizontal leg between cellWirePoint and cellWireExtension, in the wire
        /// point's rung, is free. Only the columns strictly between the two ends are scanned, right
        /// to left, and the first blocking wire or cell returns false. When both ends share a
        /// column neither branch runs and the result is true. For example, point column 6 and
        /// extension column 3 scan columns 5 and 4.
        /// </summary>
        public bool upDownHorizontalOverlap()
        {
            if (cellWirePoint.iColumn > cellWireExtension.iColumn)
            {
                // Extension is left of the point. A wire blocks when it sits one column left of
                // the scanned column, in the point's rung, on the extension's row or the row above
                // it.
                for (int iColumn = cellWirePoint.iColumn - 1; iColumn >= cellWireExtension.iColumn + 1; --iColumn)
                {
                    for (int index2 = 0; index2 < alWires.Count; ++index2)
                    {
                        Wire wire = (Wire)alWires[index2];
                        if (wire.iColumn == iColumn - 1 && wire.iRung == cellWirePoint.iRung && (wire.iRow == cellWireExtension.iRow || wire.iRow == cellWireExtension.iRow - 1))
                            return false;
                    }
                    for (int index2 = 0; index2 < alCells.Count; ++index2)
                    {
                        cell cell = (cell)alCells[index2];
                        // In this branch a cell is tested one column left of the scanned column,
                        // on the extension's row.
                        if (cell.iColumn == iColumn - 1 && cell.iRung == cellWirePoint.iRung && (cell.iRow == cellWireExtension.iRow && cellWireExtension.iColumn != iColumn))
                            return false;
                    }
                }
            }
            else if (cellWirePoint.iColumn < cellWireExtension.iColumn)
            {
                for (int iColumn = cellWireExtension.iColumn - 1; iColumn >= cellWirePoint.iColumn + 1; --iColumn)
                {
                    for (int index2 = 0; index2 < alWires.Count; ++index2)
                    {
                        Wire wire = (Wire)alWires[index2];
                        if (wire.iColumn == iColumn - 1 && wire.iRung == cellWirePoint.iRung && (wire.iRow == cellWireExtension.iRow || wire.iRow == cellWireExtension.iRow - 1))
                            return false;
                    }
                    for (int index2 = 0; index2 < alCells.Count; ++index2)
                    {
                        cell cell = (cell)alCells[index2];
                        // In this branch cells are tested at the scanned column itself, not one
                        // column to its left.
                        if (cell.iColumn == iColumn && cell.iRung == cellWirePoint.iRung && (cell.iRow == cellWireExtension.iRow && cellWireExtension.iColumn != iColumn))
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Only the extension's row is checked, so every other row returns true. There it rejects a
        /// turn when a cell in the point's rung sits at the point's column or one column left, and
        /// the two ends are in different columns, which means the path turns on that row.
        /// </summary>
        public bool upDownTurn(int iRow)
        {
            if (iRow == cellWireExtension.iRow)
            {
                for (int index = 0; index < alCells.Count; ++index)
                {
                    cell cell = (cell)alCells[index];
                    if ((cell.iRung == cellWirePoint.iRung && cell.iRow == iRow && cell.iColumn == cellWirePoint.iColumn) && cellWirePoint.iColumn != cellWireExtension.iColumn ||
                        (cell.iRung == cellWirePoint.iRung && cell.iRow == iRow && (cell.iColumn == cellWirePoint.iColumn - 1) && cellWirePoint.iColumn != cellWireExtension.iColumn))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rejects a vertical run through an intermediate row when a cell in the point's rung
        /// occupies the point's column or the column to its left. The two end rows are skipped and
        /// return true, because the turn there is judged by upDownTurn.
        /// </summary>
        public bool upDownVerticalCellCross(int iRow)
        {
            if (iRow != cellWirePoint.iRow && iRow != cellWireExtension.iRow)
            {
                for (int index = 0; index < alCells.Count; ++index)
                {
                    cell cell = (cell)alCells[index];
                    if ((cell.iRung == cellWirePoint.iRung && cell.iRow == iRow && cell.iColumn == cellWirePoint.iColumn) ||
                        (cell.iRung == cellWirePoint.iRung && cell.iRow == iRow && cell.iColumn == cellWirePoint.iColumn - 1))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the context menu from nothing on each call, appending items in display order.
        /// Type checks use the hovered cell, while rung and row limits use cellSelected.
        /// </summary>
        public void setupRightClickMenu()
        {
            // iCellHoveringOver must index alCells here, because -1 makes the ArrayList indexer
            // throw.
            cell cellHovered = (cell)this.alCells[this.iCellHoveringOver];
            this.rightClickMenu.Items.Clear();
            // Cut, Copy and Delete are left off only for a blank horizontal cell on row 1.
            if (cellHovered.CellType != cell.types.blankHorizontal || cellHovered.iRow != 1)
            {
                this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemCut);
                this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemCopy);
                this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemDelete);
            }
            // Projects that are not ladder logic get no rung, row or column items.
            if (this.myType != ProjectType.LadderLogic)
                return;
            this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemRungInsertAbove);
            // Insert Below is left off when the selected rung index equals alRowsInRungs.Count -
            // 1.
            if (this.cellSelected.iRung != this.alRowsInRungs.Count - 1)
                this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemRungInsertBelow);
            this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemRungDelete);
            this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.mySeperator2);
            // Row insert above needs a row past 1. Row insert below needs a row less than the
            // rung's row count minus one, read from alRowsInRungs at iRung - 1.
            if (this.cellSelected.iRow > 1)
                this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemRowInsertAbove);
            if (this.cellSelected.iRow < (int)this.alRowsInRungs[this.cellSelected.iRung - 1] - 1)
                this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemRowInsertBelow);
            this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemRowDelete);
            this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.mySeperator3);
            this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemColumnInsertBefore);
            // Insert After is offered only for blank horizontal, contact and compare cells.
            if (cell.typeCheck(cellHovered.CellType, cell.typesDrawing.blankHorizontal) || cell.typeCheck(cellHovered.CellType, cell.typesDrawing.contact) || cell.typeCheck(cellHovered.CellType, cell.typesDrawing.compare))
                this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemColumnInsertAfter);
            this.rightClickMenu.Items.Insert(this.rightClickMenu.Items.Count, this.itemColumnDelete);
        }

        private void panelOverride1_Click(object sender, EventArgs e)
        {
        }

        public void clickMouse()
        {
            this.cl();
        }

        /// <summary>
        /// Edits a data-only copy of the local tag dictionary in the modal Addresses dialog. The
        /// copy is committed back whatever button closed the dialog, and warnings are recomputed
        /// after that commit so they see the new tags. Only an OK result adds a history entry.
        /// </summary>
        public void AddressesFunction()
        {
            dictionaryConnections tagData = connection.transferDictConnsDataOnly(this.dictTagsSoftwareLocal);
            tagPickerData tagOptions = new tagPickerData();
            tagOptions.vtElement = this.vtAll;
            Addresses addresses = new Addresses(tagData, ref tagOptions, false, false, this.bIsProject, true, false, this.myParentForm.ipModule, this.myParentForm);
            addresses.bDontSelectOnClick = true;
            DialogResult dialogResult = addresses.ShowDialog();
            addresses.Dispose();
            connection.commitDictChanges(this.dictTagsSoftwareLocal, tagData, this.bIsProject);
            Warning.updateWarningsAndUsedBits(this.myParentForm);
            if (dialogResult == DialogResult.OK)
                this.historyAdd();
            this.Refresh();
        }

        public void adjustFormSize(bool bRefresh)
        {
            // Visible columns are the unscaled width less the rung label and row label widths,
            // divided by the cell width and truncated. For example, width 1000 at scale 1, labels
            // 60 and 40, and cell width 90 give 900 / 90 = 10.
            this.iVisiableColumns = (int)((this.Width / this.myParentForm.fScale - ProgramSettings.getRungLabelWidth(this.myType) - ProgramSettings.iRowLabelWidth) / drawingMain.getCellWidth(this.myType));
            // Any horizontal wire selection is dropped because the column layout may change.
            this.alSelectedHorizontalWires = new ArrayList();
            this.adjustNumOfVisiableColumns(false);
            this.adjustHeight();
            if (!bRefresh)
                return;
            this.Refresh();
        }

        private void buttonPressed(PreviewKeyDownEventArgs e)
        {
            int keyValue = e.KeyValue;
            // Only Backspace gets past this guard, and every other key, T included, returns.
            if (keyValue == (int)Keys.T || keyValue != (int)Keys.Back)
                return;
            // If cellSelected is not in alCells, IndexOf gives -1, so deleteCell skips the cell
            // and only deletes a selected wire.
            this.deleteCell(this.alCells.IndexOf(this.cellSelected), false, true);
            this.Refresh();
        }

        public void editCut()
        {
            // A blank horizontal cell is never put on the clipboard, but it is still deleted
            // below.
            if (this.cellSelected.CellType != cell.types.blankHorizontal)
            {
                this.cellClipboard = cell.transferDataOnly(this.cellSelected);
                // Clipboard and unplacedCell share one data copy, so the cut cell follows the
                // pointer until it is placed. Unlike editCopy, its flow links are kept.
                this.unplacedCell = this.cellClipboard;
            }
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            this.deleteCell(this.alCells.IndexOf(this.cellSelected), false, false);
            stopwatch.Stop();
            // Redraw is skipped while the button is down, as during a drag started from mouseMove.
            if (this.bMouseDown)
                return;
            this.Refresh();
        }

        /// <summary>
        /// iCell of -1 skips all cell work, but the selected wire is still deleted and history is
        /// still added. iRung stays -1 in that case, so warnings are only recomputed when a cell
        /// was handled.
        /// </summary>
        public void deleteCell(int iCell, bool bFromDeleteColumn, bool bUpdateBuffer)
        {
            int iRung = -1;
            bool bCleared = false;
            if (iCell > -1)
            {
                cell cellDeleted = (cell)this.alCells[iCell];
                cellDeleted.sDescription = "";
                if (this.myType == ProjectType.FlowChart)
                {
                    // In flow charts, yes and no links are matched by row and column, not by
                    // reference. Every link pointing at the deleted position is cleared so nothing
                    // refers to a removed cell.
                    for (int index2 = 0; index2 < this.alCells.Count; ++index2)
                    {
                        cell cellReferencing = (cell)this.alCells[index2];
                        if (cellReferencing.cellYes != null && cellReferencing.cellYes.iRow == cellDeleted.iRow && cellReferencing.cellYes.iColumn == cellDeleted.iColumn)
                            cellReferencing.cellYes = null;
                        if (cellReferencing.cellNo != null && cellReferencing.cellNo.iRow == cellDeleted.iRow && cellReferencing.cellNo.iColumn == cellDeleted.iColumn)
                            cellReferencing.cellNo = null;
                    }
                }
                iRung = cellDeleted.iRung;
                this.iCellHoveringOver = -1;
                if (cell.typeCheck(cellDeleted.CellType, cell.typesDrawing.blankHorizontal) || cell.typeCheck(cellDeleted.CellType, cell.typesDrawing.contact) || cell.typeCheck(cellDeleted.CellType, cell.typesDrawing.compare))
                {
                    // On a ladder row 1, unless a column is being deleted, the cell becomes a
                    // blank horizontal instead of being removed, which keeps the rung's main line
                    // in place.
                    if (cellDeleted.iRow == 1 && !bFromDeleteColumn && this.myType == ProjectType.LadderLogic)
                    {
                        cellDeleted.CellType = cell.types.blankHorizontal;
                    }
                    else
                    {
                        this.alCells.RemoveAt(iCell);
                        // When the selection is a blank horizontal wire, one cell per column from
                        // iWireLeft to iWireRight is removed on the selected row. The break after
                        // each removal keeps the index loop valid after RemoveAt.
                        if (!bFromDeleteColumn && this.cellSelected.CellType == cell.types.blankHorizontal)
                        {
                            for (int iColumn = this.iWireLeft; iColumn <= this.iWireRight; ++iColumn)
                            {
                                for (int index3 = 0; index3 < this.alCells.Count; ++index3)
                                {
                                    cell cellWireSegment = (cell)this.alCells[index3];
                                    if (cellWireSegment.iRung == this.cellSelected.iRung && cellWireSegment.iRow == this.cellSelected.iRow && cellWireSegment.iColumn == iColumn)
                                    {
                                        this.alCells.RemoveAt(index3);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (cell.typeCheck(cellDeleted.CellType, cell.typesDrawing.coil) || cell.typeCheck(cellDeleted.CellType, cell.typesDrawing.function) || cell.typeCheck(cellDeleted.CellType, cell.typesDrawing.comment))
                {
                    // Finds the highest rung in use. The deleted cell is still in alCells here, so
                    // the result is at least that cell's own rung.
                    int iHighestRung = 0;
                    for (int index2 = 0; index2 < this.alCells.Count; ++index2)
                    {
                        if (((cell)this.alCells[index2]).iRung > iHighestRung)
                            iHighestRung = ((cell)this.alCells[index2]).iRung;
                    }
                    // A coil, function or comment on the highest rung is left unchanged, except in
                    // flow charts.
                    if (cellDeleted.iRung != iHighestRung)
                    {
                        if (this.myType == ProjectType.LadderLogic)
                        {
                            // In ladder logic the cell stays in place as a noop, with its one-shot
                            // flag, specific data and size overrides reset. bCleared records this
                            // because the type is now noop.
                            cellDeleted.CellType = cell.types.noop;
                            cellDeleted.bOneShot = false;
                            cellDeleted.specific = null;
                            bCleared = true;
                            cellDeleted.iCellHeightOverride = -1;
                            cellDeleted.iCellsWideOverride = -1;
                        }
                        else if (this.myType != ProjectType.FlowChart)
                            this.alCells.RemoveAt(iCell);
                    }
                    // Flow chart cells of these kinds are removed whatever their rung.
                    if (this.myType == ProjectType.FlowChart)
                        this.alCells.RemoveAt(iCell);
                }
                // The selection is reset unless a column delete drives this call, so column
                // deletion can go on using the current selection.
                if ((cellDeleted.CellType != cell.types.noop || bCleared) && !bFromDeleteColumn)
                {
                    this.cellSelected = new cell();
                    this.deselectWire();
                }
            }
            Stopwatch stopwatch = new Stopwatch();
            // Runs whether or not a cell was handled, so the same call also deletes a selected
            // wire and triggers gridChangeOccured.
            this.deleteWire(false, bUpdateBuffer);
            this.historyAdd();
            stopwatch.Start();
            if (iRung > -1)
                Warning.updateWarningsAndUsedBits(this.myParentForm);
            stopwatch.Stop();
        }

        /// <summary>
        /// Removes the selected wire one row at a time, from iWireRowTop to iWireRowBottom, taking
        /// at most one wire per row with matching rung and column. gridChangeOccured runs even when
        /// no wire is selected.
        /// </summary>
        public void deleteWire(bool bFromDeleteColumn, bool bUpdateBuffer)
        {
            if (this.iWireSelected > -1)
            {
                for (int iRow = this.iWireRowTop; iRow <= this.iWireRowBottom; ++iRow)
                {
                    for (int index = 0; index < this.alWires.Count; ++index)
                    {
                        Wire wire = (Wire)this.alWires[index];
                        if (wire.iRung == this.wireSelected.iRung && wire.iColumn == this.wireSelected.iColumn && wire.iRow == iRow)
                        {
                            this.alWires.RemoveAt(index);
                            break;
                        }
                    }
                }
                this.iWireSelected = -1;
                this.wireSelected = new Wire();
                // History is skipped during a column delete.
                if (!bFromDeleteColumn)
                    this.historyAdd();
            }
            this.gridChangeOccured();
        }

        /// <summary>
        /// Makes two separate data copies of the selection, one for the clipboard and one as the
        /// cell carried by the pointer. Flow links and their directions are cleared on both, so a
        /// pasted copy starts unconnected. Blank horizontal cells are not copied.
        /// </summary>
        public void editCopy()
        {
            if (cellSelected.CellType != cell.types.blankHorizontal)
            {
                cellClipboard = cell.transferDataOnly(cellSelected);
                cellClipboard.cellYes = null;
                cellClipboard.cellNo = null;
                cellClipboard.directionNoFrom = cell.direction.none;
                cellClipboard.directionNoTo = cell.direction.none;
                cellClipboard.directionYesFrom = cell.direction.none;
                cellClipboard.directionYesTo = cell.direction.none;
                this.unplacedCell = cell.transferDataOnly(this.cellSelected);
                this.unplacedCell.cellYes = null;
                this.unplacedCell.cellNo = null;
                this.unplacedCell.directionNoFrom = cell.direction.none;
                this.unplacedCell.directionNoTo = cell.direction.none;
                this.unplacedCell.directionYesFrom = cell.direction.none;
                this.unplacedCell.directionYesTo = cell.direction.none;
                // Passing true moves the new carried cell to the current pointer position at once.
                this.updateCellPosition(this.iX, this.iY, true);
                this.Refresh();
            }
        }

        private void itemCut_Click(object sender, EventArgs e)
        {
            this.editCut();
        }

        private void itemCopy_Click(object sender, EventArgs e)
        {
            this.editCopy();
        }

        private void itemDelete_Click(object sender, EventArgs e)
        {
            this.deleteCell(this.alCells.IndexOf(this.cellSelected), false, true);
            this.Refresh();
        }

        public void editPaste()
        {
            // Paste needs a clipboard cell with a real type and a valid drop position in
            // bUnplacedCellValid.
            if (this.cellClipboard == null || this.cellClipboard.CellType == cell.types.none || !this.bUnplacedCellValid)
                return;
            this.placeNewCell();
            // Clearing the clipboard makes a second paste do nothing until the next cut or copy.
            this.cellClipboard = null;
            this.Refresh();
        }

        private void Form2_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel scrolls the form itself, so the vertical value is read back after the
            // scroll.
            this.iVScrollValue = this.VerticalScroll.Value;
        }

        private void Form2_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                this.iHScrollValue = e.NewValue;
            else
                this.iVScrollValue = e.NewValue;
        }

        private void Form2_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.buttonPressed(e);
        }

        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.ck((Form2)sender);
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            this.Invalidate();
        }

        private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            this.Invalidate();
        }

        public void getElementsRunning()
        {
            // Rebuilds alElementsRunning from the visible cells and the local tag dictionary only.
            this.alElementsRunning = this.populateAlElements(this.alCellsVisiable, this.dictTagsSoftwareLocal);
        }

        /// <summary>
        /// Runs on every pointer move with iX and iY already unscaled. It applies a drag threshold,
        /// runtime leaf and object hover, wire or cell snapping, and general hover, then starts a
        /// drag when the button is held. bRedrawDone tracks whether a redraw already happened, so
        /// the end of the method does not draw twice.
        /// </summary>
        private void mouseMove()
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            // The press position is stored in screen pixels, so it is unscaled here to match iX
            // and iY.
            int iXAtDown = (int)(this.iXDown / this.myParentForm.fScale);
            int iYAtDown = (int)(this.iYDown / this.myParentForm.fScale);
            double dDistanceXSquared = Math.Pow(iXAtDown - this.iX, 2.0);
            if (this.iX > iYAtDown)
                dDistanceXSquared = Math.Pow(this.iX - iXAtDown, 2.0);
            double dDistanceYSquared = Math.Pow(iYAtDown - this.iY, 2.0);
            if (this.iY > iYAtDown)
                dDistanceYSquared = Math.Pow(this.iY - iYAtDown, 2.0);
            // While the button is held, moves within 15 units of the press point are ignored. For
            // example, a press at (100,100) and pointer at (110,108) give 100 + 64 = 164, which is
            // under 225, so nothing happens.
            if (this.hoverValues.bMouseDown && dDistanceXSquared + dDistanceYSquared <= Math.Pow(15.0, 2.0))
                return;
            int iDebugOffset = 0;
            // This block applies only while the runtime stop button is enabled. In debug mode a 30
            // unit offset is passed to flow hover tests.
            if (this.myParentForm.bnRuntimeStop.Enabled)
            {
                if (this.myParentForm.bDebugMode)
                    iDebugOffset = 30;
                this.myRuntimeInfo.iLeafHover = -1;
                if (this.myRuntimeInfo.iLeafSelected > -1)
                {
                    SubWithTagKeys swtk = this.myRuntimeInfo.getSelectedSWTK(this);
                    this.myRuntimeInfo.iDebugRunningObjectHover = -1;
                    float fLeafX = swtk.fDebugRunningXShift / this.myParentForm.fScale;
                    // Leaf tabs and object numbers occupy the strip 30 units high at the top.
                    if (this.iY < 30)
                    {
                        if (this.iX > fLeafX)
                        {
                            for (int index = 0; index < this.myRuntimeInfo.alAttachedLeafs.Count; ++index)
                            {
                                int iLeaf = (int)this.myRuntimeInfo.alAttachedLeafs[index];
                                // Widths add up from the selected entry's x shift, wide for the
                                // selected leaf and narrow for the rest. For example, a start of
                                // 100, narrow 40, wide 80 and leaves [3,5] with 5 selected give
                                // leaf 3 from 100 to 140 and leaf 5 from 140 to 220, so x 150
                                // hovers leaf 5.
                                fLeafX += this.myRuntimeInfo.iLeafSelected != (int)this.myRuntimeInfo.alAttachedLeafs[index] ? this.iUnitWidthSmall : this.iUnitWidthLarge;
                                if (this.iX < fLeafX)
                                {
                                    this.myRuntimeInfo.iLeafHover = iLeaf;
                                    break;
                                }
                            }
                        }
                        if (this.myRuntimeInfo.iLeafHover == -1)
                        {
                            float fObjectNumbersX = (swtk.fDebugRunningXShift + swtk.fDebugRunningXShiftNumberStart) / this.myParentForm.fScale;
                            if (this.iX > fObjectNumbersX)
                            {
                                for (int index = 0; index < swtk.alDebugRunningObjectNumberXOffsets.Count; ++index)
                                {
                                    // Offsets are measured from the start of the number area. The
                                    // first offset past the pointer wins, stored one-based so that
                                    // -1 still means none.
                                    if (this.iX < (float)swtk.alDebugRunningObjectNumberXOffsets[index] + fObjectNumbersX)
                                    {
                                        this.myRuntimeInfo.iDebugRunningObjectHover = index + 1;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    this.Invalidate();
                }
            }
            // A carried wire point or wire extension snaps to grid lines. With nothing carried,
            // the cell position under the pointer is updated.
            if (this.unplacedCell.CellType == cell.types.wirePoint)
                this.updateWirePointPosition(this.iX, this.iY);
            else if (this.unplacedCell.CellType == cell.types.wireExtension)
                this.updateWireExtensionPosition(this.iX, this.iY);
            else if (this.unplacedCell.CellType == cell.types.none)
                this.updateCellPosition(this.iX, this.iY, true);
            ArrayList alYes = new ArrayList();
            ArrayList alNo = new ArrayList();
            bool bYesToSelf = false;
            bool bNoToSelf = false;
            if (this.myType == ProjectType.FlowChart)
            {
                // In flow charts the hover index depends on whether a connection is being drawn.
                if (this.cellConnecting != null)
                    this.iCellHoveringOver = this.getCellIndexFlowHover(this.unplacedCell, this.iX, this.iY, true, iDebugOffset);
                else
                    this.iCellHoveringOver = this.getCellIndexFlowHover(this.unplacedCell, this.iX, this.iY, false, iDebugOffset);
            }
            bool bRedrawDone = false;
            // Hover zones are only checked when no cell is carried. The return value says whether
            // getHoverValues already redrew.
            if (this.unplacedCell.CellType == cell.types.none)
                bRedrawDone = this.getHoverValues();
            if (this.bMouseDown)
            {
                if (this.myType == ProjectType.FlowChart)
                {
                    // Before editCut removes the selected cell, cells whose yes or no links point
                    // at its position are collected, and self links are noted separately.
                    for (int index = 0; index < this.alCells.Count; ++index)
                    {
                        cell cell = (cell)this.alCells[index];
                        if (cell.cellYes != null && cell.cellYes.iRow == this.cellSelected.iRow && cell.cellYes.iColumn == this.cellSelected.iColumn)
                        {
                            if (cell.iRow == this.cellSelected.iRow && cell.iColumn == this.cellSelected.iColumn)
                                bYesToSelf = true;
                            else
                                alYes.Add(cell);
                        }
                        if (cell.cellNo != null && cell.cellNo.iRow == this.cellSelected.iRow && cell.cellNo.iColumn == this.cellSelected.iColumn)
                        {
                            if (cell.iRow == this.cellSelected.iRow && cell.iColumn == this.cellSelected.iColumn)
                                bNoToSelf = true;
                            else
                                alNo.Add(cell);
                        }
                    }
                }
                if (cell.typeCheck(this.cellSelected.CellType, cell.typesDrawing.contact) || cell.typeCheck(this.cellSelected.CellType, cell.typesDrawing.compare))
                {
                    // Contacts and compares start moving once the pointer's rung, row or column
                    // differs from the cell's, and in flow charts they start at once.
                    if (this.cellSelected.iRung != this.unplacedCell.iRung || this.cellSelected.iRow != this.unplacedCell.iRow || this.cellSelected.iColumn != this.unplacedCell.iColumn || this.myType == ProjectType.FlowChart)
                    {
                        this.bCellMoving = true;
                        this.editCut();
                        this.updateCellPosition(this.iX, this.iY, true);
                        this.Refresh();
                        bRedrawDone = true;
                    }
                }
                else if (cell.typeCheck(this.cellSelected.CellType, cell.typesDrawing.coil) || cell.typeCheck(this.cellSelected.CellType, cell.typesDrawing.function) || cell.typeCheck(this.cellSelected.CellType, cell.typesDrawing.comment))
                {
                    // Coils, functions and comments start moving only on a rung change, or at once
                    // in flow charts. This branch sets bRedrawDone without refreshing.
                    if (this.cellSelected.iRung != this.unplacedCell.iRung || this.myType == ProjectType.FlowChart)
                    {
                        this.bCellMoving = true;
                        this.editCut();
                        this.updateCellPosition(this.iX, this.iY, true);
                        bRedrawDone = true;
                    }
                }
                // The collected links are pointed at unplacedCell, which is the cut copy, so flow
                // connections follow the moving cell.
                for (int index = 0; index < alYes.Count; ++index)
                {
                    cell cell = (cell)alYes[index];
                    cell.cellYes = this.unplacedCell;
                }
                for (int index = 0; index < alNo.Count; ++index)
                {
                    cell cell = (cell)alNo[index];
                    cell.cellNo = this.unplacedCell;
                }
                if (bYesToSelf)
                    this.unplacedCell.cellYes = this.unplacedCell;
                if (bNoToSelf)
                    this.unplacedCell.cellNo = this.unplacedCell;
            }
            if (!bRedrawDone)
            {
                this.updateCellPosition(this.iX, this.iY, false);
                // Redraws only when the carried cell's grid position or type changed since the
                // last drawn pass. The data copy in cellDrawnLastPass is what the next call
                // compares against.
                if (this.cellDrawnLastPass.iRung != this.unplacedCell.iRung || this.cellDrawnLastPass.iColumn != this.unplacedCell.iColumn || (this.cellDrawnLastPass.iRow != this.unplacedCell.iRow || this.cellDrawnLastPass.CellType != this.unplacedCell.CellType))
                {
                    this.cellDrawnLastPass = cell.transferDataOnly(this.unplacedCell);
                    if (cell.typeCheck(this.unplacedCell.CellType, cell.typesDrawing.contact) || cell.typeCheck(this.unplacedCell.CellType, cell.typesDrawing.compare) || (cell.typeCheck(this.unplacedCell.CellType, cell.typesDrawing.coil) || cell.typeCheck(this.unplacedCell.CellType, cell.typesDrawing.function)) || (this.unplacedCell.CellType == cell.types.none || this.unplacedCell.CellType == cell.types.flowComment))
                        this.Refresh();
                }
            }
            stopwatch.Stop();
        }

        private void Form2_MouseMove(object sender, MouseEventArgs e)
        {
            // An event at the exact press point while the button is down is ignored.
            if (this.bMouseDown && e.X == this.iXDown && e.Y == this.iYDown)
                return;
            this.iX = (int)(e.X / this.myParentForm.fScale);
            this.iY = (int)(e.Y / this.myParentForm.fScale);
            // Forcing the update makes the snapping methods recompute even when the snapped
            // coordinates are unchanged.
            this.bForceCoordUpdate = true;
            this.mouseMove();
        }

        /// <summary>
        /// Tests hover zones in priority order: input parameters, comment, breakpoint, then row 0
        /// columns 1 to 4 with nothing carried. bMouseOverCommentLastScan makes entering the
        /// comment, breakpoint and header zones, or leaving any zone, cause exactly one refresh. It
        /// returns true when a refresh happened.
        /// </summary>
        public bool getHoverValues()
        {
            bool bRefreshed = false;
            bool bHoverFound = false;
            if (this.mouseOverInputParameters())
            {
                bHoverFound = true;
                this.hoverValues.hoverType = hoverOver.hoverTypes.subInputParameters;
            }
            else if (this.mouseOverComment())
            {
                bHoverFound = true;
                this.hoverValues.hoverType = hoverOver.hoverTypes.comment;
                if (!this.bMouseOverCommentLastScan)
                {
                    this.Refresh();
                    bRefreshed = true;
                }
                this.bMouseOverCommentLastScan = true;
            }
            else if (this.mouseOverBreakPoint())
            {
                bHoverFound = true;
                this.hoverValues.hoverType = hoverOver.hoverTypes.breakPoint;
                if (!this.bMouseOverCommentLastScan)
                {
                    this.Refresh();
                    bRefreshed = true;
                }
                this.bMouseOverCommentLastScan = true;
            }
            else if (this.unplacedCell.iRow == 0 && this.unplacedCell.iColumn <= 4 && (this.unplacedCell.iColumn > 0 && this.unplacedCell.CellType == cell.types.none))
            {
                this.hoverValues.hoverType = hoverOver.hoverTypes.none;
                if (!this.bMouseOverCommentLastScan)
                {
                    this.Refresh();
                    bRefreshed = true;
                }
                this.bMouseOverCommentLastScan = true;
            }
            else if (this.bMouseOverCommentLastScan)
            {
                this.hoverValues.hoverType = hoverOver.hoverTypes.none;
                this.Refresh();
                bRefreshed = true;
                this.bMouseOverCommentLastScan = false;
            }
            else if (this.iLastRung != this.unplacedCell.iRung)
            {
                this.Refresh();
                bRefreshed = true;
            }
            // iLastRung is read from hoverValues before any reset below, and the next call
            // compares it with unplacedCell's rung.
            this.iLastRung = this.hoverValues.iRung;
            if (!bHoverFound)
                this.hoverValues = new hoverOver();
            return bRefreshed;
        }

        /// <summary>
        /// Snaps X to the nearest vertical grid line, with the grid starting after the rung and row
        /// labels. For example, labels totalling 100, cell width 80 and x 230 give 270 - (170 % 80)
        /// = 260. Y snaps down to the row top below the column labels, so y 75 with label 20 and
        /// height 40 gives 75 - 15 = 60.
        /// </summary>
        public void updateWireExtensionPosition(int iX, int iY)
        {
            int iXCoordNew = iX + drawingMain.getCellWidth(this.myType) / 2 - (iX + drawingMain.getCellWidth(this.myType) / 2 - ProgramSettings.getRungLabelWidth(this.myType) - ProgramSettings.iRowLabelWidth) % drawingMain.getCellWidth(this.myType);
            int iYCoordNew = iY - (iY - ProgramSettings.iColumnLabelHeight) % drawingMain.getCellHeight(this.myType);
            // Nothing is recomputed or redrawn while the snapped point stays the same, unless a
            // recompute is forced.
            if (iXCoordNew == this.iXWireOld && iYCoordNew == this.iYWireOld && !this.bForceCoordUpdate)
                return;
            this.bForceCoordUpdate = false;
            this.iXWireOld = iXCoordNew;
            this.iYWireOld = iYCoordNew;
            // The snapped Y becomes a one-based grid row, offset by the vertical scroll, so 60 /
            // 40 + 1 with scroll 0 is row 2. Rows past iTotalRowCount leave the extension where it
            // was.
            int iGridRow = this.iYWireOld / drawingMain.getCellHeight(this.myType) + 1 + this.vScrollBar1.Value;
            if (iGridRow <= this.iTotalRowCount)
                this.setColumnRowRungAndYValues(iGridRow, this.cellWireExtension, this.iXWireOld);
            // Direction comes from the straight line between the two ends in one rung. A diagonal
            // position keeps the previous direction.
            if (this.cellWireExtension.iRung == this.cellWirePoint.iRung)
            {
                if (this.cellWireExtension.iColumn == this.cellWirePoint.iColumn)
                {
                    if (this.cellWireExtension.iRow > this.cellWirePoint.iRow)
                        this.directionWireExtension = direction.down;
                    else if (this.cellWireExtension.iRow < this.cellWirePoint.iRow)
                        this.directionWireExtension = direction.up;
                }
                else if (this.cellWireExtension.iRow == this.cellWirePoint.iRow)
                {
                    if (this.cellWireExtension.iColumn > this.cellWirePoint.iColumn)
                        this.directionWireExtension = direction.right;
                    else if (this.cellWireExtension.iColumn < this.cellWirePoint.iColumn)
                        this.directionWireExtension = direction.left;
                }
            }
            this.bWireExtensionValid = this.getWireExtensionValid();
            // If the first route fails, the other orientation is tried once: a vertical preference
            // switches to horizontal, or a horizontal one to vertical, and validity is checked
            // again.
            if (!this.bWireExtensionValid && this.cellWireExtension.iRung == this.cellWirePoint.iRung)
            {
                if (this.directionWireExtension == direction.up || this.directionWireExtension == direction.down)
                {
                    if (this.cellWireExtension.iColumn < this.cellWirePoint.iColumn)
                        this.directionWireExtension = direction.left;
                    else if (this.cellWireExtension.iColumn > this.cellWirePoint.iColumn)
                        this.directionWireExtension = direction.right;
                }
                else if (this.cellWireExtension.iRow < this.cellWirePoint.iRow)
                    this.directionWireExtension = direction.up;
                else if (this.cellWireExtension.iRow > this.cellWirePoint.iRow)
                    this.directionWireExtension = direction.down;
                this.bWireExtensionValid = this.getWireExtensionValid();
            }
            this.Refresh();
        }

        /// <summary>
        /// Snaps like updateWireExtensionPosition. Only ladder logic moves cellWirePoint and
        /// rechecks validity, while other project types just redraw.
        /// </summary>
        public void updateWirePointPosition(int iX, int iY)
        {
            int iXCoordNew = iX + drawingMain.getCellWidth(this.myType) / 2 - (iX + drawingMain.getCellWidth(this.myType) / 2 - ProgramSettings.getRungLabelWidth(this.myType) - ProgramSettings.iRowLabelWidth) % drawingMain.getCellWidth(this.myType);
            int iYCoordNew = iY - (iY - ProgramSettings.iColumnLabelHeight) % drawingMain.getCellHeight(this.myType);
            if (this.iXWireOld == iXCoordNew && this.iYWireOld == iYCoordNew && !this.bForceCoordUpdate)
                return;
            this.bForceCoordUpdate = false;
            this.iXWireOld = iXCoordNew;
            this.iYWireOld = iYCoordNew;
            int iGridRow = this.iYWireOld / drawingMain.getCellHeight(this.myType) + 1 + this.vScrollBar1.Value;
            if (this.myType == ProjectType.LadderLogic)
            {
                // A row past the last grid row makes the point invalid without moving it.
                if (iGridRow <= this.iTotalRowCount)
                {
                    this.setColumnRowRungAndYValues(iGridRow, this.cellWirePoint, this.iXWireOld);
                    this.bWirePointValid = this.getWirePointValid();
                }
                else
                    this.bWirePointValid = false;
            }
            this.Refresh();
        }

        /// <summary>
        /// Flow chart variant that moves the wire point within the grid but does not recompute
        /// bWirePointValid there. Rows past the grid mark it invalid.
        /// </summary>
        public void updateWirePointPositionFlow(int iX, int iY)
        {
            int iXCoordNew = iX + drawingMain.getCellWidth(this.myType) / 2 - (iX + drawingMain.getCellWidth(this.myType) / 2 - ProgramSettings.getRungLabelWidth(this.myType) - ProgramSettings.iRowLabelWidth) % drawingMain.getCellWidth(this.myType);
            int iYCoordNew = iY - (iY - ProgramSettings.iColumnLabelHeight) % drawingMain.getCellHeight(this.myType);
            if (this.iXWireOld == iXCoordNew && this.iYWireOld == iYCoordNew && !this.bForceCoordUpdate)
                return;
            this.bForceCoordUpdate = false;
            this.iXWireOld = iXCoordNew;
            this.iYWireOld = iYCoordNew;
            int iGridRow = this.iYWireOld / drawingMain.getCellHeight(this.myType) + 1 + this.vScrollBar1.Value;
            if (iGridRow <= this.iTotalRowCount)
                this.setColumnRowRungAndYValues(iGridRow, this.cellWirePoint, this.iXWireOld);
            else
                this.bWirePointValid = false;
            this.Refresh();
        }

        /// <summary>
        /// A point is rejected on column 1, on rung 0, or past the rung's coil column, read from
        /// alCoilColumn at iRung - 1. Otherwise it is valid when it touches a cell on either side
        /// of its grid line or an existing wire.
        /// </summary>
        public bool getWirePointValid()
        {
            if (this.cellWirePoint.iColumn == 1)
                return false;
            if (this.cellWirePoint.iRung == 0)
                return false;
            if (this.cellWirePoint.iColumn > (int)this.alCoilColumn[this.cellWirePoint.iRung - 1])
                return false;
            for (int index = 0; index < this.alCells.Count; ++index)
            {
                cell cell = (cell)this.alCells[index];
                // Matches a cell in the same rung and row at the point's column or the column to
                // its left. For example, a point at column 3, row 2 is valid next to a cell at
                // column 2 or 3 on row 2.
                if (cell.iRow == this.cellWirePoint.iRow && cell.iRung == this.cellWirePoint.iRung && (cell.iColumn == this.cellWirePoint.iColumn || cell.iColumn == this.cellWirePoint.iColumn - 1))
                    return true;
            }
            for (int index = 0; index < this.alWires.Count; ++index)
            {
                Wire wire = (Wire)this.alWires[index];
                // Matches a wire one column left in the same rung, on the point's row or the row
                // above, so a new wire may join a vertical wire already there.
                if (wire.iRung == this.cellWirePoint.iRung && wire.iColumn == this.cellWirePoint.iColumn - 1 && (wire.iRow == this.cellWirePoint.iRow || wire.iRow == this.cellWirePoint.iRow - 1))
                    return true;
            }
            return false;
        }
    }
}
