/*
 * Paints variable tags for a diagram onto a caller-supplied Graphics: horizontal 146-pixel bars
 * stacked downward, vertical bars placed side by side, and narrower operand boxes for the left and
 * right sides of a compare. Each painter picks the shown text in the same order: a non-empty hex
 * string wins, then, in value mode, the current value read through Element.getElementVal,
 * otherwise the element's text or address. When the address is in the connection dictionary, a
 * blue tag shows the connection's data type and a remote icon marks remote connections; a
 * non-empty error string switches the fill to the error brush. The ref Point pointFarthest acts as
 * a shared cursor: the stacking painters shift it by the proposed offsets and then advance it past
 * what they drew, while the compare painters only read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Renrorio
{
    partial class drawingMain
    {
        #region drawVariableCompare left and right
        /// <summary>
        /// Draws the left operand of a compare at pointFarthest without moving it; nothing is drawn
        /// when the element has no address. With bFromTimerCompare a read value is converted into
        /// inputTimeUnit before display, and with any time unit the box narrows to 75 pixels with a
        /// coloured unit strip at its right end.
        /// </summary>
        public static void drawVariableCompareLeft(drawingCell myDrawingCell, Element inputElement, Units.TimeUnits inputTimeUnit, dictionaryConnections inputDictConns, Point pointFarthest, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, string sHexVersion, Form2.ProjectType myType, bool bFromTimerCompare, Form2 inputForm2)
        {
            // Row height; boxes are iHeight - 4 = 14 pixels tall and the type frame spans two rows
            // minus 8, i.e. 28.
            int iHeight = 18;
            // draw name
            string sFirstString = Element.getText(inputElement, false, inputDictConns);

            // Any non-empty error text marks the element; it only changes the fill brush, not the
            // layout.
            bool bError = false;
            if (String.Compare(inputElement.sError, "") != 0)
                bError = true;

            // Everything below, including disposal of the pen, depends on a non-empty address; an
            // element without one produces no drawing at all.
            if (String.Compare(inputElement.sAddress, "") != 0)
            {
                // Precedence for the shown text: a hex rendering supplied by the caller replaces
                // everything, then value mode swaps the name for the live value; otherwise the
                // text from getText stays.
                if (String.Compare(sHexVersion, "") != 0)
                    sFirstString = sHexVersion;
                else if (inputTagNameOrValue == Form1.tagNameOrValue.value)
                {
                    object objVal = new object();
                    // getElementVal fills objVal by ref and reports success; on failure the name
                    // is kept rather than showing the placeholder object.
                    if (Element.getElementVal(inputElement.sAddress, inputElement.sIndex, alElements, ref objVal, inputDictConns))
                    {
                        if (bFromTimerCompare)
                        {
                            
                            // Values may come back as integer or floating text; an integer parse
                            // is tried first, then a float parse truncated toward zero. If both
                            // fail, iVal keeps the 0 that TryParse assigns, so 0 is shown.
                            int iVal;
                            if (!int.TryParse(objVal.ToString(), out iVal))
                            {
                                float fVal;
                                if (float.TryParse(objVal.ToString(), out fVal))
                                    iVal = (int)fVal;
                            }
                            // Divides by the unit factor and truncates: if getUnitToMs returned
                            // 1000, a stored 2500 would display as 2. The float cast keeps the
                            // division from being integer division.
                            iVal = (int)((float)iVal / Units.getUnitToMs(inputTimeUnit,inputForm2));

                            objVal = iVal;

                        }
                        sFirstString = objVal.ToString();
                    }
                }

                // Offsets for the plain layout; the flow chart branch below overrides them.
                int iHeightBuffer = 4;
                int iHeightBufferBlue = 0;

                int iXOffsetRemote = 0;
                int iYOffsetRemote = 0;
                int iXOffsetRealTime = 0;
                int iYOffsetRealTime = 0;

                // Width of the white value area when a time unit is shown; the remaining 75 - 54 =
                // 21 pixels of rect2 stay brushOuter for the unit label.
                int iHeightExtra = 54;
                // Outline pen, light grey normally and replaced by a brushOuter pen in flow
                // charts. It is disposed once at the end of this block, so an early return added
                // in between would leave it undisposed.
                Pen whitePenFlow = new Pen(Color.FromArgb(220, 220, 220), 2);

                // In flow charts the value box moves 12 right and 37 down, and the type frame and
                // tag move 36 right; iYOffsetRemote = 44 - 36 = 8 and iYOffsetRealTime = 40 - 18 =
                // 22.
                if (myType == Form2.ProjectType.FlowChart)
                {
                    iHeightBuffer = 12;
                    iHeightBufferBlue = 37;
                    iXOffsetRemote = 36;
                    iYOffsetRemote = 44-2*iHeight;
                    iXOffsetRealTime = 36;
                    iYOffsetRealTime = 40-iHeight;
                    // The default pen is disposed before the variable is pointed at the
                    // replacement, so its handle is released.
                    whitePenFlow.Dispose();
                    whitePenFlow = new Pen(brushOuter, 2);
                }

                // Value box 85 wide, or 75 for a timer compare or when a unit is shown, so the
                // unit strip fits in the same footprint; only the last assignment takes effect.
                GraphicsPath rect2 = getRoundedRectangle(pointFarthest.X + iHeightBuffer, pointFarthest.Y + 2 + iHeightBufferBlue, 4, 85, iHeight - 4);
                if (bFromTimerCompare)
                    rect2 = getRoundedRectangle(pointFarthest.X + iHeightBuffer, pointFarthest.Y + 2 + iHeightBufferBlue, 4, 75, iHeight - 4);
                if (inputTimeUnit != Units.TimeUnits.none)
                    rect2 = getRoundedRectangle(pointFarthest.X + iHeightBuffer, pointFarthest.Y + 2 + iHeightBufferBlue, 4, 75, iHeight - 4);
                // The outline is stroked before the fill below, so the later fill covers the inner
                // half of the 2-pixel stroke and leaves a thin rim outside.
                inputGraphics.DrawPath(whitePenFlow, rect2);
                

                // The type tag and remote marker are only drawn for addresses registered in the
                // connection dictionary; GetConn is called only after this check.
                if (inputDictConns.dict.ContainsKey(inputElement.sAddress))
                {
                    // Outer frame 31 by 28 around the type tag; it is widened to 47 below for
                    // remote connections so the 15-pixel icon at X + 36 fits inside (4 + 47 = 51 =
                    // 36 + 15, with the same X offset in both layouts).
                    GraphicsPath rectTypeBox = getRoundedRectangle(pointFarthest.X + 4 + iXOffsetRealTime, pointFarthest.Y + 2+iYOffsetRealTime, 4, 31, iHeight * 2 - 8);
                    connection inputConnection = inputDictConns.GetConn(inputElement.sAddress);
                  
                    // Blue tag for the data type name, 31 by 14, at Y + 16, the lower half of the
                    // frame.
                    GraphicsPath rectType = getRoundedRectangle(pointFarthest.X + 4 + iXOffsetRemote, pointFarthest.Y + 16 + iYOffsetRemote, 4, 31, iHeight - 4);
                    SolidBrush blueBrush = new SolidBrush(Color.FromArgb(112, 177, 235));

                    if (inputConnection.bRemote==true)
                    {
                        rectTypeBox = getRoundedRectangle(pointFarthest.X + iXOffsetRealTime + 4, pointFarthest.Y + iYOffsetRealTime + 2, 4, 47, iHeight * 2 - 8);
                    }
                    // The frame is stroked for every registered connection but filled white only
                    // for remote ones.
                    inputGraphics.DrawPath(whitePenFlow, rectTypeBox);
                    if (inputConnection.bRemote == true)
                    {

                        inputGraphics.FillPath(Brushes.White, rectTypeBox);
                        inputGraphics.DrawImage(Renrorio.Properties.Resources.runtimeRemote, pointFarthest.X+36+iXOffsetRemote, pointFarthest.Y + 16 + iYOffsetRemote, 15, 15);

                    }
                    // The blue tag is filled after the white frame fill so it stays on top.
                    inputGraphics.FillPath(blueBrush, rectType);
                    blueBrush.Dispose();

                    // Each label gets its own x nudge so texts of different widths sit roughly
                    // centred in the 31-pixel tag; data types without a case draw no label.
                    int iDataTypeOffset = 14;
                    dataTypes dataType = inputConnection.dataType;
                    switch (dataType)
                    {
                        case dataTypes._bit:
                            inputGraphics.DrawString("Bit", myPenFont, Brushes.White, pointFarthest.X + 11+iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                        case dataTypes._float:
                            inputGraphics.DrawString("Float", myPenFont, Brushes.White, pointFarthest.X + 4+iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                        case dataTypes._i16:
                            inputGraphics.DrawString("i16", myPenFont, Brushes.White, pointFarthest.X + 10+iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                        case dataTypes._ui16:
                            inputGraphics.DrawString("ui16", myPenFont, Brushes.White, pointFarthest.X + 7+iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                        case dataTypes._i32:
                            inputGraphics.DrawString("i32", myPenFont, Brushes.White, pointFarthest.X + 10+iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                        case dataTypes._ui8:
                            inputGraphics.DrawString("ui8", myPenFont, Brushes.White, pointFarthest.X + 10+iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                    }
                }   
                
                // Without a unit the whole box takes the value fill; with one, rect2 is painted
                // brushOuter first and the narrower white or error rectPlain is painted over its
                // left 54 pixels.
                if (inputTimeUnit == Units.TimeUnits.none)
                {
                    if (bError)
                        inputGraphics.FillPath(solidBrushError, rect2);
                    else
                        inputGraphics.FillPath(Brushes.White, rect2);

                }
                else
                {
                    GraphicsPath rectPlain = getRoundedRectangle(pointFarthest.X + iHeightBuffer, pointFarthest.Y + 2 + iHeightBufferBlue, 4, iHeightExtra, iHeight - 4);                
                    inputGraphics.FillPath(brushOuter, rect2);
                    if (bError)
                        inputGraphics.FillPath(solidBrushError, rectPlain);
                    else
                        inputGraphics.FillPath(Brushes.White, rectPlain);
                }
                
                // Pixel budget for the text: 81 inside the 85-wide box, or the 54-pixel white area
                // when a unit strip takes the rest.
                int iLimitingSize = 81;

                if (inputTimeUnit != Units.TimeUnits.none)
                {
                    iLimitingSize = iHeightExtra;
                }
                sFirstString = limitStringLength(inputGraphics, sFirstString, iLimitingSize);

               
                if (inputTimeUnit == Units.TimeUnits.none)
                {
                    inputGraphics.DrawString(sFirstString, myPenFont, Brushes.Black, pointFarthest.X + iHeightBuffer,  pointFarthest.Y + 2 + iHeightBufferBlue);
                }
                else
                {
                    inputGraphics.DrawString(sFirstString, myPenFont, Brushes.Black, pointFarthest.X + iHeightBuffer, pointFarthest.Y + 2 + iHeightBufferBlue);
                }

                // The unit label is drawn in white over the brushOuter strip at X + 54 +
                // iHeightBuffer plus a per-label nudge, e.g. "ms" at X + 54 + 4 + 3 - 2 = X + 59
                // in the plain layout.
                if (inputTimeUnit != Units.TimeUnits.none)
                {
                    int iOffsetMsOld = -2;
                    switch (inputTimeUnit)
                    {
                        case Units.TimeUnits.ms:
                            inputGraphics.DrawString("ms", myPenFont, Brushes.White, pointFarthest.X + iHeightExtra + iHeightBuffer + 3 + iOffsetMsOld, pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.sec:
                            inputGraphics.DrawString("sec", myPenFont, Brushes.White, pointFarthest.X + iHeightExtra + iHeightBuffer + 2 + iOffsetMsOld, pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.min:
                            inputGraphics.DrawString("min", myPenFont, Brushes.White, pointFarthest.X + iHeightExtra + iHeightBuffer + 2 + iOffsetMsOld, pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.hr:
                            inputGraphics.DrawString("hr", myPenFont, Brushes.White, pointFarthest.X + iHeightExtra + iHeightBuffer + 5 + iOffsetMsOld, pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.day:
                            inputGraphics.DrawString("day", myPenFont, Brushes.White, pointFarthest.X + iHeightExtra + iHeightBuffer + 2 + iOffsetMsOld, pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.perSec:
                            inputGraphics.DrawString("/sec", myPenFont, Brushes.White, pointFarthest.X + iHeightExtra + iHeightBuffer - 1 + iOffsetMsOld, pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                    }
                }
                whitePenFlow.Dispose();
            }
        }
        /// <summary>
        /// Convenience overload that draws a right operand with no time unit.
        /// </summary>
        public static void drawVariableCompareRight(drawingCell myDrawingCell, Element inputElement, dictionaryConnections inputDictConns, Point pointFarthest, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, string sHexVersion, Form2.ProjectType myType)
        {
            drawVariableCompareRight(myDrawingCell, inputElement, Units.TimeUnits.none, inputDictConns, pointFarthest, inputGraphics, alElements, inputTagNameOrValue, sHexVersion, myType);
        }
        /// <summary>
        /// Mirror of the left compare painter for the right operand: the type frame is anchored to
        /// the box's right edge and flow chart offsets are subtracted instead of added. No timer
        /// conversion is done here; values are shown as read.
        /// </summary>
        public static void drawVariableCompareRight(drawingCell myDrawingCell, Element inputElement, Units.TimeUnits inputTimeUnit, dictionaryConnections inputDictConns, Point pointFarthest, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, string sHexVersion, Form2.ProjectType myType)
        {

            string sFirstString = Element.getText(inputElement, false, inputDictConns);
            int iHeight = 18;

            bool bError = false;
            if (String.Compare(inputElement.sError, "") != 0)
                bError = true;

            if (String.Compare(inputElement.sAddress, "") != 0)
            {
                // Same text precedence as the left painter: hex string, then live value in value
                // mode, otherwise getText.
                if (String.Compare(sHexVersion, "") != 0)
                    sFirstString = sHexVersion;
                else if (inputTagNameOrValue == Form1.tagNameOrValue.value)
                {
                    object objVal = new object();
                    if (Element.getElementVal(inputElement.sAddress, inputElement.sIndex, alElements, ref objVal, inputDictConns))
                    {
                        sFirstString = objVal.ToString();
                    }
                }
                int iHeightBuffer = 0;
                int iHeightBufferBlue= 0;

                int iXOffsetRemote = 0;
                int iYOffsetRemote = 0;
                int iXOffsetRealTime = 0;
                int iYOffsetRealTime = 0;

                Pen whitePenFlow = new Pen(Color.FromArgb(220, 220, 220), 2);
                if (myType == Form2.ProjectType.FlowChart)
                {
                    // Flow chart values match the left painter except iHeightBuffer, which is
                    // subtracted here and moves the box 7 pixels left.
                    iHeightBuffer = 7;
                    iHeightBufferBlue = 37;
                    iXOffsetRemote = 36;
                    iYOffsetRemote = 44 - 2 * iHeight;
                    iXOffsetRealTime = 36;
                    iYOffsetRealTime = 40 - iHeight;
                    whitePenFlow.Dispose();
                    whitePenFlow = new Pen(brushOuter, 2);
                }


                // With a unit the box starts 10 further right and is 10 narrower, so both variants
                // end at X + 89 - iHeightBuffer (4 + 85 = 14 + 75).
                GraphicsPath rect2 = getRoundedRectangle(pointFarthest.X + 4 - iHeightBuffer, pointFarthest.Y + 2 + iHeightBufferBlue, 4, 85, iHeight - 4);
                if (inputTimeUnit != Units.TimeUnits.none)
                    rect2 = getRoundedRectangle(pointFarthest.X + 4 - iHeightBuffer+10, pointFarthest.Y + 2 + iHeightBufferBlue, 4, 75, iHeight - 4);
                inputGraphics.DrawPath(whitePenFlow, rect2);

                if (inputDictConns.dict.ContainsKey(inputElement.sAddress))
                {
                    // In the plain layout the 31-wide frame at X + 58 ends at X + 89, flush with
                    // the value box; the remote variant starts at X + 42 with width 47 and ends at
                    // the same place.
                    GraphicsPath rectTypeBox = getRoundedRectangle(pointFarthest.X + 58 - iXOffsetRealTime, pointFarthest.Y + 2 + iYOffsetRealTime, 4, 31, iHeight * 2 - 8);
                    connection inputConnection = inputDictConns.GetConn(inputElement.sAddress);

                    GraphicsPath rectType = getRoundedRectangle(pointFarthest.X + 58 - iXOffsetRemote, pointFarthest.Y + 16 + iYOffsetRemote, 4, 31, iHeight - 4);
                    SolidBrush blueBrush = new SolidBrush(Color.FromArgb(112, 177, 235));
                    if (inputConnection.bRemote == true)
                    {
                        rectTypeBox = getRoundedRectangle(pointFarthest.X + 42 - iXOffsetRealTime, pointFarthest.Y + iYOffsetRealTime + 2, 4, 47, iHeight * 2 - 8);
                    }
                    inputGraphics.DrawPath(whitePenFlow, rectTypeBox);
                    if (inputConnection.bRemote == true)
                    {

                        inputGraphics.FillPath(Brushes.White, rectTypeBox);
                        // The remote icon spans X + 42 to X + 57, just left of the blue tag at X +
                        // 58, before the flow chart shift.
                        inputGraphics.DrawImage(Renrorio.Properties.Resources.runtimeRemote, pointFarthest.X + 42 - iXOffsetRemote, pointFarthest.Y + 16 + iYOffsetRemote, 15, 15);

                    }
                    inputGraphics.FillPath(blueBrush, rectType);
                    blueBrush.Dispose();

                    int iDataTypeOffset = 14;
                    // Labels are shifted right by 56 so they land in the tag at X + 58, then
                    // nudged per text width.
                    int iDataTypeOffsetRight = 56;
                    dataTypes dataType = inputConnection.dataType;
                    switch (dataType)
                    {
                        case dataTypes._bit:
                            inputGraphics.DrawString("Bit", myPenFont, Brushes.White, pointFarthest.X + 11 + iDataTypeOffsetRight - iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset +iYOffsetRemote);
                            break;
                        case dataTypes._ui8:
                            inputGraphics.DrawString("ui8", myPenFont, Brushes.White, pointFarthest.X + 5 + iDataTypeOffsetRight - iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                        case dataTypes._i16:
                            inputGraphics.DrawString("i16", myPenFont, Brushes.White, pointFarthest.X + 10 + iDataTypeOffsetRight - iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                        case dataTypes._ui16:
                            inputGraphics.DrawString("ui16", myPenFont, Brushes.White, pointFarthest.X + 7 + iDataTypeOffsetRight - iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                        case dataTypes._i32:
                            inputGraphics.DrawString("i32", myPenFont, Brushes.White, pointFarthest.X + 10 + iDataTypeOffsetRight - iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;
                        case dataTypes._float:
                            inputGraphics.DrawString("Float", myPenFont, Brushes.White, pointFarthest.X + 4 + iDataTypeOffsetRight - iXOffsetRemote, pointFarthest.Y + 3 + iDataTypeOffset + iYOffsetRemote);
                            break;

                    }
                }
                // Same fill scheme as the left painter: rectPlain at X + 14 and 54 wide leaves 89
                // - 68 = 21 pixels of brushOuter for the unit.
                if (inputTimeUnit == Units.TimeUnits.none)
                {
                    if (bError)
                        inputGraphics.FillPath(solidBrushError, rect2);
                    else
                        inputGraphics.FillPath(Brushes.White, rect2);

                }
                else
                {
                    GraphicsPath rectPlain = getRoundedRectangle(pointFarthest.X +14 - iHeightBuffer, pointFarthest.Y + 2+ iHeightBufferBlue, 4, 54, iHeight - 4);
                    inputGraphics.FillPath(brushOuter, rect2);
                    if (bError)
                        inputGraphics.FillPath(solidBrushError, rectPlain);
                    else
                        inputGraphics.FillPath(Brushes.White, rectPlain);
                }
                
                int iLimitingSize = 81;

                if (inputTimeUnit != Units.TimeUnits.none)
                {
                    iLimitingSize = 54;
                }
                sFirstString = limitStringLength(inputGraphics, sFirstString, iLimitingSize);

                // Text starts 1 pixel inside whichever box variant is in use (X + 5 or X + 15,
                // minus the flow chart shift).
                if (inputTimeUnit == Units.TimeUnits.none)
                    inputGraphics.DrawString(sFirstString, myPenFont, Brushes.Black, pointFarthest.X + 5 - iHeightBuffer,  pointFarthest.Y + 2+iHeightBufferBlue);
                else
                    inputGraphics.DrawString(sFirstString, myPenFont, Brushes.Black, pointFarthest.X + 15 - iHeightBuffer, pointFarthest.Y + 2 + iHeightBufferBlue);

                if ((inputTimeUnit != Units.TimeUnits.none) )
                {
                    // The "ms" label lands at X + 62 + iOffsetMsForTag: X + 70 in the plain layout
                    // and X + 63 in flow charts, tracking the 7-pixel left shift of the box.
                    int iOffsetMsForTag = 8;
                    if (myType == Form2.ProjectType.FlowChart)
                    {
                        iOffsetMsForTag = 1;
                    }

                    switch (inputTimeUnit)
                    {
                        case Units.TimeUnits.ms:
                            inputGraphics.DrawString("ms", myPenFont, Brushes.White, pointFarthest.X + 109 - 47 + iOffsetMsForTag, pointFarthest.Y + 2+iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.sec:
                            inputGraphics.DrawString("sec", myPenFont, Brushes.White, pointFarthest.X + 108 - 47 + iOffsetMsForTag , pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.min:
                            inputGraphics.DrawString("min", myPenFont, Brushes.White, pointFarthest.X + 107 - 47 + iOffsetMsForTag , pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.hr:
                            inputGraphics.DrawString("hr", myPenFont, Brushes.White, pointFarthest.X + 111 - 47 + iOffsetMsForTag , pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.day:
                            inputGraphics.DrawString("day", myPenFont, Brushes.White, pointFarthest.X + 107 - 47 + iOffsetMsForTag , pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                        case Units.TimeUnits.perSec:
                            inputGraphics.DrawString("/sec", myPenFont, Brushes.White, pointFarthest.X + 105 - 47 + iOffsetMsForTag , pointFarthest.Y + 2 + iHeightBufferBlue);
                            break;
                    }
                }
                whitePenFlow.Dispose();
            }
        }


        #endregion


        #region drawVariable special cases
        /// <summary>
        /// Draws a vertical bar 14 wide and 146 tall with the data type and text running bottom to
        /// top, then moves pointFarthest.X one row height right so the next bar sits beside it.
        /// Nothing is drawn and pointFarthest is unchanged when the element has no address.
        /// </summary>
        public static void drawVariableVertical(drawingCell myDrawingCell, Element inputElement, dictionaryConnections inputDictConns, int iXOffsetProposed, int iYOffsetProposed, ref Point pointFarthest, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, string sHexVersion)
        {
            int iHeight = 18;

            if (String.Compare(inputElement.sAddress, "") != 0)
            {
                // The proposed offsets are applied to the caller's point first, and all drawing
                // below is relative to the shifted point.
                pointFarthest.X += iXOffsetProposed;
                pointFarthest.Y += iYOffsetProposed;

                // Width and height are swapped relative to the horizontal bars, giving 14 by 146;
                // a 4-pixel brushOuter outline is stroked before the fill.
                GraphicsPath brushPath = getRoundedRectangle(pointFarthest.X + 4, pointFarthest.Y + 2, 4, iHeight - 4, 146);
                Pen myPenBlue = new Pen(brushOuter, 4);
                inputGraphics.DrawPath(myPenBlue, brushPath);
                myPenBlue.Dispose();

                if (String.Compare(inputElement.sError, "") == 0)
                    inputGraphics.FillPath(Brushes.White, brushPath);
                else
                    inputGraphics.FillPath(solidBrushError, brushPath);




                // Blue strip over the top 31 pixels of the bar, holding the data type.
                GraphicsPath brushPath2 = getRoundedRectangle(pointFarthest.X + 4, pointFarthest.Y + 2, 4, iHeight - 4, 31);
                SolidBrush blueBrush = new SolidBrush(Color.FromArgb(112, 177, 235));
                inputGraphics.FillPath(blueBrush, brushPath2);
                blueBrush.Dispose();



                // Rotating by 270 degrees maps a world point (x, y) to (y, -x) relative to the
                // current transform, so text drawn along world x runs upward; strings below are
                // placed at x = -deviceY, y = deviceX. The -270 rotation below must run before any
                // unrotated drawing.
                inputGraphics.RotateTransform(270);
                string sFirstString = Element.getText(inputElement, false, inputDictConns);
                if (String.Compare(sHexVersion, "") != 0)
                    sFirstString = sHexVersion;
                else if (inputTagNameOrValue == Form1.tagNameOrValue.value)
                {
                    object objVal = new object();
                    if (Element.getElementVal(inputElement.sAddress, inputElement.sIndex, alElements, ref objVal, inputDictConns))
                    {
                        sFirstString = objVal.ToString();
                    }

                }

                // A default connection stands in when the address is not registered, so the code
                // below can read dataType and bRemote either way.
                connection inputConnection = new connection();
                if (inputDictConns.dict.ContainsKey(inputElement.sAddress))
                    inputConnection = inputDictConns.GetConn(inputElement.sAddress);

                string sDataType = "";
                switch (inputConnection.dataType)
                {
                    case dataTypes._bit:
                        sDataType = "Bit";
                        break;
                    case dataTypes._ui8:
                        sDataType = "ui8";
                        break;
                    case dataTypes._i16:
                        sDataType = "i16";
                        break;
                    case dataTypes._ui16:
                        sDataType = "ui16";
                        break;
                    case dataTypes._i32:
                        sDataType = "i32";
                        break;
                    case dataTypes._float:
                        sDataType = "Float";
                        break;
                }

                // The type label is centred on device y = Y + 19: it starts at Y + 19 + w/2 and
                // runs up by its width w, so w = 20 spans Y + 29 up to Y + 9, inside the strip
                // from Y + 2 to Y + 33.
                int iStringWidth = getStringWidth(sDataType, myPenFont, inputGraphics);
                inputGraphics.DrawString(sDataType, myPenFont, Brushes.White, -pointFarthest.Y - 19- iStringWidth/2, pointFarthest.X + 3);
                // The value text starts at device y = Y + 147, the bar's bottom end, and runs
                // upward; unlike the horizontal painters it is not passed through
                // limitStringLength.
                inputGraphics.DrawString(sFirstString, myPenFont, Brushes.Black, -pointFarthest.Y - 147, pointFarthest.X + 3);
                inputGraphics.RotateTransform(-270);
                if (inputConnection.bRemote == true)
                {
                    // The remote icon is drawn unrotated just under the blue strip, at Y + 34.
                    inputGraphics.DrawImage(Renrorio.Properties.Resources.runtimeRemote, pointFarthest.X + 4, pointFarthest.Y + 34, 15, 15);
                }
                // Advance by one row height so vertical bars are laid out left to right; Y keeps
                // the proposed offset.
                pointFarthest.X = pointFarthest.X + iHeight;
            }
        }

        #endregion
        #region drawVariable
        /// <summary>
        /// Entry point for an Element: derives the error flag and, in hex mode, a hex string of the
        /// value, then forwards to the address-based painter with timer adjustment off.
        /// </summary>
        public static void drawVariable(Element inputElement, string sCustomTypeMessage, Units.TimeUnits inputTimeUnit, dictionaryConnections inputDictConns, int iXOffsetProposed, int iYOffsetProposed, ref Point pointFarthest, Graphics inputGraphics, bool bLightBorder, ArrayList alElements,
            Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
        {
            bool bError = false;
            
            if (String.Compare(inputElement.sError, "") != 0)
                bError = true;

            string sHexVersion = "";
            // Computed only in hex mode; the empty string otherwise lets the next overload fall
            // back to name or value.
            if (inputTagDecOrHex == Form1.tagDecOrHex.hex)
                sHexVersion = Element.getElementHexValAsString(inputElement.sAddress, inputElement.sIndex, alElements, inputTagNameOrValue, inputTimeUnit, inputDictConns);
            drawVariable(inputElement.sAddress, inputElement.sIndex, sCustomTypeMessage, inputTimeUnit, inputDictConns, iXOffsetProposed, iYOffsetProposed, ref pointFarthest, inputGraphics, bLightBorder, alElements, inputTagNameOrValue,
                sHexVersion, bError, myType, false);
        }
        /// <summary>
        /// Draws one 146-pixel horizontal bar at pointFarthest plus the proposed offsets and moves
        /// pointFarthest.Y down by 18 so successive calls stack. The left tag shows
        /// sCustomTypeMessage when given, else the connection's data type; a time unit reserves a
        /// 24-pixel strip on the right for its label.
        /// </summary>
        public static void drawVariable(string sAddress, string sIndex, string sCustomTypeMessage, Units.TimeUnits inputTimeUnit, dictionaryConnections inputDictConns, int iXOffsetProposed, int iYOffsetProposed, ref Point pointFarthest, Graphics inputGraphics, bool bLightBorder, ArrayList alElements,
            Form1.tagNameOrValue inputTagNameOrValue, string sHexVersion, bool bError, Form2.ProjectType myType, bool bAdustValueToTimer)
        {

            int iHeight = 18;

            // The name shown is the address with an index suffix when one is given, e.g. address
            // "t" and index "3" give "t[3]".
            string sFirstString = sAddress;
            if (String.Compare(sIndex, "") != 0)
            {
                sFirstString += "[" + sIndex + "]";
            }

            if (String.Compare(sHexVersion, "") != 0)
                sFirstString = sHexVersion;
            else if (inputTagNameOrValue == Form1.tagNameOrValue.value)
            {
                object objVal = new object();
                if (Element.getElementVal( sAddress,  sIndex,  alElements,ref objVal, inputDictConns))
                {
                    sFirstString = objVal.ToString();
                    
                    // Same conversion as the timer compare: integer parse, else float truncated,
                    // else 0, then divided by the factor from the single-argument getUnitToMs and
                    // truncated.
                    if (bAdustValueToTimer)
                    {
                        int iVal;
                        if (!int.TryParse(objVal.ToString(), out iVal))
                        {
                            float fVal;
                            if (float.TryParse(objVal.ToString(), out fVal))
                                iVal = (int)fVal;
                        }
                        iVal = (int)((float)iVal / Units.getUnitToMs(inputTimeUnit));

                        objVal = iVal;
                        sFirstString = objVal.ToString();
                    }
                }
            }
            // Offsets are added to the caller's point before drawing; the row advance at the end
            // is added on top of them.
            pointFarthest.X += iXOffsetProposed;
            pointFarthest.Y += iYOffsetProposed;
            Pen whitePenFlow = new Pen(Color.FromArgb(220,220,220), 2);
            GraphicsPath rect3 = getRoundedRectangle(pointFarthest.X + 4, pointFarthest.Y + 2, 4, 146, iHeight - 4);
            // Border pen: brushOuter by default, the light grey pen when bLightBorder is set, but
            // flow charts get brushOuter regardless of bLightBorder.
            Pen bluePenFlow = new Pen(brushOuter, 2);
            if (bLightBorder)
            {
                bluePenFlow.Dispose();
                // From here both variables refer to one Pen object.
                bluePenFlow = whitePenFlow;
            }
            if (myType == Form2.ProjectType.FlowChart)
            {
                bluePenFlow.Dispose();
                bluePenFlow = new Pen(brushOuter, 2);
            }
            inputGraphics.DrawPath(bluePenFlow, rect3);

            if( inputTimeUnit == Units.TimeUnits.none)
            {
                if (bError)
                    inputGraphics.FillPath(solidBrushError, rect3);
                else
                    inputGraphics.FillPath(Brushes.White, rect3);
            }
            else
            {
                // With a unit, rect3 is painted brushOuter and the white or error area shrinks to
                // 122 pixels, leaving 146 - 122 = 24 pixels on the right for the unit label.
                GraphicsPath rectPlain = getRoundedRectangle(pointFarthest.X + 4, pointFarthest.Y + 2, 4, 122, iHeight - 4);
                inputGraphics.FillPath(brushOuter, rect3);
            
                if (bError)
                    inputGraphics.FillPath(solidBrushError, rectPlain);
                else
                    inputGraphics.FillPath(Brushes.White, rectPlain);
            }

            // Three text layouts: a custom tag message, a data type tag for registered addresses,
            // or plain text at X + 5 with no tag for unregistered ones.
            if (String.Compare(sCustomTypeMessage, "") == 0)
            {
                if (inputDictConns.dict.ContainsKey(sAddress))
                {
                    connection inputConnection = inputDictConns.GetConn(sAddress);

                    string arrayStatus = "";
                    // "[]" marks an array connection referenced without an index; with an index
                    // the plain type name is shown.
                    if ((inputConnection.bIsArray) && (String.Compare(sIndex, "") == 0))
                    {
                        arrayStatus = "[]";
                    }

                    string sDataType = "";
                    dataTypes dataType = inputConnection.dataType;
                    switch (dataType)
                    {
                        case dataTypes._bit:
                            sDataType = "Bit" + arrayStatus;
                            break;
                        case dataTypes._float:
                            sDataType = "Float" + arrayStatus;
                            break;
                        case dataTypes._i16:
                            sDataType = "i16" + arrayStatus;
                            break;
                        case dataTypes._ui16:
                            sDataType = "ui16" + arrayStatus;
                            break;
                        case dataTypes._i32:
                            sDataType = "i32" + arrayStatus;
                            break;
                        case dataTypes._ui8:
                            sDataType = "ui8" + arrayStatus;
                            break;

                    }
                    // The tag width follows its measured text, so "ui16[]" gets a wider tag than
                    // "Bit"; the name starts just after the tag at X + w + 6.
                    int iStringWidth = getStringWidth(sDataType, myPenFont, inputGraphics);
                    GraphicsPath rect2 = getRoundedRectangle(pointFarthest.X + 4, pointFarthest.Y + 2, 4, iStringWidth + 2, iHeight - 4);
                    SolidBrush blueBrush = new SolidBrush(Color.FromArgb(112, 177, 235));
                    inputGraphics.FillPath(blueBrush, rect2);
                    blueBrush.Dispose();

                    inputGraphics.DrawString(sDataType, myPenFont, Brushes.White, pointFarthest.X + 4, pointFarthest.Y + 3);

                    // Text budget is 144 - w pixels; a tag 20 pixels wide leaves 124.
                    int iLimitingSize = 142 - iStringWidth + 2;

                    sFirstString = limitStringLength(inputGraphics, sFirstString, iLimitingSize);

                    inputGraphics.DrawString(sFirstString, myPenFont, Brushes.Black, pointFarthest.X + iStringWidth + 6, pointFarthest.Y + 3);

                    // The icon sits flush with the right end of the white area: X + 135 + 15 = X +
                    // 150 = 4 + 146 without a unit, and X + 111 + 15 = X + 126 = 4 + 122 with one.
                    if (inputConnection.bRemote == true)
                    {
                        if( inputTimeUnit == Units.TimeUnits.none)
                            inputGraphics.DrawImage(Renrorio.Properties.Resources.runtimeRemote, pointFarthest.X + 135, pointFarthest.Y + 2, 15, 15);
                        else
                            inputGraphics.DrawImage(Renrorio.Properties.Resources.runtimeRemote, pointFarthest.X + 111, pointFarthest.Y + 2, 15, 15);
                    }

                }
                else
                {
                    // Unregistered address: no tag, and the text is drawn without length limiting.
                    inputGraphics.DrawString(sFirstString, myPenFont, Brushes.Black, pointFarthest.X + 5, pointFarthest.Y + 3);
                }
            }
            else
            {
                // The custom message takes the place of the data type tag, and the tag is sized to
                // the message the same way.
                int iStringWidth = getStringWidth(sCustomTypeMessage, myPenFont, inputGraphics);
                GraphicsPath rect2 = getRoundedRectangle(pointFarthest.X + 4, pointFarthest.Y + 2, 4, iStringWidth + 2, iHeight - 4);
                SolidBrush blueBrush = new SolidBrush(Color.FromArgb(112, 177, 235));
                inputGraphics.FillPath(blueBrush, rect2);
                blueBrush.Dispose();

                inputGraphics.DrawString(sCustomTypeMessage, myPenFont, Brushes.White, pointFarthest.X + 4, pointFarthest.Y + 3);
                inputGraphics.DrawString(sFirstString, myPenFont, Brushes.Black, pointFarthest.X + iStringWidth + 6, pointFarthest.Y + 3);
            }

            // Unit labels are drawn in white at about X + 130, over the 24-pixel brushOuter strip
            // starting at X + 126, with small nudges by label width.
            if (inputTimeUnit != Units.TimeUnits.none)
            {
                switch (inputTimeUnit)
                {
                    case Units.TimeUnits.ms:
                        inputGraphics.DrawString("ms", myPenFont, Brushes.White, pointFarthest.X + 109+21, pointFarthest.Y+3);
                        break;
                    case Units.TimeUnits.sec:
                        inputGraphics.DrawString("sec", myPenFont, Brushes.White, pointFarthest.X + 108+21, pointFarthest.Y + 3);
                        break;
                    case Units.TimeUnits.min:
                        inputGraphics.DrawString("min", myPenFont, Brushes.White, pointFarthest.X + 108+21, pointFarthest.Y + 3);
                        break;
                    case Units.TimeUnits.hr:
                        inputGraphics.DrawString("hr", myPenFont, Brushes.White, pointFarthest.X + 111+21, pointFarthest.Y + 3);
                        break;
                    case Units.TimeUnits.day:
                        inputGraphics.DrawString("day", myPenFont, Brushes.White, pointFarthest.X + 108+21, pointFarthest.Y + 3);
                        break;
                    case Units.TimeUnits.perSec:
                        inputGraphics.DrawString("/sec", myPenFont, Brushes.White, pointFarthest.X + 105+21, pointFarthest.Y + 3);
                        break;
                }
            }

            // Advance one row so the next call draws underneath.
            pointFarthest.Y = pointFarthest.Y + iHeight;
            
            bluePenFlow.Dispose();
            whitePenFlow.Dispose();
        }

        #endregion
        /// <summary>
        /// Grows pointFarthest component-wise to at least (iX, iY) and never shrinks it, so
        /// repeated calls yield the bottom-right extent of all points passed; e.g. (10, 50) with iX
        /// 30 and iY 20 becomes (30, 50).
        /// </summary>
        public static void calculateFarthestPoint(ref Point pointFarthest, int iX, int iY)
        {
            if (pointFarthest.X < iX)
                pointFarthest.X = iX;
            if (pointFarthest.Y < iY)
                pointFarthest.Y = iY;
        }

        /// <summary>
        /// Trims characters from the end one at a time, remeasuring with the shared font after
        /// each, until the width is at most iMaxPixelsWide; no ellipsis is added and a string that
        /// already fits comes back unchanged.
        /// </summary>
        public static string limitStringLength(Graphics inputGraphics, string inputString, int iMaxPixelsWide)
        {
            string newString = inputString;
            // Precondition: the measured width of the empty string must not exceed the limit,
            // otherwise Remove(-1) throws ArgumentOutOfRangeException once the string runs out.
            while (getStringWidth(newString, myPenFont, inputGraphics) > iMaxPixelsWide)
            {
                newString = newString.Remove(newString.Length - 1);
            }

            return newString;         

        }


        /// <summary>
        /// Paints a 40-pixel-high header strip across iWidth: tiled 100-pixel middle images first,
        /// then 15-pixel left and right end caps over them.
        /// </summary>
        public static void drawFormUpperFade(Graphics inputGraphics, int iHeight, int iWidth)
        {
             

            int iLeftRight = 15;
          

            //draw the middle of curved edge - pull from left side        
            int iMiddleWidth = 100;
            int middlePixelsRequired = iWidth;
            // One extra tile covers any remainder: iWidth 250 gives 250 / 100 + 1 = 3 tiles
            // spanning 0 to 300, and an exact multiple such as 200 also gets 3.
            int numMiddlesRequired = middlePixelsRequired / iMiddleWidth + 1;
            int iHeightMiddle = 40;

            for (int xLeftEdge = 0; xLeftEdge < numMiddlesRequired; xLeftEdge++)
            {
                inputGraphics.DrawImage(Renrorio.Properties.Resources.upperMiddleSmall, xLeftEdge * iMiddleWidth, 0, iMiddleWidth, iHeightMiddle);
            }


            // The end caps are drawn after the tiles so they overlay the tile edges at both ends.
            inputGraphics.DrawImage(Renrorio.Properties.Resources.upperLeftSmall, 0, 0, iLeftRight, iHeightMiddle);
            inputGraphics.DrawImage(Renrorio.Properties.Resources.upperRightSmall, iWidth - iLeftRight, 0, iLeftRight, iHeightMiddle);
        }






    }
}
