/*
 * Static GDI+ routines that paint the grid, its headers and labels, rung tabs, breakpoint
 * highlights and flow-chart connection handles onto inputPage.myGraphics for ladder-logic and
 * flow-chart projects. Every position follows one scheme. X is the rung label width plus the row
 * label width plus a column times the cell width. Y is the column label height plus a row times
 * the cell height plus iDebugOffset. Both are shifted back by the page's scroll position (rowFrom,
 * columnFrom). The rung-based methods walk alRowsInRungs and alComments in parallel from
 * iSubInputParameterCellsHigh, inserting one extra row before each rung whose comment flag is set,
 * so they all agree on where a rung starts. getValidFlowConnectionPoints first switches the four
 * ref flags on by cell type, then switches off directions that existing links already use.
 */
using System.Collections;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Management;

namespace Renrorio
{
    internal partial class drawingMain
  {
      /// <summary>
      /// Ladder rows are 120 pixels high and every other project type uses 40; all row arithmetic
      /// in this class multiplies by this value.
      /// </summary>
      public static int getCellHeight(Form2.ProjectType projectType)
      {
          if (projectType == Form2.ProjectType.LadderLogic)
              return 120;
          else
              return 40;
      }


      /// <summary>
      /// Ladder cells are 198 wide and others 66, so both types keep the same 1.65 width-to-height
      /// ratio (198/120 = 66/40).
      /// </summary>
      public static int getCellWidth(Form2.ProjectType projectType)
      {
          if (projectType == Form2.ProjectType.LadderLogic)
              return 198;
          else
              return 66; 
      }

    #region grid

    /// <summary>
    /// Draws the vertical wire at the centre of the first column, and only while the page is
    /// scrolled fully left (columnFrom 0). Outside wires get two strokes, a thin shadow then the
    /// main pen, and inside wires get one.
    /// </summary>
    public static void drawMainWire(drawingPage inputPage, bool inputIsOutside, int iSubInputParameterCellsHigh, bool bMakeGreen, Form2.ProjectType myType, int iDebugOffset)
    {

        if (inputPage.columnFrom == 0)
        {
            // Top of the wire is a quarter cell below the first row after the parameter rows,
            // moved up by the scrolled rows; for a ladder page with 2 parameter rows and rowFrom 1
            // it is iColumnLabelHeight + 240 - 120 + 30.
            int yStart = ProgramSettings.iColumnLabelHeight + (iSubInputParameterCellsHigh * getCellHeight(myType))  - (inputPage.rowFrom * getCellHeight(myType)) + (getCellHeight(myType) / 4);

            int xOffset = 0;

            // Two passes for an outside wire (shadow, then main stroke); the inside branch bumps i
            // so the body runs only once.
            for (int i = 0; i < 2; i++)
            {
                // Shared inside pen is the default; it is replaced only by the green pen or, on
                // the outside path, by the shadow and outside pens.
                Pen penToDrawWith = penWireInside;


                if (inputIsOutside)
                {
                    // First pass draws the thin under-stroke, in light green when bMakeGreen is
                    // set, otherwise the shared shadow pen.
                    if (i == 0)
                    {
                        if (bMakeGreen)
                            penToDrawWith = new Pen(Color.FromArgb(255, 160, 240, 160), 2);
                        else
                            penToDrawWith = penWireShadow;
                    }
                    else
                    {
                        // Second pass draws the 5-pixel green main stroke when bMakeGreen is set,
                        // otherwise the shared outside pen.
                        if (bMakeGreen)
                            penToDrawWith = new Pen(Color.FromArgb(255, 120, 190, 67), 5);
                        else
                            penToDrawWith = penWireOutside;
                    }
                }
                else
                {
                    // Raising i here makes the loop test fail after this pass, so an inside wire
                    // is drawn exactly once.
                    i++;
                    
                    if (bMakeGreen)
                        penToDrawWith = new Pen(Color.FromArgb(255, 160, 240, 160), 2);
                    // The single inside stroke sits one pixel left of the outside wire's centre
                    // line.
                    xOffset = -1;
                }



                // The end point adds rowFrom back and adds one pixel per row, so the line always
                // reaches at least the bottom of the visible rows whatever the scroll position.
                inputPage.myGraphics.DrawLine(penToDrawWith, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + getCellWidth(myType) / 2 + xOffset, yStart, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + getCellWidth(myType) / 2 + xOffset, yStart + (inputPage.rowsWide + inputPage.rowFrom) * (getCellHeight(myType) + 1));
                // Only the green pens are created in this method, so only they are disposed; the
                // shared wire pens stay alive for later calls.
                if (bMakeGreen)
                    penToDrawWith.Dispose();
            }


        }

    }
    #endregion

