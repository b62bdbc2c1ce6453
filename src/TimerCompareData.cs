/*
 * Stores the settings for a timer comparison: two Element operands, a comparison kind and a time
 * unit. It can rename a tag in both operands and add both operands to a shared list, skipping
 * duplicates. It also supplies the allowed data types for each operand. The duration operand
 * accepts more types than the timer value.
 */
namespace Renrorio
{
    class TimerCompareData
    {
        public enum compareType
        {
            Less = 1,
            GreaterOrEqual = 2
        }

        public static compareType StringToTimerCompareType(string input)
        {
            // Matching is exact and case-sensitive. Any other text, null included, falls to Less.
            // For example "greaterorequal" yields Less.
            switch (input)
            {
                case "GreaterOrEqual":
                    return compareType.GreaterOrEqual;
                default:
                    return compareType.Less;
            }
        }

        /// <summary>
        /// Both operands get the same rename, so a tag used as either the timer value or the
        /// duration is updated.
        /// </summary>
        public void updateTagName(string sFrom, string sTo)
        {
            Element.ElementTagNameChange(eKeyTimerValue, sFrom, sTo);
            Element.ElementTagNameChange(eKeyDuration, sFrom, sTo);
        }

        public Element eKeyTimerValue = new Element();
        public Element eKeyDuration = new Element();
        public compareType timerCompareType = compareType.GreaterOrEqual;
        public Units.TimeUnits timeUnit;

        public static void addElements(cell inputCell, ref System.Collections.ArrayList alInput, dictionaryConnections inputDictConns)
        {
            // inputCell.specific must hold a TimerCompareData. Another type makes the cast throw,
            // and null makes the next line throw.
            TimerCompareData temp = (TimerCompareData)inputCell.specific;
            Element.addElementToListIfNotADuplicate(ref alInput, temp.eKeyTimerValue, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, temp.eKeyDuration, inputDictConns);
        }

        public static ValidTypes getVTDuration()
        {
            // The duration may be any of five numeric types from any data category.
            ValidTypes returnME = new ValidTypes();
            returnME.allowI32 = true;
            returnME.allowUI8 = true;
            returnME.allowI16 = true;
            returnME.allowUI16 = true;
            returnME.allowFloat = true;
            returnME.allowedDataCategories = ValidTypes.dataCategories.all;

            return returnME;
        }

        public static ValidTypes getVTTimerValue()
        {
            // The timer value is limited to 32-bit integers held in registers.
            ValidTypes returnME = new ValidTypes();
            returnME.allowI32 = true;
            returnME.allowedDataCategories = ValidTypes.dataCategories.registers;

            return returnME;
        }
    }
}
