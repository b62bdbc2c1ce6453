/*
 * Holds the settings for one serial sub-port: protocol type, baud rate, parity, stop bits, and a
 * receive and a send tag key. Static helpers turn stored strings back into the enum values. They
 * match the exact enum member names and fall back to a default for any other input, including
 * null. transferDataOnly builds a new instance from an existing one, copying every setting field
 * by field.
 */
using System.Xml.Serialization;

namespace Renrorio
{
    public class serialSetupData
    {
        public string sSubPort = "";
        public enum buadRate
        {
            rate9600,
            rate19200,
            rate38400,
            rate57600
        };

        public enum parity
        {
            Even,
            Odd,
            None
        };

        public enum serialType
        {
            modbus,
            custom
        };
        /// <summary>
        /// These two fields have no initializer, so they start at their first enum members: modbus
        /// and rate9600.
        /// </summary>
        public serialSetupData.serialType mySerialType;

        public serialSetupData.buadRate myBaudRate;

        public serialSetupData.parity myParity = serialSetupData.parity.None;

        /// <summary>
        /// No range check is made here or in transferDataOnly, so any int is kept as given.
        /// </summary>
        public int iStopBits = 1;

        public string sReceiveDataTagKey = "";

        public string sSendDataTagKey = "";

        /// <summary>
        /// Only the sub-port is set here. Every other field keeps its initializer or enum default:
        /// modbus, rate9600, None, 1 stop bit and empty tag keys.
        /// </summary>
        public serialSetupData(string subPort)
        {
            sSubPort = subPort;
        }

        /// <summary>
        /// The comparison is case-sensitive, so "Custom" or null gives modbus rather than custom.
        /// </summary>
        public static serialSetupData.serialType stringToSerialType(string sInput)
        {
            if (string.Compare(sInput, "custom") == 0)
                return serialSetupData.serialType.custom;
            return serialSetupData.serialType.modbus; // default
        }

        /// <summary>
        /// The accepted strings are the enum member names, so the output of myBaudRate.ToString()
        /// reads back unchanged. Input such as "57600" without the "rate" prefix falls through to
        /// rate9600.
        /// </summary>
        public static serialSetupData.buadRate stringToBaudRate(string sInput)
        {
            if (string.Compare(sInput, "rate9600") == 0)
                return serialSetupData.buadRate.rate9600;
            if (string.Compare(sInput, "rate19200") == 0)
                return serialSetupData.buadRate.rate19200;
            if (string.Compare(sInput, "rate38400") == 0)
                return serialSetupData.buadRate.rate38400;
            if (string.Compare(sInput, "rate57600") == 0)
                return serialSetupData.buadRate.rate57600;
            return serialSetupData.buadRate.rate9600; // default
        }

        public static serialSetupData.parity stringToParity(string sInput)
        {
            if (string.Compare(sInput, "Even") == 0)
                return serialSetupData.parity.Even;
            if (string.Compare(sInput, "Odd") == 0)
                return serialSetupData.parity.Odd;
            return serialSetupData.parity.None; // default
        }

        /// <summary>
        /// sSubPort must not be null, because ToString is called on it. A value outside the defined
        /// enum members reaches a default branch and leaves the new instance's constructor default
        /// in place. For example, (buadRate)7 becomes rate9600.
        /// </summary>
        public static serialSetupData transferDataOnly(serialSetupData inputSerialData)
        {
            serialSetupData pSerialData = new serialSetupData(inputSerialData.sSubPort.ToString());

            switch (inputSerialData.myBaudRate)
            {
                case serialSetupData.buadRate.rate9600:
                    pSerialData.myBaudRate = serialSetupData.buadRate.rate9600;
                    break;
                case serialSetupData.buadRate.rate19200:
                    pSerialData.myBaudRate = serialSetupData.buadRate.rate19200;
                    break;
                case serialSetupData.buadRate.rate38400:
                    pSerialData.myBaudRate = serialSetupData.buadRate.rate38400;
                    break;
                case serialSetupData.buadRate.rate57600:
                    pSerialData.myBaudRate = serialSetupData.buadRate.rate57600;
                    break;

                default:
                    break;
            }
            switch (inputSerialData.myParity)
            {
                case serialSetupData.parity.None:
                    pSerialData.myParity = serialSetupData.parity.None;
                    break;
                case serialSetupData.parity.Even:
                    pSerialData.myParity = serialSetupData.parity.Even;
                    break;
                case serialSetupData.parity.Odd:
                    pSerialData.myParity = serialSetupData.parity.Odd;
                    break;

                default:
                    break;
            }
            switch (inputSerialData.mySerialType)
            {
                case serialSetupData.serialType.modbus:
                    pSerialData.mySerialType = serialSetupData.serialType.modbus;
                    break;

                case serialSetupData.serialType.custom:
                    pSerialData.mySerialType = serialSetupData.serialType.custom;
                    break;

                default:
                    break;
            }

            // The tag keys and the stop-bit count are copied as they are, with no default
            // substitution.
            pSerialData.sReceiveDataTagKey = inputSerialData.sReceiveDataTagKey;

            pSerialData.sSendDataTagKey = inputSerialData.sSendDataTagKey;

            pSerialData.iStopBits = inputSerialData.iStopBits;

            return pSerialData;
        }
    }
}