    /// <summary>
    /// Paints the header chrome in layers: the optional debug strip, background under the label
    /// areas, column letter boxes, row number boxes, one tall box per rung, rotated rung titles
    /// and, for flow charts, the add-row and add-column buttons. Later layers cover earlier ones,
    /// so the order matters.
    /// </summary>
    public static void drawGridHeaders(drawingPage inputPage, ArrayList alRowsInRungs, ArrayList alComments, SolidBrush sbBackground, int iSubInputParameterCellsHigh, Form2.ProjectType myType, int iDebugOffset, bool bRunning, cell cellAddRowColumnLocation, bool bMouseInsideForm)
    {
        Pen penFake = new Pen(Brushes.LightGray, 1);

        // A positive iDebugOffset reserves a strip of that height across the top, green while
        // running and coral otherwise; every other y coordinate here is pushed down by the same
        // offset.
        if (iDebugOffset > 0)
        {
            if (bRunning)
                inputPage.myGraphics.FillRectangle(Brushes.LightGreen, -2, -2, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + inputPage.columnsWide * getCellWidth(myType) + 2, iDebugOffset+2);
            else
                inputPage.myGraphics.FillRectangle(Brushes.LightCoral, -2, -2, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + inputPage.columnsWide * getCellWidth(myType) + 2, iDebugOffset+2);

        }


        // Background for the left label strip (rung labels plus row numbers) starting under the
        // debug strip.
        inputPage.myGraphics.FillRectangle(sbBackground, -2, -2+iDebugOffset, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + 2, ProgramSettings.iColumnLabelHeight + inputPage.rowsWide * getCellWidth(myType) + 2);

        // Background for the top band of column letters across all visible columns.
        inputPage.myGraphics.FillRectangle(sbBackground, -2, -2+iDebugOffset, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + inputPage.columnsWide * getCellWidth(myType) + 2, ProgramSettings.iColumnLabelHeight + 2);

        SolidBrush sbLabelBackground = new SolidBrush(Color.FromArgb(244, 244, 244));

        // One rounded box per visible column, inset 2 pixels on each side, labelled with the
        // letter for the absolute column i + columnFrom.
        for (int i = 0; i < inputPage.columnsWide; i++)
        {
            int xLocation = ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + i * getCellWidth(myType) + 2;
            int yLocation = iDebugOffset + 2;
            int iWideIn = getCellWidth(myType) - 4;
            int iHighIn = ProgramSettings.iColumnLabelHeight - 4;

            GraphicsPath graphicsPath = getRoundedRectangle(xLocation, yLocation, 7, iWideIn, iHighIn);
            inputPage.myGraphics.FillPath(sbLabelBackground, graphicsPath);
            inputPage.myGraphics.DrawPath(Pens.Gray, graphicsPath);
            graphicsPath.Dispose();
            drawHeaderColumnString(i + inputPage.columnFrom, inputPage.myGraphics, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + i * getCellWidth(myType), myType, iDebugOffset);
        }

        // One rounded box per visible row, labelled with its 1-based absolute row number i +
        // rowFrom + 1.
        for (int i = 0; i < inputPage.rowsWide; i++)
        {
            int xLocation = ProgramSettings.getRungLabelWidth(myType) + 2;
            int yLocation = ProgramSettings.iColumnLabelHeight + i * getCellHeight(myType) + iDebugOffset + 2;
            int iWideIn = ProgramSettings.iRowLabelWidth - 4;
            int iHighIn = getCellHeight(myType) - 4;

            GraphicsPath graphicsPath = getRoundedRectangle(xLocation, yLocation, 7, iWideIn, iHighIn);
            inputPage.myGraphics.FillPath(sbLabelBackground, graphicsPath);
            inputPage.myGraphics.DrawPath(Pens.Gray, graphicsPath);
            graphicsPath.Dispose();
          drawHeaderRowString(i + inputPage.rowFrom + 1, inputPage.myGraphics, ProgramSettings.iColumnLabelHeight + i * getCellHeight(myType) + iDebugOffset, myType);
        }

        // Rung boxes: iCurrentRow is advanced past each rung (plus its comment row) and the box is
        // then placed back at the rung's first row. Example with no parameter rows: a commented
        // 2-row rung moves iCurrentRow 0 to 3 and gets a 3-row box at row 0; a following 1-row
        // rung ends at 4 and gets a 1-row box at row 3.
        ArrayList alRowsWithComment = new ArrayList();
        int iCurrentRow = iSubInputParameterCellsHigh;
        for (int i = 0; i < alRowsInRungs.Count; i++)
        {
            int iRowsInCurrentRung = (int)alRowsInRungs[i];
            int iDrawRowsBecauseOfComment = 0;

            // alComments is read at the same index as alRowsInRungs, so it needs at least as many
            // entries.
            if (((Comment)alComments[i]).bComment)
            {
                iCurrentRow++;
                iRowsInCurrentRung += 1;
                iDrawRowsBecauseOfComment++;
            }

            // Rung height including its comment row, kept for drawRungHeaderLabel so the titles
            // use the same layout.
            alRowsWithComment.Add(iRowsInCurrentRung);
            iDrawRowsBecauseOfComment += (int)alRowsInRungs[i];

            // Same effect as adding the rung's row count to iCurrentRow.
            for (int iSubInput = 0; iSubInput < (int)alRowsInRungs[i]; iSubInput++)
            {
                iCurrentRow++;
            }

            int xLocation = 2;
            int yLocation = (iCurrentRow - iDrawRowsBecauseOfComment- inputPage.rowFrom) * getCellHeight(myType) + ProgramSettings.iColumnLabelHeight + iDebugOffset + 2;
            int iWideIn = ProgramSettings.iRowLabelWidth - 4;
            // Equals total rows times cell height minus 4, e.g. 3 * 120 - 4 = 356 for a commented
            // 2-row ladder rung.
            int iHighIn = getCellHeight(myType) * (iDrawRowsBecauseOfComment - 1) + getCellHeight(myType) - 4;
            GraphicsPath graphicsPath = getRoundedRectangle(xLocation, yLocation, 7, iWideIn, iHighIn);
            inputPage.myGraphics.FillPath(sbLabelBackground, graphicsPath);
            inputPage.myGraphics.DrawPath(Pens.Gray, graphicsPath);
            graphicsPath.Dispose();
        }


        // Titles are drawn after the rung boxes so the text lies on top of them.
        drawRungHeaderLabel(inputPage, alRowsWithComment,sbBackground, iSubInputParameterCellsHigh, myType, iDebugOffset, bRunning);

        SolidBrush numberHighliteBackground = new SolidBrush(Color.FromArgb(32, 0, 255, 0));
        SolidBrush sbAddButtonHover = new SolidBrush(Color.FromArgb(64, 0, 255, 0));
        Pen noEntryFont = new Pen(Brushes.Black, 1);

        // Add-row and add-column buttons appear only on flow charts, only while the mouse is
        // inside the form, and only when no debug strip is shown.
        if (myType == Form2.ProjectType.FlowChart)
        {

            if (bMouseInsideForm)
            {
                if (iDebugOffset == 0)
                {
                    if (true)
                    {
                        int xStart = ProgramSettings.getRungLabelWidth(myType) + 2;
                        // Square sits at the top edge of row cellAddRowColumnLocation.iRow (after
                        // the parameter rows), raised by half the column label height and
                        // corrected for scrolling.
                        int yStart = ProgramSettings.iColumnLabelHeight + (iSubInputParameterCellsHigh + cellAddRowColumnLocation.iRow) * drawingMain.getCellHeight(myType) + iDebugOffset + 2 - ProgramSettings.iColumnLabelHeight/2 -inputPage.rowFrom * drawingMain.getCellHeight(myType) ;
                        int iWide = ProgramSettings.iRowLabelWidth - 4;
                        int iHigh = drawingMain.getCellHeight(myType);

                        // A square whose side is the row label width minus 4.
                        GraphicsPath newRow = getRoundedRectangle(xStart, yStart, 7, iWide, iWide);
                        inputPage.myGraphics.FillPath(Brushes.White, newRow);

                        // The hover tint is used while the pointer is on the row header; otherwise
                        // the normal label fill is used.
                        if (cellAddRowColumnLocation.bOnRowHeader)
                        {
                            inputPage.myGraphics.FillPath(sbAddButtonHover, newRow);
                        }
                        else
                        {
                            inputPage.myGraphics.FillPath(sbLabelBackground, newRow);
                        }
                        inputPage.myGraphics.DrawPath(Pens.Gray, newRow);

                        // Plus sign drawn as two lines inset 6 pixels from the square's edges.
                        inputPage.myGraphics.DrawLine(noEntryFont, xStart+6, yStart + iWide/2, xStart + iWide -6, yStart + iWide/2);
                        inputPage.myGraphics.DrawLine(noEntryFont, xStart + iWide / 2, yStart + 6, xStart + iWide / 2, yStart + iWide - 6);



                    }
                    if (true)
                    {
                        // Button is centred horizontally on the left edge of column
                        // cellAddRowColumnLocation.iColumn, half a row label width to the left,
                        // corrected for horizontal scrolling.
                        int xStart = ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + cellAddRowColumnLocation.iColumn * drawingMain.getCellWidth(myType) + 2 - ProgramSettings.iRowLabelWidth / 2 - inputPage.columnFrom * drawingMain.getCellWidth(myType);
                        int yStart = iDebugOffset + 2;
                        int iWide = drawingMain.getCellWidth(myType);
                        int iHigh = ProgramSettings.iColumnLabelHeight - 4;

                        // A square whose side is the column label height minus 4.
                        GraphicsPath newColumn = getRoundedRectangle(xStart, yStart, 7, iHigh, iHigh);
                        inputPage.myGraphics.FillPath(Brushes.White, newColumn);

                        if (cellAddRowColumnLocation.bOnColumnHeader)
                        {
                            inputPage.myGraphics.FillPath(sbAddButtonHover, newColumn);
                        }
                        else
                        {
                            inputPage.myGraphics.FillPath(sbLabelBackground, newColumn);
                        }

                        inputPage.myGraphics.DrawPath(Pens.Gray, newColumn);
                        inputPage.myGraphics.DrawLine(noEntryFont, xStart + 6, yStart + iHigh / 2, xStart + iHigh - 6, yStart + iHigh / 2);
                        inputPage.myGraphics.DrawLine(noEntryFont, xStart + iHigh / 2, yStart + 6, xStart + iHigh / 2, yStart + iHigh  -6);
                    }
                }
            }
        }


        // Brushes and pens created in this method are disposed here; the stock Brushes and Pens
        // are not.
        sbAddButtonHover.Dispose();
        noEntryFont.Dispose();
        numberHighliteBackground.Dispose();
        sbLabelBackground.Dispose();
        penFake.Dispose();

    }

