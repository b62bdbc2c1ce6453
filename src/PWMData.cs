/*
 * Holds the operands of a PWM instruction cell and offers static helpers around them. The operands
 * are output, period, on-time and pulse count as Element values, plus a continuous flag and an
 * operation kind. StringToPWMType maps a text label to the enum. The getvt methods build
 * ValidTypes filters for unsigned 16-bit, writable bit and writable 32-bit integer values.
 * addElements gathers operands into a shared list, transferPWMDataOnly copies into a fresh
 * instance through Element.transferDataOnly, and updateTagName renames a tag in every operand.
 */
namespace Renrorio
{
    class PWMData
    {
        public enum PWMType
        {
            SetPeriod = 1, Start = 2, Stop = 3
        }

        public PWMType myPWMType;
        public Element eOutput = new Element();
        public Element ePeriod = new Element();
        public Element eOnTime = new Element();
        public Element eNumOfPulses = new Element();
        public bool bContinuous = true;

        public static PWMType StringToPWMType(string input)
        {
            switch (input)
            {
                case "SetPeriod":
                    return PWMType.SetPeriod;
                case "Start":
                    return PWMType.Start;
                case "Stop":
                    return PWMType.Stop;
                default:
                    // Any unrecognized string, null included, falls back to SetPeriod instead of
                    // throwing.
                    return PWMType.SetPeriod; //should never occur
            }
        }
        /// <summary>
        /// Allows only UInt16 values but from every data category, unlike the two writable-only
        /// filters below.
        /// </summary>
        public static ValidTypes getvtUI16Value()
        {
            ValidTypes vt = new ValidTypes();
            vt.allowUI16 = true;
            vt.allowedDataCategories = ValidTypes.dataCategories.all;
            return vt;
        }
        public static ValidTypes getvtWritableBitValue()
        {
            ValidTypes vt = new ValidTypes();
            vt.allowBit = true;
            vt.allowedDataCategories = ValidTypes.dataCategories.writeable;
            return vt;
        }
        public static ValidTypes getVTCountValue()
        {
            ValidTypes vt = new ValidTypes();
            vt.allowI32 = true;
            vt.allowedDataCategories = ValidTypes.dataCategories.writeable;
            return vt;
        }
        /// <summary>
        /// The cell's specific payload must be a PWMData or the cast throws; only period, on-time
        /// and pulse count are added, eOutput is not.
        /// </summary>
        public static void addElements(cell inputCell, ref System.Collections.ArrayList alInput, dictionaryConnections inputDictConns)
        {
            PWMData inputData = (PWMData)inputCell.specific;

            Element.addElementToListIfNotADuplicate(ref alInput, inputData.ePeriod, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, inputData.eOnTime, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, inputData.eNumOfPulses, inputDictConns);
        }
        public static PWMData transferPWMDataOnly(PWMData input)
        {
            PWMData newData = new PWMData();
            newData.eOutput = Element.transferDataOnly(input.eOutput);
            newData.ePeriod = Element.transferDataOnly(input.ePeriod);
            newData.eNumOfPulses = Element.transferDataOnly(input.eNumOfPulses);
            newData.eOnTime = Element.transferDataOnly(input.eOnTime);
            // Same result as assigning input.bContinuous directly.
            if (input.bContinuous)
            {
                newData.bContinuous = true;
            }
            else
            {
                newData.bContinuous = false;
            }
            newData.myPWMType = transferPWMTypeDataOnly(input.myPWMType);
            return newData;
        }
        /// <summary>
        /// Applies the sFrom-to-sTo rename to all four operands, including eOutput, which
        /// addElements leaves out.
        /// </summary>
        public void updateTagName(string sFrom, string sTo)
        {
            Element.ElementTagNameChange(eOutput, sFrom, sTo);
            Element.ElementTagNameChange(eOnTime, sFrom, sTo);
            Element.ElementTagNameChange(ePeriod, sFrom, sTo);
            Element.ElementTagNameChange(eNumOfPulses, sFrom, sTo);
        }
        /// <summary>
        /// Returns the same member; an undefined numeric value such as 0 or 7 maps to SetPeriod.
        /// </summary>
        public static PWMType transferPWMTypeDataOnly(PWMType input)
        {
            switch (input)
            {
                case PWMType.SetPeriod:
                    return PWMType.SetPeriod;
                case PWMType.Start:
                    return PWMType.Start;
                case PWMType.Stop:
                    return PWMType.Stop;
                default:
                    return PWMType.SetPeriod;
            }
        }
    }
}
