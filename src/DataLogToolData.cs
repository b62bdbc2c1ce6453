/*
 * Holds the settings of a data-log tool cell: its mode, a string, and the Element tags the tool
 * uses. Those tags are a record number, ready and error bits, a list of data elements, and seven
 * date and time fields. The static addElements takes a cell whose specific object is this class
 * and appends the tags that the current mode uses to a caller's list. It adds them through
 * Element.addElementToListIfNotADuplicate, so a tag already in the list is not added twice.
 */
using System.Collections;

namespace Renrorio
{
    public class DataLogToolData
    {
        // write is 0 (the compiler tests it as such); the save code names it writeRequest
        public enum dataLogToolType
        {
            /// <summary>
            /// Because writeRequest shares the value 0 with write, every mode test in addElements
            /// treats the two names alike.
            /// </summary>
            write = 0, readRequest = 1, transfer = 2, writeRequest = write
        }

        public dataLogToolType myDataLogToolType = dataLogToolType.write;
        public string sLog = "";

        public Element eRecordNumber = new Element();
        public Element eReadyBit = new Element();
        public Element eErrorBit = new Element();
        /// <summary>
        /// An untyped list; addElements casts each entry to Element, so any other object stored
        /// here throws there.
        /// </summary>
        public ArrayList alElements = new ArrayList();

        public Element eYear = new Element();
        public Element eMonth = new Element();
        public Element eDay = new Element();
        public Element eHour = new Element();
        public Element eMinute = new Element();
        public Element eSecond = new Element();
        public Element eWeekDay = new Element();

        /// <summary>
        /// The record number is always added. Ready and error bits are skipped only for transfer,
        /// the data list only for readRequest, and the date and time fields are added only for
        /// transfer. For example, a readRequest cell adds three tags, and a transfer cell with two
        /// data elements adds ten. The cast on the first line throws if the cell's specific object
        /// is not a DataLogToolData.
        /// </summary>
        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            DataLogToolData dl = (DataLogToolData)inputCell.specific;

            Element.addElementToListIfNotADuplicate(ref alInput, dl.eRecordNumber, inputDictConns);
            if (dl.myDataLogToolType != dataLogToolType.transfer)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, dl.eReadyBit, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, dl.eErrorBit, inputDictConns);
            }
            if (dl.myDataLogToolType != dataLogToolType.readRequest)
            {
                for (int i = 0; i < dl.alElements.Count; i++)
                {
                    Element.addElementToListIfNotADuplicate(ref alInput, (Element)dl.alElements[i], inputDictConns);
                }
            }
            if (dl.myDataLogToolType == dataLogToolType.transfer)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, dl.eYear, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, dl.eMonth, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, dl.eDay, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, dl.eHour, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, dl.eMinute, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, dl.eSecond, inputDictConns);
                Element.addElementToListIfNotADuplicate(ref alInput, dl.eWeekDay, inputDictConns);
            }
        }
    }
}