    /// <summary>
    /// Writes "Rung #n" rotated upward in the rung label column for each rung that overlaps the
    /// visible rows, then repaints the top-left corner. A rung is drawn when it starts before the
    /// last visible row and ends after rowFrom; e.g. with rowFrom 5 a rung on rows 3 to 5 (end 6)
    /// is still labelled.
    /// </summary>
    static void drawRungHeaderLabel(drawingPage inputPage, ArrayList alRowsWithComment, SolidBrush sbBackground, int iSubInputParameterCellsHigh, Form2.ProjectType myType, int iDebugOffset, bool bRunning)
    {

        int iCurrentRow = iSubInputParameterCellsHigh;
        for (int i = 0; i < alRowsWithComment.Count; i++)
        {
            int iRowsInCurrentRung = (int)alRowsWithComment[i];

            if (iCurrentRow < inputPage.rowFrom + inputPage.rowsWide && iCurrentRow + iRowsInCurrentRung > inputPage.rowFrom)
            {
                string strText = "Rung #" + (i + 1).ToString();

                int iStringWidth = drawingMain.getStringWidth(strText, fontGrid, inputPage.myGraphics);

                // Vertical anchor is the rung's top plus half its height plus half the text width;
                // rotated 270 degrees, the text runs upward from this point, so it ends up
                // centred. Example: a 2-row ladder rung at the page top with 50-pixel text gives
                // iColumnLabelHeight + 120 + 25.
                int yStart = ProgramSettings.iColumnLabelHeight + ((iCurrentRow - inputPage.rowFrom)) * (drawingMain.getCellHeight(myType)) + iRowsInCurrentRung * (drawingMain.getCellHeight(myType) / 2) + iStringWidth / 2 + iDebugOffset;
                // Translate, then rotate, draw, rotate back 90 (270 + 90 = 360) and translate
                // back, so the Graphics transform is restored for whatever is drawn next.
                inputPage.myGraphics.TranslateTransform(2, yStart);
                inputPage.myGraphics.RotateTransform(270);
                inputPage.myGraphics.DrawString(strText, fontGrid, Brushes.Black, 0, 0);
                inputPage.myGraphics.RotateTransform(90);
                inputPage.myGraphics.TranslateTransform(-2, -yStart);
            }
            // Advance by the full rung height, including a comment row, whether or not the rung
            // was drawn.
            iCurrentRow += iRowsInCurrentRung;
        }

        //now fill a square in the upper left with the background
        inputPage.myGraphics.FillRectangle(sbBackground, -2, -2 + iDebugOffset, ProgramSettings.getRungLabelWidth(myType) + 2, ProgramSettings.iColumnLabelHeight + 3);

        // The left end of the debug strip is repainted in its running or stopped colour over the
        // same corner.
        if (iDebugOffset > 0)
        {
            if (bRunning)
                inputPage.myGraphics.FillRectangle(Brushes.LightGreen, -2, -2, iDebugOffset + 4, iDebugOffset);
            else
                inputPage.myGraphics.FillRectangle(Brushes.LightCoral, -2, -2, iDebugOffset + 4, iDebugOffset);

        }
        
    }

