/*
 * Builds and queries a lookup of connection records keyed by strings that encode direction, data
 * type, module text, a port letter and a pin or sub-port number. addPinToDict expands one port
 * into one entry per pin, or into a receive and a transmit entry for serial ports. GetConn reads
 * entries back by the same key. Existing keys are never overwritten, so the first registration of
 * a key wins.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Windows;


namespace Renrorio
{
    public class dictionaryConnections
    {
        /// <summary>
        /// Keys are built in addPinToDict, and each key is stored at most once.
        /// </summary>
        public Dictionary<string, connection> dict = new Dictionary<string, connection>();

        public ArrayList alRemoteConnections = new ArrayList();

        /// <summary>
        /// An unknown key yields a fresh connection that is not added to dict, so changes made to
        /// it are not kept.
        /// </summary>
        public connection GetConn(string sInput)
        {
            if (dict.ContainsKey(sInput))
            {
                return (dict[sInput]);
            }
            return (new connection());
        }

        /// <summary>
        /// Adds entries for every item of portIn under module sModuleText. Keys already present are
        /// left unchanged, which also keeps Dictionary.Add from throwing on duplicates.
        /// </summary>
        static public void addPinToDict(port portIn, string sModuleText,
            dictionaryConnections dictConnsIn)
        {
            for (int i1 = 0; i1 < portIn.NumItems; i1++)
            {
                string directionString;
                directionString = "In";
                if (portIn.PortType == port.portTypes.analogOut ||
                    portIn.PortType == port.portTypes.digitalOut)
                {
                    directionString = "Out";
                }

                char cPort;
                // Port numbers map to letters counting from A, so PortNum 2 gives C.
                cPort = (char)(((int)'A') + portIn.PortNum);
                int iPinNumber;
                iPinNumber = i1 + 1;
                // A positive start offsets the numbering, so startPinOrSubPort 8 makes the first
                // item pin 9. Zero or less keeps plain 1-based numbering.
                if (portIn.startPinOrSubPort > 0)
                {
                    iPinNumber = (i1 + 1) + (portIn.startPinOrSubPort);
                }

                string sKey;
                sKey = directionString + connection.getDataTypesString(portIn.DataType) + sModuleText
                    + cPort.ToString() + iPinNumber.ToString();

                if (portIn.PortType == port.portTypes.RS232 ||
                    portIn.PortType == port.portTypes.RS485)
                {
                    // Serial keys carry the sub-port instead of a pin, so every item of the port
                    // maps to the same two keys and only the first pass adds them.
                    sKey = "SerialRX" + sModuleText
                        + cPort.ToString() + portIn.startPinOrSubPort.ToString();

                    if (dictConnsIn.dict.ContainsKey(sKey) == false)
                    {
                        connection connItem;
                        connItem = new connection();
                        connItem.iPort = portIn.PortNum;
                        connItem.sModule = sModuleText;
                        connItem.dataSource = dataSources.register;
                        connItem.dataType = dataTypes._bit;
                        connItem.bIsSerialRX = true;
                        connItem.iSubPort = portIn.startPinOrSubPort;
                        dictConnsIn.dict.Add(sKey, connItem);
                    }

                    // sKey is left as the SerialTX key, which is now in dict, so the general pin
                    // entry below is skipped for serial ports.
                    sKey = "SerialTX" + sModuleText
                        + cPort.ToString() + portIn.startPinOrSubPort.ToString();

                    if (dictConnsIn.dict.ContainsKey(sKey) == false)
                    {
                        connection connItem;
                        connItem = new connection();
                        connItem.iPort = portIn.PortNum;
                        connItem.sModule = sModuleText;
                        connItem.dataSource = dataSources.register;
                        connItem.dataType = dataTypes._bit;
                        connItem.bISSerialTX = true;
                        connItem.iSubPort = portIn.startPinOrSubPort;
                        dictConnsIn.dict.Add(sKey, connItem);
                    }
                }

                if (dictConnsIn.dict.ContainsKey(sKey) == false)
                {
                    connection connItem;
                    connItem = new connection();
                    connItem.iPort = portIn.PortNum;
                    connItem.sModule = sModuleText;
                    // Mirrors iPinNumber so the stored pin matches the number in the key.
                    connItem.iPin = i1 + 1;
                    if (portIn.startPinOrSubPort > 0)
                    {
                        connItem.iPin = (i1 + 1) + (portIn.startPinOrSubPort);
                    }

                    // Port types outside the output and input groups leave dataSource at the
                    // connection default.
                    if (portIn.PortType == port.portTypes.analogOut ||
                        portIn.PortType == port.portTypes.digitalOut)
                    {
                        connItem.dataSource = dataSources.output;
                    }
                    else
                        if (portIn.PortType == port.portTypes.analogIn ||
                        portIn.PortType == port.portTypes.digitalIn ||
                        portIn.PortType == port.portTypes.thermocoupleIn)
                        {
                            connItem.dataSource = dataSources.input;
                        }

                    connItem.dataType = portIn.DataType;

                    dictConnsIn.dict.Add(sKey, connItem);
                }

            }
        }

    }
}
