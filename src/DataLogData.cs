/*
 * Holds the settings for one data log: the elements to record, whether each record carries a
 * date-time stamp, a name, a record count and whether the dialog was confirmed with OK. A static
 * helper works out how many bytes one record takes from those settings. Another static helper
 * builds the filter that limits which tags may be logged.
 */
using System;
using System.Collections;
using System.Windows;

namespace Renrorio
{
    public class DataLogData
    {
        public DataLogData()
        {
        }

        /// <summary>
        /// Limits loggable tags to bit, unsigned 8-bit, signed and unsigned 16-bit, signed 32-bit
        /// and float types, to writeable data only, and rules out arrays and indexed elements.
        /// </summary>
        public static ValidTypes getVTTags( )
        {
            ValidTypes VT = new ValidTypes();

            VT.allowBit = true;
            VT.allowUI8 = true;
			VT.allowI16 = true;
            VT.allowUI16 = true;
            VT.allowI32 = true;
            VT.allowFloat = true;
            VT.arraySetting =  ValidTypes.arrayOptions.notAllowedNotEvenIndexedElements;
            VT.allowedDataCategories = ValidTypes.dataCategories.writeable;

            return VT;
        }

        /// <summary>
        /// Sums the fixed byte width of each element, plus 4 for the date-time stamp. Example: a
        /// stamp, one _i16 and one _float give 4 + 2 + 4 = 10 bytes.
        /// </summary>
        public static byte getRecordSizeInBytes(DataLogData inputDataLogData)
        {
            Byte DataSizeRecord = 0;

            // DateTime inclusion
            if (inputDataLogData.bIncludeDataTime)
                DataSizeRecord += 4;

            // Data element entries summation
            for (int iX = 0; iX < inputDataLogData.alElements.Count; iX++)
            {
                // The ArrayList is untyped, so every entry must be an Element or this cast throws
                // InvalidCastException.
                Element thisElement = (Element)inputDataLogData.alElements[iX];

                switch(thisElement._dtAddress)
                {
                    case dataTypes._bit:
                    case dataTypes._ui8:
                        DataSizeRecord += 1;
                        break;
                    
                    case dataTypes._i16:
				    case dataTypes._ui16:
                        DataSizeRecord += 2;
                        break;
                
                    case dataTypes._i32:
                    case dataTypes._float:
                        DataSizeRecord += 4;
                        break;

                    // Any other data type adds no bytes to the record.
                    default:
                        break;
                }                
            }

            return DataSizeRecord;
        }

        public dictionaryConnections myDictConns = new dictionaryConnections();
        public ArrayList alElements = new ArrayList();

        public bool bIncludeDataTime;
        public string sName = "";
        /// <summary>
        /// Number of records, 10 unless set otherwise.
        /// </summary>
        public int iRecords = 10;
        public bool bOKPressed;
    }
}