    /// <summary>
    /// Draws one piece of the rung tab image for a 1-based absolute row; myRow &lt;= rowsWide also
    /// accepts the row just past the last visible one. Top covers the upper half of the row, middle
    /// spans a full cell centred on the row's top edge, and bottom covers the lower half; none
    /// draws nothing.
    /// </summary>
    static void drawRungHeaderIfAppropriate(drawingPage inputPage, int iRealRow, rungHeaderPosition inputPosition, Form2.ProjectType myType, int iDebugOffset)
    {
        int myRow = iRealRow - inputPage.rowFrom - 1;

        //see if going to draw it
        if (myRow >= 0 && myRow <= inputPage.rowsWide)
        {
            #region show
                switch (inputPosition)
                {
                    case rungHeaderPosition.none:
                        return;
                    case rungHeaderPosition.top:
                        inputPage.myGraphics.DrawImage(Properties.Resources.rungTabTop, 0, ProgramSettings.iColumnLabelHeight + myRow * (drawingMain.getCellHeight(myType)) + iDebugOffset, ProgramSettings.getRungLabelWidth(myType), drawingMain.getCellHeight(myType) / 2 + 2);
                        break;
                    case rungHeaderPosition.middle:
                        inputPage.myGraphics.DrawImage(Properties.Resources.rungTabMiddle, 0, ProgramSettings.iColumnLabelHeight + myRow * (drawingMain.getCellHeight(myType)) - (drawingMain.getCellHeight(myType) / 2) -1 + iDebugOffset, ProgramSettings.getRungLabelWidth(myType), drawingMain.getCellHeight(myType)+2);
                        break;
                    case rungHeaderPosition.bottom:
                        inputPage.myGraphics.DrawImage(Properties.Resources.rungTabBottom, 0, ProgramSettings.iColumnLabelHeight + myRow * (drawingMain.getCellHeight(myType)) + (drawingMain.getCellHeight(myType) / 2) -2 + iDebugOffset, ProgramSettings.getRungLabelWidth(myType), drawingMain.getCellHeight(myType) / 2 + 2);
                        break;
                }
            #endregion
        }
    }

#region flowchartbreakpoints

