/*
 * Renders the flow-connection layer of the grid and computes the pixel anchor points that layer
 * needs. drawCellConnections draws in three passes: the hover circles on the hovered cell, then
 * every link already stored on the cells, then the in-progress link last so it sits on top.
 * getConnectionX and getConnectionY turn a cell's row and column plus a side into pixel
 * coordinates, either as a point on that side or as the top-left corner of a circle's bounding
 * box. getValidFlowConnectionPointsEleminateConns clears side flags that a target cell's existing
 * Yes or No links already use.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
	internal partial class drawingMain
	{
        /// <summary>
        /// Clears the show flag for each side of cellTo that already starts its Yes or No link, and
        /// leaves every other flag as the caller set it. It only switches flags off, so it narrows
        /// a set built elsewhere. Nothing changes when no connection is in progress.
        /// </summary>
        public static void getValidFlowConnectionPointsEleminateConns(cell currentCell, cell cellConnecting, int iCellHoveringOver, ArrayList alCells, ref bool bShowConnUp, ref bool bShowConnRight, ref bool bShowConnDown, ref bool bShowConnLeft, cell cellFrom, cell.direction directionFrom, cell cellTo, cell.direction directionTo)
        {
            // When cellConnecting is set, cellTo must be non-null, because its link fields are
            // read without a check.
            if (cellConnecting != null)
            {
                // A Yes link leaves cellTo from directionYesFrom, so that side is taken. A
                // direction of none matches no case and clears nothing.
                if (cellTo.cellYes != null)
                {
                    switch (cellTo.directionYesFrom)
                    {
                        case cell.direction.up:
                            bShowConnUp = false;
                            break;
                        case cell.direction.right:
                            bShowConnRight = false;
                            break;
                        case cell.direction.down:
                            bShowConnDown = false;
                            break;
                        case cell.direction.left:
                            bShowConnLeft = false;
                            break;
                    }
                }
                // Same rule for the No link. If both links leave from one side, that single flag
                // is cleared twice with the same result.
                if (cellTo.cellNo != null)
                {
                    switch (cellTo.directionNoFrom)
                    {
                        case cell.direction.up:
                            bShowConnUp = false;
                            break;
                        case cell.direction.right:
                            bShowConnRight = false;
                            break;
                        case cell.direction.down:
                            bShowConnDown = false;
                            break;
                        case cell.direction.left:
                            bShowConnLeft = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Draws into myDrawingPage.myGraphics. Hover circles appear only while the mouse is inside
        /// the form, a valid cell is hovered and no unplaced cell is being positioned. Stored links
        /// are drawn for every cell in alCells and for the unplaced cell if there is one. The
        /// pending link is drawn last so it overlays everything else. Both pens are created per
        /// call and disposed at the end.
        /// </summary>
        public static void drawCellConnections(drawingPage myDrawingPage, dictionaryConnections inputDictConn, ArrayList alCells, cell unplacedCell, Form2.ProjectType myType, int iCellHoveringOver, cell.direction directionHover, int iSubInputParameterCellsHigh, bool bMouseInsideForm, Renrorio.Form1.tagNameOrValue inputTagNameOrValue, Renrorio.Form1.tagDecOrHex inputTagDecOrHex, cell.direction directionConnectingFrom, cell cellConnecting, bool bDebugMode, int iDebugOffset)
        {
            int i;
            Pen myPen = new Pen(Brushes.Blue, 2);
            Pen myPenGreen = new Pen(Brushes.Green, 2);

            if (bMouseInsideForm)
            {
                // An unplaced cell type other than none means a cell is being dragged into place,
                // so connection points are hidden while that happens.
                if ((iCellHoveringOver > -1) && (unplacedCell.CellType == cell.types.none))   //hovering valid
                {
                    // Guards the cast below so a stale hover index past the end of the list draws
                    // nothing.
                    if (iCellHoveringOver < alCells.Count)
                    {
                        cell cellAtThisIndex = (cell)alCells[iCellHoveringOver];

                        // All four flags start false. In debug mode they are never filled in, so
                        // no hover circles are drawn.
                        bool bShowConnUp = false;
                        bool bShowConnRight = false;
                        bool bShowConnDown = false;
                        bool bShowConnLeft = false;

                        if (!bDebugMode)
                        {
                            getValidFlowConnectionPoints(cellAtThisIndex, cellConnecting, iCellHoveringOver, alCells, ref bShowConnUp, ref bShowConnRight, ref bShowConnDown, ref bShowConnLeft);
                        }

                        if (bShowConnUp)
                        {
                            // Passing half the diameter as the offset with the corner flag set
                            // makes these calls return the top-left of the circle's bounding box,
                            // which is what FillEllipse and DrawEllipse take.
                            int iTempDrawY = getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, cellAtThisIndex, cell.direction.up, getFlowConnDiameter(cellAtThisIndex.CellType) / 2, true, true, iDebugOffset);
                            int iTempDrawX = getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, cellAtThisIndex, cell.direction.up, getFlowConnDiameter(cellAtThisIndex.CellType) / 2, true, true);

                            // Only the side under the mouse gets filled. The outline is drawn
                            // after the fill so the blue ring stays visible over it.
                            if (directionHover == cell.direction.up)
                            {
                                myDrawingPage.myGraphics.FillEllipse(Brushes.DodgerBlue, iTempDrawX, iTempDrawY, getFlowConnDiameter(cellAtThisIndex.CellType), getFlowConnDiameter(cellAtThisIndex.CellType));
                            }

                            myDrawingPage.myGraphics.DrawEllipse(myPen, iTempDrawX, iTempDrawY, getFlowConnDiameter(cellAtThisIndex.CellType), getFlowConnDiameter(cellAtThisIndex.CellType));
                        }

                        if (bShowConnRight)
                        {
                            int iTempDrawY = getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, cellAtThisIndex, cell.direction.right, getFlowConnDiameter(cellAtThisIndex.CellType) / 2, true, true, iDebugOffset);
                            int iTempDrawX = getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, cellAtThisIndex, cell.direction.right, getFlowConnDiameter(cellAtThisIndex.CellType) / 2, true, true);

                            if (directionHover == cell.direction.right)
                            {
                                myDrawingPage.myGraphics.FillEllipse(Brushes.DodgerBlue, iTempDrawX, iTempDrawY, getFlowConnDiameter(cellAtThisIndex.CellType), getFlowConnDiameter(cellAtThisIndex.CellType));
                            }

                            myDrawingPage.myGraphics.DrawEllipse(myPen, iTempDrawX, iTempDrawY, getFlowConnDiameter(cellAtThisIndex.CellType), getFlowConnDiameter(cellAtThisIndex.CellType));
                        }

                        if (bShowConnDown)
                        {
                            int iTempDrawY = getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, cellAtThisIndex, cell.direction.down, getFlowConnDiameter(cellAtThisIndex.CellType) / 2, true, true, iDebugOffset);
                            int iTempDrawX = getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, cellAtThisIndex, cell.direction.down, getFlowConnDiameter(cellAtThisIndex.CellType) / 2, true, true);

                            if (directionHover == cell.direction.down)
                            {
                                myDrawingPage.myGraphics.FillEllipse(Brushes.DodgerBlue, iTempDrawX, iTempDrawY, getFlowConnDiameter(cellAtThisIndex.CellType), getFlowConnDiameter(cellAtThisIndex.CellType));
                            }

                            myDrawingPage.myGraphics.DrawEllipse(myPen, iTempDrawX, iTempDrawY, getFlowConnDiameter(cellAtThisIndex.CellType), getFlowConnDiameter(cellAtThisIndex.CellType));
                        }

                        if (bShowConnLeft)
                        {
                            // Hides the left point only when the link being dragged started from
                            // the left side of this very cell, matched by column and row. That
                            // stops a link from being offered back onto its own starting point.
                            // Every other case draws it as usual.
                            if (cellConnecting == null || directionConnectingFrom != cell.direction.left || cellConnecting.iColumn != cellAtThisIndex.iColumn || cellConnecting.iRow != cellAtThisIndex.iRow)
                            {
                                int iTempDrawY = getConnectionY(myDrawingPage, myType, iSubInputParameterCellsHigh, cellAtThisIndex, cell.direction.left, getFlowConnDiameter(cellAtThisIndex.CellType) / 2, true, true, iDebugOffset);
                                int iTempDrawX = getConnectionX(myDrawingPage, myType, iSubInputParameterCellsHigh, cellAtThisIndex, cell.direction.left, getFlowConnDiameter(cellAtThisIndex.CellType) / 2, true, true);

                                if (directionHover == cell.direction.left)
                                {
                                    myDrawingPage.myGraphics.FillEllipse(Brushes.DodgerBlue, iTempDrawX, iTempDrawY, getFlowConnDiameter(cellAtThisIndex.CellType), getFlowConnDiameter(cellAtThisIndex.CellType));
                                }

                                myDrawingPage.myGraphics.DrawEllipse(myPen, iTempDrawX, iTempDrawY, getFlowConnDiameter(cellAtThisIndex.CellType), getFlowConnDiameter(cellAtThisIndex.CellType));
                            }
                        }
                    }
                }
            }

            // Every placed cell draws both its Yes and No links, labelled "Y" and "N". Empty links
            // are passed through unchanged to drawConnectionLine.
            for (i = 0; i < alCells.Count; i++)
            {
                cell currentCell = (cell)alCells[i];

                drawConnectionLine(myDrawingPage, inputDictConn, myType, iSubInputParameterCellsHigh, currentCell, currentCell.cellYes, currentCell.directionYesFrom, currentCell.directionYesTo, "Y", iDebugOffset);
                drawConnectionLine(myDrawingPage, inputDictConn, myType, iSubInputParameterCellsHigh, currentCell, currentCell.cellNo, currentCell.directionNoFrom, currentCell.directionNoTo, "N", iDebugOffset);
            }

            // The cell being dragged also shows its links, so they follow it during placement.
            if (unplacedCell.CellType != cell.types.none)
            {
                drawConnectionLine(myDrawingPage, inputDictConn, myType, iSubInputParameterCellsHigh, unplacedCell, unplacedCell.cellYes, unplacedCell.directionYesFrom, unplacedCell.directionYesTo, "Y", iDebugOffset);
                drawConnectionLine(myDrawingPage, inputDictConn, myType, iSubInputParameterCellsHigh, unplacedCell, unplacedCell.cellNo, unplacedCell.directionNoFrom, unplacedCell.directionNoTo, "N", iDebugOffset);
            }


            // cellConnecting is non-null while the user is dragging a new flow link from
            // directionConnectingFrom.
            if (cellConnecting != null)           //pending flow conn drawn last
            {
                // The line is drawn as invalid unless a concrete side of a hovered cell is under
                // the mouse.
                ConnectionLineStatus connLineStatus = ConnectionLineStatus.invalid;

                // With nothing hovered, the link ends at unplacedCell with no side. The none
                // direction makes the coordinate helpers aim at the cell's centre.
                cell cellTo = unplacedCell;
                cell.direction directionTo = cell.direction.none;

                // This branch indexes alCells directly, so a hover index above -1 must be within
                // the list.
                if (iCellHoveringOver > -1)
                {
                    cellTo = (cell)alCells[iCellHoveringOver];
                    directionTo = directionHover;
                    if (directionTo != cell.direction.none)
                        connLineStatus = ConnectionLineStatus.valid;
                }
                
                // Unlike the stored links, this call passes false and the computed status, so the
                // pending line can show as valid or invalid.
                drawConnectionLine(myDrawingPage, inputDictConn, myType, iSubInputParameterCellsHigh, cellConnecting, cellTo, false, directionConnectingFrom, directionTo, connLineStatus, "", iDebugOffset);
            }
            myPen.Dispose();
            myPenGreen.Dispose();
        }

        /// <summary>
        /// Returns a pixel Y for a side of cellInput. The base is the cell's top edge: (iRow -
        /// rowFrom - 1 + iSubInputParameterCellsHigh) rows of getCellHeight below the column label
        /// strip. For example, with rowFrom 0, iRow 1 and no parameter rows, the top edge sits
        /// right under the labels. iDebugOffset shifts every case. An unhandled direction returns
        /// -1.
        /// </summary>
        public static int getConnectionY(drawingPage myDrawingPage, Form2.ProjectType myType, int iSubInputParameterCellsHigh, cell cellInput, cell.direction directionInput, int iOffset, bool bApplyOffsetToGetLeftTopCorner, bool bForElipse, int iDebugOffset)
        {
            // Without the corner flag, these defaults give a point just inside the edge. With
            // iOffset equal to half the diameter, the up side resolves to top + 3 and the down
            // side to bottom - 3.
            int iUpOffset = -iOffset + 3;
            int iDownOffset = iOffset - 3;
            int iLeftOffset = 0;
            int iRightOffset = 0;
            // 40 is used as the diameter when the caller is not positioning an ellipse.
            int iDiameter = 40;

            if (bForElipse)
                iDiameter = getFlowConnDiameter(cellInput.CellType);

            // Corner mode subtracts iOffset on every side. With iOffset = d/2, up gives top + 0,
            // down gives bottom - d, and left or right give the vertical centre minus d/2, so the
            // circle sits inside the cell on that side.
            if (bApplyOffsetToGetLeftTopCorner)
            {
                iUpOffset = -iOffset;
                iDownOffset = -iOffset;
                iLeftOffset = -iOffset;
                iRightOffset = -iOffset;
            }

            switch (directionInput)
            {
                case (cell.direction.up):
                    // Top edge, moved down by half the diameter and then by the up offset.
                    return (cellInput.iRow - myDrawingPage.rowFrom - 1 + iSubInputParameterCellsHigh) * getCellHeight(myType) + ProgramSettings.iColumnLabelHeight + iUpOffset + iDiameter / 2 + iDebugOffset;
                case (cell.direction.right):
                    // Vertical middle of the cell's full height, which spans getCellsHigh rows.
                    return (cellInput.iRow - myDrawingPage.rowFrom - 1 + iSubInputParameterCellsHigh) * getCellHeight(myType) + ProgramSettings.iColumnLabelHeight + cell.getCellsHigh(myType, cellInput) * getCellHeight(myType) / 2 + iRightOffset + iDebugOffset;
                case (cell.direction.down):
                    // Bottom edge of the cell's full height, moved up by half the diameter and
                    // then by the down offset.
                    return (cellInput.iRow - myDrawingPage.rowFrom - 1 + iSubInputParameterCellsHigh) * getCellHeight(myType) + ProgramSettings.iColumnLabelHeight + cell.getCellsHigh(myType, cellInput) * getCellHeight(myType) + iDownOffset - iDiameter / 2 + iDebugOffset;
                case (cell.direction.left):
                    return (cellInput.iRow - myDrawingPage.rowFrom - 1 + iSubInputParameterCellsHigh) * getCellHeight(myType) + ProgramSettings.iColumnLabelHeight + cell.getCellsHigh(myType, cellInput) * getCellHeight(myType) / 2 + iLeftOffset + iDebugOffset;  
                case cell.direction.none:
                    // Centre with no offset. The pending link uses this when it has no target
                    // side.
                    return (cellInput.iRow - myDrawingPage.rowFrom - 1 + iSubInputParameterCellsHigh) * getCellHeight(myType) + ProgramSettings.iColumnLabelHeight + cell.getCellsHigh(myType, cellInput) * getCellHeight(myType) / 2 + iDebugOffset;
            };

            // Reached only for a direction value not listed above.
            return -1;
        }
        
        /// <summary>
        /// Mirrors getConnectionY on the horizontal axis. The base is the cell's left edge:
        /// (iColumn - columnFrom - 1) columns of getCellWidth right of the row label strip. There
        /// is no debug offset here, so the debug shift moves points vertically only.
        /// </summary>
        public static int getConnectionX(drawingPage myDrawingPage, Form2.ProjectType myType, int iSubInputParameterCellsHigh, cell cellInput, cell.direction directionInput, int iOffset, bool bApplyOffsetToGetLeftTopCorner, bool bForElipse)
        {
            int iUpOffset = 0;
            int iDownOffset = 0;
            // Default mode puts left and right points 3 px inside the edges when iOffset is half
            // the diameter, for example left + d/2 - d/2 + 3 = left + 3.
            int iLeftOffset = -iOffset + 3;
            int iRightOffset = iOffset - 3;
            int iDiameter = 40;

            if (bForElipse)
                iDiameter = getFlowConnDiameter(cellInput.CellType);

            if (bApplyOffsetToGetLeftTopCorner)
            {
                iUpOffset = -iOffset;
                iDownOffset = -iOffset;
                iLeftOffset = -iOffset;
                iRightOffset = -iOffset;
            }

            switch (directionInput)
            {
                case (cell.direction.right):
                    // Right edge of the cell's full width, which spans getCellsWide columns, minus
                    // half the diameter. In corner mode with iOffset = d/2 this gives right - d,
                    // so the circle touches the edge from inside.
                    return (cellInput.iColumn - myDrawingPage.columnFrom - 1) * getCellWidth(myType) + ProgramSettings.iRowLabelWidth + cell.getCellsWide(myType, cellInput) * getCellWidth(myType) - iDiameter / 2 + iRightOffset;
                case (cell.direction.down):
                    return (cellInput.iColumn - myDrawingPage.columnFrom - 1) * getCellWidth(myType) + ProgramSettings.iRowLabelWidth + cell.getCellsWide(myType, cellInput) * getCellWidth(myType) / 2 + iDownOffset;
                case (cell.direction.left):
                    // In corner mode with iOffset = d/2 this returns exactly the left edge.
                    return (cellInput.iColumn - myDrawingPage.columnFrom - 1) * getCellWidth(myType) + ProgramSettings.iRowLabelWidth + iDiameter / 2 + iLeftOffset;  
                case cell.direction.up:
                    return (cellInput.iColumn - myDrawingPage.columnFrom - 1) * getCellWidth(myType) + ProgramSettings.iRowLabelWidth + cell.getCellsWide(myType, cellInput) * getCellWidth(myType) / 2 + iUpOffset;
                case cell.direction.none:
                    // Horizontal centre with no offset, the counterpart of the centre case in
                    // getConnectionY.
                    return (cellInput.iColumn - myDrawingPage.columnFrom - 1) * getCellWidth(myType) + ProgramSettings.iRowLabelWidth + cell.getCellsWide(myType, cellInput) * getCellWidth(myType) / 2;
            };

            // Reached only for a direction value not listed above.
            return -1;
        }

        /// <summary>
        /// Shorthand for drawing a link already stored on a cell. It always passes true and
        /// ConnectionLineStatus.placed, whereas the in-progress link in drawCellConnections passes
        /// false and a computed status.
        /// </summary>
        public static void drawConnectionLine(drawingPage myDrawingPage, dictionaryConnections inputDictConn, Form2.ProjectType myType, int iSubInputParameterCellsHigh, cell cellFrom, cell cellTo, cell.direction directionFrom, cell.direction directionTo, string sConnText, int iDebugOffset)
        {
            drawConnectionLine(myDrawingPage, inputDictConn, myType, iSubInputParameterCellsHigh, cellFrom, cellTo, true, directionFrom, directionTo, ConnectionLineStatus.placed, sConnText, iDebugOffset);
        }

		
	}
}
