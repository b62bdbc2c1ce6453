using System;
using System.Collections;

namespace Renrorio
{
    public class port
    {
        public static port transferDataOnly(port input)
        {
            port ret = new port();
            ret.myPortNum = input.myPortNum;
            ret.myNumItems = input.myNumItems;
            ret.myPortBase = input.myPortBase;
            ret.DataType = input.DataType;
            ret.PortType = input.PortType;
            ret.iStartPinOrSubPort = input.iStartPinOrSubPort;
            if ((input.myPortType == portTypes.RS232) || (input.myPortType == portTypes.RS485))
            {
                for (int i = 0; i < input.alConfigs.Count; i++)
                {
                    serialSetupData newStuffToAdd = serialSetupData.transferDataOnly((serialSetupData)input.alConfigs[i]);	//Make a deep copy of input object
                    ret.alConfigs.Add(newStuffToAdd);
                }
            }
            else if (input.myPortType == portTypes.thermocoupleIn)
            {
                for (int i = 0; i < input.alConfigs.Count; i++)
                {
                    setupThermData newStuffToAdd = setupThermData.transferDataOnly((setupThermData)input.alConfigs[i]);	//Make a deep copy of input object
                    ret.alConfigs.Add(newStuffToAdd);
                }
            }

            else if (input.myPortType == portTypes.analogOut)
            {
                for (int i = 0; i < input.alConfigs.Count; i++)
                {
                    setupAnalogOutData newStuffToAdd = setupAnalogOutData.transferDataOnly((setupAnalogOutData)input.alConfigs[i]);	//Make a deep copy of input object
                    ret.alConfigs.Add(newStuffToAdd);
                }
            }

            return ret;
        }

        private byte myPortNum = 0xFF;
        private byte myNumItems = 0xFF;
        private dataTypes myDataType = dataTypes._none;
        private portTypes myPortType = portTypes.none;
        private UInt16 myPortBase = 0xFFFF;
        private int iStartPinOrSubPort = -1;
        /// <summary>
        /// Used as a way to store serial or thermocouple information
        /// </summary>
        public ArrayList alConfigs = new ArrayList();

        /// <summary>
        /// Constructor - requires a Port Number, Data Type and IO pins
        /// </summary>
        
        public port(){}
        public port(Byte portNumberIn, Byte numItemsIn, dataTypes dataTypeIn, portTypes portTypeIn, int iStartPinOrSubPortIn=-1)
        {
            PortNum = portNumberIn;
            NumItems = numItemsIn;
            DataType = dataTypeIn;
            PortType = portTypeIn;
            iStartPinOrSubPort = iStartPinOrSubPortIn;
        }

        public int startPinOrSubPort
        {
            set { iStartPinOrSubPort = value; }
            get { return iStartPinOrSubPort; }
        }
        public UInt16 PortBase
        {
            set { myPortBase = value; }
            get { return myPortBase; }
        }
        public portTypes PortType
        {
            set { myPortType = value; }
            get { return myPortType; }
        }

        public dataTypes DataType
        {
            set { myDataType = value; }
            get { return myDataType; }
        }

        public Byte NumItems
        {
            set { myNumItems = value; }
            get { return myNumItems; }
        }

        public Byte PortNum
        {
            set { myPortNum = value; }
            get { return myPortNum; }
        }

        // Static Methods
        public static port assignData(UInt16 portDefIn)
        {
            port portData = new port();

            portData.PortNum = (Byte)(portDefIn >> 13);                          // 3 Most Significant Bits
            portData.NumItems = (Byte)(portDefIn & 0xf);                         // 4 Least Significant Bits

            Byte dataType = (Byte)((portDefIn & 0xf0) >> 4);                          // 4 bits for data type
            switch (dataType)
            {
                case (Byte)dataTypes._bit:
                    portData.DataType = dataTypes._bit;
                    break;
                case (Byte)dataTypes._ui8:
                    portData.DataType = dataTypes._ui8;
                    break;
                case (Byte)dataTypes._ui16:
                    portData.DataType = dataTypes._ui16;
                    break;
                case (Byte)dataTypes._i16:
                    portData.DataType = dataTypes._i16;
                    break;
                case (Byte)dataTypes._i32:
                    portData.DataType = dataTypes._i32;
                    break;
                case (Byte)dataTypes._float:
                    portData.DataType = dataTypes._float;
                    break;
            }

            portData.PortType = (portTypes)((portDefIn & 0x1f00) >> 8);               // Bit Offset for port Type

            return portData;
        }

        /// <summary>
        /// IO point types allocated
        /// </summary>
        public enum portTypes
        {
            /// <summary>
            /// Digital signal input
            /// </summary>
            digitalIn = 0x00,
            /// <summary>
            /// Digital signal output
            /// </summary>
            digitalOut = 0x01,
            /// <summary>
            /// Analog signal input
            /// </summary>
            analogIn = 0x02,
            /// <summary>
            /// Analog signal output
            /// </summary>
            analogOut = 0x03,
            /// <summary>
            /// Analog signal input using therocouple adapter board
            /// </summary>
            thermocoupleIn,
            /// <summary>
            /// Expansion port (contains the Port Group)
            /// </summary>
            expansionPort = 0x1f,
            /// <summary>
            /// no port type assigned
            /// </summary>
            none = 0x20,
            /// <summary>
            /// RS232 port with user settings
            /// </summary>
            RS232,
            /// <summary>
            /// RS485 port with user settings
            /// </summary>
            RS485,
        };
    }
}