        /// <summary>
        /// Draws a 30x30 marker 2 pixels inside the top-left corner of a flow block. The 1-based
        /// row and column become visible indexes with the parameter rows added, e.g. iRow 3,
        /// rowFrom 0 and one parameter row give row index 3.
        /// </summary>
        public static void FlowBreakpointArrow(cell inputCell, drawingPage inputPage, int iSubInputParameterCellsHigh, Form2.ProjectType myType, int iDebugOffset)
        {

                int yStart = inputCell.iRow - inputPage.rowFrom - 1 + iSubInputParameterCellsHigh;
                int xStart = inputCell.iColumn - inputPage.columnFrom - 1;
                inputPage.myGraphics.DrawImage(Properties.Resources.breakPointCurrentRungPosition,
                    ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + xStart * drawingMain.getCellWidth(myType) + 2,
                    ProgramSettings.iColumnLabelHeight + yStart * (drawingMain.getCellHeight(myType)) + 2 + iDebugOffset,
                    30, 30);

        }

        /// <summary>
        /// Fills the whole area a flow block covers (its cells wide and high from
        /// cell.getCellsWide/getCellsHigh) in opaque green.
        /// </summary>
        public static void HighliteFlowBlockWithHitBreakpoint(cell inputCell, drawingPage inputPage, SolidBrush sbBackground, int iSubInputParameterCellsHigh, Form2.ProjectType myType, int iDebugOffset)
        {
            SolidBrush sbHighlite = new SolidBrush(Color.FromArgb(255, 79,199,66));
            System.Drawing.Drawing2D.GraphicsPath routedCell = new System.Drawing.Drawing2D.GraphicsPath();
            routedCell.StartFigure();

            int yStart = inputCell.iRow - inputPage.rowFrom - 1 + iSubInputParameterCellsHigh;
            int xStart = inputCell.iColumn - inputPage.columnFrom - 1;

            // Three edges are added (top, right, bottom); CloseFigure at the end supplies the left
            // edge back to the starting corner.
            routedCell.AddLine(ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + xStart * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + yStart * (drawingMain.getCellHeight(myType))+iDebugOffset,
                ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + (xStart + cell.getCellsWide(myType, inputCell)) * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + yStart * (drawingMain.getCellHeight(myType))+iDebugOffset);

            routedCell.AddLine(ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + (xStart + cell.getCellsWide(myType, inputCell)) * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + yStart * (drawingMain.getCellHeight(myType))+iDebugOffset,
                ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + (xStart + cell.getCellsWide(myType, inputCell)) * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + (yStart + cell.getCellsHigh(myType, inputCell)) * (drawingMain.getCellHeight(myType))+iDebugOffset);

            routedCell.AddLine(ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + (xStart + cell.getCellsWide(myType, inputCell)) * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + (yStart + cell.getCellsHigh(myType, inputCell)) * (drawingMain.getCellHeight(myType))+iDebugOffset,
                ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + xStart * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + (yStart + cell.getCellsHigh(myType, inputCell)) * (drawingMain.getCellHeight(myType))+iDebugOffset);

            routedCell.CloseFigure();

            inputPage.myGraphics.FillPath(sbHighlite, routedCell);
            routedCell.Dispose();
            sbHighlite.Dispose();
        }


        /// <summary>
        /// Highlights every row of rung iRungWithHitBreakpoint, including its comment row, using
        /// the same walk as the rung label boxes. Example: rung 0 with 1 row, then rung 1 with a
        /// comment and 2 rows, no parameter rows: rung 1 highlights real rows 2 (comment), 3 and 4.
        /// </summary>
        public static void HighliteRungWithHitBreakpoint(int iRungWithHitBreakpoint,  drawingPage inputPage, ArrayList alRowsInRungs, ArrayList alComments, SolidBrush sbBackground, int iSubInputParameterCellsHigh, Form2.ProjectType myType, int iDebugOffset)
        {
            ArrayList alRowsWithComment = new ArrayList();
            int iCurrentRow = iSubInputParameterCellsHigh;

            for (int i = 0; i < alRowsInRungs.Count; i++)
            {
                bool bDrawingComment = false;

                int iRowsInCurrentRung = (int)alRowsInRungs[i];

                if (((Comment)alComments[i]).bComment)
                {
                    iCurrentRow++;
                    iRowsInCurrentRung += 1;
                    bDrawingComment = true;

                    // iCurrentRow has just moved onto the comment row, which is 1-based as
                    // highliteBreakpointRow expects.
                    if (i == iRungWithHitBreakpoint)
                        highliteBreakpointRow(inputPage, iCurrentRow, myType, iDebugOffset);
                }

                alRowsWithComment.Add(iRowsInCurrentRung);

                
                for (int iSubInput = 0; iSubInput < (int)alRowsInRungs[i]; iSubInput++)
                {
                    iCurrentRow++;

                    // Both branches highlight the current row of the target rung, so every code
                    // row of that rung is marked.
                    if (bDrawingComment || iSubInput > 0)
                    {
                        if (i == iRungWithHitBreakpoint)
                            highliteBreakpointRow(inputPage, iCurrentRow, myType, iDebugOffset);
                    }

                    else
                    {
                        if (i == iRungWithHitBreakpoint)
                            highliteBreakpointRow(inputPage, iCurrentRow, myType, iDebugOffset);
                    }
                }
            }
        }



