/*
 * Holds the settings of one motion-input cell: four Element operands, the counting action and the
 * edge that triggers a count. The string parsers turn stored names back into enum values and fall
 * back to a default on any unknown text. The transfer methods copy the settings by value into a
 * new MotionInData. Both enums start at 1, so a newly created instance holds 0 in myAction and
 * myCauseToCount, which matches no named member until something assigns them.
 */
using System;
using System.Collections;

namespace Renrorio
{
    public class MotionInData
    {
        /// <summary>
        /// PulseStop is also the value StringToMotionInAction and transferMotionInActionDataOnly
        /// return for input they do not recognise.
        /// </summary>
        public enum MotionInAction
        {
            CountUp = 1, CountDown, PulseStop, QuadratureStop, QuadratureStart
        }
        public enum MotionInCauseseToCount
        {
            RisingEdge = 1, FallingEdge
        }

        /// <summary>
        /// Only eCountValue is registered by addElements; the three input elements are carried
        /// along by transferMotionInDataOnly.
        /// </summary>
        public Element eCountValue = new Element(), ePulsedInput = new Element(), eQuadInputA = new Element(),
            eQuadInputB = new Element();
        public MotionInAction myAction;
        public MotionInCauseseToCount myCauseToCount;

        /// <summary>
        /// Restricts the count value to a writeable 32-bit integer.
        /// </summary>
        public static ValidTypes getVTCountValue()
        {
            return new ValidTypes { allowI32 = true, allowedDataCategories = ValidTypes.dataCategories.writeable };
        }

        /// <summary>
        /// Assumes inputCell.specific holds a MotionInData, because the cast throws otherwise; it
        /// adds only the count element, and adds it only if it is not already in alInput.
        /// </summary>
        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            MotionInData myData = (MotionInData)inputCell.specific;
            Element.addElementToListIfNotADuplicate(ref alInput, myData.eCountValue, inputDictConns);
        }
        /// <summary>
        /// Matching is exact and case-sensitive, so "countup" or null falls to the default and
        /// yields PulseStop.
        /// </summary>
        public static MotionInAction StringToMotionInAction(String input)
        {
            switch (input)
            {
                case "CountUp": return MotionInAction.CountUp;
                case "CountDown": return MotionInAction.CountDown;
                case "PulseStop": return MotionInAction.PulseStop;
                case "QuadratureStop": return MotionInAction.QuadratureStop;
                case "QuadratureStart": return MotionInAction.QuadratureStart;
                default:
                    return MotionInAction.PulseStop;
            }
        }
        /// <summary>
        /// Any text other than the two exact names, null included, yields RisingEdge.
        /// </summary>
        public static MotionInCauseseToCount StringToMotionInCauseseToCount(String input)
        {
            switch (input)
            {
                case "RisingEdge": return MotionInCauseseToCount.RisingEdge;
                case "FallingEdge": return MotionInCauseseToCount.FallingEdge;
                default:
                    return MotionInCauseseToCount.RisingEdge;
            }
        }



        /// <summary>
        /// Only RisingEdge keeps its value; every other value becomes FallingEdge, including the
        /// unassigned 0.
        /// </summary>
        public static MotionInCauseseToCount transferMotionInCauseseToCountDataOnly(
            MotionInCauseseToCount input)
        {
            if (input == Renrorio.MotionInData.MotionInCauseseToCount.RisingEdge)
                return Renrorio.MotionInData.MotionInCauseseToCount.RisingEdge;
            else
                return Renrorio.MotionInData.MotionInCauseseToCount.FallingEdge;
        }

        /// <summary>
        /// Each element is passed through Element.transferDataOnly rather than assigned, so the
        /// copy gets its own Element objects.
        /// </summary>
        public static MotionInData transferMotionInDataOnly(MotionInData input)
        {
            MotionInData output = new MotionInData();
            output.eCountValue = Element.transferDataOnly(input.eCountValue);
            output.ePulsedInput = Element.transferDataOnly(input.ePulsedInput);
            output.eQuadInputA = Element.transferDataOnly(input.eQuadInputA);
            output.eQuadInputB = Element.transferDataOnly(input.eQuadInputB);

            // Only the five named actions are copied; any other value leaves output.myAction at
            // its default of 0.
            switch (input.myAction)
            {
                case MotionInData.MotionInAction.CountUp:
                    output.myAction = MotionInData.MotionInAction.CountUp;
                    break;
                case MotionInData.MotionInAction.CountDown:
                    output.myAction = MotionInData.MotionInAction.CountDown;
                    break;
                case MotionInData.MotionInAction.PulseStop:
                    output.myAction = MotionInData.MotionInAction.PulseStop;
                    break;
                case MotionInData.MotionInAction.QuadratureStart:
                    output.myAction = MotionInData.MotionInAction.QuadratureStart;
                    break;
                case MotionInData.MotionInAction.QuadratureStop:
                    output.myAction = MotionInData.MotionInAction.QuadratureStop;
                    break;
            }
            // As with the action, an edge value that is neither named member leaves the copy at 0.
            switch (input.myCauseToCount)
            {
                case MotionInData.MotionInCauseseToCount.RisingEdge:
                    output.myCauseToCount = MotionInData.MotionInCauseseToCount.RisingEdge;
                    break;
                case MotionInData.MotionInCauseseToCount.FallingEdge:
                    output.myCauseToCount = MotionInData.MotionInCauseseToCount.FallingEdge;
                    break;
            }
            return output;
        }

        /// <summary>
        /// Checks four actions in turn; PulseStop and every unmatched value, 0 included, end at the
        /// final return of PulseStop.
        /// </summary>
        public static MotionInData.MotionInAction transferMotionInActionDataOnly(
           MotionInData.MotionInAction input)
        {
            if (input == Renrorio.MotionInData.MotionInAction.CountUp)
                return Renrorio.MotionInData.MotionInAction.CountUp;
            if (input == Renrorio.MotionInData.MotionInAction.CountDown)
                return Renrorio.MotionInData.MotionInAction.CountDown;
            if (input == Renrorio.MotionInData.MotionInAction.QuadratureStop)
                return Renrorio.MotionInData.MotionInAction.QuadratureStop;
            if (input == Renrorio.MotionInData.MotionInAction.QuadratureStart)
                return Renrorio.MotionInData.MotionInAction.QuadratureStart;
            return Renrorio.MotionInData.MotionInAction.PulseStop;
        }
    }
}
