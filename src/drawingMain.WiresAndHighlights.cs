/*
 * Draws parts of a ladder or flow-chart editor canvas with GDI+: the detail fields inside a
 * data-log cell, vertical wires between rows, the cell being placed, wire points and extensions,
 * row labels, and selection highlights. Most routines turn grid positions (rung, row, column) into
 * pixels in the same way. They get a real row from Form2.getRealRow or Form2.getCellYPosition,
 * subtract the page's rowFrom and columnFrom scroll offsets, and multiply by getCellHeight or
 * getCellWidth for the project type. drawDetailsDataLog moves two cursor Points down a left and a
 * right column and passes them to getCellsHighFromPixelsHigh, which turns the drawn height into a
 * cell count. Wire routines take an outside flag that switches between an outline pass with shadow
 * and outline pens and an inside pass with the inner pen.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Renrorio
{
    partial class drawingMain
    {
        // returns the number of cells high that the cell takes up
	    public static int drawDetailsDataLog(drawingCell myDrawingCell, dictionaryConnections inputDictConns,
		    Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex,
		    Form2.ProjectType myType, Form1 inputF1)
	    {
            // The cast requires the cell's specific payload to be a DataLogToolData; any other
            // payload throws InvalidCastException before anything is drawn.
            DataLogToolData myDataLogToolData = (DataLogToolData)myDrawingCell.myCell.specific;
            // Two cursors lay out two columns of fields. The left column starts 11 px in and the
            // right column 165 px in, both 40 px below the cell top. The helpers take them by ref,
            // and their final Y values decide both where the note goes and how many cells high the
            // cell is reported to be.
            Point pointLeft = new Point();
	        pointLeft.X = myDrawingCell.x + 11;
		    pointLeft.Y = myDrawingCell.y + 40;
		    Point pointRight = new Point();
		    pointRight.X = myDrawingCell.x + 165;
		    pointRight.Y = myDrawingCell.y + 40;
            // Only write, readRequest and transfer draw fields. Any other tool type skips to the
            // note and the one-shot bullet, so it reports a height based on the starting cursors
            // alone.
            if (myDataLogToolData.myDataLogToolType == DataLogToolData.dataLogToolType.write)
            {
                // Record Number and Ready Bit stack in the left column and Error Bit sits alone at
                // the top of the right column, so after these three calls the left cursor is lower
                // than the right.
                inputGraphics.DrawString("Write Record: " + myDataLogToolData.sLog, drawingMain.myPenFont, Brushes.Black, myDrawingCell.x + 95, myDrawingCell.y + 19);
                drawTitleAndVariable(myDrawingCell, "Record Number", myDataLogToolData.eRecordNumber, "", Units.TimeUnits.none, inputDictConns, 0, 0, 
                    ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Ready Bit", myDataLogToolData.eReadyBit, "", Units.TimeUnits.none, inputDictConns, 0, 0, 
                    ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Error Bit", myDataLogToolData.eErrorBit, "", Units.TimeUnits.none, inputDictConns, 0, 0, 
                    ref pointRight, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);

                // A 5 px gap separates the status fields from the tag lists. The right cursor is
                // then pulled down to the left one, so Program Tag and Log Tag start on the same
                // line even though the right column held one field fewer.
                pointLeft.Y += 5;
                pointRight.Y = pointLeft.Y;
                // With an empty program-tag list, neither Program Tag nor Log Tag is drawn, even
                // when the log itself is defined.
                if (myDataLogToolData.alElements.Count > 0)
                {
                    // Only the first element gets a title. The rest go through drawVariable with a
                    // -2 vertical offset and no title, so they stack tightly under it as one
                    // labelled block.
                    drawTitleAndVariable(myDrawingCell, "Program Tag", (Element)myDataLogToolData.alElements[0], "", Units.TimeUnits.none, inputDictConns, 0, 0,
                    ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    
                    for (int c = 1; c < myDataLogToolData.alElements.Count; c++)
                    {
                        drawVariable((Element)myDataLogToolData.alElements[c], "", Units.TimeUnits.none, inputDictConns, 0,-2,
                            ref pointLeft, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    }

                    // The Log Tag column needs the log name to be a key in dictDataLogData. An
                    // unknown name leaves the right column ending at Error Bit.
                    string sLookUpLog = myDataLogToolData.sLog;
                    if (inputF1.subEntriesWithEmbedded1.dictDataLogData.ContainsKey(sLookUpLog))
                    {
                        DataLogData myDataLogData = inputF1.subEntriesWithEmbedded1.dictDataLogData[sLookUpLog];

                        // Indexing element 0 requires the log definition to hold at least one
                        // element; an empty ArrayList throws ArgumentOutOfRangeException here.
                        drawTitleAndVariable(myDrawingCell, "Log Tag", (Element)myDataLogData.alElements[0], "", Units.TimeUnits.none, inputDictConns, 0, 0,
                        ref pointRight, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        for (int c = 1; c < myDataLogData.alElements.Count; c++)
                        {
                            drawVariable((Element)myDataLogData.alElements[c], "", Units.TimeUnits.none, inputDictConns, 0,-2, 
                                ref pointRight, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        }
                    }
                }
            } 
            else if (myDataLogToolData.myDataLogToolType == DataLogToolData.dataLogToolType.readRequest)
            {
                // A read request shows only the title and the three status fields, in the same
                // left and right arrangement as a write.
                inputGraphics.DrawString("Read Request: " + myDataLogToolData.sLog, drawingMain.myPenFont, Brushes.Black, myDrawingCell.x + 95, myDrawingCell.y + 19);
                drawTitleAndVariable(myDrawingCell, "Record Number", myDataLogToolData.eRecordNumber, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                    ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Ready Bit", myDataLogToolData.eReadyBit, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                    ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Error Bit", myDataLogToolData.eErrorBit, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                    ref pointRight, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            } 
            else if (myDataLogToolData.myDataLogToolType == DataLogToolData.dataLogToolType.transfer)
            {
                string sLogToLookUp = myDataLogToolData.sLog;

                // This title starts at x + 85 rather than x + 95, ten pixels further left than the
                // other two titles.
                inputGraphics.DrawString("Transfer Record: " + myDataLogToolData.sLog, drawingMain.myPenFont, Brushes.Black, myDrawingCell.x + 85, myDrawingCell.y + 19);
                // Every field of a transfer depends on the log being found. For an unknown log
                // name only the title is drawn and both cursors stay at their starting height.
                if (inputF1.subEntriesWithEmbedded1.dictDataLogData.ContainsKey(sLogToLookUp))
                {
                    DataLogData myDataLogData = inputF1.subEntriesWithEmbedded1.dictDataLogData[sLogToLookUp];
                    // The date and time fields appear only when the log records a timestamp. Week
                    // Day takes the first left row, then the right cursor is aligned to it, so
                    // Year, Month and Day on the left line up with Hour, Minute and Second on the
                    // right.
                    if (myDataLogData.bIncludeDataTime)
                    {
                        drawTitleAndVariable(myDrawingCell, "Week Day", myDataLogToolData.eWeekDay, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                        ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);

                        pointRight.Y = pointLeft.Y;
                        drawTitleAndVariable(myDrawingCell, "Year", myDataLogToolData.eYear, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                        ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        drawTitleAndVariable(myDrawingCell, "Month", myDataLogToolData.eMonth, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                        ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        drawTitleAndVariable(myDrawingCell, "Day", myDataLogToolData.eDay, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                        ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        drawTitleAndVariable(myDrawingCell, "Hour", myDataLogToolData.eHour, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                        ref pointRight, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        drawTitleAndVariable(myDrawingCell, "Minute", myDataLogToolData.eMinute, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                        ref pointRight, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        drawTitleAndVariable(myDrawingCell, "Second", myDataLogToolData.eSecond, "", Units.TimeUnits.none, inputDictConns, 0, 0,
                        ref pointRight, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        // Both columns get the same 5 px gap before the tag lists.
                        pointLeft.Y += 5;
                        pointRight.Y += 5;
                    }

                    // In a transfer the program tags go in the right column and the log tags in
                    // the left, the reverse of the write layout.
                    if (myDataLogToolData.alElements.Count > 0)
                    {
                        drawTitleAndVariable(myDrawingCell, "Program Tag", (Element)myDataLogToolData.alElements[0], "", Units.TimeUnits.none, inputDictConns, 0, 0, 
                            ref pointRight, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        for (int c = 1; c < myDataLogToolData.alElements.Count; c++)
                        {
                            drawVariable((Element)myDataLogToolData.alElements[c], "", Units.TimeUnits.none, inputDictConns, 0,-2, 
                                ref pointRight, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        }


                        // This uses the same at-least-one-element precondition on the log
                        // definition as the write branch.
                        drawTitleAndVariable(myDrawingCell, "Log Tag", (Element)myDataLogData.alElements[0], "", Units.TimeUnits.none, inputDictConns, 0, 0, 
                            ref pointLeft, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        for (int c = 1; c < myDataLogData.alElements.Count; c++)
                        {
                            drawVariable((Element)myDataLogData.alElements[c],"", Units.TimeUnits.none, inputDictConns, 0,-2, 
                                ref pointLeft, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        }
                    }
                }
            }
            // draw note if below 53
            if (pointLeft.Y > pointRight.Y)
            {
        	    // The note goes under whichever column ended higher. When that is the right
        	    // column, it is first pushed down to at least 53 px below the cell top. For
        	    // example, with the cell at y = 100 and the right cursor at 140, the offset is 40,
        	    // so the cursor moves to 153. The left-column branch has no such floor.
        	    if (pointRight.Y - myDrawingCell.y < 53)
		        {
        		    pointRight.Y = 53 + myDrawingCell.y;
        	    }
        	    // drawNote moves the cursor it is given by ref, so the note's height is counted in
        	    // the cell height returned below.
        	    drawNote(myDrawingCell, 0, 10, ref pointRight, inputGraphics, true);
            }
            else
            {
        	    drawNote(myDrawingCell, 0, 10, ref pointLeft, inputGraphics, true);
            }
            // One-shot cells get a 25×25 bullet image near the top-right corner at (x + 322, y +
            // 10). The using block disposes the Image after drawing.
            if (myDrawingCell.myCell.bOneShot)
            {
                using (Image bulletImage = Properties.Resources.bulletDark)
                {
                    inputGraphics.DrawImage(bulletImage, myDrawingCell.x + 322, myDrawingCell.y + 10, 25, 25);
                }
            }
            // Height is measured from the cell top to whichever cursor ended lowest, including the
            // note. The false argument keeps the flow-chart odd-height rule that applies to full
            // cells.
            return getCellsHighFromPixelsHigh(myDrawingCell.y, pointLeft, pointRight, myType, false);
        }

        /// <summary>
        /// Converts a pixel extent into a whole number of grid cells, taking the deeper of the two
        /// column cursors.
        /// </summary>
        public static int getCellsHighFromPixelsHigh(int iYStart, Point pointLeft, Point pointRight, Form2.ProjectType myType,bool bUsedForSubInputs)
        {
        	// get the cells high
            int iStuffHeight = 0;
            if (pointLeft.Y > pointRight.Y)
            {
                iStuffHeight = pointLeft.Y - iYStart;
            }
            else
            {
                iStuffHeight = pointRight.Y - iYStart;
            }

            // The 12 px of slack and the +1 always round up to at least one cell. For example,
            // with a cell height of 40 and content 100 px deep, (100 + 12) / 40 = 2 and 2 + 1 = 3
            // cells. With content 130 px deep, 142 / 40 = 3, giving 4 before the flow-chart
            // adjustment.
            int iCellsHigh = (iStuffHeight + 12) / getCellHeight(myType) + 1;
        	if((myType == Form2.ProjectType.FlowChart)&& (bUsedForSubInputs == false))
	        {// only in the case of a flow chart is the cell 3 cells high.  a flow chart sub input is 2 cells high
        		// For flow-chart cells that are not sub-inputs, an even count is bumped to the
        		// next odd number: 2 becomes 3 and 4 becomes 5. Ladder projects and sub-inputs
        		// keep the raw count.
        		if ((iCellsHigh % 2) == 0)
                {// if it is an even number 
                    ++iCellsHigh;
                }
            }
            return iCellsHigh;
        }

        /// <summary>
        /// Draws text rotated to read bottom to top. In the rotated space the string is drawn at
        /// (-iY, iX). With the 270° rotation followed by the (37, 18) translation, that origin
        /// lands on screen at (iX + 37, iY + 18).
        /// </summary>
        public static void drawAddressVertical(string sAddress, int iX, int iY, Graphics inputGFX)
        {
            // The font is built and disposed on every call, at 11.67 px, independent of the
            // Graphics page unit.
            Font drawFontGrid = new Font("Tahoma", 11.67F, FontStyle.Regular, GraphicsUnit.Pixel);
            inputGFX.TranslateTransform(37, 18);
            inputGFX.RotateTransform(270F);
            inputGFX.DrawString(sAddress, drawFontGrid, Brushes.Black, -iY, iX);
            drawFontGrid.Dispose();
            // The 90° rotation and the (-37, -18) translation cancel the two earlier calls in
            // reverse order, returning the Graphics to the transform the caller had. Without them
            // every later draw on this Graphics would stay rotated.
            inputGFX.RotateTransform(90F);
            inputGFX.TranslateTransform(-37, -18);
        }

        // whether or not the cell to draw now will be the placed cell being moved around
        private static bool getShouldDrawPlacedItem(cell inputCell,bool bForPrinter, cell unplacedCell, bool bUnplacedCellValid,
            bool bMouseInsideForm,bool bForceDrawUnplacedCell)
        {
            // Only for contact, compare and blankHorizontal unplaced cells can the answer be
            // false. Every other unplaced type returns true through the else branch, whatever the
            // positions.
            if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.blankHorizontal) ||
                cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.contact) ||
                cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.compare))
            {// contacts, compares, blankHorizontal draw placed cell as part of unplaced cell code
                // The unplaced cell only matters when it has a real type, its placement is valid,
                // and it sits on exactly the same column, rung and row as the cell being drawn.
                // Any mismatch means the placed cell is drawn normally.
                if ((unplacedCell.CellType > cell.types.none)
                    && bUnplacedCellValid && (unplacedCell.iColumn == inputCell.iColumn) 
                    && (unplacedCell.iRung == inputCell.iRung) && (unplacedCell.iRow == inputCell.iRow))
                {// if we are trying to draw the cell which is waiting to be placed in this cell
                    // Even on the same spot, the placed cell is still drawn when printing, or when
                    // it is a right extension, coil or function, or when the mouse is outside the
                    // form and drawing is not forced.
                    if(bForPrinter || cell.typeCheck(inputCell.CellType,cell.typesDrawing.rightExtension) 
                        || cell.typeCheck(inputCell.CellType, cell.typesDrawing.coil) ||
                        cell.typeCheck(inputCell.CellType, cell.typesDrawing.function) ||
                        (!bMouseInsideForm && !bForceDrawUnplacedCell))
                    {
                        return true; // we should draw the placed cell now
                    }
                    // if we dont take one of these branches drawing of the placed cell is done in unplaced cell
                }
                else
                {
                    return true;// we should draw the placed cell now
                }
            }
            else
            {// wires, coils, functions, right extensions
                // These branches all return true, so the result for non-contact unplaced types
                // never depends on type, position or validity.
                if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.rightExtension))
                {// if its a right extension it never comes back to unplaced cell
                    return true;
                }
                else if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.coil))
                {// if its a coil it never comes back to unplaced cell
                    return true;
                }
                else if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.function))
                {// if its a function it never comes back to unplaced cell
                    return true;
                }
                else if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.noop))
                {// if its a noop it never comes back to unplaced cell
                    return true;
                }
                else
                {// any other type never comes back to unplaced cell either
                    return true;
                }
            }
            // Reached only for a valid contact, compare or blankHorizontal unplaced cell on this
            // exact spot when none of the exceptions held. In that case the unplaced-cell drawing
            // is responsible for the placed cell.
            return false;
        }

        /// <summary>
        /// Measures the pixel width of text with MeasureCharacterRanges over the whole string. It
        /// returns the right edge of the measured region plus one, truncated, so a right edge of
        /// 52.6 gives 53. Null or empty text returns 0 without measuring.
        /// </summary>
        public static int getStringWidth(string text, Font font, Graphics inputGFX)
        {
        	if((text == null)||(text == ""))
            {
            	return 0;
            }

        	StringFormat drawFormat = new StringFormat();
            // The text is laid out in a 1000×1000 box with the default StringFormat. A string
            // wider than that wraps, so its measured width stays near 1000.
            RectangleF characterBounds = new RectangleF(0.0F, 0.0F, 1000.0F, 1000.0F);
            CharacterRange[] characterRanges = { new CharacterRange(0, text.Length) };
            Region[] stringRegions = new Region[1];
            drawFormat.SetMeasurableCharacterRanges(characterRanges);
            stringRegions = inputGFX.MeasureCharacterRanges(text, font, characterBounds, drawFormat);
            characterBounds = stringRegions[0].GetBounds(inputGFX);
            // Both the measured Region and the StringFormat hold GDI+ resources and are disposed
            // before returning.
            stringRegions[0].Dispose();
            drawFormat.Dispose();
            return (int)(characterBounds.Right + 1);
        }

        // draws the wires that are placed in the inputDrawingPage
        public static void drawPlacedWires(drawingPage inputDrawingPage, bool bOutside, ArrayList alRowsInRungs,
            ArrayList alComments, ArrayList alWires, Form2.ProjectType myType, Graphics myGFX,
            int iSubInputParameterCellsHigh,int iDebugOffset)
        {
            // Every wire in the list is drawn as placed. The fresh cell and the -1 row are only
            // read on the unplaced path, so they are fillers here.
            for (int c = 0; c < alWires.Count; c++)
            {
                Wire myWire = (Wire)alWires[c];
                drawWire(inputDrawingPage, true, bOutside, myWire, new cell(), alRowsInRungs, alComments, myType, -1,myGFX,
                    iSubInputParameterCellsHigh,iDebugOffset);
            }
        }

        // draws a wire based on whether it is placed, a unplaced cell that is either above, below, or on top of another cell,
        // to tell what kind of cell iWireAboveUnplacedCell for if unplaced contact is on top, otherwise set it to -1 if the placed cell
        // is under the unplaced contact
        public static void drawWire(drawingPage myDrawingPage, bool bPlaced, bool bOutside, Wire inputWire, cell inputCell,
        	ArrayList alRowsInRung, ArrayList alComments, Form2.ProjectType myType,int iWireAboveUnplacedCell, Graphics myGFX,
            int iSubInputParameterCellsHigh, int iDebugOffset)
        {
            // Stays at zero unless the wire is on the page; iY1 is the lower end of the line and
            // iY2 the upper end.
            int iX = 0;
            int iY1 = 0;
            int iY2 = 0;
            int iRung = -1;
            // Wires with iRung of -1 draw nothing at all.
            if (inputWire.iRung != -1)
            {// this is a wire between rungs
                iRung = inputWire.iRung;
            }

            if (iRung != -1)
            {
                // A negative result means the wire is off the visible page and nothing is drawn.
                // Otherwise the value is compared with rowFrom and rowFrom + rowsWide below to
                // detect clipping at the page edges.
                int iBottomRight = Form2.isOnPageWire(inputWire, myDrawingPage, alRowsInRung, alComments,
                    iSubInputParameterCellsHigh);
                if (iBottomRight >= 0)
                {
                	// The wire sits on the right edge of its column: column × width - xPush +
                	// width, shifted left by the scrolled columns. For example, with a width of
                	// 100, an xPush of 30, column 2 and columnFrom 0, x = 200 - 30 + 100 = 270.
                	iX = ((inputWire.iColumn) * getCellWidth(myType) - ProgramSettings.getXPush(myType)) + getCellWidth(myType);
                	iX -= (myDrawingPage.columnFrom * getCellWidth(myType));
                    // In the outline pass, x moves one pixel left and each end is pushed 2 px
                    // outward instead of 1, so the outline reaches past the inner line at both
                    // ends.
                    int intOutsidePush = 1;
                    if (bOutside)
                    {
                    	iX -= 1;
                        intOutsidePush = 2;
                    }
                    if (bPlaced)
                    {
                        // A placed wire runs from the vertical centre of its row (iY2) down to the
                        // centre of the row below (iY1), one full cell. For example, with the row
                        // at y = 200, a height of 40 and the inside pass, iY2 = 200 - 1 + 20 = 219
                        // and iY1 = 200 + 1 + 20 + 40 = 261.
                        iY1 = (Form2.getCellYPosition(iRung, inputWire.iRow, alRowsInRung, alComments,
                             myDrawingPage.rowFrom, iSubInputParameterCellsHigh, myType, iDebugOffset)) + (intOutsidePush) 
                             + (getCellHeight(myType) / 2) + getCellHeight(myType); // last getCellHeight for wire bottom

                        iY2 = (Form2.getCellYPosition(iRung, inputWire.iRow, alRowsInRung, alComments,
                            myDrawingPage.rowFrom, iSubInputParameterCellsHigh, myType, iDebugOffset) )- (intOutsidePush)
                            + (getCellHeight(myType) / 2);

                        // from extends past the top
                        if (iBottomRight == myDrawingPage.rowFrom)
                        {
                            // Moving an end by half a cell stops a wire that crosses the page edge
                            // at the edge row instead of reaching into the next row.
                            iY2 += (getCellHeight(myType) / 2);
                        }
                        else if (iBottomRight == myDrawingPage.rowFrom + myDrawingPage.rowsWide)
                        {// to extends past the bottom
                            iY1 -= (getCellHeight(myType) / 2);
                        }
                    }
                    else
                    { // unplaced contact above or below       
                        // For an unplaced contact, the wire joins the centre of inputCell's row
                        // with the centre of the row given by iWireAboveUnplacedCell, with no
                        // extra cell height added. The upper end is looked up in inputCell's rung
                        // rather than the wire's.
                        iY1 = Form2.getCellYPosition(iRung, inputCell.iRow, alRowsInRung, alComments,
                            myDrawingPage.rowFrom, iSubInputParameterCellsHigh, myType, iDebugOffset) + (intOutsidePush) 
                            + (getCellHeight(myType) / 2);
                        iY2 = (Form2.getCellYPosition(inputCell.iRung, iWireAboveUnplacedCell, alRowsInRung, 
                            alComments, myDrawingPage.rowFrom, iSubInputParameterCellsHigh, myType, iDebugOffset)) 
                            - (intOutsidePush) + (getCellHeight(myType) / 2);
                    }
                    // The inside pass uses one pen. The outline pass draws the shadow first and
                    // then the outline on the same coordinates, so the outline paints over the
                    // shadow.
                    if (!bOutside)
                    {
                        myGFX.DrawLine(drawingMain.penWireInside, iX, iY1,
                        	iX, iY2);
                    }
                    else
                    {
                        myGFX.DrawLine(drawingMain.penWireShadow, iX, iY1,
                                iX, iY2);

                        myGFX.DrawLine(drawingMain.penWireOutside, iX, iY1,
                                iX, iY2);
                    }
                }
            }
        }


        // draws the unplaced item based upon the cell type
        public static void drawUnplacedItem(drawingPage myDrawingPage, dictionaryConnections inputDictConn,
        	bool bOutside, cell unplacedCell,
                Graphics inputGFX, bool bUnplacedCellValid, Form2.ProjectType myType, ArrayList alRowsInRungs,
                ArrayList alComments, int iSubInputParameterCellsHigh, Form1 myForm1, ArrayList alElements,
                Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, int iDebugOffset, Form2 myForm2)
        {
            GraphicsPath myPath;

            // The unplaced cell is positioned like a selected cell. The row and column are made
            // relative to the scrolled page, minus one, then offset by the column-label height
            // plus the debug offset vertically and by the rung and row label widths horizontally.
            int iRealRow = Form2.getRealRow(unplacedCell.iRung, unplacedCell.iRow,
        		alRowsInRungs, alComments, iSubInputParameterCellsHigh);

            int y = ((iRealRow - myDrawingPage.rowFrom - 1)*getCellHeight(myType)) + ProgramSettings.iColumnLabelHeight
            	+ iDebugOffset;
            int x = ((unplacedCell.iColumn - myDrawingPage.columnFrom - 1)*getCellWidth(myType)) + ProgramSettings.getRungLabelWidth(myType) +
                ProgramSettings.iRowLabelWidth;
            // In ladder logic the tint always covers a single cell. Other project types size it
            // from the cell's own width and height in cells.
            if (myType == Form2.ProjectType.LadderLogic)
            {
                myPath = getRoundedRectangle(x, y, 20, getCellWidth(myType), getCellHeight(myType));
            }
            else
            {
                myPath = getRoundedRectangle(x, y, 20, getCellWidth(myType) * 
                    cell.getCellsWide(myType,unplacedCell), getCellHeight(myType) * 
                    cell.getCellsHigh(myType,unplacedCell));
            }
            // A cell of type none draws nothing, but its path is still disposed at the end.
            if (unplacedCell.CellType > cell.types.none)
            {
                // create the unplacedDrawingcell
                drawingCell myDrawingCell = new drawingCell();
                myDrawingCell.myGraphics = inputGFX;
                myDrawingCell.myCell = unplacedCell;
                myDrawingCell.x = x;
                myDrawingCell.y = y;


                // The tint is 25% opaque (alpha 64): red while the drop spot is invalid, green
                // once it is valid. The red brush is disposed before it is replaced so only one
                // brush remains to dispose.
                SolidBrush myBrush = new SolidBrush(Color.FromArgb(64, 255, 0, 0));
                if (bUnplacedCellValid)
                {
                    myBrush.Dispose();
                    myBrush = new SolidBrush(Color.FromArgb(64, 0, 255, 0));
                }
                if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.blankHorizontal) ||
                    cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.contact) ||
                    cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.compare))
                {
                	// 64 is the alpha channel
                    inputGFX.FillPath(myBrush, myPath);

                    // In ladder logic an invalid contact, compare or blank shows only the red
                    // tint. In a flow chart the symbol is drawn even when invalid. In debug mode
                    // the contact is evaluated against the connections so it can show its on
                    // state.
                    if (bUnplacedCellValid || (myType == Form2.ProjectType.FlowChart))
                    {
                        if (myForm1.bDebugMode)
                        {
                            bool bContactOn = evaluateContact(unplacedCell, inputDictConn);
                            drawContact(myDrawingCell, myType, myForm1.bDebugMode, bContactOn, myForm1, alElements, inputDictConn);
                        }
                        else
                        {
                            drawContact(myDrawingCell, myType, false, false, myForm1, alElements, inputDictConn);
                        }
                    }
                }
                else if ((cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.coil)) || (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.function)))
                {
                    inputGFX.FillPath(myBrush, myPath);
                    // Coils and functions draw their main image over the tint whether or not the
                    // spot is valid.
                    drawCellMainImage(myDrawingCell, false, myType, false, false, inputGFX, myForm1, 
                        alElements,inputDictConn);
                }
                else if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.comment))
                {
                	// Comments use a square-cornered rectangle of their full size instead of the
                	// rounded path, so the rounded path is disposed and rebuilt first.
                	RectangleF myRectangle = new RectangleF(x, y, getCellWidth(myType) * cell.getCellsWide(myType,
                        unplacedCell), getCellHeight(myType) * cell.getCellsHigh(myType,unplacedCell));

                    myPath.Dispose();
                    myPath = new GraphicsPath();
            		myPath.AddRectangle(myRectangle);

                    inputGFX.FillPath(myBrush, myPath);
                    drawFlowCommentImage(inputGFX, myDrawingCell, myType,myForm1);
                }

                // In a flow chart, an unplaced cell with bPlaced set also shows its detail fields.
                // This applies to contact, compare, coil, function and noop types only; comments
                // get no details.
                if (unplacedCell.bPlaced && (myType == Form2.ProjectType.FlowChart))
                {
                    if (cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.contact) ||
                        cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.compare) ||
                        cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.coil) ||
                        cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.function) ||
                        cell.typeCheck(unplacedCell.CellType, cell.typesDrawing.noop))
                    {
                        drawCellDetails(inputDictConn, myDrawingCell, myType, inputGFX, alElements, 
                            inputTagNameOrValue, inputTagDecOrHex,myForm1,myForm2);
                    }
                }
                myBrush.Dispose();
            }
            myPath.Dispose();
        }

        /// <summary>
        /// Row labels sit 10 px above the vertical centre of their row. For example, with a
        /// column-label height of 20, a cell height of 40, row 5 and rowFrom 0, fntY = 20 + 200 -
        /// 20 - 10 = 190.
        /// </summary>
        private static void drawRowLabel(Graphics inputGraphics, int iRow, int iRowFrom, Font myGridFont,
        	Font myGridFontSmall, Form2.ProjectType myType)
        {
            float fntY = ProgramSettings.iColumnLabelHeight + (iRow - iRowFrom)*getCellHeight(myType) - (getCellHeight(myType) / 2) - 10;
            float fntX = 0;
            Font rowFont = myGridFont;
            // The indent shrinks as the number gets more digits: 7 px for one digit, 2 px for two,
            // and 1 px with the smaller font for three or more. Negative rows take the one-digit
            // branch.
            if (iRow < 10)
            {
                fntX = ProgramSettings.getRungLabelWidth(myType) + 7;
            }
            else if (iRow < 100)
            {
                fntX = ProgramSettings.getRungLabelWidth(myType) + 2;
            }
            else
            {
                fntX = ProgramSettings.getRungLabelWidth(myType) + 1;
                rowFont = myGridFontSmall;
            }
            inputGraphics.DrawString(iRow.ToString(), rowFont, Brushes.Black, fntX, fntY);

        }

        // drawWirePoint
        public static void drawWirePoint(drawingPage myDrawingPage, Graphics inputGFX, cell cellWirePoint, bool bWirePointValid,
        	Form2.ProjectType myType, ArrayList alRowsInRungs,ArrayList alComments,int iSubInputParameterCellsHigh)
        {
        	int iRealRow = Form2.getRealRow(cellWirePoint.iRung, cellWirePoint.iRow,
        		alRowsInRungs, alComments, iSubInputParameterCellsHigh);
            // The position is computed even when the point is invalid, but nothing is drawn then.
            // The 16×16 button is centred on x and on the row's vertical centre.
            int y = ((iRealRow - myDrawingPage.rowFrom - 1) * getCellHeight(myType)) + ProgramSettings.iColumnLabelHeight;
            int x = (cellWirePoint.iColumn - myDrawingPage.columnFrom) * getCellWidth(myType) - ProgramSettings.getXPush(myType);
            if (bWirePointValid)
            {
                inputGFX.DrawImage(Properties.Resources.WireButton, x - 8, y + (getCellHeight(myType) / 2) - 8, 16, 16);
            }
        }

        // drawWireExtension
        public static void drawWireExtension(drawingPage myDrawingPage, Graphics inputGFX, Pen inputPen, bool bOutside,
        	Form2.direction directionWireExtension, cell cellWirePoint, cell cellWireExtension, bool bWireExtensionValid, 
            bool bRunsIntoSecondRowConnector, Form2.ProjectType myType, ArrayList alRowsInRungs, ArrayList alComments,
            int iSubInputParameterCellsHigh)
        {
        	// Both ends are placed at the vertical centre of their rows. The extension is drawn as
        	// an L shape with two segments.
        	int iRealRowLeft = Form2.getRealRow(cellWirePoint.iRung, cellWirePoint.iRow,
        		alRowsInRungs, alComments, iSubInputParameterCellsHigh);
            int iRealRowRight = Form2.getRealRow(cellWireExtension.iRung, cellWireExtension.iRow,
            	alRowsInRungs, alComments, iSubInputParameterCellsHigh);


            int iLeftX = (cellWirePoint.iColumn - myDrawingPage.columnFrom) * getCellWidth(myType) - ProgramSettings.getXPush(myType);
            int iLeftY = ((iRealRowLeft - myDrawingPage.rowFrom - 1) * getCellHeight(myType)) + ProgramSettings.iColumnLabelHeight
                + (getCellHeight(myType) / 2);

            int iRightX = (cellWireExtension.iColumn - myDrawingPage.columnFrom) * getCellWidth(myType) - ProgramSettings.getXPush(myType);
            int iRightY = ((iRealRowRight - myDrawingPage.rowFrom - 1) * getCellHeight(myType)) + ProgramSettings.iColumnLabelHeight
            	+ (getCellHeight(myType) / 2);

            // An invalid extension draws nothing, including no end button.
            if (bWireExtensionValid)
            {
                // In the outline pass the first segment overshoots the corner by 2 px, so the
                // outline also covers the corner of the inner line.
                int iExtra = 0;
                if (bOutside)
                {
                    iExtra = 2;
                }


            	// Up and down draw the vertical leg along the start column first, then the
            	// horizontal leg at the end row. Left and right draw the horizontal leg at the
            	// start row first, then the vertical leg at the end column.
            	if(directionWireExtension ==  Form2.direction.up)
                {
                    inputGFX.DrawLine(inputPen, iLeftX, iLeftY, iLeftX, iRightY - iExtra);
                    inputGFX.DrawLine(inputPen, iLeftX, iRightY, iRightX, iRightY);
                }
                else if(directionWireExtension == Form2.direction.down)
                {
                    inputGFX.DrawLine(inputPen, iLeftX, iLeftY, iLeftX, iRightY + iExtra);
                    inputGFX.DrawLine(inputPen, iLeftX, iRightY, iRightX, iRightY);
                }
                else if(directionWireExtension == Form2.direction.left)
                {
                    inputGFX.DrawLine(inputPen, iLeftX, iLeftY, iRightX - iExtra, iLeftY);
                    inputGFX.DrawLine(inputPen, iRightX, iLeftY, iRightX, iRightY);
                }
                else if(directionWireExtension == Form2.direction.right)
                {
                    // For the right direction both ends of the first leg shift 2 px right, so it
                    // starts later and still overshoots the corner by the same 2 px.
                    inputGFX.DrawLine(inputPen, iLeftX + iExtra, iLeftY, iRightX + iExtra, iLeftY);
                    inputGFX.DrawLine(inputPen, iRightX, iLeftY, iRightX, iRightY);
                }
                
                // The end button is drawn only in the inside pass. It centres on the end point
                // unless the extension runs into a second-row connector.
                if (!bOutside && !bRunsIntoSecondRowConnector)
                {
                    inputGFX.DrawImage(Properties.Resources.WireButton, iRightX - 8, iRightY - 8, 16, 16);
                }
                else if (!bOutside)
                {
                    // draw the little wire below the second row
                    GraphicsPath myPath = getRoundedRectangle(iRightX + 9, iRightY - getCellHeight(myType) 
                    	- (getCellHeight(myType) / 2) + 7, 20, getCellWidth(myType) * 2 - 18, getCellHeight(myType)* 2-16);

                    Pen outsidePen = new Pen(Color.FromArgb(3, 86, 220), 6);
                    Pen insidePen = new Pen(Color.FromArgb(112, 177, 235), 3);

                    inputGFX.DrawPath(outsidePen, myPath);
                    inputGFX.DrawPath(insidePen, myPath);
                    outsidePen.Dispose();
                    insidePen.Dispose();
                    myPath.Dispose();

                    // A short stub carries the wire 7 to 8 px right to the connector, on the
                    // page's own Graphics. The button is then drawn 14 px further right than in
                    // the plain case.
                    myDrawingPage.myGraphics.DrawLine(penWireShadow, iRightX, iRightY, iRightX + 7, iRightY);
                    myDrawingPage.myGraphics.DrawLine(penWireOutside, iRightX, iRightY, iRightX + 7, iRightY);
                    myDrawingPage.myGraphics.DrawLine(penWireInside, iRightX, iRightY, iRightX + 8, iRightY);
                    inputGFX.DrawImage(Properties.Resources.WireButton, iRightX + 6, iRightY - 8, 16, 16);
                }
            }
        }

        public static void highliteComment(Graphics inputGFX, int iCommentRung, ArrayList alRowsInRungs,
            ArrayList alComments, drawingPage myDrawingPage, int iSubInputParameterCellsHigh, Form2.ProjectType myType)
        {
            // A rung of -1 means no comment is selected, and nothing is drawn.
            if (iCommentRung > -1)
            {
                // Row 0 of the rung is the comment row that the band covers.
                int iRealRow = Form2.getRealRow(iCommentRung, 0,   alRowsInRungs, alComments, iSubInputParameterCellsHigh);
                
                GraphicsPath myPath;
                Brush myBrush = new SolidBrush(Color.FromArgb(201, 226, 247));
                
            	int y = ((iRealRow - myDrawingPage.rowFrom - 1)*getCellHeight(myType)) + ProgramSettings.iColumnLabelHeight;
            	
            	// The band starts half a cell into the grid after the rung and row labels, scrolls
            	// with columnFrom, and is 3.5 cells wide and one cell high with 30 px rounded
            	// corners.
            	int x = ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + (getCellWidth(myType) / 2) -
                    myDrawingPage.columnFrom * getCellWidth(myType);

            	myPath = getRoundedRectangle(x, y, 30
                    , (getCellWidth(myType) * 3) + (getCellWidth(myType) / 2), getCellHeight(myType));
                inputGFX.FillPath(myBrush, myPath);
                myPath.Dispose();
                myBrush.Dispose();
            }
        }

        public static void highliteSelectedCell(Graphics inputGFX, cell cellSelected, Form2.ProjectType myType, drawingPage myDrawingPage, 
        	ArrayList alRowsInRungs,ArrayList alComments, int iSubInputParameterCellsHigh, int iDebugOffset)
        {
            GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath();
            Brush myBrush = new SolidBrush(Color.FromArgb(201, 226, 247));

            int iRealRow = Form2.getRealRow(cellSelected.iRung, cellSelected.iRow,
        		alRowsInRungs, alComments, iSubInputParameterCellsHigh);

            // Uses the same pixel mapping as drawUnplacedItem, so a selection lines up exactly
            // with a cell being placed on the same spot.
            int y = ((iRealRow - myDrawingPage.rowFrom - 1) * getCellHeight(myType)) + ProgramSettings.iColumnLabelHeight + iDebugOffset;
            int x = ((cellSelected.iColumn - myDrawingPage.columnFrom - 1) * getCellWidth(myType)) +
            	ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth;

            // A selection that is off the visible page draws nothing, though the path and brush
            // are still disposed at the end.
            if (Form2.isOnPageCell(cellSelected, myDrawingPage, alRowsInRungs, alComments, iSubInputParameterCellsHigh, myType))
            {
                // Contacts, compares, coils, noops and the start cell get a filled rounded
                // highlight. The early return disposes the path and brush itself.
                if (cell.typeCheck(cellSelected.CellType, cell.typesDrawing.contact) ||
                    cell.typeCheck(cellSelected.CellType, cell.typesDrawing.compare) ||
                    cell.typeCheck(cellSelected.CellType, cell.typesDrawing.coil) ||
                    cell.typeCheck(cellSelected.CellType, cell.typesDrawing.noop) ||
                    (cellSelected.CellType == cell.types.start))
                {
                    myPath.Dispose();
                    myPath = getRoundedRectangle(x, y, 30, 
                        getCellWidth(myType) * cell.getCellsWide(myType,cellSelected), getCellHeight(myType) * cell.getCellsHigh(myType, cellSelected));
                    inputGFX.FillPath(myBrush, myPath);
                    myPath.Dispose();
                    myBrush.Dispose();
                    return;
                }
                else if (cellSelected.CellType == cell.types.flowComment)
                {
                    RectangleF myRectangle = new RectangleF(x, y, getCellWidth(myType) * cell.getCellsWide(myType,
                        cellSelected), getCellHeight(myType) * cell.getCellsHigh(myType,cellSelected));
                    myPath.AddRectangle(myRectangle);
                    inputGFX.FillPath(myBrush, myPath);
                    myPath.Dispose();
                    myBrush.Dispose();
                    return;
                }
                else if(cell.typeCheck(cellSelected.CellType, cell.typesDrawing.function) ||
                    (cellSelected.CellType == cell.types.comment))
                {
                    // Functions and comments honour iCellsWideOverride when it is zero or more, so
                    // a cell widened by its content is outlined at that width.
                    int iCellsWide = cell.getCellsWide(myType, cellSelected);
                    if (cellSelected.iCellsWideOverride > -1)
                    {
                        iCellsWide = cellSelected.iCellsWideOverride;
                    }
                    int iPixelsWide = getCellWidth(myType) * iCellsWide;
                    int iPixelsHigh = getCellHeight(myType) * cell.getCellsHigh(myType, cellSelected);

                    myPath.Dispose();
                    myPath = getRoundedRectangle(x, y, 20, iPixelsWide , iPixelsHigh);
                    // A 14 px pen is centred on the outline, so the highlight reaches 7 px inside
                    // and 7 px outside the cell edge and leaves its interior visible. Selected
                    // types not listed above get no highlight.
                    Pen myPen = new Pen(myBrush, 14);
                    inputGFX.DrawPath(myPen, myPath);
                    myPen.Dispose();
                }
            }
            myPath.Dispose();
            myBrush.Dispose();
        }

        // highliteWire
        public static void highliteWire(drawingPage myDrawingPage,
        	ArrayList alRowsInRung, ArrayList alComments, 
            Wire wireSelected, cell cellSelected, int iWireRowTop, 
            int iWireRowBottom, int iWireLeft, int iWireRight, 
            Graphics inputGFX, Form2.ProjectType myType, int iSubInputParameterCellsHigh, int iDebugOffset)
        {
            Brush myBrush = new SolidBrush(Color.FromArgb(201, 226, 247));
            // Both highlight shapes are one line stroked with a 30 px pen, giving a band 15 px to
            // each side of the wire.
            int iWireThickness = 30;

            GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath();
            if (wireSelected.iRung > -1)
            {
                // Vertical wires use the same x as drawWire, the right edge of the wire's column.
                // The band runs from the centre of the top row down to one cell below the centre
                // of the bottom row.
                int x = ((wireSelected.iColumn - myDrawingPage.columnFrom) * getCellWidth(myType)) - ProgramSettings.getXPush(myType) + getCellWidth(myType);

                int iTopRow = Form2.getCellYPosition(wireSelected.iRung, iWireRowTop,  alRowsInRung,
                    alComments, myDrawingPage.rowFrom, iSubInputParameterCellsHigh, myType, iDebugOffset) + ((getCellHeight(myType) / 2));
                int iBottomRow = Form2.getCellYPosition(wireSelected.iRung, iWireRowBottom, alRowsInRung, 
                    alComments, myDrawingPage.rowFrom, iSubInputParameterCellsHigh, myType, iDebugOffset) +
                    ((getCellHeight(myType) / 2)) + getCellHeight(myType);

                myPath.AddLine(x, iTopRow, x, iBottomRow);
                // The using block disposes the wide pen as soon as the band is drawn.
                using (Pen widePen = new Pen(myBrush, iWireThickness)) { inputGFX.DrawPath(widePen, myPath); }
            }
            else if (cellSelected.CellType == cell.types.blankHorizontal)
            {
                // A horizontal selection over a blank cell spans from the left edge of iWireLeft's
                // column to the right edge of iWireRight's column. When the span starts in column
                // 1, the left end moves half a cell right.
                int x1 = ((iWireLeft - myDrawingPage.columnFrom) * getCellWidth(myType)) - ProgramSettings.getXPush(myType);
                if (iWireLeft == 1)
                {
                    x1 += (getCellWidth(myType) / 2);
                }
                int x2 = ((iWireRight - myDrawingPage.columnFrom) * getCellWidth(myType)) - ProgramSettings.getXPush(myType) +
                    getCellWidth(myType);

                int y = Form2.getCellYPosition(cellSelected.iRung, cellSelected.iRow, alRowsInRung,
                    alComments, myDrawingPage.rowFrom, iSubInputParameterCellsHigh, myType, iDebugOffset) + ((getCellHeight(myType) / 2));

                myPath.AddLine(x1, y, x2, y);
                using (Pen widePen = new Pen(myBrush, iWireThickness)) { inputGFX.DrawPath(widePen, myPath); }
            }
            // no wire highlight if its a wire over a blank horizontal, coil, or other type, because user 
            // clicking in this box means they will enter in that cell
            myPath.Dispose();
            myBrush.Dispose();
        }


    }
}
