/*
 * Draws the detail area of several ladder block types: counter, filter, statistics, subroutine
 * call, serial communication, scale and copy/pack/unpack. Each drawDetails method casts the cell's
 * specific payload to its block type and keeps one or two Point cursors for a left and a right
 * column. It passes those cursors by ref to drawVariable, drawTitleAndVariable and drawNote, so
 * every call starts where the previous one left off. Most methods then place the note under
 * whichever column ended higher and draw a one-shot bullet. Each method hands its final cursors to
 * getCellsHighFromPixelsHigh and returns the resulting int.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;

namespace Renrorio
{
    partial class drawingMain
    {
        #region Drawing - Counter

        /// <summary>
        /// Draws a counter block, either as a stop counter or as a sentence of the form
        /// "&lt;counter&gt; counts up/down every time &lt;bit&gt; rises/falls". It returns the int
        /// from getCellsHighFromPixelsHigh for the two cursors.
        /// </summary>
        static public int drawDetailsCounter(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics,
            ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            // The cast throws if the cell's specific object is not counterDataRemix, so this
            // method must only be dispatched for counter cells.
            counterDataRemix myCounter = (counterDataRemix)myDrawingCell.myCell.specific;
            Point myPoint = new Point();
            myPoint.X = myDrawingCell.x + 13;
            myPoint.Y = myDrawingCell.y + 23;

            // The right-column cursor only places the note, because no variable is drawn on it in
            // this method.
            Point myPoint2 = new Point();
            myPoint2.X = myDrawingCell.x + 192;
            myPoint2.Y = myDrawingCell.y + 8;

            if (myCounter.direction == counterDataRemix.counterDirection.Stop)
            {
                myDrawingCell.myGraphics.DrawString("Stop Counter",
                myPenFont, Brushes.Black, myPoint.X + 38, myPoint.Y + 10);
                // In stop mode only the counter variable is drawn, offset by (8, 28) so it sits
                // under the "Stop Counter" caption.
                drawVariable(myCounter.eCounter, "", Units.TimeUnits.none,
                    inputDictConns, 8, 28, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else
            {
                drawVariable(myCounter.eCounter, "", Units.TimeUnits.none,
                    inputDictConns, 0, 10, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);
                // The direction text is placed relative to myPoint after the counter variable has
                // moved it, so it lines up with the variable just drawn rather than with the cell
                // corner.
                if (myCounter.direction == counterDataRemix.counterDirection.Up)
                {
                    myDrawingCell.myGraphics.DrawString("counts up",
                        myPenFont, Brushes.Black, myPoint.X + 158, myPoint.Y - 15);
                }
                else
                {
                    myDrawingCell.myGraphics.DrawString("counts down",
                        myPenFont, Brushes.Black, myPoint.X + 158, myPoint.Y - 15);
                }
                myDrawingCell.myGraphics.DrawString("every time",
                        myPenFont, Brushes.Black, myPoint.X + 5, myPoint.Y + 15);
                if (myCounter.bRisingEdgeTrigger)
                {
                    myDrawingCell.myGraphics.DrawString("rises",
                    myPenFont, Brushes.Black, myPoint.X + 223, myPoint.Y + 15);
                }
                else
                {
                    myDrawingCell.myGraphics.DrawString("falls",
                    myPenFont, Brushes.Black, myPoint.X + 223, myPoint.Y + 15);
                }

                // Shifting the cursor by (67, 3) puts the trigger bit between the "every time"
                // text at +5 and the "rises"/"falls" text at +223, completing the sentence on one
                // line.
                myPoint.Y += 3;
                myPoint.X += 67;
                drawVariable(myCounter.eBitCausesCount, "", Units.TimeUnits.none,
                    inputDictConns, 0, 10, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);
            }

            // myPoint2 starts at y + 8, so 8 < 53 holds and the note is always pushed down to y +
            // 53, below the counter text.
            if (myPoint2.Y - myDrawingCell.y < 53)
            {
                myPoint2.Y = 53 + myDrawingCell.y;
            }
            drawNote(myDrawingCell, 0, 10, ref myPoint2, inputGraphics, true);

            return getCellsHighFromPixelsHigh(myDrawingCell.y, myPoint, myPoint2, myType, false);
        }

        #endregion

        #region Drawing - Filter

        /// <summary>
        /// Draws a filter block. Start mode shows input, output, sample time and weight in two
        /// columns, and stop mode shows only the output. It returns the cell height derived from
        /// both cursors.
        /// </summary>
        static public int drawDetailsFilter(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics,
            ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            FilterData myFilter = (FilterData)myDrawingCell.myCell.specific;

            Point myPoint = new Point();
            myPoint.X = myDrawingCell.x + 17;
            myPoint.Y = myDrawingCell.y + 20;

            Point myPoint2 = new Point();
            myPoint2.X = myDrawingCell.x + 192;
            myPoint2.Y = myDrawingCell.y + 20;

            // Any mode other than start is drawn as a stop filter.
            if (myFilter.mode == FilterData.FilterMode.start)
            {
                inputGraphics.DrawString("Start", myPenFont, Brushes.Black,
                    myPoint.X + 110, myPoint.Y - 7);

                // Both columns are moved down 7 pixels together so the "Start" caption above them
                // has room and the two columns stay level.
                myPoint.Y += 7;
                myPoint2.Y += 7;

                drawTitleAndVariable(myDrawingCell, "Input", myFilter.eKeyInput, "", Units.TimeUnits.none, inputDictConns,
                    0, 0, ref myPoint, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);

                drawTitleAndVariable(myDrawingCell, "Output", myFilter.eKeyOutput, "", Units.TimeUnits.none, inputDictConns,
                    0, 0, ref myPoint2, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);

                drawTitleAndVariable(myDrawingCell, "Time Between Samples", myFilter.eKeyTimeBetweenSamples, "", myFilter.timeUnit, inputDictConns,
                    0, 10, ref myPoint, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);

                // The weight is an integer, not an element, so this overload receives its text
                // through iWeight.ToString() rather than an Element.
                drawTitleAndVariable(myDrawingCell, "Weight", myFilter.iWeight.ToString(), "", "", Units.TimeUnits.none, inputDictConns,
                    0, 10, ref myPoint2, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, false, myType, false);
            }
            else
            {
                inputGraphics.DrawString("Stop", myPenFont, Brushes.Black,
                    myPoint.X + 73, myPoint.Y - 7);

                // The single output in stop mode is nudged right by 4 and down by 16 to sit under
                // the "Stop" caption.
                myPoint.X += 4;
                myPoint.Y += 16;

                drawTitleAndVariable(myDrawingCell, "Output", myFilter.eKeyOutput, "", Units.TimeUnits.none, inputDictConns,
                    0, 0, ref myPoint, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }


            // Second column
            if (myPoint.Y > myPoint2.Y)
            {
                // The note goes under the column that ended higher. When the left column is
                // deeper, the right column gets the note, but never above y + 48, so it stays
                // clear of the block header.
                if (myPoint2.Y - myDrawingCell.y < 48)
                {
                    myPoint2.Y = 48 + myDrawingCell.y;
                }
                drawNote(myDrawingCell, 0, 15, ref myPoint2, inputGraphics, true);
            }
            else
            {
                drawNote(myDrawingCell, 0, 15, ref myPoint, inputGraphics, true);
            }

            if (myDrawingCell.myCell.bOneShot == true)
            {
                // The generated Properties.Resources getter returns a new image on each access, so
                // disposing it here after drawing is correct. The bullet is drawn at a fixed 25×25
                // size in the top-right corner (x + 322, y + 10).
                using (Image bulletImage = Properties.Resources.bulletDark)
                {
                    inputGraphics.DrawImage(bulletImage, myDrawingCell.x + 322, myDrawingCell.y + 10, 25, 25);
                }
            }

            return getCellsHighFromPixelsHigh(myDrawingCell.y, myPoint, myPoint2, myType, false);
        }

        #endregion

        #region Drawing - Statistics

        /// <summary>
        /// Draws a statistics block. The first input sits on the left under a title, maximum and
        /// minimum sit on the right, and multiple mode adds the remaining inputs plus median and
        /// average. It returns the cell height derived from both cursors.
        /// </summary>
        static public int drawDetailsStatistics(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics,
            ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            // The type and data fields come from the cell's specific payload. The local myType
            // parameter is a project type and is unrelated to mySD.myType.
            StatisticsData mySD = (StatisticsData)myDrawingCell.myCell.specific;

            Point myPoint = new Point();
            myPoint.X = myDrawingCell.x + 13;
            myPoint.Y = myDrawingCell.y + 16;

            Point myPoint2 = new Point();
            myPoint2.X = myDrawingCell.x + 192;
            myPoint2.Y = myDrawingCell.y + 6;

            // The title is pluralised only for multiple mode, because in that mode further inputs
            // are stacked under the first one.
            string sInput = "Input";
            if (mySD.myType == StatisticsData.Type.multiple)
            {
                sInput = "Inputs";
            }
            // alInputElements[0] is read without a count check, so the block is expected to hold
            // at least one input element.
            drawTitleAndVariable(myDrawingCell, sInput, (Element)mySD.alInputElements[0], "",
                        Units.TimeUnits.none, inputDictConns,
                        0, 0, ref myPoint, inputGraphics, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);

            // Output
            drawTitleAndVariable(myDrawingCell, "Maximum", mySD.eMaximum, "",
                        Units.TimeUnits.none, inputDictConns,
                        0, 10, ref myPoint2, inputGraphics, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);
            // Maximum and minimum both advance myPoint2 with a 10-pixel gap, so they stack in the
            // right column.
            drawTitleAndVariable(myDrawingCell, "Minimum", mySD.eMinimum, "",
                        Units.TimeUnits.none, inputDictConns,
                        0, 10, ref myPoint2, inputGraphics, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);

            if (mySD.myType == StatisticsData.Type.multiple)
            {
                // Starting at index 1 skips the input already drawn under the title. The -2 offset
                // stacks the extra inputs tightly beneath it without new titles.
                for (int x = 1; x < mySD.alInputElements.Count; x++)
                {
                    drawVariable((Element)mySD.alInputElements[x], "",
                        Units.TimeUnits.none, inputDictConns,
                        0, -2, ref myPoint, inputGraphics, false, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);
                }

                // median
                drawTitleAndVariable(myDrawingCell, "Median", mySD.eMedian, "",
                            Units.TimeUnits.none, inputDictConns,
                            0, 10, ref myPoint2, inputGraphics, alElements,
                            inputTagNameOrValue, inputTagDecOrHex, myType);
                // Average
                drawTitleAndVariable(myDrawingCell, "Average", mySD.eAverage, "",
                            Units.TimeUnits.none, inputDictConns,
                            0, 10, ref myPoint2, inputGraphics, alElements,
                            inputTagNameOrValue, inputTagDecOrHex, myType);
            }

            // The note goes under the shorter column. On the right side it is pushed down to at
            // least y + 53.
            if (myPoint.Y > myPoint2.Y)
            {
                if (myPoint2.Y - myDrawingCell.y < 53)
                {
                    myPoint2.Y = 53 + myDrawingCell.y;
                }
                drawNote(myDrawingCell, 0, 10, ref myPoint2, inputGraphics, true);
            }
            else
            {
                drawNote(myDrawingCell, 0, 10, ref myPoint, inputGraphics, true);
            }


            // The one-shot bullet is the same disposable resource image, drawn in the top-right
            // corner as in the other blocks.
            if (myDrawingCell.myCell.bOneShot == true)
            {
                using (Image bulletImage = Properties.Resources.bulletDark)
                {
                    inputGraphics.DrawImage(bulletImage, myDrawingCell.x + 322, myDrawingCell.y + 10, 25, 25);
                }
            }

            return getCellsHighFromPixelsHigh(myDrawingCell.y, myPoint, myPoint2, myType, false);
        }

        #endregion

        #region Drawing - Sub Routine

        // returns total cells
        static public int drawDetailsSubroutine(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics,
            ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType,
            Form1 inputForm1, bool bJustNeedCellsHigh)
        {
            // Matches the called subroutine's file name against the open ladder windows, then
            // draws a three-column table of local name, pass type and name inside the subroutine.
            // The cast to SubOutData assumes this is a subroutine-call cell.
            SubOutData mySubOut = (SubOutData)myDrawingCell.myCell.specific;

            Form2 mySub = null;
            // Each open ladder's window Text is treated as a file path, and its file name part is
            // compared case-sensitively with sFileNameShort. The first match wins. If none
            // matches, mySub stays null and the subroutine-side names are left out.
            for (int x = 0; x < inputForm1.alLadders.Count; x++)
            {
                System.IO.FileInfo subFile = new System.IO.FileInfo(((Form2)inputForm1.alLadders[x]).Text);
                if (String.Compare(subFile.Name, mySubOut.sFileNameShort, false) == 0)
                {
                    mySub = (Form2)inputForm1.alLadders[x];
                    break;
                }
            }

            Point myPoint = new Point();
            myPoint.X = myDrawingCell.x + 19;
            myPoint.Y = myDrawingCell.y + 53;

            // The table has as many rows as the longer of the two key lists. For example, 2 local
            // keys and 3 subroutine keys give 3 rows.
            int iRows = mySubOut.alElementKeys.Count;

            if (mySubOut.alElementSubKeys.Count > mySubOut.alElementKeys.Count)
            {
                iRows = mySubOut.alElementSubKeys.Count;
            }

            // Height-only mode skips all drawing. Each row is counted as 18 pixels below the
            // starting cursor, so 3 rows give myPoint.Y + 54. That point is passed as both columns
            // with origin 0.
            if (bJustNeedCellsHigh == true)
            {
                Point myPointReturn = new Point(myPoint.X, myPoint.Y);
                myPointReturn.Y += iRows * 18;
                return getCellsHighFromPixelsHigh(0, myPointReturn, myPointReturn, myType, false);
            }

            inputGraphics.DrawString(mySubOut.sFileNameShort,
                        myPenFont, Brushes.Black, myDrawingCell.x + 19, myDrawingCell.y + 19);

            // This separate cursor draws the object number or branch path in the header without
            // disturbing myPoint, which marks the top of the table.
            Point myPoint2 = new Point(204, 0);
            // Column headings are drawn only when there is at least one local key, so an empty
            // parameter list shows no header row.
            if (mySubOut.alElementKeys.Count > 0)
            {
                inputGraphics.DrawString("Name Here",
                    myPenFont, Brushes.Black, myDrawingCell.x + 65, myDrawingCell.y + 38);
                inputGraphics.DrawString("Pass Type",
                    myPenFont, Brushes.Black, myDrawingCell.x + 171, myDrawingCell.y + 38);
                inputGraphics.DrawString("Name In Subroutine",
                    myPenFont, Brushes.Black, myDrawingCell.x + 240, myDrawingCell.y + 38);
            }

            if (mySubOut.bIsEmbeddedSub == false)
            {
                drawVariable((Element)mySubOut.eKeyDataSetNumber, "Object#", Units.TimeUnits.none,
                    inputDictConns, myDrawingCell.x + 19 - 53, myDrawingCell.y + 19 - 3, ref myPoint2, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else
            {
                // Embedded subroutines have no data-set element, so a temporary ui8 element built
                // from the embedded device string is drawn under the "Branch Path" label instead.
                drawVariable(new Element() { sAddress = mySubOut.sEmbeddedDevice, dtAddress = dataTypes._ui8 }, "Branch Path", Units.TimeUnits.none,
                    inputDictConns, myDrawingCell.x + 19 - 53, myDrawingCell.y + 19 - 3, ref myPoint2, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);
            }

            // The subroutine-side column starts 204 pixels right of the local column at the same
            // height, so corresponding rows share a Y.
            Point mySecondColumnOutValues = new Point();
            mySecondColumnOutValues.X = myPoint.X + 204;
            mySecondColumnOutValues.Y = myPoint.Y;

            for (int x = 0; x < iRows; x++)
            {
                // When the local list is shorter, a blank Element is drawn so the left cursor
                // still advances one row and stays aligned with the right column.
                if (mySubOut.alElementKeys.Count > x)
                {
                    drawVariable((Element)mySubOut.alElementKeys[x], "",
                                Units.TimeUnits.none, inputDictConns,
                                0, 0, ref myPoint, inputGraphics, false, alElements,
                                inputTagNameOrValue, inputTagDecOrHex, myType);
                }
                else
                {
                    drawVariable(new Element(), "",
                                Units.TimeUnits.none, inputDictConns,
                                0, 0, ref myPoint, inputGraphics, false, alElements,
                                inputTagNameOrValue, inputTagDecOrHex, myType);
                }

                // The pass-type shape is drawn 51 pixels left of the subroutine column for every
                // row. alIsPassedByRefOrFromEmbedded is indexed by x without a count check, so it
                // must hold at least iRows entries.
                drawSubParamShape(inputGraphics, mySecondColumnOutValues.X - 51,
                    mySecondColumnOutValues.Y, 8, 52, 19, mySubOut.bIsEmbeddedSub,
                    (bool)mySubOut.alIsPassedByRefOrFromEmbedded[x]);

                if (mySubOut.alElementSubKeys.Count > x)
                {
                    // The type label comes from the subroutine's own local tag dictionary. Names
                    // are always shown in name mode here, whatever the caller's name/value
                    // setting.
                    if (mySub != null)
                    {
                        drawVariable((Element)mySubOut.alElementSubKeys[x],
                            getSubCustomMessageType((Element)mySubOut.alElementSubKeys[x],
                            mySub.dictTagsSoftwareLocal),
                            Units.TimeUnits.none, inputDictConns,
                            0, 0, ref mySecondColumnOutValues, inputGraphics, false, alElements,
                            Form1.tagNameOrValue.name, inputTagDecOrHex, myType);
                    }
                }
            }

            // Height comes from the local column and the subroutine column. The header cursor
            // myPoint2 plays no part.
            return getCellsHighFromPixelsHigh(myDrawingCell.y, myPoint, mySecondColumnOutValues, myType, false);
        }

        /// <summary>
        /// Builds a short type label for a subroutine parameter, such as "Bit" or "Float", with
        /// "[]" appended when the element refers to a whole array. For example, a whole-array _i16
        /// gives "i16[]". Data types not listed in the switch give an empty string, even for
        /// arrays, because sData stays "".
        /// </summary>
        static public string getSubCustomMessageType(Element inputElement, dictionaryConnections inputDictConns)
        {
            string sAddOn = "";
            if (Element.isWholeArray(inputDictConns, inputElement) == true)
            {
                sAddOn = "[]";
            }

            string sData = "";
            switch (Element.getDataTypeAddress(inputElement, inputDictConns))
            {
                case dataTypes._bit:
                    sData = "Bit" + sAddOn;
                    break;
                case dataTypes._float:
                    sData = "Float" + sAddOn;
                    break;
                case dataTypes._i16:
                    sData = "i16" + sAddOn;
                    break;
                case dataTypes._ui16:
                    sData = "ui16" + sAddOn;
                    break;
                case dataTypes._i32:
                    sData = "i32" + sAddOn;
                    break;
                case dataTypes._ui8:
                    sData = "ui8" + sAddOn;
                    break;
            }

            return sData;
        }

        #endregion

        #region Drawing - Serial Communications


        /// <summary>
        /// Draws a serial send or receive block as a single left column of captions and variables.
        /// It returns the height from that column.
        /// </summary>
        static public int drawDetailsSerialComm(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics,
            ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            SerialData mySerialData = (SerialData)myDrawingCell.myCell.specific;
            Point myPoint = new Point();
            myPoint.X = myDrawingCell.x + 123;
            // The variables sit at x + 123. Each caption is drawn to their left by its own pixel
            // offset, so captions of different lengths end near the variable column.
            myPoint.Y = myDrawingCell.y + 33;

            // No variable is drawn on myPoint2, so its Y stays at y + 33 and only the left column
            // affects the returned height.
            Point myPoint2 = new Point();
            myPoint2.X = myDrawingCell.x + 192;
            myPoint2.Y = myDrawingCell.y + 33;

            // Any message type other than Send is drawn as a receive block.
            if (mySerialData.mySerialMsgType == SerialData.SerialMessageType.Send)
            {
                inputGraphics.DrawString("Port " + mySerialData.sSerialPort + " SEND", myPenFont, Brushes.Black,
                    myDrawingCell.x + 115, myDrawingCell.y + 13);

                // Array
                inputGraphics.DrawString("Array to Send", myPenFont, Brushes.Black, myPoint.X - 75, myPoint.Y + 3);
                drawVariable(mySerialData.eSendArray, "", Units.TimeUnits.none,
                    inputDictConns, 0, 0, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);

                // Message Length
                inputGraphics.DrawString("Message Length", myPenFont, Brushes.Black, myPoint.X - 87, myPoint.Y + 3);
                drawVariable(mySerialData.eSendNumberOfBytes, "", Units.TimeUnits.none,
                    inputDictConns, 0, 0, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);

                // Message Sent
                inputGraphics.DrawString("Done Sending Bit", myPenFont, Brushes.Black, myPoint.X - 92, myPoint.Y + 3);
                drawVariable(mySerialData.eSendDoneBit, "", Units.TimeUnits.none,
                    inputDictConns, 0, 0, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else
            {
                inputGraphics.DrawString("Port " + mySerialData.sSerialPort + " RECEIVE", myPenFont, Brushes.Black,
                    myDrawingCell.x + 115, myDrawingCell.y + 13);
                // Bytes received
                inputGraphics.DrawString("# Bytes Received", myPenFont, Brushes.Black, myPoint.X - 95, myPoint.Y + 3);
                drawVariable(mySerialData.eReceiveBytesRX, "", Units.TimeUnits.none,
                    inputDictConns, 0, 0, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);

                // Array
                inputGraphics.DrawString("Receive Array", myPenFont, Brushes.Black, myPoint.X - 75, myPoint.Y + 3);
                drawVariable(mySerialData.eReceiveArray, "", Units.TimeUnits.none,
                    inputDictConns, 0, 0, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);

                // Minimum Break
                inputGraphics.DrawString("Minimum Break", myPenFont, Brushes.Black, myPoint.X - 83, myPoint.Y + 3);
                drawVariable(mySerialData.eReceiveMinBreak, "", Units.TimeUnits.none,
                    inputDictConns, 0, 0, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);

                // Start character
                if (String.Compare(mySerialData.eReceiveStartChar.sAddress, "") != 0)
                {
                    inputGraphics.DrawString("Start Character", myPenFont, Brushes.Black, myPoint.X - 81, myPoint.Y + 3);
                    drawVariable(mySerialData.eReceiveStartChar, "", Units.TimeUnits.none,
                        inputDictConns, 0, 0, ref myPoint, inputGraphics, false, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);
                }

                // Message Received
                inputGraphics.DrawString("Message Avaiable", myPenFont, Brushes.Black, myPoint.X - 95, myPoint.Y + 3);
                drawVariable(mySerialData.eReceiveAvailableBit, "", Units.TimeUnits.none,
                    inputDictConns, 0, 0, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);

            }

            return getCellsHighFromPixelsHigh(myDrawingCell.y, myPoint, myPoint2, myType, false);
        }

        #endregion

        #region Drawing - Scale

        /// <summary>
        /// Draws a scale block, with the input and its input value list on the left and the output
        /// and its output value list on the right. It returns the height derived from both columns.
        /// </summary>
        static public int drawDetailsScale(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics,
            ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            ScaleData myScale = (ScaleData)myDrawingCell.myCell.specific;
            Point myPoint = new Point();
            myPoint.X = myDrawingCell.x + 13;
            myPoint.Y = myDrawingCell.y + 16;

            Point myPoint2 = new Point();
            myPoint2.X = myDrawingCell.x + 192;
            myPoint2.Y = myDrawingCell.y + 16;

            // input
            drawTitleAndVariable(myDrawingCell, "Input", myScale.eInput, "", Units.TimeUnits.none, inputDictConns,
                0, 0, ref myPoint, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            // input values
            if (myScale.alElementInputValues.Count > 0)
            {
                drawTitleAndVariable(myDrawingCell, "Input Values", (Element)myScale.alElementInputValues[0], "",
                    Units.TimeUnits.none, inputDictConns,
                    0, 10, ref myPoint, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            // The remaining input values are stacked with a -2 gap under the titled first value.
            // With a single value, this loop does nothing.
            for (int x = 1; x < myScale.alElementInputValues.Count; x++)
            {
                drawVariable((Element)myScale.alElementInputValues[x], "",
                    Units.TimeUnits.none, inputDictConns,
                    0, -2, ref myPoint, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);
            }

            // Output
            drawTitleAndVariable(myDrawingCell, "Output", myScale.eOutput, "", Units.TimeUnits.none, inputDictConns,
                        0, 0, ref myPoint2, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            //output values
            if (myScale.alElementOutputValues.Count > 0)
            {
                drawTitleAndVariable(myDrawingCell, "Output Values", (Element)myScale.alElementOutputValues[0], "",
                    Units.TimeUnits.none, inputDictConns,
                    0, 10, ref myPoint2, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            for (int x = 1; x < myScale.alElementOutputValues.Count; x++)
            {
                drawVariable((Element)myScale.alElementOutputValues[x], "",
                    Units.TimeUnits.none, inputDictConns,
                    0, -2, ref myPoint2, inputGraphics, false, alElements,
                    inputTagNameOrValue, inputTagDecOrHex, myType);
            }

            // The note always goes under the right column, pushed down to at least y + 53. It can
            // therefore overlap a left column that runs deeper.
            if (myPoint2.Y - myDrawingCell.y < 53)
            {
                myPoint2.Y = 53 + myDrawingCell.y;
            }
            drawNote(myDrawingCell, 0, 10, ref myPoint2, inputGraphics, true);

            if (myDrawingCell.myCell.bOneShot == true)
            {
                using (Image bulletImage = Properties.Resources.bulletDark)
                {
                    inputGraphics.DrawImage(bulletImage, myDrawingCell.x + 322, myDrawingCell.y + 10, 25, 25);
                }
            }

            return getCellsHighFromPixelsHigh(myDrawingCell.y, myPoint, myPoint2, myType, false);
        }

        #endregion

        /// <summary>
        /// Draws a copy block in one of three layouts: standard copy pairs sources and destinations
        /// row by row, pack shows numbered source bits with one destination, and unpack shows one
        /// source with numbered destination bits. It returns the height from both columns.
        /// </summary>
        static public int drawDetailsCopy(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics,
            ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            CopyData myCopyData = (CopyData)myDrawingCell.myCell.specific;
            Point myPoint = new Point();
            myPoint.X = myDrawingCell.x + 11;
            myPoint.Y = myDrawingCell.y + 45;

            Point myPoint2 = new Point();
            myPoint2.X = myDrawingCell.x + 165;
            myPoint2.Y = myDrawingCell.y + 45;

            // When the copy type matches none of the three branches, nothing but the note and
            // bullet is drawn.
            if (myCopyData.myType == CopyData.copyType.standard)
            {
                inputGraphics.DrawString("Copy", myPenFont, Brushes.Black,
                   myDrawingCell.x + 150, myDrawingCell.y + 21);

                // Rows are paired by index, and alElementDestination[x] is read for each source
                // index, so the destination list must be at least as long as the source list.
                for (int x = 0; x < myCopyData.alElementSource.Count; x++)
                {
                    drawVariable((Element)myCopyData.alElementSource[x], "",
                        Units.TimeUnits.none, inputDictConns,
                        0, -2, ref myPoint, inputGraphics, false, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);
                    drawVariable((Element)myCopyData.alElementDestination[x], "",
                        Units.TimeUnits.none, inputDictConns,
                        0, -2, ref myPoint2, inputGraphics, false, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);
                }
            }
            else if (myCopyData.myType == CopyData.copyType.pack)
            {
                inputGraphics.DrawString("Pack", myPenFont, Brushes.Black,
                   myDrawingCell.x + 150, myDrawingCell.y + 21);

                for (int x = 0; x < myCopyData.alElementSource.Count; x++)
                {
                    // Sources with an empty address are skipped, but the label uses the list
                    // position x + 1. For example, with index 1 empty, index 2 is still labelled
                    // "Bit 3", so bit numbering matches bit position.
                    if (String.Compare(((Element)myCopyData.alElementSource[x]).sAddress, "") != 0)
                    {
                        drawVariable((Element)myCopyData.alElementSource[x], "Bit " + (x+1).ToString(),
                        Units.TimeUnits.none, inputDictConns,
                        0, -2, ref myPoint, inputGraphics, false, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);
                    }
                }
                // Only the first destination is shown, because pack writes all the bits into one
                // target. The count check allows an empty list.
                if (myCopyData.alElementDestination.Count > 0)
                {
                    drawVariable((Element)myCopyData.alElementDestination[0], "",
                        Units.TimeUnits.none, inputDictConns,
                        0, -2, ref myPoint2, inputGraphics, false, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);
                }
            }
            else if (myCopyData.myType == CopyData.copyType.unpack)
            {
                inputGraphics.DrawString("Unpack", myPenFont, Brushes.Black,
                    myDrawingCell.x + 142, myDrawingCell.y + 21);

                // Unpack mirrors pack. Destinations with an empty address are skipped, and the
                // rest keep their 1-based position as the bit number.
                for (int x = 0; x < myCopyData.alElementDestination.Count; x++)
                {
                    if (String.Compare(((Element)myCopyData.alElementDestination[x]).sAddress, "") != 0)
                    {
                        drawVariable((Element)myCopyData.alElementDestination[x], "Bit " + (x + 1).ToString(),
                        Units.TimeUnits.none, inputDictConns,
                        0, -2, ref myPoint2, inputGraphics, false, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);
                    }
                }
                if (myCopyData.alElementSource.Count > 0)
                {
                    drawVariable((Element)myCopyData.alElementSource[0], "",
                        Units.TimeUnits.none, inputDictConns,
                        0, -2, ref myPoint, inputGraphics, false, alElements,
                        inputTagNameOrValue, inputTagDecOrHex, myType);
                }
            }

            // As in the other two-column blocks, the note goes under the shorter column, and on
            // the right side it is kept at least 53 pixels below the cell top.
            if (myPoint.Y > myPoint2.Y)
            {
                if (myPoint2.Y - myDrawingCell.y < 53)
                {
                    myPoint2.Y = 53 + myDrawingCell.y;
                }
                drawNote(myDrawingCell, 0, 10, ref myPoint2, inputGraphics, true);
            }
            else
            {
                drawNote(myDrawingCell, 0, 10, ref myPoint, inputGraphics, true);
            }

            if (myDrawingCell.myCell.bOneShot == true)
            {
                using (Image bulletImage = Properties.Resources.bulletDark)
                {
                    inputGraphics.DrawImage(bulletImage, myDrawingCell.x + 322, myDrawingCell.y + 10, 25, 25);
                }
            }

            return getCellsHighFromPixelsHigh(myDrawingCell.y, myPoint, myPoint2, myType, false);
        }
    }
}
