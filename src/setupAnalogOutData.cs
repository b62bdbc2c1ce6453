/*
 * Holds one analog output assignment: a signal name, a port byte, a pin number and the output
 * kind. stringToAnalogOutType maps the exact, case-sensitive strings "v5", "v10" and "mA20" to
 * enum values. transferDataOnly builds a new instance with the same field values, passing the kind
 * through transferAnalogOutDataOnly.
 */
using System;

namespace Renrorio
{
    public class setupAnalogOutData
    {

        public enum analogOutType
        {
            v5,
            v10,
            mA20,
            none
        };

        public byte byPortNum = 0;
        public int iPinNumber = -1;
        public String sSignal = "";
        /// <summary>
        /// The constructor does not set this, so a new instance holds v5, the enum's zero value,
        /// until something assigns it.
        /// </summary>
        public analogOutType myAnalogOutType;
        
        public setupAnalogOutData(String signal, byte inputPortNumber, int inputPinNumber)
		{
			sSignal = signal;
			byPortNum = inputPortNumber;
			iPinNumber = inputPinNumber;
		}

        public static analogOutType stringToAnalogOutType(String sInput)
        {
            if (String.Compare(sInput, "v5")==0)
            {
                return analogOutType.v5;
            }
            if (String.Compare(sInput, "v10") == 0)
            {
                return analogOutType.v10;
            }
            if (String.Compare(sInput, "mA20") == 0)
            {
                return analogOutType.mA20;
            }

            // Any other input ends here, for example "V5", "" or null.
            return analogOutType.none;
        }

        public static analogOutType transferAnalogOutDataOnly(analogOutType inputAnalogOutData)
        {
            switch (inputAnalogOutData)
            {
                case analogOutType.v5:
                    return analogOutType.v5;
                case analogOutType.v10:
                    return analogOutType.v10;
                case analogOutType.mA20:
                    return analogOutType.mA20;
                // Values outside the three named kinds map to none, including undefined integers
                // cast to the enum.
                default:
                    return analogOutType.none;
            }
        }

        public static setupAnalogOutData transferDataOnly(setupAnalogOutData inputSetupAnalogData)
        {
            setupAnalogOutData myOutData = new setupAnalogOutData(inputSetupAnalogData.sSignal.ToString(), inputSetupAnalogData.byPortNum, inputSetupAnalogData.iPinNumber);
            // The constructor leaves the kind unset, so without this line every copy would report
            // v5.
            myOutData.myAnalogOutType = transferAnalogOutDataOnly(inputSetupAnalogData.myAnalogOutType);

            return myOutData;
        }
    }
}
