/*
 * Stores one PID cell's settings: the mode, the sample rate, the freeze-bias flag and an Element
 * for each tag the block uses. The static helpers gather those elements into a shared list,
 * normalize a mode value, and build the type filters that the editing dialog gives its input and
 * output tag pickers.
 */
using System.Collections;

namespace Renrorio
{
    public class PIDData
    {
        public enum PIDType
        {
            /// <summary>
            /// The values start at 1, so a default or zero PIDType matches no named member.
            /// </summary>
            startContinue = 1, Pause = 2, Reset = 3
        }

        public PIDType myPIDType = PIDType.startContinue;
        public int iSampleRate = 0;
        public bool bFreezeBias = false;

        public Element eKeyProcessVariable = new Element();
        public Element eKeySetPoint = new Element();
        public Element eKeyOutput = new Element();
        public Element eKeyOutputMin = new Element();
        public Element eKeyOutputMax = new Element();
        public Element eKeyInputMin = new Element();
        public Element eKeyInputMax = new Element();
        public Element eKeyProportional = new Element();
        public Element eKeyIntegral = new Element();
        public Element eKeyDerivative = new Element();
        public Element eKeyResetValue = new Element();
        public Element eAutoKeyTimer = new Element();

        /// <summary>
        /// Appends the cell's eleven editable tag elements to alInput, with the helper skipping any
        /// that are already present. The cell's specific object must be a PIDData.
        /// </summary>
        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            PIDData pd = (PIDData)inputCell.specific;

            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyProcessVariable, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeySetPoint, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyOutput, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyOutputMin, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyOutputMax, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyInputMin, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyInputMax, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyProportional, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyIntegral, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyDerivative, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, pd.eKeyResetValue, inputDictConns);
        }

        /// <summary>
        /// Maps any value onto one of the three members. Undefined values such as 0 become
        /// startContinue.
        /// </summary>
        public static PIDType transferPIDTypeDataOnly(PIDType input)
        {
            switch (input)
            {
                case PIDType.Pause:
                    return PIDType.Pause;
                case PIDType.Reset:
                    return PIDType.Reset;
                default:
                    return PIDType.startContinue;
            }
        }

        /// <summary>
        /// Accepts the same five numeric types as getVTOutputs but from every data category.
        /// </summary>
        public static ValidTypes getVTInputs()
        {
            return new ValidTypes() { allowUI8 = true, allowI16 = true, allowUI16 = true, allowI32 = true, allowFloat = true, allowedDataCategories = ValidTypes.dataCategories.all };
        }

        public static ValidTypes getVTOutputs()
        {
            // Same numeric types as inputs, but limited to writeable categories, because this
            // filter is used for the output picker.
            return new ValidTypes() { allowUI8 = true, allowI16 = true, allowUI16 = true, allowI32 = true, allowFloat = true, allowedDataCategories = ValidTypes.dataCategories.writeable };
        }
    }
}
