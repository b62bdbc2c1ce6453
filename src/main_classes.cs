/*
 * Two plain data holders: a file selection with new, OK and name fields, and connection details
 * whose UInt16 fields all default to 65535.
 */
using System;

namespace Renrorio
{
    public class DataLogNewOrExistingData
    {
        public System.IO.FileInfo selectedFile;
        public bool bNew = true;
        public bool bOK;
        public string sName = "";
    }
    public class connectionProgramDetails
    {
        public UInt16 TagNumber = 65535;
        public UInt16 index = 65535;
        public UInt16 mask = 65535;
        public UInt16 IndexWithinDataType = 65535;
    }
    
}