        /// <summary>
        /// Places an 80x80 marker beside the first code row of rung iRungWithHitBreakpoint: a green
        /// arrow for callStack, the current-position image for breakpoint, nothing for other Arrows
        /// values. Visibility is decided by Form2.isOnPageCell using a probe cell at column 1, row
        /// 1 of that rung (iRung is 1-based).
        /// </summary>
        public static void drawBreakPointCurrentRowMarkerOrCallStackArrow(int iRungWithHitBreakpoint, drawingPage inputPage, ArrayList alRowsInRungs, ArrayList alComments, SolidBrush sbBackground, int iSubInputParameterCellsHigh, Form2 inputForm2, Form2.Arrows inputArrow)
        {
            ArrayList alRowsWithComment = new ArrayList();
            int iCurrentRow = iSubInputParameterCellsHigh;

            for (int i = 0; i < alRowsInRungs.Count; i++)
            {
                int iRowsInCurrentRung = (int)alRowsInRungs[i];

                if (((Comment)alComments[i]).bComment)
                {
                    iCurrentRow++;
                    iRowsInCurrentRung += 1;
                }

                alRowsWithComment.Add(iRowsInCurrentRung);

                for (int iSubInput = 0; iSubInput < (int)alRowsInRungs[i]; iSubInput++)
                {
                    iCurrentRow++;
                    // Only the rung's first code row (after any comment row) gets the marker.
                    if (iSubInput == 0)
                    {
                        if (i == iRungWithHitBreakpoint)
                        {
                            cell drawnCell = new cell();
                            drawnCell.iColumn = 1;
                            drawnCell.iRow = 1;
                            drawnCell.iRung = iRungWithHitBreakpoint + 1;
                            drawnCell.iCellHeightOverride = 1;


                            // Top of that row on the page; iCurrentRow is 1-based, hence the extra
                            // -1.
                            int yPoint = (iCurrentRow - inputPage.rowFrom - 1) * drawingMain.getCellHeight(inputForm2.myType) + ProgramSettings.iColumnLabelHeight;
                            // Left edge of column 1 after scrolling, i.e. column 1 minus
                            // columnFrom minus one column.
                            int xPoint = (1 - inputPage.columnFrom - 1) * drawingMain.getCellWidth(inputForm2.myType) + ProgramSettings.getRungLabelWidth(inputForm2.myType) + ProgramSettings.iRowLabelWidth;

                            if (Form2.isOnPageCell(drawnCell, inputPage, alRowsInRungs, alComments, iSubInputParameterCellsHigh, inputForm2.myType))
                            {
                                if (inputArrow == Form2.Arrows.callStack)
                                {
                                    inputPage.myGraphics.DrawImage(Properties.Resources.breakPointGreenArrow, xPoint+10, yPoint + 52, 80, 80);
                                }
                                else if (inputArrow == Form2.Arrows.breakpoint)
                                {
                                    inputPage.myGraphics.DrawImage(Properties.Resources.breakPointCurrentRungPosition, xPoint + 10, yPoint + 52, 80, 80);
                                }
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Fills one row with translucent yellow (alpha 90) from x = 0 across the labels and all
        /// visible columns. iRealRow is 1-based, and rows outside 0..rowsWide draw nothing, though
        /// the path and brush are still disposed.
        /// </summary>
        public static void highliteBreakpointRow(drawingPage myDrawingPage, int iRealRow, Form2.ProjectType myType, int iDebugOffset)
        {
            SolidBrush sbHighlite = new SolidBrush(Color.FromArgb(90, 255, 255, 0));
            System.Drawing.Drawing2D.GraphicsPath routedRow = new System.Drawing.Drawing2D.GraphicsPath();
            routedRow.StartFigure();

            int myRow = iRealRow - myDrawingPage.rowFrom - 1;

            if (myRow >= 0 && myRow <= myDrawingPage.rowsWide)
            {

                // Rectangle is traced edge by edge: top, right, bottom, then left back to the
                // start.
                routedRow.AddLine(0, ProgramSettings.iColumnLabelHeight + myRow * (drawingMain.getCellHeight(myType))+iDebugOffset,
                ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + myDrawingPage.columnsWide * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + myRow * (drawingMain.getCellHeight(myType))+iDebugOffset);

                routedRow.AddLine(ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + myDrawingPage.columnsWide * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + myRow * (drawingMain.getCellHeight(myType))+iDebugOffset,
                ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + myDrawingPage.columnsWide * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + (myRow + 1) * (drawingMain.getCellHeight(myType))+iDebugOffset);

                routedRow.AddLine(ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + myDrawingPage.columnsWide * drawingMain.getCellWidth(myType), ProgramSettings.iColumnLabelHeight + (myRow + 1) * (drawingMain.getCellHeight(myType))+iDebugOffset,
                0, ProgramSettings.iColumnLabelHeight + (myRow + 1) * (drawingMain.getCellHeight(myType))+iDebugOffset);

                routedRow.AddLine(0, ProgramSettings.iColumnLabelHeight + (myRow + 1) * (drawingMain.getCellHeight(myType))+iDebugOffset,
                0, ProgramSettings.iColumnLabelHeight + myRow * (drawingMain.getCellHeight(myType))+iDebugOffset);

                routedRow.CloseFigure();

                myDrawingPage.myGraphics.FillPath(sbHighlite, routedRow);



            }
            routedRow.Dispose();
            sbHighlite.Dispose();
        }


#endregion

#region grid
        /// <summary>
        /// Draws thin divider lines: flow charts get a paler gray than ladder pages.
        /// </summary>
        public static void drawGrid(drawingPage inputPage, Form2.ProjectType myType, int iDebugOffset)
        {
            Pen penFake = null;
            if (myType == Form2.ProjectType.FlowChart)
            {
                penFake = new Pen(new SolidBrush(Color.FromArgb(235, 235, 235)), 1);
            }
            else
            {
                penFake = new Pen(Brushes.LightGray, 1);
            }

            // One vertical line at the right edge of each visible column; the left edge of the
            // first column is not drawn here.
            for (int i = 0; i < inputPage.columnsWide; i++)
            {
                inputPage.myGraphics.DrawLine(penFake, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + (i + 1) * getCellWidth(myType), iDebugOffset + ProgramSettings.iColumnLabelHeight, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + (i + 1) * getCellWidth(myType), iDebugOffset+ ProgramSettings.iColumnLabelHeight + inputPage.rowsWide * getCellHeight(myType));
            }

            // One horizontal line at the bottom of each visible row; the top of the first row is
            // not drawn here.
            for (int i = 0; i < inputPage.rowsWide; i++)
            {
                inputPage.myGraphics.DrawLine(penFake, ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth, iDebugOffset+ProgramSettings.iColumnLabelHeight + (i + 1) * getCellHeight(myType), ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + inputPage.columnsWide * getCellWidth(myType), iDebugOffset+ ProgramSettings.iColumnLabelHeight + (i + 1) * getCellHeight(myType));
            }
            
            penFake.Dispose();
        }

        /// <summary>
        /// Centres the column letter horizontally in its cell, 4 pixels below the top of the header
        /// band.
        /// </summary>
        public static void drawHeaderColumnString(int inputColNumber, Graphics inputGraphics, int inputColumnXStart, Form2.ProjectType myType, int iDebugOffset)
        {
            string strText = colNumberToString(inputColNumber);
            int iStringWidth = drawingMain.getStringWidth(strText, fontGrid, inputGraphics);
            int xLoc = inputColumnXStart + getCellWidth(myType) / 2 - iStringWidth / 2;

            inputGraphics.DrawString(strText, fontGrid, Brushes.Black, xLoc, 4 + iDebugOffset);
        }

        /// <summary>
        /// Shrinks the font as the row number grows so it fits the label: below 100 the normal
        /// font, 100 to 999 the small font 1 pixel lower, 1000 to 9999 the very small font 2 pixels
        /// lower, and from 10000 up nothing is drawn. Text is placed 10 pixels above the cell's
        /// vertical centre.
        /// </summary>
        public static void drawHeaderRowString(int inputRowNumber, Graphics inputGraphics, int inputRowYStart, Form2.ProjectType myType)
        {
            int yLoc = inputRowYStart + getCellHeight(myType)/2 - 10;
            if (inputRowNumber < 100)
            {
                int iStringWidth = drawingMain.getStringWidth(inputRowNumber.ToString(), fontGrid, inputGraphics);
                int xLoc = ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth / 2 - iStringWidth / 2 - 1;
                inputGraphics.DrawString(inputRowNumber.ToString(), fontGrid, Brushes.Black, xLoc, yLoc);
                return;
            }
            if (inputRowNumber < 1000)
            {
                int iStringWidth = getStringWidth(inputRowNumber.ToString(), fontGridSmall, inputGraphics);
                int xLoc = ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth / 2 - iStringWidth / 2 - 1;
                inputGraphics.DrawString(inputRowNumber.ToString(), fontGridSmall, Brushes.Black, xLoc, yLoc + 1);
                return;
            }
            if (inputRowNumber >= 10000){ return;
            }   int iStringWidthVerySmall = getStringWidth(inputRowNumber.ToString(), fontGridVerySmall, inputGraphics);
            int xLocVerySmall = ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth / 2 - iStringWidthVerySmall / 2 - 1;
            inputGraphics.DrawString(inputRowNumber.ToString(), fontGridVerySmall, Brushes.Black, xLocVerySmall, yLoc + 2);
        }


        /// <summary>
        /// Turns a 0-based column index into letters: 0 gives A, 25 gives Z, 26 gives AA, 52 gives
        /// BA. For two letters, the remainder picks the last letter and the quotient, less one,
        /// picks the first; e.g. 27 leaves 1 (B) and quotient 1 (A), giving AB.
        /// </summary>
        public static string colNumberToString(int iColumnIndex)
        {
            int iColumn = iColumnIndex;
            string sColumn = "";
            if (iColumn / 26 > 0)
            {
                int iLetter = iColumn % 26;
                iColumn /= 26;
                int iCharCode = 65 + iLetter;
                sColumn = ((char)iCharCode).ToString();
                iLetter = iColumn % 26;
                iCharCode = 65 + iLetter - 1;
                sColumn = ((char)iCharCode).ToString() + sColumn;
                return sColumn;
            }
            int iSingleLetter = iColumn % 26;
            sColumn = ((char)(65 + iSingleLetter)).ToString();
            return sColumn;
        }

        #endregion


        #region flow
      /// <summary>
      /// Connection handles are 15 pixels across on wire routers and 30 on every other cell type.
      /// </summary>
      public static int getFlowConnDiameter(cell.types inputType)
      {
          if (inputType == cell.types.wireRouter)
              return 15;
          else
          return 30;
      }

        /// <summary>
        /// Decides which of the four connection handles to show for currentCell. A non-null
        /// cellConnecting means a link is being dragged from that cell, and iCellHoveringOver is an
        /// index into alCells, with -1 for none. The type switch only turns flags on; the later
        /// passes only turn them off.
        /// </summary>
        public static void getValidFlowConnectionPoints(cell currentCell, cell cellConnecting, int iCellHoveringOver, ArrayList alCells, ref bool bShowConnUp, ref bool bShowConnRight, ref bool bShowConnDown, ref bool bShowConnLeft)
        {
            switch (currentCell.CellType)
            {
                // A start block offers only its down output, and only when no link is being
                // dragged.
                case cell.types.start:
                    if (cellConnecting == null)
                        bShowConnDown = true;
                    break;

                case cell.types.wireRouter:
                    if (cellConnecting != null)
                    {
                        // A router offers nothing while the dragged link comes from the router
                        // itself (same row and column); otherwise all four sides are offered.
                        if (cellConnecting.iRow == currentCell.iRow && cellConnecting.iColumn == currentCell.iColumn)
                        { //do nothing
                        }
                        else
                        {
                            bShowConnDown = true;
                            bShowConnLeft = true;
                            bShowConnRight = true;
                            bShowConnUp = true;
                        }
                    }
                    else
                    {
                        bShowConnDown = true;
                        bShowConnLeft = true;
                        bShowConnRight = true;
                        bShowConnUp = true;
                    }
                    break;

                // A coil return accepts a dragged link on its top or left side and offers nothing
                // otherwise.
                case cell.types.coilReturn:
                    if (cellConnecting != null)
                    {//jump on it
                        bShowConnUp = true;
                        bShowConnLeft = true;
                    }
                    break;

                case cell.types.flowComment:
                    //nothing
                    break;

                // Other blocks offer right, down and left when no link is being dragged, and
                // accept a dragged link on top or left.
                default:
                    if (cellConnecting == null)
                    { //open
                        bShowConnRight = true;
                        bShowConnDown = true;
                        bShowConnLeft = true;
                    }
                    else
                    {//closed
                        bShowConnUp = true;
                        bShowConnLeft = true;
                    }
                    break;
            }

            if (cellConnecting != null)
            {
                if (iCellHoveringOver > -1)
                {
                    // The yes link and the no link of the dragged cell are each passed in with
                    // their target direction and the hovered cell's matching incoming direction,
                    // so both outputs are checked.
                    getValidFlowConnectionPointsEleminateConns(currentCell, cellConnecting, iCellHoveringOver, alCells, ref bShowConnUp, ref bShowConnRight, ref bShowConnDown, ref bShowConnLeft, cellConnecting.cellYes, cellConnecting.directionYesTo, (cell)alCells[iCellHoveringOver], ((cell)alCells[iCellHoveringOver]).directionYesFrom);
                    getValidFlowConnectionPointsEleminateConns(currentCell, cellConnecting, iCellHoveringOver, alCells, ref bShowConnUp, ref bShowConnRight, ref bShowConnDown, ref bShowConnLeft, cellConnecting.cellNo, cellConnecting.directionNoTo, (cell)alCells[iCellHoveringOver], ((cell)alCells[iCellHoveringOver]).directionNoFrom);
                }
            }

            if (cellConnecting == null)
            {//disconnect selection - not picked up, eleminate connection if it's well-used

                if (iCellHoveringOver > -1)
                {
                    cell inputCell = (cell)alCells[iCellHoveringOver];

                    // Matching is by row and column, not by reference. For example, a cell whose
                    // cellYes is at the hovered position with directionYesTo left clears
                    // bShowConnLeft.
                    for (int i = 0; i < alCells.Count; i++)
                    {
                        cell currentFlowCell = (cell)alCells[i];

                        if (currentFlowCell.cellYes != null)
                        {
                            if (currentFlowCell.cellYes.iRow == inputCell.iRow && currentFlowCell.cellYes.iColumn == inputCell.iColumn)
                            {
                                // Despite its name, this holds the side of the hovered cell that
                                // the yes link enters (directionYesTo).
                                cell.direction yesFrom = currentFlowCell.directionYesTo;
                                switch (yesFrom)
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

                        // The same check for no links, using directionNoTo.
                        if (currentFlowCell.cellNo != null)
                        {
                            if (currentFlowCell.cellNo.iRow == inputCell.iRow && currentFlowCell.cellNo.iColumn == inputCell.iColumn)
                            {
                                cell.direction relativeDirectionOn = currentFlowCell.directionNoTo;
                                switch (relativeDirectionOn)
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
                }
            }
        }
        #endregion
    }

}
