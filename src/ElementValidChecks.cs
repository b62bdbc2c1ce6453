/*
 * Validates the addresses typed into a form's cells and configured inputs, writing each result
 * into the element's sError and adding entries to a shared warning list.
 * checkAllCellsForElementErrors passes every cell to checkforErrors. For flowchart projects it
 * also warns about any cell that no other cell reaches through a yes or no link, with start and
 * comment cells exempt. It then checks the form's configured input elements. checkforErrors
 * selects the cell's type-specific data object and asks ValidTypes.getAddressChangeValid whether
 * each field's text fits the ValidTypes allowed for that field. The connections dictionary and the
 * alWarnings list are passed by reference through every call, so results from all cells collect in
 * one list.
 */
using System;
using System.Collections;
using System.IO;
using Microsoft.Win32.SafeHandles;
using System.Windows.Resources;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Renrorio
{
    /// <summary>
    /// Holds no state of its own: both methods are static, and their results live only in the
    /// elements' sError fields and the caller's warning list.
    /// </summary>
    public class ElementValidChecks        
    {
        /// <summary>
        /// Every check has the same shape: the element's text from Element.getText against the
        /// connections dictionary, the ValidTypes for that field, then the shared dictionary, the
        /// warning flag and the warning list, with the returned string stored as sError. Each case
        /// casts inputCell.specific to the data class for its CellType, so a specific object of
        /// another class throws InvalidCastException.
        /// </summary>
        public static void checkforErrors(ref cell inputCell, ref dictionaryConnections inputDictConns, ref ArrayList alWarnings, Form2 currentForm2)
        {
            // Passed to every check below as the warning switch; it stays true for all cell types
            // except subroutine calls, which clear it before any of their checks run.
            bool bLookingForWarnings = true;
            switch (inputCell.CellType)
            {
                //Default (Prevents warning from occuring when the type isn't in the switch statement.
                default:
                    // Cell types not listed below get no checks: none of their elements receive a
                    // new sError and no warning is added.
                    return;

                // Contacts, edge detects and the plain output, set and reset coils each hold one
                // address, whose allowed types ConnectionSingle.getVT1or2 chooses from the cell
                // type.
                case cell.types.NO:
                case cell.types.NC:
                case cell.types.Rise:
                case cell.types.Fall:
                case cell.types.coilOut:
                case cell.types.coilSet:
                case cell.types.coilReset:
                    {
                        ConnectionSingle inputConnection = (ConnectionSingle)inputCell.specific;

                        inputConnection.eAddress1.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputConnection.eAddress1, true, inputDictConns),
                            ConnectionSingle.getVT1or2(inputCell.CellType),
                            ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        
                        return;
                    }
                // Comparison cells have two operands, and both are checked against the same
                // ValidTypes from ConnectionDouble.getVT1or2, so one operand cannot accept a type
                // the other rejects.
                case cell.types.NotEqual:
                case cell.types.Equal:
                case cell.types.GreaterEqual:
                case cell.types.LessEqual:
                case cell.types.Greater:
                case cell.types.Less:                    
                    {
                        ConnectionDouble inputConnection = (ConnectionDouble)inputCell.specific;

                        inputConnection.eAddress1.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputConnection.eAddress1, true, inputDictConns),
                            ConnectionDouble.getVT1or2(inputCell.CellType),
                            ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputConnection.eAddress2.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputConnection.eAddress2, true, inputDictConns),
                            ConnectionDouble.getVT1or2(inputCell.CellType),
                        ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        return;
                    }
                case cell.types.coilCalc:
                    {
                        CalcData inputData = (CalcData)inputCell.specific;

                        // The destination is checked first and against its own getVTStoreIn type,
                        // separately from the equation terms.
                        inputData.eStoreIn.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eStoreIn, true, inputDictConns),
                            CalcData.getVTStoreIn(),
                            ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        // alElementMath mixes addresses with other tokens. Any term whose address
                        // data type is _bit, _blank, _none or _symbol is skipped and keeps
                        // whatever sError it already had, while every other term is checked
                        // against getVTAllEquations.
                        for (int i = 0; i < inputData.alElementMath.Count; i++)
                        {
                            // getDataTypeAddress is called again for each of the four comparisons,
                            // so a term that matches none of them is looked up four times.
                            if (Element.getDataTypeAddress((Element)inputData.alElementMath[i], inputDictConns) == dataTypes._bit || 
                                Element.getDataTypeAddress((Element)inputData.alElementMath[i], inputDictConns) == dataTypes._blank ||
                                Element.getDataTypeAddress((Element)inputData.alElementMath[i], inputDictConns) == dataTypes._none ||
                                Element.getDataTypeAddress((Element)inputData.alElementMath[i], inputDictConns) == dataTypes._symbol)
                            {
                            }
                            else
                            {
                                ((Element)inputData.alElementMath[i]).sError =
                                ValidTypes.getAddressChangeValid(Element.getText((Element)inputData.alElementMath[i], true, inputDictConns),
                                CalcData.getVTAllEquations(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                            }
                        }
                        return;
                    }
                case cell.types.coilCopy:
                    {
                        CopyData inputData = (CopyData)inputCell.specific;
 
                        for (int i = 0; i < inputData.alElementSource.Count; i++)
                        {
                            // The allowed source types come from the copy mode in myType, and
                            // getVTFrom is evaluated again on every pass with that same argument.
                            ValidTypes VTFrom = CopyData.getVTFrom(inputData.myType);                            

                            ((Element)inputData.alElementSource[i]).sError = ValidTypes.getAddressChangeValid(
                                Element.getText((Element)inputData.alElementSource[i], true, inputDictConns),
                                VTFrom, ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }

                        // Destinations use getVTTo for the same myType, so the source and
                        // destination lists may differ in length and in the types they accept.
                        for (int i = 0; i < inputData.alElementDestination.Count; i++)
                        {
                            ValidTypes VTTo = CopyData.getVTTo(inputData.myType);                            

                            ((Element)inputData.alElementDestination[i]).sError = ValidTypes.getAddressChangeValid(
                                Element.getText((Element)inputData.alElementDestination[i], true, inputDictConns),
                                VTTo, ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }
                        return;
                    }
                case cell.types.coilCounter:
                    {
                        // The count register and the bit that triggers counting are checked
                        // independently; neither check depends on the other's result.
                        counterDataRemix inputData = (counterDataRemix)inputCell.specific;

                        inputData.eCounter.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eCounter, true, inputDictConns),
                            counterDataRemix.getVTCounter(),
                            ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eBitCausesCount.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eBitCausesCount, true, inputDictConns),
                            counterDataRemix.getVTBitThatCausesCount(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings,inputCell, false, currentForm2);
                        return;
                    }
                case cell.types.coilFilter:
                    {
                        FilterData inputData = (FilterData)inputCell.specific;

                        // The input, output and sample-interval keys each get their own ValidTypes
                        // from FilterData.
                        inputData.eKeyInput.sError = ValidTypes.getAddressChangeValid(Element.getText(inputData.eKeyInput, true, inputDictConns),
                            FilterData.getVTInput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyOutput.sError = ValidTypes.getAddressChangeValid(Element.getText(inputData.eKeyOutput, true, inputDictConns),
                            FilterData.getVTOutput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyTimeBetweenSamples.sError = ValidTypes.getAddressChangeValid(Element.getText(inputData.eKeyTimeBetweenSamples, true, inputDictConns),
                            FilterData.getVTTime(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        return;
                    }
                case cell.types.PWM:
                    {
                        PWMData inputData = (PWMData)inputCell.specific;

                        // Only the fields that the selected PWM action uses are checked: SetPeriod
                        // checks the period, Start checks output, on-time and pulse count, and
                        // Stop checks only the output. Any other PWMType value checks nothing and
                        // leaves existing sError values in place.
                        if (inputData.myPWMType == PWMData.PWMType.SetPeriod)
                        {
                            inputData.ePeriod.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.ePeriod, true, inputDictConns),
                                PWMData.getvtUI16Value(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }
                        else if (inputData.myPWMType == PWMData.PWMType.Start)
                        {
                            // The output must satisfy getvtWritableBitValue, while on-time and
                            // pulse count share the getvtUI16Value type with the period.
                            inputData.eOutput.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eOutput, true, inputDictConns),
                                PWMData.getvtWritableBitValue(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                            inputData.eOnTime.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eOnTime, true, inputDictConns),
                                PWMData.getvtUI16Value(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                            inputData.eNumOfPulses.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eNumOfPulses, true, inputDictConns),
                                PWMData.getvtUI16Value(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }
                        else if (inputData.myPWMType == PWMData.PWMType.Stop)
                        {
                            inputData.eOutput.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eOutput, true, inputDictConns),
                                PWMData.getvtWritableBitValue(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }

                        return;
                    }
                case cell.types.coilDrum:
                    {
                        DrumData inputData = (DrumData)inputCell.specific;

                        // Continuous mode checks the loop-count key and skips the completion bit,
                        // and non-continuous mode does the reverse, so the unused key keeps its
                        // old sError.
                        if (inputData.bContinuousMode)
                        {
                            inputData.eKeyLoopCount.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eKeyLoopCount, true, inputDictConns),
                                DrumData.getVTLoopCount(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }
                        else
                        {
                            inputData.eKeyCompletionBit.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eKeyCompletionBit, true, inputDictConns),
                                DrumData.getVTCompletionBit(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }

                        // The current step and the timer value are checked in both modes.
                        inputData.eKeyCurrentStep.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyCurrentStep, true, inputDictConns),
                            DrumData.getVTCurrentStep(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyTimerValue.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyTimerValue, true, inputDictConns),
                            DrumData.getVTTimerValue(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        // alBoolIsEventNotTime is read at the same index as alElementInputs, so it
                        // must have at least as many entries. True selects the event-duration
                        // type, and false selects the timer-duration type.
                        for (int i = 0; i < inputData.alElementInputs.Count; i++)
                        {
                            if ((bool)inputData.alBoolIsEventNotTime[i])
                            {
                                ((Element)inputData.alElementInputs[i]).sError = ValidTypes.getAddressChangeValid(
                                    Element.getText(((Element)inputData.alElementInputs[i]), true, inputDictConns),
                                    DrumData.getVTDrumDurationEvent(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                            }
                            else
                            {
                                ((Element)inputData.alElementInputs[i]).sError = ValidTypes.getAddressChangeValid(
                                    Element.getText(((Element)inputData.alElementInputs[i]), true, inputDictConns),
                                    DrumData.getVTDrumDurationTimer(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                            }
                        }

                        // Every output element in the drum uses the single getVTDrumOutput type.
                        for (int i = 0; i < inputData.alElementOutputs.Count; i++)
                        {
                            ((Element)inputData.alElementOutputs[i]).sError = ValidTypes.getAddressChangeValid(
                                Element.getText(((Element)inputData.alElementOutputs[i]), true, inputDictConns),
                                DrumData.getVTDrumOutput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }
                        return;
                    }
                case cell.types.coilPID:
                    {
                        PIDData inputData = (PIDData)inputCell.specific;

                        // Only eKeyOutput uses getVTOutputs; every other PID key, including the
                        // OutputMax and OutputMin limits, is checked against getVTInputs.
                        inputData.eKeyOutput.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyOutput, true, inputDictConns),
                            PIDData.getVTOutputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyDerivative.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyDerivative, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyInputMax.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyInputMax, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyInputMin.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyInputMin, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyIntegral.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyIntegral, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyOutputMax.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyOutputMax, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyOutputMin.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyOutputMin, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyProcessVariable.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyProcessVariable, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyProportional.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyProportional, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings,inputCell, false, currentForm2);

                        inputData.eKeyResetValue.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyResetValue, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeySetPoint.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeySetPoint, true, inputDictConns),
                            PIDData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        return;
                    }
                case cell.types.coilRamp:
                        {
                        rampData inputData = (rampData)inputCell.specific;

                        // The ramp output uses getVTOutputs, acceleration rate and ramp target
                        // share getVTInputs, and soft-start length has its own getVTSoftStart.
                        inputData.eOutput.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eOutput, true, inputDictConns),
                            rampData.getVTOutputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eAccelerationRate.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eAccelerationRate, true, inputDictConns),
                            rampData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eRampTo.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eRampTo, true, inputDictConns),
                            rampData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eSoftStartLength.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eSoftStartLength, true, inputDictConns),
                            rampData.getVTSoftStart(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                    
                        return;
                    }
                case cell.types.coilScale:
                    {
                        ScaleData inputData = (ScaleData)inputCell.specific;

                        inputData.eInput.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eInput, true, inputDictConns),
                            ScaleData.getVTInput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eOutput.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eOutput, true, inputDictConns),
                            ScaleData.getVTOutput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        // The point tables are not checked against a fixed type. These two
                        // ValidTypes are filled from the data types of the tags chosen as input
                        // and output, so changing the input tag's type changes which input values
                        // are accepted.
                        ValidTypes vtInput = new ValidTypes();
                        ValidTypes vtOutput = new ValidTypes();

                        // The data type comes from the connections dictionary lookup of each
                        // address, not from the sError results stored just above.
                        ScaleData.setVTsBasedOnTagPicker(Element.getDataTypeAddress(inputData.eInput, inputDictConns), ref vtInput);
                        ScaleData.setVTsBasedOnTagPicker(Element.getDataTypeAddress(inputData.eOutput, inputDictConns), ref vtOutput);

                        for (int i = 0; i < inputData.alElementInputValues.Count; i++)
                        {
                            ((Element)inputData.alElementInputValues[i]).sError = ValidTypes.getAddressChangeValid(
                                Element.getText(((Element)inputData.alElementInputValues[i]), true, inputDictConns),
                                vtInput, ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }
                        for (int i = 0; i < inputData.alElementInputValues.Count; i++)
                        {
                            ((Element)inputData.alElementOutputValues[i]).sError = ValidTypes.getAddressChangeValid(
                                Element.getText(((Element)inputData.alElementOutputValues[i]), true, inputDictConns),
                                vtOutput, ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);                           
                        }

                        return;
                    }
                case cell.types.coilShiftRotate:
                    {
                        shiftRotateData inputData = (shiftRotateData)inputCell.specific;

                        // The input bit, shift count and output each have a dedicated ValidTypes
                        // from shiftRotateData.
                        inputData.eInputBit.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eInputBit, true, inputDictConns),
                            shiftRotateData.getVTInputBit(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eNumberOfBits.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eNumberOfBits, true, inputDictConns),
                            shiftRotateData.getVTBitsToShift(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eOutput.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eOutput, true, inputDictConns),
                            shiftRotateData.getVTOutput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);


                        return;
                    }
                case cell.types.coilStatistics:
                    {
                        StatisticsData inputData = (StatisticsData)inputCell.specific;

                        // All four result registers share getVTOutput, and the sample inputs
                        // further down share getVTInputs.
                        inputData.eAverage.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eAverage, true, inputDictConns),
                            StatisticsData.getVTOutput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eMaximum.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eMaximum, true, inputDictConns),
                            StatisticsData.getVTOutput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eMedian.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eMedian, true, inputDictConns),
                            StatisticsData.getVTOutput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eMinimum.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eMinimum, true, inputDictConns),
                            StatisticsData.getVTOutput(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        for (int i = 0; i < inputData.alInputElements.Count; i++)
                        {
                            ((Element)inputData.alInputElements[i]).sError = ValidTypes.getAddressChangeValid(
                                Element.getText(((Element)inputData.alInputElements[i]), true, inputDictConns),
                                StatisticsData.getVTInputs(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }

                        return;
                    }
                case cell.types.coilSubroutine:
                    {
                        // Subroutine argument checks run with warnings off. The flag is read at
                        // each call, so it has to be cleared before the first check below.
                        bLookingForWarnings = false;

                        SubOutData inputData = (SubOutData)inputCell.specific;

                        // Sets how many positions to visit: the larger of the caller's argument
                        // count and the subroutine's parameter count. For example, 2 arguments and
                        // 4 parameters give 4, and 5 arguments and 3 parameters give 5, so that
                        // the two surplus arguments can be dropped or flagged below.
                        int iMostParameters = inputData.alElementKeys.Count;
                        if (inputData.alElementSubKeys.Count > iMostParameters)
                        {
                            iMostParameters = inputData.alElementSubKeys.Count;
                        }

                        // Stays -1 when the data-set text is not an integer; in that case the
                        // whole object-count check is skipped.
                        int iDataSetNumberPassed = -1;
                        // Will hold the open ladder whose file name matches the called subroutine,
                        // and stays null when no such ladder is open.
                        Form2 F2WithSub = null;

                        // TryParse accepts only plain integer text in sAddress, so a tag name or
                        // an empty address skips the object-count check.
                        if (Int32.TryParse(inputData.eKeyDataSetNumber.sAddress, out iDataSetNumberPassed))
                        {
                            // Searches every open ladder for the one whose window text, reduced to
                            // a file name by FileInfo, equals sFileNameShort. If several match,
                            // the last one wins.
                            for (int i = 0; i < currentForm2.myParentForm.alLadders.Count; i++)
                            {
                                Form2 F2 = (Form2)currentForm2.myParentForm.alLadders[i];
                                System.IO.FileInfo fi = new System.IO.FileInfo(F2.Text);

                                if (String.Compare(inputData.sFileNameShort, fi.Name) == 0)
                                {
                                    F2WithSub = F2;
                                }
                            }

                            if (F2WithSub != null)
                            {
                                // Pairs each subroutine attached to this form with an identically
                                // named one attached to the called form, and reads the
                                // object-instance count from the called form's entry.
                                for (int i = 0; i < currentForm2.myRuntimeInfo.alAttachedESubs.Count; i++)
                                {
                                    string sSubroutineName1 = (string)currentForm2.myRuntimeInfo.alAttachedESubs[i];
                                    SubWithTagKeys SWTK1 = currentForm2.myRuntimeInfo.getSWTKFromESub(currentForm2, sSubroutineName1);

                                    for (int j = 0; j < F2WithSub.myRuntimeInfo.alAttachedESubs.Count; j++)
                                    {
                                        string sSubroutineName2 = (string)F2WithSub.myRuntimeInfo.alAttachedESubs[j];
                                        SubWithTagKeys SWTK2 = F2WithSub.myRuntimeInfo.getSWTKFromESub(F2WithSub, sSubroutineName2);

                                        // String.Compare here is case-sensitive, so names that
                                        // differ only in case do not pair up.
                                        if (String.Compare(sSubroutineName1, sSubroutineName2) == 0)
                                        {
                                            //Found a match.  Determine if trying to use a data set that doesn't exist.
                                            if (iDataSetNumberPassed > SWTK2.iObjectInstances)
                                            {
                                                // Error-level entry. For example, passing 3 when
                                                // SWTK2.iObjectInstances is 2 gives "Using Object#3
                                                // when only 2 objects have been allocated". Passing
                                                // 2 raises nothing, because only a number greater
                                                // than the count fails.
                                                Warning thisWarning = new Warning();
                                                thisWarning.myCell = cell.transferDataOnly(inputCell);
                                                thisWarning.myType = Warning.type.error;
                                                thisWarning.myF2 = currentForm2;

                                                String sInsert = "Using Object#" + iDataSetNumberPassed.ToString() + " when only " + SWTK2.iObjectInstances.ToString();

                                                // Uses the singular wording only when exactly one
                                                // object is allocated.
                                                if (SWTK2.iObjectInstances == 1)
                                                {
                                                    sInsert += " object has been allocated";
                                                }
                                                else
                                                {
                                                    sInsert += " objects have been allocated";
                                                }

                                                thisWarning.sError = sInsert;
                                                // Added once for each matching name pair, so a name
                                                // that appears more than once in either list can
                                                // report the same overflow several times.
                                                alWarnings.Add(thisWarning);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                       

                        // Walks from the highest index down, so that RemoveAt(i) on a surplus
                        // blank argument shifts only entries that have already been visited.
                        for (int i = iMostParameters - 1; i >= 0; i--)
                        {                            
                            // Pads the argument list by one blank Element when it is shorter than
                            // this index. The while loop further down completes the padding when a
                            // parameter exists at i.
                            if ((inputData.alElementKeys.Count - 1) < i)
                            {
                                inputData.alElementKeys.Add(new Element());
                            }

                            // Stays empty when the argument list still has no entry at i; that
                            // empty text is then validated like any other argument.
                            String sText = "";

                            if (inputData.alElementKeys.Count > i)
                            {
                                // Argument text is resolved against the form's own
                                // dictTagsSoftwareLocal, not against inputDictConns.
                                sText = Element.getText((Element)inputData.alElementKeys[i], true, currentForm2.dictTagsSoftwareLocal);
                            }

                            // True only when the caller has more arguments than the subroutine has
                            // parameters, since iMostParameters is the larger of the two counts.
                            if ((inputData.alElementSubKeys.Count - 1) < i)
                            {
                                //OK if the user didn't type something.  Otherwise, they're passing to a parameter that doesn't exist.  (Could have changed it in the Sub).
                                if (String.Compare(sText, "") == 0)
                                {
                                    // Dropping a blank surplus argument shifts only the higher
                                    // entries, and the loop has already visited all of them.
                                    inputData.alElementKeys.RemoveAt(i);
                                }
                                else
                                {
                                    ((Element)inputData.alElementKeys[i]).sError = "Passing to parameter that doesn't exist";

                                    // Error-level entry tied to this cell, raised for each
                                    // non-blank surplus argument.
                                    Warning thisWarning2 = new Warning();
                                    thisWarning2.myCell = cell.transferDataOnly(inputCell);
                                    thisWarning2.myType = Warning.type.error;
                                    thisWarning2.myF2 = currentForm2;
                                    thisWarning2.sError = "Passing to parameter that doesn't exist";
                                    
                                    alWarnings.Add(thisWarning2);                                    
                                }
                            }
                            else
                            {
                                //Find the sub itself.
                                for (int j = 0; j < currentForm2.myParentForm.alLadders.Count; j++)
                                {
                                    Form2 F2 = (Form2)currentForm2.myParentForm.alLadders[j];
                                    System.IO.FileInfo fi = new System.IO.FileInfo(F2.Text);

                                    if (String.Compare(inputData.sFileNameShort, fi.Name) == 0)
                                    {
                                        F2WithSub = F2;
                                    }
                                }

                                // The called form is looked up again for every parameter. When no
                                // open ladder matches, this argument is not validated and keeps
                                // its previous sError.
                                if (F2WithSub != null)
                                {
                                    // Each argument's allowed types come from the matching
                                    // parameter's tag in the called form's local dictionary, so
                                    // the argument must fit what the subroutine declares.
                                    ValidTypes VTHere = SubOutData.getVTHere((Element)inputData.alElementSubKeys[i], F2WithSub.dictTagsSoftwareLocal);
                                    // alIsPassedByRefOrFromEmbedded is indexed like the parameter
                                    // list, and the restriction applies only when the calling data
                                    // is not marked as an embedded subroutine.
                                    if(!inputData.bIsEmbeddedSub && (bool)inputData.alIsPassedByRefOrFromEmbedded[i])
                                    {
                                        //Convert the VT to one that won't allow immediate values.
                                        VTHere.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;
                                    }

                                    // Ensures index i exists in the argument list before sError is
                                    // written to it.
                                    while ((inputData.alElementKeys.Count - 1) < i)
                                    {
                                        inputData.alElementKeys.Add(new Element());
                                    }

                                    ((Element)inputData.alElementKeys[i]).sError = ValidTypes.getAddressChangeValid(
                                        sText, VTHere, ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);                                  

                                }
                            }
                        }

                        return;
                    }
                case cell.types.coilTimer:
                    {
                        TimerData inputData = (TimerData)inputCell.specific;

                        // A timer cell has a single key, checked against getVTTimerValue.
                        inputData.eKeyTimer.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyTimer, true, inputDictConns),
                            TimerData.getVTTimerValue(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        return;
                    }
                case cell.types.TimerCompare:
                    {
                        TimerCompareData inputData = (TimerCompareData)inputCell.specific;

                        // The duration and the timer value being compared are checked against
                        // separate types.
                        inputData.eKeyDuration.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyDuration, true, inputDictConns),
                            TimerCompareData.getVTDuration(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        inputData.eKeyTimerValue.sError = ValidTypes.getAddressChangeValid(
                            Element.getText(inputData.eKeyTimerValue, true, inputDictConns),
                            TimerCompareData.getVTTimerValue(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                        return;
                    }
                case cell.types.motionIn:
                    {
                        MotionInData inputData = (MotionInData)inputCell.specific;
                        // Only count-down, count-up and quadrature-start actions use a count
                        // value; every other action checks nothing.
                        if (inputData.myAction == MotionInData.MotionInAction.CountDown ||
                            inputData.myAction == MotionInData.MotionInAction.CountUp ||
                            inputData.myAction == MotionInData.MotionInAction.QuadratureStart)
                        {
                            inputData.eCountValue.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eCountValue, true, inputDictConns),
                                MotionInData.getVTCountValue(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }

                        return;
                    }
                case cell.types.motionOut:
                    {
                        MotionOutData inputData = (MotionOutData)inputCell.specific;

                        // The target, acceleration, soft start and stepper location are checked
                        // only for a start move; otherwise the cell is left unchecked.
                        if (inputData.bStart)
                        {
                            inputData.eMoveTo.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eMoveTo, true, inputDictConns),
                                MotionOutData.getVTMoveTo(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                            inputData.eAcceleration.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eAcceleration, true, inputDictConns),
                                MotionOutData.getVTAccelAndSoftStart(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                            inputData.eSoftStart.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eSoftStart, true, inputDictConns),
                                MotionOutData.getVTAccelAndSoftStart(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);

                            inputData.eStepperLocation.sError = ValidTypes.getAddressChangeValid(
                                Element.getText(inputData.eStepperLocation, true, inputDictConns),
                                MotionOutData.getVTCurrentLocation(), ref inputDictConns, bLookingForWarnings, false, true, ref alWarnings, inputCell, false, currentForm2);
                        }
                        return;
                    }
            }            
        }

        /// <summary>
        /// Visits cells in list order, so their warnings enter alWarnings in that order, followed
        /// by any warnings from the configured inputs.
        /// </summary>
        public static void checkAllCellsForElementErrors(ArrayList alCells, ref dictionaryConnections inputDictConns, ref ArrayList alWarnings, Form2 currentForm2)
        {
            for (int i = 0; i < alCells.Count; i++)
            {
                cell thisCell = (cell)alCells[i];

                checkforErrors(ref thisCell, ref inputDictConns, ref alWarnings, currentForm2);

                // In flowcharts a cell counts as linked when some other cell's cellYes or cellNo
                // matches its row and column.
                if (currentForm2.myType == Form2.ProjectType.FlowChart)
                {
                    bool bLinkedToSomething = false;
                    // The type test inside this loop succeeds on the first pass, so start, comment
                    // and flowComment cells are always treated as linked. The scan compares every
                    // pair of cells.
                    for (int j = 0; j < alCells.Count; j++)
                    {
                        if (thisCell.CellType == cell.types.start || thisCell.CellType == cell.types.comment || thisCell.CellType == cell.types.flowComment)
                        {
                            bLinkedToSomething = true;
                            break;
                        }

                        // Skipping j == i means a cell whose own yes or no link points back at
                        // itself still counts as unlinked.
                        if (j != i)
                        {
                            cell otherCell = (cell)alCells[j];

                            //Check yes and no
                            if (((otherCell.cellYes != null) && (otherCell.cellYes.iRow == thisCell.iRow) && (otherCell.cellYes.iColumn == thisCell.iColumn)) ||
                                ((otherCell.cellNo != null) && (otherCell.cellNo.iRow == thisCell.iRow) && (otherCell.cellNo.iColumn == thisCell.iColumn)))
                            {
                                bLinkedToSomething = true;
                                break;
                            }
                        }
                    }

                    if (!bLinkedToSomething)
                    {
                        // Warning level rather than error, and it stores thisCell itself instead
                        // of a transferDataOnly result.
                        Warning thisWarning = new Warning();
                        thisWarning.myType = Warning.type.warning;
                        thisWarning.myCell = thisCell;
                        thisWarning.sError = "Not linked to anything";
                        thisWarning.myF2 = currentForm2;

                        alWarnings.Add(thisWarning);
                    }
                }
            }

            // Each configured input is checked against a ValidTypes that depends on whether the
            // form is an embedded subroutine, together with a blank cell because no ladder cell
            // owns it.
            for (int i = 0; i < currentForm2.myConfigInputsData.alElements.Count; i++)
            {
                Element inputElement = (Element)currentForm2.myConfigInputsData.alElements[i];
                ValidTypes thisVT = configureInputs.setConfigInputsVT(currentForm2.bIsEmbeddedSub);
                cell inputCell = new cell();

                // Set when the input-source error is recorded, so that the generic check below
                // does not overwrite that sError.
                bool bReplaced = false;
                // Only addresses already in the connections dictionary can trigger the
                // input-source rule; unknown addresses go straight to the generic check.
                if(inputDictConns.dict.ContainsKey(inputElement.sAddress))
                {
                    connection thisConn = (connection)inputDictConns.dict[inputElement.sAddress];
                    // The rule fires only for a connection whose source is dataSources.input and
                    // that is not marked bFromEmbedded.
                    if(thisConn.dataSource == dataSources.input && !thisConn.bFromEmbedded)
                    {
                        inputElement.sError = "Embedded Subroutine can't have Input as an 'in' parameter";
                        bReplaced = true;
                        // Unlike the cell warnings, this one carries only the form, with no cell.
                        Warning thisWarning = new Warning();
                        thisWarning.myType = Warning.type.error;
                        thisWarning.sError = "Embedded Subroutine can't have Input as an 'in' parameter";
                        thisWarning.myF2 = currentForm2;
                        alWarnings.Add(thisWarning);
                    }
                }

                if(!bReplaced)
                {
                    // Passes false as the warning flag, unlike the per-cell checks.
                    inputElement.sError = ValidTypes.getAddressChangeValid(
                        Element.getText(inputElement, true, inputDictConns),
                        thisVT, ref inputDictConns, false, false, true, ref alWarnings, inputCell, false, currentForm2);
                }
            }
        }
    }
}
