/*
 * Describes one serial message setup, either sending or receiving, as a set of Element slots plus
 * a port name and a direction flag. addElements reads the SerialData held in a cell and, based on
 * that flag, adds the matching slots to a caller's list through the Element duplicate check. Each
 * static getVT method builds a fresh ValidTypes stating which data types, categories and array
 * forms a slot accepts.
 */
using System.Collections;
using System.Windows.Forms;

using Renrorio;

namespace Renrorio
{
    class SerialData
    {
        public Element eSendArray = new Element();
        public Element eSendNumberOfBytes = new Element();
        public Element eSendDoneBit = new Element();
        public Element eReceiveBytesRX = new Element();
        public Element eReceiveArray = new Element();
        public Element eReceiveMinBreak = new Element();
        public Element eReceiveStartChar = new Element();
        public Element eReceiveAvailableBit = new Element();
        public string sSerialPort = "";
        public enum SerialMessageType { Send = 1, Receive = 2 }
        /// <summary>
        /// Chooses which group of slots addElements collects; a new instance starts as Send.
        /// </summary>
        public SerialMessageType mySerialMsgType = SerialMessageType.Send;        

        /// <summary>
        /// inputCell.specific must hold a SerialData or the cast throws. alInput is extended in
        /// place, and inputDictConns is passed on unchanged to each duplicate check.
        /// </summary>
        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            SerialData record = (SerialData)inputCell.specific;

            if (record.mySerialMsgType == SerialMessageType.Send)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, record.eSendNumberOfBytes, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, record.eSendDoneBit, inputDictConns);
            }
            else
            {
                // Any value other than Send lands here, so Receive adds these five slots in this
                // order.
                Element.addElementToListIfNotADuplicate(ref alInput, record.eReceiveBytesRX, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, record.eReceiveMinBreak, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, record.eReceiveStartChar, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, record.eReceiveAvailableBit, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, record.eReceiveArray, inputDictConns);
            }
        }

        /// <summary>
        /// Requires an array of UI8 from any category; a single value is refused.
        /// </summary>
        public static ValidTypes getVTUi8Array()
        {
            return new ValidTypes()
            {
                allowUI8 = true,
                allowedDataCategories = ValidTypes.dataCategories.all,
                arraySetting = ValidTypes.arrayOptions.Required
            };
        }

        /// <summary>
        /// A single bit that must be writeable; arrays are refused.
        /// </summary>
        public static ValidTypes getVTDoneAvailableBit()
        {
            return new ValidTypes()
            {
                allowBit = true,
                allowedDataCategories = ValidTypes.dataCategories.writeable,
                arraySetting = ValidTypes.arrayOptions.notAllowed
            };
        }

        public static ValidTypes getVTUi8()
        {
            return new ValidTypes()
            {
                allowUI8 = true,
                allowedDataCategories = ValidTypes.dataCategories.all,
                arraySetting = ValidTypes.arrayOptions.notAllowed
            };
        }

        /// <summary>
        /// Like getVTUi8 but narrowed to writeable categories.
        /// </summary>
        public static ValidTypes getVTUi8Writable()
        {
            return new ValidTypes()
            {
                allowUI8 = true,
                allowedDataCategories = ValidTypes.dataCategories.writeable,
                arraySetting = ValidTypes.arrayOptions.notAllowed
            };
        }

        /// <summary>
        /// The only getter here that also allows UI16, still as a single value.
        /// </summary>
        public static ValidTypes getVTMinMessageBreak()
        {
            return new ValidTypes()
            {
                allowUI8 = true,
                allowUI16 = true,
                allowedDataCategories = ValidTypes.dataCategories.all,
                arraySetting = ValidTypes.arrayOptions.notAllowed
            };
        }


    }
}
