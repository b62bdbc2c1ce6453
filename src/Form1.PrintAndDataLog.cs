/*
 * Prints the focused ladder or flowchart across several pages and writes data-log definitions to
 * XML files. printDocument1_PrintPage runs once per printed page. Form-level counters iRowStep and
 * iColumnStep pick the band of rows and the slice of columns the page shows, and alPages gives the
 * number of column pages in each row band; the handler advances these counters and sets
 * HasMorePages so printing walks each band left to right, then moves down. Each page is drawn in
 * scaled world units, then white rectangles blank everything outside the page's slice before the
 * grid headers are drawn on top. saveDataLogDataFile writes one data log to its own .vdl file, and
 * saveVLogFile reads back the .vdl files named by the first embedded sub and gathers them under
 * one Logs root in a .vLog file, using the same attribute layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Printing;
using System.Reflection.Emit;  

using System.Drawing.Printing;

using System.Collections;
using System.Windows.Forms;
using System.Management;
using System.Xml;


using System.Windows;
using System.Windows.Xps;



using System.Windows.Threading;
using System.Net.NetworkInformation;
using System.Linq;


using System.IO;



 
namespace Renrorio
{
    public partial class Form1 : Form
    {
        //the paper chosen here is given to printDocument1 when printing begins
        private void pageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only an OK result stores the choice; cancelling leaves myPaperSize and iPrinterSize
            // as they were.
            if (myPageSetupDialog.ShowDialog() == DialogResult.OK)
            {
                myPaperSize = myPageSetupDialog.PageSettings.PaperSize;
                // RawKind is the integer paper-kind code of the chosen size, kept alongside the
                // PaperSize object itself.
                iPrinterSize = myPaperSize.RawKind;
            }
        }

        /// <summary>
        /// Called by printDocument1 once per page. It reads and advances the form-level counters
        /// iRowStep, iColumnStep and iPageCount, so they must hold their starting values before a
        /// print job begins; nothing in this handler sets them back to zero.
        /// </summary>
        void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {            
            // A fresh drawingPage per page carries the offsets, the row and column range and the
            // Graphics that the drawingMain routines draw into.
            drawingPage myDrawingPage = new drawingPage();
                // In landscape the code uses PaperSize.Height as the horizontal extent and
                // PaperSize.Width as the vertical one, because PaperSize keeps the sheet's
                // portrait dimensions; apart from that swap, both branches do the same centring
                // sums.
                if (printDocument1.PrinterSettings.DefaultPageSettings.Landscape)
                {
                    myDrawingPage.iShiftPixelsRight = printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height;                   
                    myDrawingPage.iShiftPixelsRight -= (int)((ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType)) * fScale);
                    myDrawingPage.iShiftPixelsRight -= (int)((1 * iColumnsWide * drawingMain.getCellWidth(this.ladderWithFocus.myType)) * fScale);        
                    myDrawingPage.iShiftPixelsRight /= 2;
                    // Subtracting iSpaceAtBottomOfPage before halving moves the centred block up
                    // by half that amount, leaving the reserve below it.
                    myDrawingPage.iShiftPixelsDown = printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - iSpaceAtBottomOfPage;                   
                    myDrawingPage.iShiftPixelsDown -= (int)(ProgramSettings.iColumnLabelHeight * fScale);
                    myDrawingPage.iShiftPixelsDown -= (int)(1 * iRowsHigh * drawingMain.getCellHeight(this.ladderWithFocus.myType) * fScale);     
                    myDrawingPage.iShiftPixelsDown /= 2;                                                       
                }
                else
                {                    
                    // Horizontal offset centres the labels plus this page's columns: paper width
                    // minus the scaled label widths minus the scaled grid width, halved. Example
                    // at fScale 0.5 with 1100 paper units, label widths totalling 100 and 10
                    // columns of 100: 1100 - 50 - 500 = 550, halved to 275.
                    myDrawingPage.iShiftPixelsRight = printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width;
                    
                    myDrawingPage.iShiftPixelsRight -= (int)((ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType)) * fScale);
                    myDrawingPage.iShiftPixelsRight -= (int)((1 * iColumnsWide * drawingMain.getCellWidth(this.ladderWithFocus.myType)) * fScale);      
                    myDrawingPage.iShiftPixelsRight /= 2;                                    
                    // Vertical offset works the same way with the column-label height and
                    // iRowsHigh rows, after the bottom reserve is taken off the paper height.
                    myDrawingPage.iShiftPixelsDown = printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height - iSpaceAtBottomOfPage; 
                    myDrawingPage.iShiftPixelsDown -= (int)(ProgramSettings.iColumnLabelHeight * fScale);                  
                    myDrawingPage.iShiftPixelsDown -= (int)((1 * iRowsHigh * drawingMain.getCellHeight(this.ladderWithFocus.myType)) * fScale);
                    myDrawingPage.iShiftPixelsDown /= 2;                 
                }

                // Incremented before anything is drawn, so the first page's footer reads page 1.
                iPageCount++;                
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;                
                // With the default prepend order, calling TranslateTransform and then
                // ScaleTransform means drawing coordinates are scaled first and shifted second.
                // The shifts therefore stay in unscaled page units, while all drawingMain
                // coordinates are cell units multiplied by fScale. The footer and mask sums below
                // undo this as (page value - shift) / fScale.
                e.Graphics.TranslateTransform(myDrawingPage.iShiftPixelsRight, myDrawingPage.iShiftPixelsDown);                
                e.Graphics.ScaleTransform(fScale, fScale);    
                myDrawingPage.myGraphics = e.Graphics;
                // Row band start is iRowStep times iRowsHigh, so iRowStep 2 with iRowsHigh 30
                // shows rows 60 to 89; rowsWide receives the number of rows on the page.
                myDrawingPage.rowFrom = iRowStep * iRowsHigh;
                myDrawingPage.rowsWide = iRowsHigh;
                // Column slice start works the same way: iColumnStep 1 with iColumnsWide 12 starts
                // at column 12.
                myDrawingPage.columnFrom = iColumnStep * iColumnsWide;
                myDrawingPage.columnsWide = iColumnsWide;
                myDrawingPage.forPrinter = true;
                
                
                // alPages holds, for each row band, how many column pages it needs. The advance
                // logic below keeps iColumnStep below that count, so this test normally passes.
                // When it fails, nothing is drawn and HasMorePages keeps its default false, which
                // ends the job.
                if (iColumnStep <= (int)alPages[iRowStep])
                {
                    // The grid goes down first so that wires, comments and cells are painted over
                    // it.
                    drawingMain.drawGrid(myDrawingPage, this.ladderWithFocus.myType, 0);

                        // For ladder logic only, on the first column slice of each band, the left
                        // rail is stroked with penWireOutside here. It is stroked again with
                        // penWireInside after the cells, so the inner stroke lies over the outer
                        // one and over anything drawn between. Its x is the combined label widths
                        // plus half a cell.
                        if ((this.ladderWithFocus.myType == Form2.ProjectType.LadderLogic) && (iColumnStep == 0))
                        {
                            // On the first band the rail starts a quarter cell below the column
                            // labels. On later bands it starts right at the label line, so it
                            // carries on from the previous page.
                            if (iRowStep == 0)
                            {
                                myDrawingPage.myGraphics.DrawLine(drawingMain.penWireOutside, ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + ProgramSettings.iRowLabelWidth + drawingMain.getCellWidth(this.ladderWithFocus.myType) / 2, ProgramSettings.iColumnLabelHeight + drawingMain.getCellHeight(this.ladderWithFocus.myType) / 4, ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + ProgramSettings.iRowLabelWidth + +drawingMain.getCellWidth(this.ladderWithFocus.myType) / 2, ProgramSettings.iColumnLabelHeight + drawingMain.getCellHeight(this.ladderWithFocus.myType) * myDrawingPage.rowsWide);
                            }
                            else
                            {
                                myDrawingPage.myGraphics.DrawLine(drawingMain.penWireOutside, ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + ProgramSettings.iRowLabelWidth + drawingMain.getCellWidth(this.ladderWithFocus.myType) / 2, ProgramSettings.iColumnLabelHeight, ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + ProgramSettings.iRowLabelWidth + +drawingMain.getCellWidth(this.ladderWithFocus.myType) / 2, ProgramSettings.iColumnLabelHeight + drawingMain.getCellHeight(this.ladderWithFocus.myType) * myDrawingPage.rowsWide);
                            }
                        }

                        CellVisibility myCellVisibility = new CellVisibility();
                        // Wires are drawn in two calls, first with true and later with false, with
                        // comments drawn in between; every drawingMain call here passes a final
                        // argument of 0.
                        drawingMain.drawPlacedWires(myDrawingPage, true,this.ladderWithFocus.alRowsInRungs, this.ladderWithFocus.alComments, this.ladderWithFocus.alWires, this.ladderWithFocus.myType,myDrawingPage.myGraphics, this.ladderWithFocus.iSubInputParameterCellsHigh,0);

                        // Comments are drawn only on pages whose column slice starts at column 0.
                        if (myDrawingPage.columnFrom == 0)
                        {
                            drawingMain.drawComments(myDrawingPage, this.ladderWithFocus.alRowsInRungs, this.ladderWithFocus.alComments, new cell(), -1, this.ladderWithFocus.hoverValues, this.ladderWithFocus, myDrawingPage.myGraphics, this.ladderWithFocus.iSubInputParameterCellsHigh,0);
                        }

                        drawingMain.drawPlacedWires(myDrawingPage, false, this.ladderWithFocus.alRowsInRungs, this.ladderWithFocus.alComments, this.ladderWithFocus.alWires, this.ladderWithFocus.myType, myDrawingPage.myGraphics, this.ladderWithFocus.iSubInputParameterCellsHigh,0);                        
                        // Cells are drawn after both wire calls, so they cover the wires beneath
                        // them.
                        drawingMain.drawPlacedCells(myDrawingPage, this.ladderWithFocus.dictTagsSoftwareLocal, this.ladderWithFocus.alCells, new cell(), false, false, this.ladderWithFocus.alRowsInRungs, this.ladderWithFocus.alComments, this.ladderWithFocus.myType, myDrawingPage.myGraphics, this.ladderWithFocus.iCellHoveringOver, this.ladderWithFocus.iSubInputParameterCellsHigh, false, false, this.ladderWithFocus.alElements, this.myTagNameOrValue, this.myTagDecOrHex, this, this.ladderWithFocus.iRungStoppedAtLocal, -1, this.ladderWithFocus,0,new ArrayList());

                        // This is the second rail stroke, using the same coordinates and the same
                        // first-band rule as the outer stroke above.
                        if ((this.ladderWithFocus.myType == Form2.ProjectType.LadderLogic) && (iColumnStep == 0))
                        {
                            if (iRowStep == 0)
                            {
                                myDrawingPage.myGraphics.DrawLine(drawingMain.penWireInside, ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + ProgramSettings.iRowLabelWidth + drawingMain.getCellWidth(this.ladderWithFocus.myType) / 2, ProgramSettings.iColumnLabelHeight + drawingMain.getCellHeight(this.ladderWithFocus.myType) / 4, ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + ProgramSettings.iRowLabelWidth + +drawingMain.getCellWidth(this.ladderWithFocus.myType) / 2, ProgramSettings.iColumnLabelHeight + drawingMain.getCellHeight(this.ladderWithFocus.myType) * myDrawingPage.rowsWide);
                            }
                            else
                            {
                                myDrawingPage.myGraphics.DrawLine(drawingMain.penWireInside, ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + ProgramSettings.iRowLabelWidth + drawingMain.getCellWidth(this.ladderWithFocus.myType) / 2, ProgramSettings.iColumnLabelHeight, ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + ProgramSettings.iRowLabelWidth + +drawingMain.getCellWidth(this.ladderWithFocus.myType) / 2, ProgramSettings.iColumnLabelHeight + drawingMain.getCellHeight(this.ladderWithFocus.myType) * myDrawingPage.rowsWide);
                            }
                        }


                        // The font is created at 11 / fScale so that, once the world scale
                        // applies, the printed text comes out at 11 points; at fScale 0.5 it is
                        // created at 22 points.
                        Font myFont = new Font("Microsoft Sans Serif", 11 / fScale);
                        Font myFontBackup = new Font("Microsoft Sans Serif", 11);
                        
                        string sTemp = "page " + iPageCount.ToString() + " of " + iPageTotal.ToString();
                        
                        // These measurements are combined directly with PaperSize values in page
                        // units, so they are taken with the unscaled 11-point font rather than
                        // with myFont.
                        System.Drawing.SizeF mySizeTemp = myDrawingPage.myGraphics.MeasureString(sTemp, myFontBackup);
                        System.Drawing.SizeF mySizeTemp2 =myDrawingPage.myGraphics.MeasureString(this.ladderWithFocus.Text, myFontBackup);

                        float fLeft=0;
                        float fFrom = 0;
                        float fTo = 0;

                        if (printDocument1.PrinterSettings.DefaultPageSettings.Landscape)
                        {                         
                            fLeft = (printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height / 2) - (mySizeTemp2.Width / 2);
                            // In landscape the bottom edge is PaperSize.Width and the right edge
                            // is PaperSize.Height, matching the swap used for the offsets.
                            fFrom = (float)((printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width) - ((mySizeTemp2.Height) * 1.2));
                            fTo = (float)((printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height) - (mySizeTemp.Width) - ((mySizeTemp2.Height) * .2));
                        }
                        else
                        {
                            fLeft = (printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width / 2) - (mySizeTemp2.Width / 2);
                            fFrom = (float)((printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height) - ((mySizeTemp2.Height) * 1.2));
                            fTo = (float)((printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width) - (mySizeTemp.Width) - ((mySizeTemp2.Height) * .2));
                        }
                        
                        // Page positions become world positions by undoing the transform: subtract
                        // the shift, then divide by fScale. Example: fLeft 400, iShiftPixelsRight
                        // 150 and fScale 0.5 give (400 - 150) / 0.5 = 500.
                        fLeft -= myDrawingPage.iShiftPixelsRight;
                        fFrom -= myDrawingPage.iShiftPixelsDown;
                        fTo -= myDrawingPage.iShiftPixelsRight;

                        fLeft = fLeft / fScale;
                        fFrom = fFrom / fScale;
                        fTo = fTo / fScale;

                        // Title and page number share the same baseline fFrom.
                        myDrawingPage.myGraphics.DrawString(this.ladderWithFocus.Text, myFont, Brushes.Black, fLeft,fFrom );
                        myDrawingPage.myGraphics.DrawString(sTemp, myFont, Brushes.Black, fTo, fFrom);
                        // Both fonts are released here, once the strings that use them are drawn.
                        myFont.Dispose();
                        myFontBackup.Dispose();

                        // Advance to the next page. After the last column slice of a band, move to
                        // column 0 of the next band; after the last band, end the job. Example:
                        // alPages {3, 2} prints five pages as (row, column) steps (0,0), (0,1),
                        // (0,2), (1,0), (1,1).
                        if (iColumnStep + 1 == (int)alPages[iRowStep])
                        {
                            iColumnStep = 0;
                            iRowStep++;                            
                            if (iRowStep == alPages.Count)
                            {
                                e.HasMorePages = false;
                                // Runs only on the final page, after HasMorePages has been
                                // cleared.
                                this.ladderWithFocus.adjustFormSize(false);                                                               
                            }
                            else
                            {
                                e.HasMorePages = true;
                            }
                        }
                        else
                        {
                            iColumnStep++;
                            e.HasMorePages = true;
                        }

                        // The counters have already moved on, but the remaining drawing reads this
                        // page's range from myDrawingPage, so it is unaffected. Cell connections
                        // are drawn only for flowchart projects.
                        if (ladderWithFocus.myType == Form2.ProjectType.FlowChart)
                        {
                            drawingMain.drawCellConnections(myDrawingPage, this.ladderWithFocus.dictTagsSoftwareLocal, this.ladderWithFocus.alCells, this.ladderWithFocus.unplacedCell, this.ladderWithFocus.myType, this.ladderWithFocus.iCellHoveringOver, this.ladderWithFocus.directionHover, this.ladderWithFocus.iSubInputParameterCellsHigh, this.ladderWithFocus.bMouseInsideForm, myTagNameOrValue, myTagDecOrHex, this.ladderWithFocus.directionConnectingFrom, this.ladderWithFocus.cellConnecting,bDebugMode,0);
                        }
                        // e.Graphics is the object stored in myDrawingPage.myGraphics above, so
                        // the sub input parameters share the same transform.
                        drawingMain.drawSubInputParameters(ladderWithFocus.dictTagsSoftwareLocal, myDrawingPage, this.ladderWithFocus.iSubInputParameterCellsHigh, this.ladderWithFocus.hoverValues, ladderWithFocus, e.Graphics, this.ladderWithFocus.bMouseInsideForm, this.ladderWithFocus.alElements, myTagNameOrValue, myTagDecOrHex,0);

                        // Four white rectangles in world units blank the area below the last row,
                        // right of the last column, above the grid and left of it. In each one,
                        // -iShiftPixelsRight / fScale and -iShiftPixelsDown / fScale are the
                        // page's left and top edges in world units, and the paper sizes divided by
                        // fScale make the rectangles reach past the far edges.
                        Rectangle myRectangle;
                        if (printDocument1.PrinterSettings.DefaultPageSettings.Landscape)
                        {
                            // iTemp is the world y of the bottom of the last row, column-label
                            // band included; the lower rectangle starts one unit below it.
                            int iTemp = (myDrawingPage.rowsWide * drawingMain.getCellHeight(this.ladderWithFocus.myType)) + ProgramSettings.iColumnLabelHeight;
                            myRectangle = new Rectangle( (int)(-myDrawingPage.iShiftPixelsRight / fScale), iTemp + 1, (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height / fScale), (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width / fScale));
                            myDrawingPage.myGraphics.FillRectangle(Brushes.White, myRectangle);                                                                                                                                                
                            // iRightTo is the world x one unit past the last column of this slice,
                            // counting both label widths.
                            int iRightTo = ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + (myDrawingPage.columnsWide*drawingMain.getCellWidth(ladderWithFocus.myType))+1;
                            myRectangle = new Rectangle(iRightTo, (int)(-myDrawingPage.iShiftPixelsDown / fScale), (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width / fScale), (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height / fScale));
                            myDrawingPage.myGraphics.FillRectangle(Brushes.White, myRectangle);                                                            

                            // The top rectangle runs from the page's top edge to the bottom of the
                            // column-label band. The left rectangle runs from the page's left edge
                            // across both label columns. The labels are therefore blanked too, and
                            // drawGridHeaders redraws them at the end.
                            myRectangle = new Rectangle((int)(-myDrawingPage.iShiftPixelsRight / fScale), (int)(-myDrawingPage.iShiftPixelsDown / fScale), (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height / fScale), (int)(myDrawingPage.iShiftPixelsDown / fScale )+ProgramSettings.iColumnLabelHeight  );
                            myDrawingPage.myGraphics.FillRectangle(Brushes.White, myRectangle);                        

                            myRectangle = new Rectangle((int)(-myDrawingPage.iShiftPixelsRight / fScale),
                                     (int)(-myDrawingPage.iShiftPixelsDown / fScale),
                                     (int)((myDrawingPage.iShiftPixelsRight)/ fScale) + ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType),
                                     (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width / fScale)  );
                            myDrawingPage.myGraphics.FillRectangle(Brushes.White, myRectangle);                            
                        }
                        else
                        {
                            // Portrait uses the same four rectangles, with PaperSize.Width and
                            // Height in their natural roles.
                            int iTemp = (myDrawingPage.rowsWide * drawingMain.getCellHeight(this.ladderWithFocus.myType))+ ProgramSettings.iColumnLabelHeight;

                            myRectangle = new Rectangle((int)(-myDrawingPage.iShiftPixelsRight / fScale), iTemp + 1, (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width / fScale), (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height / fScale));
                            myDrawingPage.myGraphics.FillRectangle(Brushes.White,myRectangle ) ;                           

                            int iRightTo = ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType) + (myDrawingPage.columnsWide * drawingMain.getCellWidth(ladderWithFocus.myType))+1;
                            myRectangle = new Rectangle(iRightTo, (int)(-myDrawingPage.iShiftPixelsDown / fScale), (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width / fScale), (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height / fScale));
                            myDrawingPage.myGraphics.FillRectangle(Brushes.White, myRectangle);                                
                                   
                            myRectangle = new Rectangle((int)(-myDrawingPage.iShiftPixelsRight / fScale), (int)(-myDrawingPage.iShiftPixelsDown / fScale), (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width / fScale), (int)(myDrawingPage.iShiftPixelsDown / fScale) + ProgramSettings.iColumnLabelHeight);
                            myDrawingPage.myGraphics.FillRectangle(Brushes.White, myRectangle);                        

                            myRectangle = new Rectangle((int)(-myDrawingPage.iShiftPixelsRight / fScale),
                                     (int)(-myDrawingPage.iShiftPixelsDown / fScale),
                                     (int)((myDrawingPage.iShiftPixelsRight) / fScale) + ProgramSettings.iRowLabelWidth + ProgramSettings.getRungLabelWidth(this.ladderWithFocus.myType),
                                     (int)(printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height / fScale));
                            myDrawingPage.myGraphics.FillRectangle(Brushes.White, myRectangle);                                                
                        }

                        // This brush is handed to drawGridHeaders and disposed right after that
                        // call.
                        SolidBrush myBrushTemp = new SolidBrush(Color.White);
                        bool bGetCellTooltip = true;
                        // Header tooltip data is requested unless leafs are attached and either no
                        // leaf is selected (iLeafSelected is -1) or the selected leaf has
                        // iRungStoppedAt above -1. With no attached leafs it stays true.
                        if(this.ladderWithFocus.myRuntimeInfo.alAttachedLeafs.Count>0)
                        {
                             if(this.ladderWithFocus.myRuntimeInfo.iLeafSelected==-1)
                             {
                                 bGetCellTooltip=false;    
                             }
                             else
                             {
                                 // iLeafSelected indexes the form's own alLeafs list.
                                 Leaf myLeaf = (Leaf)this.alLeafs[this.ladderWithFocus.myRuntimeInfo.iLeafSelected];
                                 if(myLeaf.iRungStoppedAt>-1)
                                 {
                                     bGetCellTooltip=false;    
                                 }                                        
                             }                             
                        }
                        // Headers are drawn last so they land on top of the white rectangles that
                        // covered the label areas.
                        drawingMain.drawGridHeaders(myDrawingPage, this.ladderWithFocus.alRowsInRungs, this.ladderWithFocus.alComments, myBrushTemp, this.ladderWithFocus.iSubInputParameterCellsHigh, this.ladderWithFocus.myType, 0,bGetCellTooltip,new cell(),false);    
                        myBrushTemp.Dispose();
                }            
        }
        
                

        /// <summary>
        /// Empty handler; clicking this button does nothing.
        /// </summary>
        private void tsbOpenContact_Click(object sender, EventArgs e)
        {

        }

 
        
        /// <summary>
        /// Hands the toolbar click straight to createNewProject.
        /// </summary>
        private void tsbNewProject_Click_1(object sender, EventArgs e)
        {
            this.createNewProject();
        }

        /// <summary>
        /// Writes one data log to sProjectDirectory\sName.vdl as indented XML, then refreshes the
        /// attached embedded subs and leafs. The DataLog root carries the name, the date-time flag
        /// and the record count. It holds one DataLogConnection per entry of myDictConns, keyed by
        /// the dictionary key, followed by one DataLogItem per element.
        /// </summary>
        public void saveDataLogDataFile(DataLogData inputLogData)
        {
            char[] delimiters = new char[] { '.' };
            string[] sarrayTemp = this.sProjectName.Split(delimiters);
            // The file name comes from the log's own name, so saving a log under an existing name
            // replaces that file; saveVLogFile reads the files back using the same name pattern.
            string sFileName = inputLogData.sName + ".vdl";
            string sFullPathToFile = this.sProjectDirectory + "\\" + sFileName;
            
            FileInfo myFileInfo = new FileInfo(sFullPathToFile);            
       
            // A null encoding makes XmlTextWriter write UTF-8 with no encoding declaration;
            // constructing the writer creates the file or overwrites an existing one.
            XmlTextWriter myXmlTextWriter = new XmlTextWriter(sFullPathToFile, null);
            myXmlTextWriter.WriteStartDocument();
            myXmlTextWriter.Formatting = Formatting.Indented;                                    
            
            myXmlTextWriter.WriteComment("Renrorio.net");
            myXmlTextWriter.WriteComment("vBuilder DataLog File 1.0");

            myXmlTextWriter.WriteStartElement("DataLog");
            myXmlTextWriter.WriteStartAttribute("sName");
            myXmlTextWriter.WriteString(inputLogData.sName);
            myXmlTextWriter.WriteEndAttribute();

            myXmlTextWriter.WriteStartAttribute("bIncludeDataTime");
            // bool.ToString writes True or False.
            myXmlTextWriter.WriteString(inputLogData.bIncludeDataTime.ToString());
            myXmlTextWriter.WriteEndAttribute();

            myXmlTextWriter.WriteStartAttribute("iRecords");
            myXmlTextWriter.WriteString(inputLogData.iRecords.ToString());
            myXmlTextWriter.WriteEndAttribute();

            foreach (KeyValuePair<string, connection> myPair in inputLogData.myDictConns.dict)
            {
                connection myConnection = myPair.Value;
                myXmlTextWriter.WriteStartElement("DataLogConnection");

                myXmlTextWriter.WriteStartAttribute("sKey");
                myXmlTextWriter.WriteString(myPair.Key);
                myXmlTextWriter.WriteEndAttribute();

                // Optional attributes are written only when they differ from their resting value:
                // flags when true, integer fields when above -1, sModule when not empty, and enums
                // when not none. A connection with every value at rest yields only sKey, dataType
                // and dataSource.
                if (myPair.Value.bIsArray == true)
                {
                    myXmlTextWriter.WriteStartAttribute("bIsArray");
                    myXmlTextWriter.WriteString(myPair.Value.bIsArray.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.bPassedByRef == true)
                {
                    myXmlTextWriter.WriteStartAttribute("bPassedByRef");
                    myXmlTextWriter.WriteString(myPair.Value.bPassedByRef.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.bFromEmbedded == true)
                {
                    myXmlTextWriter.WriteStartAttribute("bFromEmbedded");
                    myXmlTextWriter.WriteString(myPair.Value.bFromEmbedded.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.bRemote == true)
                {
                    myXmlTextWriter.WriteStartAttribute("bRemote");
                    myXmlTextWriter.WriteString(myPair.Value.bRemote.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.bIsSerialRX == true)
                {
                    myXmlTextWriter.WriteStartAttribute("bIsSerialRX");
                    myXmlTextWriter.WriteString(myPair.Value.bIsSerialRX.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.bISSerialTX == true)
                {
                    myXmlTextWriter.WriteStartAttribute("bISSerialTX");
                    myXmlTextWriter.WriteString(myPair.Value.bISSerialTX.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.iModbusStart > -1)
                {
                    myXmlTextWriter.WriteStartAttribute("iModbusStart");
                    myXmlTextWriter.WriteString(myPair.Value.iModbusStart.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.iModbusEnd > -1)
                {
                    myXmlTextWriter.WriteStartAttribute("iModbusEnd");
                    myXmlTextWriter.WriteString(myPair.Value.iModbusEnd.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                // iArraySize depends on bIsArray rather than on its own value, so it appears
                // exactly when bIsArray does.
                if (myPair.Value.bIsArray == true)
                {
                    myXmlTextWriter.WriteStartAttribute("iArraySize");
                    myXmlTextWriter.WriteString(myPair.Value.iArraySize.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.sModule != "")
                {
                    myXmlTextWriter.WriteStartAttribute("sModule");
                    myXmlTextWriter.WriteString(myPair.Value.sModule);
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.iPort > -1)
                {
                    myXmlTextWriter.WriteStartAttribute("iPort");
                    myXmlTextWriter.WriteString(myPair.Value.iPort.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.iPin > -1)
                {
                    myXmlTextWriter.WriteStartAttribute("iPin");
                    myXmlTextWriter.WriteString(myPair.Value.iPin.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.myMotorControlPinType != motorControlPinType.none)
                {
                    myXmlTextWriter.WriteStartAttribute("motorControlPinType");
                    // Enum values are turned into text by the connection and setupThermData
                    // helpers, not by ToString.
                    myXmlTextWriter.WriteString(connection.getMotorControlPinTypeTextForSave(myPair.Value.myMotorControlPinType));
                    myXmlTextWriter.WriteEndAttribute();
                }
                if (myPair.Value.bRemoteWritable == true)
                {
                    myXmlTextWriter.WriteStartAttribute("bRemoteWritable");
                    myXmlTextWriter.WriteString(myPair.Value.bRemoteWritable.ToString());
                    myXmlTextWriter.WriteEndAttribute();
                }

                if ( myPair.Value.myThermType != setupThermData.thermType.none)
                {
                    myXmlTextWriter.WriteStartAttribute("myThermType");
                    myXmlTextWriter.WriteString(setupThermData.thermTypeToString(myPair.Value.myThermType));
                    myXmlTextWriter.WriteEndAttribute();
                }
                
                
                
                // dataType and dataSource are written for every connection, whatever their values.
                myXmlTextWriter.WriteStartAttribute("dataType");
                myXmlTextWriter.WriteString(connection.getDataTypesString(myPair.Value.dataType));
                myXmlTextWriter.WriteEndAttribute();

                myXmlTextWriter.WriteStartAttribute("dataSource");
                myXmlTextWriter.WriteString(connection.getDataSourcesString(myPair.Value.dataSource));
                myXmlTextWriter.WriteEndAttribute();

                myXmlTextWriter.WriteEndElement();
            }

            // Elements follow all the connections; writeElement receives the connection dictionary
            // along with each element.
            for (int a = 0; a < inputLogData.alElements.Count; a++)
            {
                Element myElement = (Element)inputLogData.alElements[a];

                
                writeElement("DataLogItem",myElement, myXmlTextWriter, inputLogData.myDictConns);
            }
                        
            // Ends the DataLog root; Close flushes and releases the file, so the file is complete
            // only after this point.
            myXmlTextWriter.WriteEndElement();
            myXmlTextWriter.WriteEndDocument();
            myXmlTextWriter.Close();            
            
            // Refresh runs after the file is closed, passing false and this form.
            RuntimeInfo.updateAttachedESubsAndLeafs(false,this);
        }

        /// <summary>
        /// Builds the project-name.vLog file in the project directory, where the name is the text
        /// before the first dot. It reads back each .vdl listed in the first embedded sub's
        /// alDataLogNamesAssociated and copies its contents under a Logs root. Example: project
        /// name Line1.abc gives Line1.vLog; a name with no dot is used whole.
        /// </summary>
        public void saveVLogFile(Dictionary<string, DataLogData> dictDataLogData)
        {
            char[] delimiters = new char[] { '.' };
            string[] sarrayTemp = this.sProjectName.Split(delimiters);
            string sFileName = sarrayTemp[0] + ".vLog";
            string sFullPathToFile = this.sProjectDirectory + "\\" + sFileName;

            FileInfo myFileInfo = new FileInfo(sFullPathToFile);

            XmlTextWriter myXmlTextWriter = new XmlTextWriter(sFullPathToFile, null);
            myXmlTextWriter.WriteStartDocument();
            myXmlTextWriter.Formatting = Formatting.Indented;

            myXmlTextWriter.WriteComment("Renrorio.net");
            myXmlTextWriter.WriteComment("vBuilder vLog File 1.0");

            myXmlTextWriter.WriteStartElement("Logs");

            // One DataLogData instance is filled by Open.openDataLogFile for each file in turn and
            // written out before the next read.
            DataLogData myDataLogDataTemp = new DataLogData();
            // alSubWithEmbeds must hold at least one entry; only entry 0 supplies the log names.
            SubWithEmbed mySubWithEmbedded = (SubWithEmbed)this.subEntriesWithEmbedded1.alSubWithEmbeds[0];
            for (int i = 0; i < mySubWithEmbedded.alDataLogNamesAssociated.Count; i++)
            {
                DataLogNewOrExistingData myTempDataLogNewOrExistingData = new DataLogNewOrExistingData();
                // Uses the same directory-and-name.vdl pattern that saveDataLogDataFile writes.
                string sTemp = this.sProjectDirectory + "\\" + mySubWithEmbedded.alDataLogNamesAssociated[i] + ".vdl";
                FileInfo myFileInfoTemp = new FileInfo(sTemp);
                Open.openDataLogFile(myFileInfoTemp, myDataLogDataTemp);

                // Each log becomes a DataLog child of Logs, with the same attributes and children
                // as a standalone .vdl root; its sName comes from the associated-name list rather
                // than from the file's contents.
                myXmlTextWriter.WriteStartElement("DataLog");

                myXmlTextWriter.WriteStartAttribute("sName");
                myXmlTextWriter.WriteString(mySubWithEmbedded.alDataLogNamesAssociated[i].ToString());
                myXmlTextWriter.WriteEndAttribute();

                myXmlTextWriter.WriteStartAttribute("bIncludeDataTime");
                myXmlTextWriter.WriteString(myDataLogDataTemp.bIncludeDataTime.ToString());
                myXmlTextWriter.WriteEndAttribute();

                myXmlTextWriter.WriteStartAttribute("iRecords");
                myXmlTextWriter.WriteString(myDataLogDataTemp.iRecords.ToString());
                myXmlTextWriter.WriteEndAttribute();



                // Connection attributes follow exactly the same omission rules as in
                // saveDataLogDataFile.
                foreach (KeyValuePair<string, connection> myPair in myDataLogDataTemp.myDictConns.dict)
                {
                    connection myConnection = myPair.Value;
                    myXmlTextWriter.WriteStartElement("DataLogConnection");

                    myXmlTextWriter.WriteStartAttribute("sKey");
                    myXmlTextWriter.WriteString(myPair.Key);
                    myXmlTextWriter.WriteEndAttribute();

                    if (myPair.Value.bIsArray == true)
                    {
                        myXmlTextWriter.WriteStartAttribute("bIsArray");
                        myXmlTextWriter.WriteString(myPair.Value.bIsArray.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.bPassedByRef == true)
                    {
                        myXmlTextWriter.WriteStartAttribute("bPassedByRef");
                        myXmlTextWriter.WriteString(myPair.Value.bPassedByRef.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.bFromEmbedded == true)
                    {
                        myXmlTextWriter.WriteStartAttribute("bFromEmbedded");
                        myXmlTextWriter.WriteString(myPair.Value.bFromEmbedded.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.bRemote == true)
                    {
                        myXmlTextWriter.WriteStartAttribute("bRemote");
                        myXmlTextWriter.WriteString(myPair.Value.bRemote.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.bIsSerialRX == true)
                    {
                        myXmlTextWriter.WriteStartAttribute("bIsSerialRX");
                        myXmlTextWriter.WriteString(myPair.Value.bIsSerialRX.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.bISSerialTX == true)
                    {
                        myXmlTextWriter.WriteStartAttribute("bISSerialTX");
                        myXmlTextWriter.WriteString(myPair.Value.bISSerialTX.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.iModbusStart > -1)
                    {
                        myXmlTextWriter.WriteStartAttribute("iModbusStart");
                        myXmlTextWriter.WriteString(myPair.Value.iModbusStart.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.iModbusEnd > -1)
                    {
                        myXmlTextWriter.WriteStartAttribute("iModbusEnd");
                        myXmlTextWriter.WriteString(myPair.Value.iModbusEnd.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.bIsArray == true)
                    {
                        myXmlTextWriter.WriteStartAttribute("iArraySize");
                        myXmlTextWriter.WriteString(myPair.Value.iArraySize.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.sModule != "")
                    {
                        myXmlTextWriter.WriteStartAttribute("sModule");
                        myXmlTextWriter.WriteString(myPair.Value.sModule);
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.iPort > -1)
                    {
                        myXmlTextWriter.WriteStartAttribute("iPort");
                        myXmlTextWriter.WriteString(myPair.Value.iPort.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.iPin > -1)
                    {
                        myXmlTextWriter.WriteStartAttribute("iPin");
                        myXmlTextWriter.WriteString(myPair.Value.iPin.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.myMotorControlPinType != motorControlPinType.none)
                    {
                        myXmlTextWriter.WriteStartAttribute("motorControlPinType");
                        myXmlTextWriter.WriteString(connection.getMotorControlPinTypeTextForSave(myPair.Value.myMotorControlPinType));
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    if (myPair.Value.bRemoteWritable == true)
                    {
                        myXmlTextWriter.WriteStartAttribute("bRemoteWritable");
                        myXmlTextWriter.WriteString(myPair.Value.bRemoteWritable.ToString());
                        myXmlTextWriter.WriteEndAttribute();
                    }

                    if (myPair.Value.myThermType != setupThermData.thermType.none)
                    {
                        myXmlTextWriter.WriteStartAttribute("myThermType");
                        myXmlTextWriter.WriteString(setupThermData.thermTypeToString(myPair.Value.myThermType));
                        myXmlTextWriter.WriteEndAttribute();
                    }
                    
                    
                    myXmlTextWriter.WriteStartAttribute("dataType");
                    myXmlTextWriter.WriteString(connection.getDataTypesString(myPair.Value.dataType));
                    myXmlTextWriter.WriteEndAttribute();

                    myXmlTextWriter.WriteStartAttribute("dataSource");
                    myXmlTextWriter.WriteString(connection.getDataSourcesString(myPair.Value.dataSource));
                    myXmlTextWriter.WriteEndAttribute();

                    myXmlTextWriter.WriteEndElement();
                }

                for (int a = 0; a < myDataLogDataTemp.alElements.Count; a++)
                {
                                       

                    Element myElement = (Element)myDataLogDataTemp.alElements[a];
                    writeElement("DataLogItem", myElement, myXmlTextWriter, myDataLogDataTemp.myDictConns);               
                }
                // Closes this log's DataLog element before the next name is read.
                myXmlTextWriter.WriteEndElement();
            }
            // Closes Logs; Close then flushes and releases the file.
            myXmlTextWriter.WriteEndElement();
            myXmlTextWriter.WriteEndDocument();
            myXmlTextWriter.Close();              
            
            
            RuntimeInfo.updateAttachedESubsAndLeafs(false, this);
        }

        /// <summary>
        /// Collects into alDataLogNamesWithLeafs the data-log names shared by all embedded subs
        /// that contain any of the focused ladder's attached leafs. Each attached leaf index is
        /// compared with iIndex of every leaf in every SubWithEmbed.
        /// </summary>
        private void dataFileRecordRead(DataLogData inputDataLogData)
        {
            bool bFirstTime = false;
            ArrayList alDataLogNamesWithLeafs = new ArrayList();
            for (int i = 0; i < this.ladderWithFocus.myRuntimeInfo.alAttachedLeafs.Count; i++)
            {
                int iLeafNew = (int)this.ladderWithFocus.myRuntimeInfo.alAttachedLeafs[i];

                for (int a = 0; a < this.subEntriesWithEmbedded1.alSubWithEmbeds.Count; a++)
                {
                    SubWithEmbed temp = (SubWithEmbed)this.subEntriesWithEmbedded1.alSubWithEmbeds[a];
                    for (int b = 0; b < temp.alLeafsWithSameESub.Count; b++)
                    {
                        Leaf tempLeaf = (Leaf)temp.alLeafsWithSameESub[b];
                        int iLeaf = tempLeaf.iIndex;
                        
                        if (iLeafNew == iLeaf)
                        {
                            // The first matching sub seeds the list with its names; every later
                            // match keeps only the names that sub also lists, giving an
                            // intersection. Example: {A, B, C} followed by {B, C, D} leaves {B,
                            // C}.
                            if (bFirstTime == false)
                            {
                                bFirstTime = true;
                                
                                for (int k = 0; k < temp.alDataLogNamesAssociated.Count; k++)
                                {
                                    string myString = (string)temp.alDataLogNamesAssociated[k];
                                    alDataLogNamesWithLeafs.Add(myString.ToString());
                                    
                                }
                                // break leaves only the leaf loop of this sub; the search carries
                                // on with the next sub.
                                break;
                            }
                            else
                            {
                                //combine
                                for (int j = alDataLogNamesWithLeafs.Count - 1; j >= 0; j--)
                                {
                                    // The loop over j runs backwards so that RemoveAt never shifts
                                    // an entry that has not been checked yet.
                                    string stringToCompare = (string)alDataLogNamesWithLeafs[j];
                                    bool bFoundSame = false;
                                    for (int k = 0; k < temp.alDataLogNamesAssociated.Count; k++)
                                    {
                                        string myString = (string)temp.alDataLogNamesAssociated[k];
                                        // string.Compare without options is a culture-sensitive,
                                        // case-sensitive comparison; 0 means equal.
                                        if (string.Compare(stringToCompare, myString) == 0)
                                        {
                                            bFoundSame = true;
                                            break;
                                        }
                                    }
                                    if (bFoundSame == false)
                                    {
                                        // Once the list is empty it stays empty for all later
                                        // matches.
                                        alDataLogNamesWithLeafs.RemoveAt(j);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Targets the project-name.csv file in the project directory, using the text before the
        /// first dot. Constructing the XmlTextWriter creates the file or replaces an existing one,
        /// and the writer is closed straight away.
        /// </summary>
        private void saveDataLogCSVFile()
        {
            
            char[] delimiters = new char[] { '.' };
            string[] sarrayTemp = this.sProjectName.Split(delimiters);
            string sFileName = sarrayTemp[0] + ".csv";
            
            string sFullPathToFile = this.sProjectDirectory + "\\" + sFileName;

            FileInfo myFileInfo = new FileInfo(sFullPathToFile);  
            XmlTextWriter myXmlTextWriter = new XmlTextWriter(sFullPathToFile, null);            
            myXmlTextWriter.Close();
        }
        
    }
}
