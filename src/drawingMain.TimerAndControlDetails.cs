/*
 * Draws the detail views for timer, clock, drum, PWM, PID, calculator, ramp, shift/rotate and
 * timer-compare cells. Each method casts the cell's specific payload to its data type and places
 * text and variables from Point cursors set at fixed offsets from the cell's x and y. It passes
 * those cursors by ref to the shared helpers (drawTitleAndVariable, drawVariable, drawNote and
 * similar), so each call starts where the previous one left the cursor. Most methods finish by
 * passing the final cursors to getCellsHighFromPixelsHigh and return its result as the cell
 * height, while the timer-compare view returns fixed heights. All text uses the shared static
 * myPenFont.
 */
using System.Collections;
using System.Drawing;
namespace Renrorio
{
    internal partial class drawingMain
    {

        //***************************************************************************
        //**********************************	Timer	******************************
        //***************************************************************************
        public static int drawDetailsTimer(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            // Left-column cursor, starting 13 px right of and 28 px below the cell origin; every
            // row below is drawn through it by ref, so the order of the calls sets the vertical
            // order of the rows.
            Point locDefault = new Point();
            locDefault.X = myDrawingCell.x + 13;
            locDefault.Y = myDrawingCell.y + 28;

            // No drawing call here receives this point, so it stays at its starting row and only
            // serves as the second point for the height calculation.
            Point locOutput = new Point();	//output
            locOutput.X = myDrawingCell.x + 172;
            locOutput.Y = myDrawingCell.y + 28;

            // The cast requires the cell's specific object to be TimerData; any other type throws
            // InvalidCastException before anything is drawn.
            TimerData td = (TimerData)myDrawingCell.myCell.specific;
            if (td.myType == TimerData.Type.Timer)
            {
                // The command word is drawn 15 px above the cursor and 60 px in, so it sits over
                // the timer variable; a command outside these three cases draws no label.
                switch (td.myTimerCommand)
                {
                    case TimerData.TimerCommand.Start: inputGraphics.DrawString("Start", myPenFont, Brushes.Black, locDefault.X + 60, locDefault.Y - 15); break;
                    case TimerData.TimerCommand.Pause: inputGraphics.DrawString("Pause", myPenFont, Brushes.Black, locDefault.X + 60, locDefault.Y - 15); break;
                    case TimerData.TimerCommand.Reset: inputGraphics.DrawString("Reset", myPenFont, Brushes.Black, locDefault.X + 60, locDefault.Y - 15); break;
                }
                // The timer variable and then the note both advance locDefault, so the note lands
                // below the variable and the final Y drives the cell height.
                drawTitleAndVariable(myDrawingCell, "Timer", td.eKeyTimer, "", Units.TimeUnits.none, inputDictConns, 8, 8, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawNote(myDrawingCell, 0, 7, ref locDefault, inputGraphics, true);
            }
            else if (td.myType == TimerData.Type.Clock)
            {
                // The clock title sits 40 px in rather than 60 because "Clock Set" and "Clock
                // Read" are longer words than the timer commands.
                switch (td.myReadOrSet)
                {
                    case TimerData.ReadOrSet.Set: inputGraphics.DrawString("Clock Set", myPenFont, Brushes.Black, locDefault.X + 40, locDefault.Y - 15); break;
                    case TimerData.ReadOrSet.Read: inputGraphics.DrawString("Clock Read", myPenFont, Brushes.Black, locDefault.X + 40, locDefault.Y - 15); break;
                }
                // All six date and time rows take the same value in this argument position, so
                // changing it changes the spacing of all of them at once.
                int skip = 4;
                drawTitleAndVariable(myDrawingCell, "Year", td.eYear, "", Units.TimeUnits.none, inputDictConns, 0, skip, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Month", td.eMonth, "", Units.TimeUnits.none, inputDictConns, 0, skip, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Day", td.eDay, "", Units.TimeUnits.none, inputDictConns, 0, skip, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Hour", td.eHour, "", Units.TimeUnits.none, inputDictConns, 0, skip, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Minute", td.eMinute, "", Units.TimeUnits.none, inputDictConns, 0, skip, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Second", td.eSecond, "", Units.TimeUnits.none, inputDictConns, 0, skip, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                // Only a Read shows Day of Week, so a Read view has seven rows and a Set view has
                // six, and the Read view ends lower.
                if (td.myReadOrSet == TimerData.ReadOrSet.Read)
                    drawTitleAndVariable(myDrawingCell, "Day of Week", td.eDayOfWeek, "", Units.TimeUnits.none, inputDictConns, 0, 8, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            // If the type is neither Timer nor Clock, nothing is drawn and locDefault is still at
            // its start, so the height comes from the unmoved cursors.
            return getCellsHighFromPixelsHigh(myDrawingCell.y, locDefault, locOutput, myType, false);
        }





        //***************************************************************************
        //**********************************	Drums	******************************
        //***************************************************************************
        public static int drawDetailsDrum(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            // Settings column (continuous mode, loop count or completion bit, timer value, current
            // step, note) in the top left, starting 16 px below the cell top.
            Point locDefault = new Point();
            locDefault.X = myDrawingCell.x + 13;
            locDefault.Y = myDrawingCell.y + 16;

            // Resolves to x + 85, y + 200: the top edge of the step grid and the column of per-row
            // input variables to its left.
            Point locInputs = new Point();
            locInputs.X = myDrawingCell.x + 185 - 100;
            locInputs.Y = myDrawingCell.y + 165 + 35;

            // Resolves to x + 235, y + 49; the grid's left edge is this X + 2, and the rotated
            // "Outputs" label and the vertical output variables hang from this point.
            Point locOutputs = new Point();
            locOutputs.X = myDrawingCell.x + 335 - 100;
            locOutputs.Y = myDrawingCell.y + 14 + 35;

            DrumData dd = (DrumData)myDrawingCell.myCell.specific;


            //draw Step Names
            int countValidRows = 0;
            // The grid covers only the valid rows and columns, so its size comes from these counts
            // and not from the list lengths; for example, alRowsValid = {true, false, true} gives
            // a grid two rows tall.
            for (int i = 0; i < dd.alRowsValid.Count; i++)
            {
                if ((bool)dd.alRowsValid[i])
                    countValidRows++;
            }
            int countValidColumns = 0;
            for (int i = 0; i < dd.alColumnsValid.Count; i++)
            {
                if ((bool)dd.alColumnsValid[i])
                    countValidColumns++;
            }
            // Grid squares are 16 px, the same pitch used below for the step buttons and their row
            // and column offsets.
            Drum.drawGridLines(inputGraphics, 16, locOutputs.X + 2, locInputs.Y, Color.FromArgb(120, 120, 120), countValidRows, countValidColumns);

            inputGraphics.DrawString("Causes Drum To Cycle", myPenFont, Brushes.Black, locInputs.X + 16, locInputs.Y - 15);


            //draw drum steps
            int locY = 0;
            // locY counts the valid rows already passed and gives the vertical slot of the current
            // row in the 16 px grid.
            for (int i = 0; i < dd.alRows.Count; i++)
            {
                ArrayList al = (ArrayList)dd.alRows[i];
                // Column j lands in the slot given by the valid columns counted before it; with
                // all columns valid, the third column sits at locOutputs.X + 2 + 32.
                int nValidColumnsPassed = 0;
                for (int j = 0; j < al.Count; j++)
                {
                    // The 15 x 15 image, offset 1 px down, fits inside a 16 px square so it does
                    // not cover the grid lines.
                    if ((bool)al[j])
                        inputGraphics.DrawImage(Renrorio.Properties.Resources.DrumButton, locOutputs.X + 2 + nValidColumnsPassed * 16, locInputs.Y + locY * 16 + 1, 15, 15);

                    if ((bool)dd.alColumnsValid[j])
                        nValidColumnsPassed++;
                }
                // The row slot advances only after a valid row, which matches the valid-row count
                // used to size the grid.
                if ((bool)dd.alRowsValid[i])
                    locY++;
            }


            //inputs
            for (int i = 0; i < dd.alRowsValid.Count; i++)
            {
                // Every input is drawn through locInputs by ref, and this cursor alone sets the
                // cell height at the end.
                if ((bool)dd.alRowsValid[i])
                {
                    // An event row shows its input with no unit, while a time row shows it in the
                    // drum's timeUnit.
                    if ((bool)dd.alBoolIsEventNotTime[i])
                        drawVariable((Element)dd.alElementInputs[i], "", Units.TimeUnits.none, inputDictConns, 0, -2, ref locInputs, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    else
                        drawVariable((Element)dd.alElementInputs[i], "", dd.timeUnit, inputDictConns, 0, -2, ref locInputs, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                }
            }


            //output labels
            inputGraphics.RotateTransform(270f);
            // Under the 270° rotation, a world point (x, y) lands at screen (y, -x), so this text
            // starts at screen (locOutputs.X - 15, locOutputs.Y + 100) and reads upward.
            inputGraphics.DrawString("Outputs", myPenFont, Brushes.Black, -locOutputs.Y - 100, locOutputs.X - 15);
            // Undoes the rotation so the output variables and the settings column are drawn in
            // normal screen coordinates.
            inputGraphics.RotateTransform(-270f);


            //outputs
            for (int i = 0; i < dd.alColumnsValid.Count; i++)
            {
                // Only valid columns get an output label, matching the grid columns, and each
                // drawVariableVertical call moves locOutputs on to the next column.
                if ((bool)dd.alColumnsValid[i])
                {
                    // sHex stays empty in decimal mode; in hex mode it holds the output element's
                    // value formatted as hex, and it is passed on for display.
                    string sHex = "";
                    if (inputTagDecOrHex == Form1.tagDecOrHex.hex)
                        sHex = Element.getElementHexValAsString(((Element)dd.alElementOutputs[i]).sAddress, ((Element)dd.alElementOutputs[i]).sIndex, alElements, inputTagNameOrValue, Units.TimeUnits.none, inputDictConns);

                    drawVariableVertical(myDrawingCell, ((Element)dd.alElementOutputs[i]), inputDictConns, -2, 0, ref locOutputs, inputGraphics, alElements, inputTagNameOrValue, sHex);
                }
            }



            // Continuous mode decides which element follows it: the loop count when on, the
            // completion bit when off.
            drawVariableBoolian(dd.bContinuousMode, myDrawingCell, "Continuous Mode", 0, 0, ref locDefault, inputGraphics, false);
            if (dd.bContinuousMode)
                drawTitleAndVariable(myDrawingCell, "Loop Count", dd.eKeyLoopCount, "", Units.TimeUnits.none, inputDictConns, 0, 6, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            else
                drawTitleAndVariable(myDrawingCell, "Completion Bit", dd.eKeyCompletionBit, "", Units.TimeUnits.none, inputDictConns, 0, 6, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            // Timer Value is the only settings row shown in the drum's time unit; the trailing
            // true selects an extended overload of the helper.
            drawTitleAndVariable(myDrawingCell, "Timer Value", dd.eKeyTimerValue, "", dd.timeUnit, inputDictConns, 0, 6, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType, true);
            drawTitleAndVariable(myDrawingCell, "Current Step", dd.eKeyCurrentStep, "", Units.TimeUnits.none, inputDictConns, 0, 6, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            drawNote(myDrawingCell, 0, 8, ref locDefault, inputGraphics, true);



            // locInputs is passed as both points, so the input column, which starts at y + 200,
            // alone decides the height, and the settings column's end is not considered.
            return getCellsHighFromPixelsHigh(myDrawingCell.y, locInputs, locInputs, myType, false);
        }





        //***************************************************************************
        //**********************************	PWM	**********************************
        //***************************************************************************
        public static int drawDetailsPWM(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            // Both PWM variables and all labels are placed from this one cursor, so every label
            // offset is relative to wherever the previous drawVariable left it.
            PWMData pd = (PWMData)myDrawingCell.myCell.specific;
            Point locDefault = new Point();
            locDefault.X = myDrawingCell.x + 60;
            locDefault.Y = myDrawingCell.y + 35;
            // Each PWM kind draws its title at (X - 43, Y - 10) from the starting cursor and then
            // its own rows; a value outside the three cases draws nothing.
            switch (pd.myPWMType)
            {
                case PWMData.PWMType.SetPeriod:
                    inputGraphics.DrawString("Set Period", myPenFont, Brushes.Black, locDefault.X - 50 + 7, locDefault.Y - 10);
                    // The unit label is drawn from the starting cursor at (X + 184, Y + 12),
                    // before drawVariable moves the cursor for the period value.
                    inputGraphics.DrawString("microseconds", myPenFont, Brushes.Black, locDefault.X + 152 + 7 + 25, locDefault.Y + 12);
                    drawVariable(pd.ePeriod, "", Units.TimeUnits.none, inputDictConns, 30, 10, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    break;
                case PWMData.PWMType.Start:
                    inputGraphics.DrawString("Start", myPenFont, Brushes.Black, locDefault.X - 50 + 7, locDefault.Y - 10);
                    inputGraphics.DrawString("Output Pin", myPenFont, Brushes.Black, locDefault.X - 35 + 7, locDefault.Y + 12);
                    drawVariable(pd.eOutput, "", Units.TimeUnits.none, inputDictConns, 30, 10, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    // This label and the unit label after it are placed from the cursor as moved
                    // by the output-pin variable, so they follow that row; X - 135 + 85 + 2 works
                    // out to X - 48.
                    inputGraphics.DrawString("On Time", myPenFont, Brushes.Black, locDefault.X - 135 + 85 + 2, locDefault.Y + 12);
                    inputGraphics.DrawString("microseconds", myPenFont, Brushes.Black, locDefault.X + 150 + 4, locDefault.Y + 12);
                    drawVariable(pd.eOnTime, "", Units.TimeUnits.none, inputDictConns, 0, 10, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    break;
                case PWMData.PWMType.Stop:
                    inputGraphics.DrawString("Stop", myPenFont, Brushes.Black, locDefault.X - 50 + 7, locDefault.Y - 10);
                    inputGraphics.DrawString("Output Pin", myPenFont, Brushes.Black, locDefault.X - 35 + 7, locDefault.Y + 12);
                    drawVariable(pd.eOutput, "", Units.TimeUnits.none, inputDictConns, 30, 10, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    break;
            }
            // The same cursor is passed twice, so the last PWM row alone sets the height.
            return getCellsHighFromPixelsHigh(myDrawingCell.y, locDefault, locDefault, myType, false);
        }




        //***************************************************************************
        //**********************************	PID	**********************************
        //***************************************************************************
        public static int drawDetailsPID(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            // Left column for the output limits, starting 13 px in and 40 px down.
            Point locDefault = new Point();
            locDefault.X = myDrawingCell.x + 13;
            locDefault.Y = myDrawingCell.y + 40;


            // Middle column at x + 205 for the process variable, set point and input limits.
            Point locSetPointInputMax = new Point();
            locSetPointInputMax.X = myDrawingCell.x + 205;
            locSetPointInputMax.Y = myDrawingCell.y + 40;

            // Right column at x + 409 for the note and sample rate; its Y works out to y + 71.
            Point locNoteSampleRate = new Point();
            locNoteSampleRate.X = myDrawingCell.x + 409;
            locNoteSampleRate.Y = myDrawingCell.y - 16 + 47 + 40;

            PIDData pd = (PIDData)myDrawingCell.myCell.specific;

            // Start/Continue draws the full three-column layout plus the gains, while Pause and
            // Reset draw only the output rows.
            if (pd.myPIDType == PIDData.PIDType.startContinue)
            {
                inputGraphics.DrawString("PID Start/Continue", myPenFont, Brushes.Black, myDrawingCell.x + 265, myDrawingCell.y + 16);

                drawTitleAndVariable(myDrawingCell, "Output", pd.eKeyOutput, "", Units.TimeUnits.none, inputDictConns, 0, 0, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Output Max", pd.eKeyOutputMax, "", Units.TimeUnits.none, inputDictConns, 15, 4, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Output Min", pd.eKeyOutputMin, "", Units.TimeUnits.none, inputDictConns, 0, 4, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);

                drawTitleAndVariable(myDrawingCell, "Process Variable", pd.eKeyProcessVariable, "", Units.TimeUnits.none, inputDictConns, 0, 0, ref locSetPointInputMax, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Set Point", pd.eKeySetPoint, "", Units.TimeUnits.none, inputDictConns, 15, 4, ref locSetPointInputMax, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Input Max", pd.eKeyInputMax, "", Units.TimeUnits.none, inputDictConns, 0, 4, ref locSetPointInputMax, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Input Min", pd.eKeyInputMin, "", Units.TimeUnits.none, inputDictConns, 0, 4, ref locSetPointInputMax, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                // Freeze Bias appears only when the output max is filled in and the input min is
                // blank; the checkbox goes under the left column.
                if (!Element.getIsBlank(pd.eKeyOutputMax) && Element.getIsBlank(pd.eKeyInputMin))
                    drawVariableBoolian(pd.bFreezeBias, myDrawingCell, "Freeze Bias", 0, 17, ref locDefault, inputGraphics, false);

                drawNote(myDrawingCell, 0, 4, ref locNoteSampleRate, inputGraphics, true);
                // The sample rate is a plain int, so its text form goes through the string
                // overload, labelled in milliseconds.
                drawTitleAndVariable(myDrawingCell, "Sample Rate", pd.iSampleRate.ToString(), "", "", Units.TimeUnits.ms, inputDictConns, 0, 4, ref locNoteSampleRate, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, false, myType, false);


                //push all to the highest location
                int maxY = locDefault.Y;
                // All three columns move down to the lowest cursor so the gain row lines up; for
                // example, ends at y + 150, y + 190 and y + 120 all become y + 190.
                if (locSetPointInputMax.Y > maxY)
                    maxY = locSetPointInputMax.Y;
                if (locNoteSampleRate.Y > maxY)
                    maxY = locNoteSampleRate.Y;

                locDefault.Y = maxY;
                locSetPointInputMax.Y = maxY;
                locNoteSampleRate.Y = maxY;






                // The earlier calls got these points by ref, so their X is restored to the column
                // starts; locNoteSampleRate keeps whatever X it was left with.
                locDefault.X = myDrawingCell.x + 13;
                locSetPointInputMax.X = myDrawingCell.x + 205;


                drawTitleAndVariable(myDrawingCell, "Proportional (Gain)", pd.eKeyProportional, "", Units.TimeUnits.none, inputDictConns, 0, 12, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Integral (Reset)", pd.eKeyIntegral, "", Units.TimeUnits.none, inputDictConns, 0, 12, ref locSetPointInputMax, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Derivative (Rate)", pd.eKeyDerivative, "", Units.TimeUnits.none, inputDictConns, 0, 12, ref locNoteSampleRate, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);

                // One-shot cells show a 25 px bullet icon at (x + 322, y + 10); the using block
                // disposes the Image object obtained from the resource property after it is drawn.
                if (myDrawingCell.myCell.bOneShot)
                {
                    using (Image bulletImage = Renrorio.Properties.Resources.bulletDark)
                    {
                        inputGraphics.DrawImage(bulletImage, myDrawingCell.x + 322, myDrawingCell.y + 10, 25, 25);
                    }
                }
                // After the alignment, the height uses the left and right column cursors as they
                // stand after the gain row.
                return getCellsHighFromPixelsHigh(myDrawingCell.y, locDefault, locNoteSampleRate, myType, false);
            }
            if (pd.myPIDType == PIDData.PIDType.Pause)
            {
                // Pause and Reset move the cursor 8 px right before their single-column rows.
                inputGraphics.DrawString("PID Pause", myPenFont, Brushes.Black, myDrawingCell.x + 60, myDrawingCell.y + 16);
                locDefault.X += 8;
                drawTitleAndVariable(myDrawingCell, "Output", pd.eKeyOutput, "", Units.TimeUnits.none, inputDictConns, 0, 0, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                return getCellsHighFromPixelsHigh(myDrawingCell.y, locDefault, locDefault, myType, false);
            }
            if (pd.myPIDType == PIDData.PIDType.Reset)
            {
                inputGraphics.DrawString("PID Reset", myPenFont, Brushes.Black, myDrawingCell.x + 60, myDrawingCell.y + 16);
                locDefault.X += 8;
                drawTitleAndVariable(myDrawingCell, "Output", pd.eKeyOutput, "", Units.TimeUnits.none, inputDictConns, 0, 0, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Reset Value", pd.eKeyResetValue, "", Units.TimeUnits.none, inputDictConns, 0, 4, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                return getCellsHighFromPixelsHigh(myDrawingCell.y, locDefault, locDefault, myType, false);
            }

            // -1 is returned when the PID type matches none of the three handled kinds; nothing
            // has been drawn by then.
            return -1;
        }




        //***************************************************************************
        //**********************************	Calculator	**************************
        //***************************************************************************
        public static int drawDetailsCalculator(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            Point locDefault = new Point();
            locDefault.X = myDrawingCell.x + 13;
            locDefault.Y = myDrawingCell.y + 16;

            // Note column at x + 172 starting at the very top of the cell, to the right of the
            // equation.
            Point locNote = new Point();	//output
            locNote.X = myDrawingCell.x + 172;
            locNote.Y = myDrawingCell.y;

            CalcData cd = (CalcData)myDrawingCell.myCell.specific;
            // The destination element goes first, and drawEquation continues from the cursor it
            // leaves, so the equation sits below Store In.
            drawTitleAndVariable(myDrawingCell, "Store In", cd.eStoreIn, "", Units.TimeUnits.none, inputDictConns, 0, 0, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            drawEquation(myDrawingCell, cd.alElementMath, 0, 6, ref locDefault, inputGraphics, inputTagNameOrValue, alElements, inputDictConns);
            drawNote(myDrawingCell, 0, 15, ref locNote, inputGraphics, true);
            // Both the equation column and the note column cursors go into the height calculation.
            return getCellsHighFromPixelsHigh(myDrawingCell.y, locDefault, locNote, myType, false);
        }




        //***************************************************************************
        //**********************************	Ramp	******************************
        //***************************************************************************
        public static int drawDetailsRamp(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            // The ramp and stop layouts share one cursor starting at (x + 60, y + 35), with labels
            // placed at offsets from its current position.
            rampData td = (rampData)myDrawingCell.myCell.specific;
            Point locDefault = new Point();
            locDefault.X = myDrawingCell.x + 60;
            locDefault.Y = myDrawingCell.y + 35;
            switch (td.myRampType)
            {
                case rampData.rampTypes.Ramp:
                    // An empty soft-start address gives the three-row layout, and any other
                    // address adds a fourth row; a null address compares unequal to "" with
                    // string.Compare and takes the soft-start branch.
                    if (string.Compare(td.eSoftStartLength.sAddress, "") == 0)
                    {
                        inputGraphics.DrawString("Ramp", myPenFont, Brushes.Black, locDefault.X - 50 + 7, locDefault.Y - 10);
                        drawVariable(td.eOutput, "", Units.TimeUnits.none, inputDictConns, 0, -12, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        inputGraphics.DrawString("at a speed of", myPenFont, Brushes.Black, locDefault.X - 50 + 7, locDefault.Y + 12);
                        drawVariable(td.eAccelerationRate, "", Units.TimeUnits.perSec, inputDictConns, 27, 10, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        // X - 140 + 63 + 7 works out to X - 70 from the cursor as moved by the
                        // speed variable.
                        inputGraphics.DrawString("to the value", myPenFont, Brushes.Black, locDefault.X - 140 + 63 + 7, locDefault.Y + 12);
                        drawVariable(td.eRampTo, "", Units.TimeUnits.none, inputDictConns, 0, 10, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    }
                    else
                    {
                        // Moves the start 5 px left and 25 px up to make room for the fourth row;
                        // the +5 on the title and the X += 5 after the output restore the later
                        // rows to the normal column.
                        locDefault.X -= 5;
                        locDefault.Y -= 25;
                        inputGraphics.DrawString("Ramp", myPenFont, Brushes.Black, locDefault.X - 50 + 7 + 5, locDefault.Y + 9);
                        drawVariable(td.eOutput, "", Units.TimeUnits.none, inputDictConns, 0, 6, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        locDefault.X += 5;
                        inputGraphics.DrawString("at a speed of", myPenFont, Brushes.Black, locDefault.X - 50 + 7, locDefault.Y + 9);
                        drawVariable(td.eAccelerationRate, "", Units.TimeUnits.perSec, inputDictConns, 27, 6, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                        inputGraphics.DrawString("to the value", myPenFont, Brushes.Black, locDefault.X - 140 + 63 + 7, locDefault.Y + 9);
                        drawVariable(td.eRampTo, "", Units.TimeUnits.none, inputDictConns, 0, 6, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);

                        // X - 77 + 7 works out to X - 70, matching the "to the value" label so the
                        // wider label starts at the same left edge.
                        inputGraphics.DrawString("Soft Start and Stop length", myPenFont, Brushes.Black, locDefault.X - 77 + 7, locDefault.Y + 9);					//Soft Start Length
                        drawVariable(td.eSoftStartLength, "", Units.TimeUnits.ms, inputDictConns, 67, 6, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);					//Soft Start Length
                    }
                    break;
                // Stop draws a single output with a -39 X argument, under a title placed 20 px in
                // and 14 px up.
                case rampData.rampTypes.Stop:
                    inputGraphics.DrawString("Stop ", myPenFont, Brushes.Black, locDefault.X + 20, locDefault.Y - 14);
                    drawVariable(td.eOutput, "", Units.TimeUnits.none, inputDictConns, -39, 16, ref locDefault, inputGraphics, false, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                    break;
            }
            // Every ramp variant ends with the note below its last row, and that position sets the
            // height.
            drawNote(myDrawingCell, 0, 15, ref locDefault, inputGraphics, true);
            return getCellsHighFromPixelsHigh(myDrawingCell.y, locDefault, locDefault, myType, false);
        }




        //***************************************************************************
        //**********************************	ShiftRotate		**************************
        //***************************************************************************
        public static int drawDetailsShiftRotate(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            // The left column at (x + 13, y + 21) holds the bit count and the output.
            shiftRotateData sr = (shiftRotateData)myDrawingCell.myCell.specific;
            Point locDefault = new Point();
            locDefault.X = myDrawingCell.x + 13;
            locDefault.Y = myDrawingCell.y + 21;

            // The right column at x + 192 starts at y + 22 for Shift, where the input bit goes
            // first, and at y + 64 for Rotate, which has no input bit, so its later rows sit
            // lower.
            Point locStatus = new Point();	//output
            // srType is built from the operation word plus the direction, such as "Shift Left";
            // with neither type nor direction matched it stays empty.
            string srType = "";
            locStatus.X = myDrawingCell.x + 192;
            if (sr.mySRType == shiftRotateData.ShiftRotateType.Shift)
            {
                locStatus.Y = myDrawingCell.y + 22;
                srType = "Shift ";
                drawTitleAndVariable(myDrawingCell, "Number of Bits to Shift", sr.eNumberOfBits, "", Units.TimeUnits.none, inputDictConns, 0, 10, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
                drawTitleAndVariable(myDrawingCell, "Input Bit", sr.eInputBit, "", Units.TimeUnits.none, inputDictConns, 0, 10, ref locStatus, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }
            else if (sr.mySRType == shiftRotateData.ShiftRotateType.Rotate)
            {
                srType = "Rotate ";
                locStatus.Y = myDrawingCell.y + 64;
                drawTitleAndVariable(myDrawingCell, "Number of Bits to Rotate", sr.eNumberOfBits, "", Units.TimeUnits.none, inputDictConns, 0, 10, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);
            }

            if (sr.myDirection == shiftRotateData.Direction.Left)
                srType += "Left";
            else if (sr.myDirection == shiftRotateData.Direction.Right)
                srType += "Right";

            drawTitleAndVariable(myDrawingCell, "Output", sr.eOutput, "", Units.TimeUnits.none, inputDictConns, 0, 6, ref locDefault, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType);

            // Centres the title over the cell width minus 29 px; for example, a 400 px wide cell
            // and a 71 px string give x + (400 - 29 - 71) / 2 = x + 150.
            int stringWidth = getStringWidth(srType, myPenFont, inputGraphics);
            inputGraphics.DrawString(srType, myPenFont, Brushes.Black, myDrawingCell.x + (getCellWidth(myType) * cell.getCellsWide(myType, myDrawingCell.myCell) - 29 - stringWidth) / 2, myDrawingCell.y + 15);

            // The Exclude Sign Bit checkbox appears only when the output address is a valid or new
            // register tag of type I16 or I32.
            ValidTypes checkIsValid = new ValidTypes();
            checkIsValid.allowI16 = true;
            checkIsValid.allowI32 = true;
            checkIsValid.allowedDataCategories = ValidTypes.dataCategories.registers;
            ValidTypes.myErrors typeError = ValidTypes.myErrors.notPopulated;
            dataSources type = dataSources.immediate;
            // sr.eOutput._dtAddress is passed by ref, so the check can write back to the output
            // element's stored field while deciding.
            if (connection.getIsValidTagOrNewTag(checkIsValid, sr.eOutput.sAddress, inputDictConns, ref typeError, ref type, ref sr.eOutput._dtAddress))
                drawVariableBoolian(sr.bExcludeSignBit, myDrawingCell, "Exclude Sign Bit", 0, 19, ref locStatus, inputGraphics, false);

            // The note follows the right column, below the input bit or checkbox when those are
            // present.
            drawNote(myDrawingCell, 0, 16, ref locStatus, inputGraphics, true);

            // Same bullet icon and position as the PID view for one-shot cells.
            if (myDrawingCell.myCell.bOneShot)
            {
                using (Image bulletImage = Renrorio.Properties.Resources.bulletDark)
                {
                    inputGraphics.DrawImage(bulletImage, myDrawingCell.x + 322, myDrawingCell.y + 10, 25, 25);
                }
            }
            // The height uses both the left column and the status column.
            return getCellsHighFromPixelsHigh(myDrawingCell.y, locDefault, locStatus, myType, false);
        }




        // timer compare
        public static int drawDetailsTimerCompare(drawingCell myDrawingCell, dictionaryConnections inputDictConns, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType, Form2 inputForm2)
        {
            connection myConn = new connection();

            string sComparison = "";

            //draw left
            Point locLeft = new Point();
            // Left operand (the timer value) at x + 2, y + 15; the right operand starts at x +
            // 101.
            locLeft.X = myDrawingCell.x + 2;
            locLeft.Y = myDrawingCell.y + 15;

            string sHex = "";
            // In hex mode the timer value's hex text is built using the timer's time unit, while
            // the duration's hex text below uses no unit.
            if (inputTagDecOrHex == Form1.tagDecOrHex.hex)
                sHex = Element.getElementHexValAsString(((TimerCompareData)myDrawingCell.myCell.specific).eKeyTimerValue.sAddress, ((TimerCompareData)myDrawingCell.myCell.specific).eKeyTimerValue.sIndex, alElements, inputTagNameOrValue, ((TimerCompareData)myDrawingCell.myCell.specific).timeUnit, inputDictConns);

            // Value mode uses the overload that takes the time unit, so the value is shown with
            // its unit; name mode omits it. These draws go to the cell's own myGraphics surface
            // rather than the inputGraphics parameter.
            if (inputTagNameOrValue == Form1.tagNameOrValue.value)
                drawVariableCompareLeft(myDrawingCell, ((TimerCompareData)myDrawingCell.myCell.specific).eKeyTimerValue, ((TimerCompareData)myDrawingCell.myCell.specific).timeUnit, inputDictConns, locLeft, myDrawingCell.myGraphics, alElements, inputTagNameOrValue, sHex, myType, true, inputForm2);
            else
                drawVariableCompareLeft(myDrawingCell, ((TimerCompareData)myDrawingCell.myCell.specific).eKeyTimerValue, inputDictConns, locLeft, myDrawingCell.myGraphics, alElements, inputTagNameOrValue, sHex, myType, true, inputForm2);



            //draw right
            Point locRight = new Point();
            locRight.X = myDrawingCell.x + 95 + 6;
            locRight.Y = myDrawingCell.y + 15;

            string sDuration = "";
            if (inputTagDecOrHex == Form1.tagDecOrHex.hex)
                sDuration = Element.getElementHexValAsString(((TimerCompareData)myDrawingCell.myCell.specific).eKeyDuration.sAddress, ((TimerCompareData)myDrawingCell.myCell.specific).eKeyDuration.sIndex, alElements, inputTagNameOrValue, Units.TimeUnits.none, inputDictConns);

            // The duration is always drawn with the timer's time unit, in both display modes.
            drawVariableCompareRight(myDrawingCell, ((TimerCompareData)myDrawingCell.myCell.specific).eKeyDuration, ((TimerCompareData)myDrawingCell.myCell.specific).timeUnit, inputDictConns, locRight, myDrawingCell.myGraphics, alElements, inputTagNameOrValue, sDuration, myType);




            int myX = 2 + myDrawingCell.x;
            // HighQuality smoothing is set on the cell's Graphics object and stays in effect for
            // any later drawing on it.
            myDrawingCell.myGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // The text is placed 37 px above the cell's vertical middle, at the left edge + 2.
            myDrawingCell.myGraphics.DrawString(sComparison, myPenFont, Brushes.Black, myX, myDrawingCell.y + getCellHeight(myType) / 2 - 37);

            // The height is fixed rather than measured: ladder logic draws the note and returns
            // one cell, and other project types skip the note and return three.
            if (myType == Form2.ProjectType.LadderLogic)
            {
                Point locNote = new Point();    //output
                locNote.X = myDrawingCell.x + 13;
                locNote.Y = myDrawingCell.y + 14;
                drawNote(myDrawingCell, 0, 65, ref locNote, myDrawingCell.myGraphics, false);
                return 1;
            }
            else
                return 3;
        }


    }
}
