/*
 * Holds the setup of one input pin: signal name, port number, pin number and a thermType. Static
 * helpers turn a thermType into text and back. transferDataOnly builds a new record with the same
 * values through the constructor.
 */
using System.Windows.Forms;

namespace Renrorio
{
    public class setupThermData
    {
        public byte byPortNum;

        public enum thermType { J, K, T, N, v0pt256, v0pt512, v1pt024, v2pt048, none };
        /// <summary>
        /// Not set by the constructor, so it starts as J, the enum's first member and default
        /// value, until assigned.
        /// </summary>
        public thermType myThermType;
        public int iPinNumber = -1;
        public string sSignal = "";


        public setupThermData(string signal, byte inputPortNumber, int inputPinNumber)
        {
            sSignal = signal;
            byPortNum = inputPortNumber;
            iPinNumber = inputPinNumber;
        }

        /// <summary>
        /// Gives the member name; none or any undefined value yields the empty string, which
        /// stringToThermType turns back into none.
        /// </summary>
        public static string thermTypeToString(thermType inputThermType)
        {
            switch(inputThermType) {
                case thermType.J:         return "J";
                case thermType.K:         return "K";
                case thermType.N:         return "N";
                case thermType.T:         return "T";
                case thermType.v0pt256:   return "v0pt256";
                case thermType.v0pt512:   return "v0pt512";
                case thermType.v1pt024:   return "v1pt024";
                case thermType.v2pt048:   return "v2pt048";
                default:                  return "";
            }
        }


        public static thermType stringToThermType(string sThermType)
        {
            // string.Compare is case-sensitive, so "k" falls through to none; null never compares
            // equal to a literal and also yields none.
            if (string.Compare(sThermType, "J") == 0) { return thermType.J; }
            else if (string.Compare(sThermType, "K") == 0) { return thermType.K; }
            else if (string.Compare(sThermType, "N") == 0) { return thermType.N; }
            else if (string.Compare(sThermType, "T") == 0) { return thermType.T; }
            else if (string.Compare(sThermType, "v0pt256") == 0) { return thermType.v0pt256; }
            else if (string.Compare(sThermType, "v0pt512") == 0) { return thermType.v0pt512; }
            else if (string.Compare(sThermType, "v1pt024") == 0) { return thermType.v1pt024; }
            else if (string.Compare(sThermType, "v2pt048") == 0) { return thermType.v2pt048; }
            else { return thermType.none; }
        }



        /// <summary>
        /// Each named member maps to itself; any other value, e.g. (thermType)42, becomes none.
        /// </summary>
        public static thermType transferThermTypeOnly(thermType inputThermType)
        {
            switch (inputThermType)
            {
                case thermType.J:       return thermType.J;
                case thermType.K:       return thermType.K;
                case thermType.N:       return thermType.N;
                case thermType.T:       return thermType.T;
                case thermType.v0pt256: return thermType.v0pt256;
                case thermType.v0pt512: return thermType.v0pt512;
                case thermType.v1pt024: return thermType.v1pt024;
                case thermType.v2pt048: return thermType.v2pt048;
                default:                return thermType.none;
            }
        }

        public static setupThermData transferDataOnly( setupThermData inputThermData)
        {
            // Throws NullReferenceException if inputThermData or its sSignal is null; the type is
            // set after construction through the initializer.
            return new setupThermData(inputThermData.sSignal.ToString(), inputThermData.byPortNum, inputThermData.iPinNumber) 
            {
                myThermType = transferThermTypeOnly(inputThermData.myThermType)
            };
        }
    }
}
