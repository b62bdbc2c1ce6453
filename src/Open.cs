/*
 * Loads the editor's XML project files into the in-memory model held by Form1 and its Form2
 * windows. openVioFile reads a controller tree file. It rebuilds the leaf tree, opens each leaf's
 * embedded sub through openESub and attaches port settings. It then writes per-sub layout records
 * (SWTK, linkedSub, connectionProgramDetails, PointerData) into the ESub entries that openESub
 * registered in Form1.dictESubs, so those elements depend on the leaf elements read before them.
 * openESub and openProject reuse a file that is already open instead of opening it again; they use
 * getAttachedSubs to find Subroutine and LinkChild references and openProjectInner to fill the
 * focused Form2. openCell turns each cell element into a cell with a type-specific payload, and
 * openDataLogFile separately fills a DataLogData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;

namespace Renrorio
{
    /// <summary>
    /// Keeps no fields: every loaded value is written into the Form1, Leaf or DataLogData a caller
    /// passes in. Readers are either created inside a method for one file or handed down to a
    /// helper, as openProjectInner hands its reader to openCell, getElementFromReader and
    /// setCellLocationDetails.
    /// </summary>
    public class Open
    {
        /// <summary>
        /// Reads a data-log XML file into inpugLogData in one forward pass over element nodes. A
        /// DataLog element sets the name, the time flag and the record count. Each
        /// DataLogConnection adds a connection under the key that Form1.getConnectionFromReader
        /// hands back through its ref argument, and each DataLogItem appends one Element. Elements
        /// with any other name are passed over, but their children are still visited because Read
        /// walks every node in document order.
        /// </summary>
        public static void openDataLogFile(FileInfo inputFileInfo, DataLogData inpugLogData)
        {
            // Any exception in this block is caught and discarded below, with no message to the
            // user. Examples are a missing file, malformed XML or a non-numeric iRecords. The
            // caller is left with inpugLogData filled only up to the failing element.
            try
            {
                XmlTextReader textReader = new XmlTextReader(inputFileInfo.FullName);
                // Normalization set to true makes the reader normalize attribute values as the XML
                // specification describes, so attribute text such as sName arrives with tabs and
                // line breaks turned into spaces.
                textReader.Normalization = true;
                // A null XmlResolver stops the reader from fetching external DTDs or entities that
                // the file might reference.
                textReader.XmlResolver = null;
                while (textReader.Read())
                {
                    XmlNodeType nType = textReader.NodeType;
                    if (nType == XmlNodeType.Element)
                    {
                        ESub eSubTemp = new ESub();
                        // String.Compare is case-sensitive, so element names must match exactly;
                        // an element spelled "datalog" would be passed over.
                        if (String.Compare(textReader.Name, "DataLog") == 0)
                        {
                            int atts = textReader.AttributeCount;
                            // Attributes are visited in file order with MoveToNextAttribute,
                            // exactly AttributeCount times. Names without a case below are
                            // skipped, so extra attributes in the file are simply ignored.
                            for (int x = 0; x < atts; x++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "sName":
                                        inpugLogData.sName = textReader.Value;
                                        break;
                                    case "bIncludeDataTime":
                                        // Only the exact text "True" sets the flag; "true", "1" or
                                        // an empty value all give false. readValueTrueFalse
                                        // differs here, since it also accepts "true".
                                        if (String.Compare(textReader.Value, "True") == 0)
                                        {
                                            inpugLogData.bIncludeDataTime = true;
                                        }
                                        else
                                        {
                                            inpugLogData.bIncludeDataTime = false;
                                        }
                                        break;
                                    case "iRecords":
                                        // Convert.ToInt32 throws FormatException on text such as
                                        // "12a" and OverflowException above 2147483647. Either one
                                        // ends the whole read through the catch below.
                                        inpugLogData.iRecords = Convert.ToInt32(textReader.Value);
                                        break;
                                }
                            }
                        }
                        else if (textReader.Name == "DataLogConnection")
                        {
                            string sKey = "";
                            // getConnectionFromReader builds the connection from the current
                            // element and writes its key into sKey through ref. The empty initial
                            // value never reaches the dictionary on its own.
                            connection con = Form1.getConnectionFromReader(textReader, ref sKey);
                            inpugLogData.myDictConns.dict.Add(sKey, con);
                        }
                        else if (textReader.Name == "DataLogItem")
                        {
                            // getElementFromReader reads sAddress, sIndex and dtAddress from this
                            // element's attributes and leaves the reader on its last attribute.
                            // The next Read continues with the node after this element's start
                            // tag.
                            inpugLogData.alElements.Add(getElementFromReader(textReader));
                        }
                    }
                }
                textReader.Close();
            }
            catch (Exception)
            { }
        }
        //------------------------------
        /// <summary>
        /// Open a .VIO file.
        /// </summary>
        public static void openVioFile(FileInfo vioFileInfo, Form1 inputForm1)
        {
            int iCellCount = 0;
            int iTotalCount = 0;
            // The whole load runs in this try. Any exception, such as a bad index or a number that
            // does not parse, is caught and discarded at the end of the method. The tree and ESubs
            // then stay filled up to the failing element, and every UI update after the read loop
            // is skipped. Elements are handled in one forward pass, so the locals below carry the
            // link between each element and the leaf and sub records read before it.
            try
            {
                // Position of the next SWTK element within the current leaf's ESub. It is reset to
                // 0 by every leaf element, so the n-th SWTK after a leaf fills alSWTKs[n] of that
                // leaf's ESub.
                int iSubWithTagKeysCount = 0;
                // Name of the ESub file from the latest leaf's sESub attribute, including an empty
                // name. SWTK elements look this name up in dictESubs to find the records they
                // fill.
                string sReference = "";

                XmlTextReader textReader = new XmlTextReader(vioFileInfo.FullName);
                textReader.Normalization = true;
                textReader.XmlResolver = null;

                // Receives openESub's bMissingFile through ref. It is true when the latest sESub
                // file did not exist in the .vio file's directory and false when it did.
                bool bCreateEsubs = false;
                // Leaf chosen by the latest index attribute. Type, sESub and EEPROM attributes,
                // and every port setting element after it, write into this leaf. The Type case
                // uses it straight away, so index must be the first of these attributes in each
                // leaf element.
                Leaf leafTempToWrite = null;
                // Position of the next linkedSub element within myMostRecentSub.alLinkedSubs.
                // Every SWTK element resets it, so the first linkedSub after an SWTK fills
                // alLinkedSubs[0].
                int linkedSubCount = 0;
                // Checksum from the Tree element's iProgramCheckSum attribute, stored on the form
                // only after all elements have been read. UInt32.Parse accepts 0 to 4294967295; a
                // negative or larger value throws and ends the load.
                UInt32 iKeyCheckSum = 0;

                // Create empty tree
                inputForm1.alLeafs = setupHardwareIO.createBlankTree();
                //
                SubWithTagKeys myMostRecentSub = new SubWithTagKeys("");
                // myMostRecentSub above starts as an empty-named SubWithTagKeys and is replaced by
                // each SWTK that finds its record. linkedSub, connectionProgramDetails and
                // PointerData elements all write into whichever one was matched last.
                // bAllowDataLog turns true when any leaf carries a bEEPROM_CPU or bEEPROM_128K
                // attribute, whatever its value, and after the read it decides whether the
                // data-log button is shown.
                bool bAllowDataLog = false;

                // Read visits every node in document order, nested or not, and only element nodes
                // are acted on. The leaf list was replaced with a blank tree just before the loop,
                // so the index attributes read below select entries of that fresh list.
                while (textReader.Read())
                {
                    iTotalCount += 1;
                    XmlNodeType nType = textReader.NodeType;
                    string sTemp = textReader.Name.ToString();
                    if (nType == XmlNodeType.Element)
                    {
                        iCellCount++;
                        ESub myESubTemp = new ESub();
                        // Tree open
                        if (String.Compare(textReader.Name, "Tree") == 0)
                        {
                            // The Tree element carries the project-wide values: Default chooses
                            // the project type for the form, and iProgramCheckSum is kept in a
                            // local until the end of the load.
                            int atts = textReader.AttributeCount;
                            for (int x = 0; x < atts; x++)
                            {
                                textReader.MoveToNextAttribute();
                                if (textReader.Name == "Default")
                                {
                                    // Only the exact text "Flow Chart", with its space, chooses a
                                    // flow chart. Any other Default value, empty included, chooses
                                    // ladder logic.
                                    if (String.Compare(textReader.Value, "Flow Chart") == 0)
                                    {
                                        inputForm1.newProjectType = Form2.ProjectType.FlowChart;
                                    }
                                    else
                                    {
                                        inputForm1.newProjectType = Form2.ProjectType.LadderLogic;
                                    }
                                }
                                else if (textReader.Name == "iProgramCheckSum")
                                {
                                    iKeyCheckSum = UInt32.Parse(textReader.Value);
                                }
                            }
                        }
                        else if (String.Compare(textReader.Name, "leaf") == 0)
                        {
                            // A new leaf starts its own SWTK sequence, so the counter goes back to
                            // 0 here, before the leaf's own attributes are read.
                            iSubWithTagKeysCount = 0;
                            int atts = textReader.AttributeCount;
                            for (int x = 0; x < atts; x++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "index":
                                        // The index is a position in alLeafs, not a search by the
                                        // leaf's own iIndex. A value outside the list throws
                                        // ArgumentOutOfRangeException and ends the load.
                                        leafTempToWrite = ((Leaf)inputForm1.alLeafs[Convert.ToInt32(textReader.Value)]);
                                        break;
                                    case "Type":
                                        // The leaf's IO button is replaced by the one named here.
                                        // Port setting elements that follow therefore add their
                                        // entries to this new button's alPorts.
                                        leafTempToWrite.ioButton = setupHardwareIOButton.getIOFromName(textReader.Value);
                                        break;
                                    case "sESub":
                                        {
                                            string sESubLocal = textReader.Value;
                                            // sReference is updated for every sESub attribute,
                                            // empty or not. SWTK elements after a leaf with an
                                            // empty sESub therefore look up the empty name rather
                                            // than the previous leaf's file.
                                            sReference = sESubLocal;
                                            if (String.Compare("", sESubLocal) == 0)
                                            {
                                                leafTempToWrite.embedSub = false;
                                            }
                                            else
                                            {
                                                // The file name is resolved against the .vio file's
                                                // own directory, and bCreateEsubs reports whether
                                                // the file was found. The final true asks
                                                // openProject to run backup recovery for each
                                                // program file it opens on the way.
                                                openESub(leafTempToWrite, inputForm1, sESubLocal, vioFileInfo.DirectoryName, ref bCreateEsubs, true);
                                            }
                                        }
                                        break;
                                    case "bEEPROM_CPU":
                                        // readValueTrueFalse accepts "True" or "true". The
                                        // data-log flag below is raised whatever value the
                                        // attribute holds, so "False" also raises it.
                                        leafTempToWrite.ioButton.bEEPROM_CPU = readValueTrueFalse(textReader.Value);
                                        bAllowDataLog = true;
                                        break;
                                    case "bEEPROM_128K":
                                        leafTempToWrite.ioButton.bEEPROM_128K = readValueTrueFalse(textReader.Value);
                                        bAllowDataLog = true;
                                        break;
                                }
                            }
                        }
                        else if (String.Compare(textReader.Name, "setupAnalogOutData") == 0)
                        {
                            // Port setting elements follow their leaf. The settings are collected
                            // from attributes first; then one config is built and appended to the
                            // port that alPortsIndex names on the latest leaf's IO button.
                            int iAtts = textReader.AttributeCount;
                            // Stays -1 when alPortsIndex is absent, and alPorts[-1] then throws,
                            // ending the load. The other locals keep the defaults below when their
                            // attribute is missing.
                            int iUsingPort = -1;
                            setupAnalogOutData.analogOutType myAnalogOutType = setupAnalogOutData.analogOutType.v5;
                            string sTagtoSet = "";
                            int pinNumber = -1;
                            byte byPortNum = 0;
                            for (int i = 0; i < iAtts; i++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "alPortsIndex":
                                        iUsingPort = Convert.ToInt32(textReader.Value);
                                        break;
                                    case "sSignal":
                                        sTagtoSet = textReader.Value;
                                        break;
                                    case "iPinNumber":
                                        pinNumber = Convert.ToInt32(textReader.Value);
                                        break;
                                    case "byPortNum":
                                        // Convert.ToByte accepts 0 to 255; a larger value throws
                                        // OverflowException and ends the load.
                                        byPortNum = Convert.ToByte(textReader.Value);
                                        break;
                                    case "myAnalogOutType":
                                        myAnalogOutType = setupAnalogOutData.stringToAnalogOutType(textReader.Value);
                                        break;
                                }
                            }
                            // The constructor takes tag, port number and pin, so the output type
                            // read above is applied afterwards.
                            setupAnalogOutData newAOD = new setupAnalogOutData(sTagtoSet, byPortNum, pinNumber);
                            newAOD.myAnalogOutType = myAnalogOutType;
                            // The cast expects alPorts to hold port objects. The config is
                            // appended, so two elements naming the same port give it two entries
                            // in file order.
                            port outPort = (port)leafTempToWrite.ioButton.alPorts[iUsingPort];
                            outPort.alConfigs.Add(newAOD);
                        }
                        else if (String.Compare(textReader.Name, "setupThermData") == 0)
                        {
                            int iAtts = textReader.AttributeCount;
                            int iUsingPort = -1;

                            string sTagtoSet = "";
                            int pinNumber = -1;
                            byte byPortNum = 0;
                            // Thermocouple type J is used when myThermType is absent; otherwise
                            // stringToThermType maps the saved text.
                            setupThermData.thermType mytherm = setupThermData.thermType.J;
                            for (int i = 0; i < iAtts; i++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "alPortsIndex":
                                        iUsingPort = Convert.ToInt32(textReader.Value);
                                        break;
                                    case "sSignal":
                                        sTagtoSet = textReader.Value;
                                        break;
                                    case "iPinNumber":
                                        pinNumber = Convert.ToInt32(textReader.Value);
                                        break;
                                    case "byPortNum":
                                        byPortNum = Convert.ToByte(textReader.Value);
                                        break;
                                    case "myThermType":
                                        mytherm = setupThermData.stringToThermType(textReader.Value);
                                        break;
                                }
                            }
                            // Same shape as the analog output case: build from tag, port and pin,
                            // then set the type and append the config to the chosen port of the
                            // latest leaf.
                            setupThermData newAOD = new setupThermData(sTagtoSet, byPortNum, pinNumber);
                            newAOD.myThermType = mytherm;
                            port outPort = (port)leafTempToWrite.ioButton.alPorts[iUsingPort];
                            outPort.alConfigs.Add(newAOD);
                        }
                        else if (String.Compare(textReader.Name, "serialData") == 0)
                        {
                            int iAtts = textReader.AttributeCount;
                            int iUsingPort = -1;
                            // Defaults for a serial element missing some attributes are modbus
                            // type, 9600 baud, even parity, stop bits -1, and empty sub-port and
                            // tag keys.
                            serialSetupData.serialType myType = serialSetupData.serialType.modbus;
                            string sSubPort = "";
                            serialSetupData.buadRate myBaudRate = serialSetupData.buadRate.rate9600;
                            serialSetupData.parity myParity = serialSetupData.parity.Even;
                            int iStopBits = -1;
                            string sReceiveDataTagKey = "";
                            string sSendDataTagKey = "";
                            for (int i = 0; i < iAtts; i++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "alPortsIndex":
                                        iUsingPort = Convert.ToInt32(textReader.Value);
                                        break;
                                    case "mySerialType":
                                        myType = serialSetupData.stringToSerialType(textReader.Value);
                                        break;
                                    case "sSubPort":
                                        sSubPort = textReader.Value;
                                        break;
                                    case "myBaudRate":
                                        myBaudRate = serialSetupData.stringToBaudRate(textReader.Value);
                                        break;
                                    case "myParity":
                                        myParity = serialSetupData.stringToParity(textReader.Value);
                                        break;
                                    case "iStopBits":
                                        iStopBits = Convert.ToInt32(textReader.Value);
                                        break;
                                    case "sReceiveDataTagKey":
                                        sReceiveDataTagKey = textReader.Value;
                                        break;
                                    case "sSendDataTagKey":
                                        sSendDataTagKey = textReader.Value;
                                        break;
                                }
                            }
                            // sSubPort goes both to the constructor and to the field, and every
                            // other setting is copied from the locals. Attributes missing from the
                            // file therefore end up as the defaults above.
                            serialSetupData newSSD = new serialSetupData(sSubPort);
                            newSSD.iStopBits = iStopBits;
                            newSSD.myBaudRate = myBaudRate;
                            newSSD.myParity = myParity;
                            newSSD.mySerialType = myType;
                            newSSD.sReceiveDataTagKey = sReceiveDataTagKey;
                            newSSD.sSendDataTagKey = sSendDataTagKey;
                            newSSD.sSubPort = sSubPort;
                            // setSerialCommVisible later casts every entry on RS232 and RS485
                            // ports to serialSetupData. The configs appended here are what it
                            // checks for the custom type.
                            port outPort = (port)leafTempToWrite.ioButton.alPorts[iUsingPort];
                            outPort.alConfigs.Add(newSSD);
                        }
                        else if (String.Compare(textReader.Name, "SWTK") == 0)
                        {
                            // SWTK elements are matched to records by position, not by name. For
                            // example, after a leaf whose sESub names a registered ESub, the third
                            // SWTK element sees iSubWithTagKeysCount 2 and fills that ESub's
                            // alSWTKs[2]. When the ESub is absent or has fewer records, the
                            // attributes are skipped but the counter still advances, so later
                            // SWTKs keep their positions.
                            int atts = textReader.AttributeCount;
                            linkedSubCount = 0;
                            // look for corresponding sub tag keys
                            ArrayList alSWTKsTemp = new ArrayList();
                            // When sReference is not a key of dictESubs, the new empty list above
                            // is kept, so the Count test below is false.
                            if (inputForm1.dictESubs.ContainsKey(sReference))
                            {
                                alSWTKsTemp = inputForm1.dictESubs[sReference].alSWTKs;
                            }
                            // The Count test keeps the position in range. With two records, SWTK
                            // positions 0 and 1 are filled, and a third SWTK element under the
                            // same leaf only advances the counter.
                            if (alSWTKsTemp.Count > iSubWithTagKeysCount)
                            {
                                SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTKsTemp[iSubWithTagKeysCount];
                                // Only a matched SWTK becomes the target for the linkedSub,
                                // connectionProgramDetails and PointerData elements that follow.
                                // An unmatched one leaves the previous target in place.
                                myMostRecentSub = mySWTK;
                                for (int i = 0; i < atts; i++)
                                {
                                    textReader.MoveToNextAttribute();
                                    switch (textReader.Name)
                                    {
                                        case "iDebugRunningObject":
                                            mySWTK.iDebugRunningObject = System.Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iIndexOfFirstChar":
                                            mySWTK.iIndexOfFirstChar = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iIndexOfFirstFloat":
                                            mySWTK.iIndexOfFirstFloat = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iIndexOfFirstPassByRef":
                                            mySWTK.iIndexOfFirstPassByRef = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iIndexOfFirstS16":
                                            mySWTK.iIndexOfFirstS16 = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iIndexOfFirstS32":
                                            mySWTK.iIndexOfFirstS32 = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iIndexOfFirstU16":
                                            mySWTK.iIndexOfFirstU16 = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iNumOf16BitWordsOfStackSpaceUsed":
                                            mySWTK.iNumOf16BitWordsOfStackSpaceUsed = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iObjectInstances":
                                            mySWTK.iObjectInstances = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iSubDataBase":
                                            // In C#'s default unchecked context, the cast to
                                            // ushort keeps the low 16 bits, so 65536 becomes 0 and
                                            // -1 becomes 65535. The linkedSub and
                                            // connectionProgramDetails fields below are read the
                                            // same way.
                                            mySWTK.iSubDataBase = (ushort)Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iUsedBits":
                                            mySWTK.iUsedBits = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iUsedChars":
                                            mySWTK.iUsedChars = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iUsedFloat":
                                            mySWTK.iUsedFloat = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iUsedPassByRef":
                                            mySWTK.iUsedPassByRef = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iUsedS16":
                                            mySWTK.iUsedS16 = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iUsedS32":
                                            mySWTK.iUsedS32 = Convert.ToInt32(textReader.Value);
                                            break;
                                        case "iUsedU16":
                                            mySWTK.iUsedU16 = Convert.ToInt32(textReader.Value);
                                            break;
                                    }
                                }
                            }
                            iSubWithTagKeysCount++;
                        }
                        else if (String.Compare(textReader.Name, "linkedSub") == 0)
                        {
                            int atts = textReader.AttributeCount;
                            // linkedSub elements are matched by position in the latest SWTK's
                            // alLinkedSubs, so the second one after an SWTK fills alLinkedSubs[1].
                            // Unlike the SWTK case there is no count check. A linkedSub element
                            // beyond the list's end throws ArgumentOutOfRangeException and ends
                            // the load.
                            linkedSub saveLinkedSub = (linkedSub)myMostRecentSub.alLinkedSubs[linkedSubCount];
                            for (int i = 0; i < atts; i++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {

                                    case "iCallStackCount":
                                        saveLinkedSub.iCallStackCount = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iCallStackCurrent":
                                        saveLinkedSub.iCallStackCurrent = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iCallStackFirst":
                                        saveLinkedSub.iCallStackFirst = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iRungFirstIndex":
                                        saveLinkedSub.iRungFirstIndex = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iRungLastIndex":
                                        saveLinkedSub.iRungLastIndex = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iSubNumber":
                                        saveLinkedSub.iSubNumber = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iTagCount":
                                        saveLinkedSub.iTagCount = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iTagFirstIndex":
                                        saveLinkedSub.iTagFirstIndex = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                }
                            }
                            // The counter moves on after each linkedSub, so positions stay aligned
                            // with the order of elements in the file.
                            linkedSubCount++;
                        }
                        else if (String.Compare(textReader.Name, "connectionProgramDetails") == 0)
                        {
                            // The Key attribute names the entry. TagNumber, index and mask are
                            // stored as ushort, with the same 16-bit wrap as above.
                            int atts = textReader.AttributeCount;
                            string sKeyTemp = "";
                            connectionProgramDetails connTemp = new connectionProgramDetails();
                            for (int i = 0; i < atts; i++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "Key":
                                        sKeyTemp = textReader.Value;
                                        break;
                                    case "TagNumber":
                                        connTemp.TagNumber = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "index":
                                        connTemp.index = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "mask":
                                        connTemp.mask = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                }
                            }
                            try
                            {
                                // The first entry for a key is kept and later ones with the same
                                // key are dropped. The inner catch keeps an exception in this
                                // lookup from ending the whole load.
                                if (!myMostRecentSub.dict.ContainsKey(sKeyTemp))
                                {
                                    myMostRecentSub.dict.Add(sKeyTemp, connTemp);
                                }
                            }
                            catch
                            { }
                        }
                        else if (String.Compare(textReader.Name, "PointerData") == 0)
                        {
                            int atts = textReader.AttributeCount;
                            // Each PointerData gets a new Element carrying only sAddress, and
                            // mytype goes through stringToCellTypes, where an unknown name becomes
                            // cell.types.none. Entries are appended to the latest SWTK's
                            // alPointerData in file order.
                            pointerData pdNew = new pointerData();
                            Element eTemp = new Element();
                            for (int i = 0; i < atts; i++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "iPtrIndex":
                                        pdNew.iPtrIndex = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iPtrsAllocated":
                                        pdNew.iPtrsAllocated = (ushort)Convert.ToInt32(textReader.Value);
                                        break;
                                    case "mytype":
                                        pdNew.mytype = stringToCellTypes(textReader.Value);
                                        break;
                                    case "myElement.sAddress":
                                        eTemp.sAddress = textReader.Value;
                                        break;
                                }
                            }
                            pdNew.myElement = eTemp;
                            myMostRecentSub.alPointerData.Add(pdNew);
                        }
                    }
                }
                // These steps run once after every element has been read, so every leaf and ESub
                // exists before updateAttachedESubsAndLeafs and the warning update see them.
                // Warnings are refreshed only when a ladder project is present, and that project
                // then takes the focus.
                RuntimeInfo.updateAttachedESubsAndLeafs(false, inputForm1);
                if (inputForm1.ladderProject != null)
                {
                    Warning.updateWarningsAndUsedBits(inputForm1);
                    inputForm1.ladderWithFocus = inputForm1.ladderProject;
                }
                textReader.Close();

                // The sub-entry panel gets the project directory and the freshly loaded leaf list
                // before it is refreshed below.
                inputForm1.updateLadderSubDataAll(false);
                inputForm1.subEntriesWithEmbedded1.sProjectDirectory = inputForm1.sProjectDirectory;
                inputForm1.subEntriesWithEmbedded1.TreeButtons = inputForm1.alLeafs;
                inputForm1.subEntriesWithEmbedded1.myTabPage = panelBar.tabPage.solution;

                // leafTempToWrite is the last leaf the file named, so the serial button reflects
                // that leaf's IO button. A file with no leaf element leaves it null; the resulting
                // exception then skips the rest of these updates through the catch.
                setupHardwareIOButton ioButton = (setupHardwareIOButton)leafTempToWrite.ioButton;
                setSerialCommVisible(inputForm1, ioButton);
                //
                inputForm1.subEntriesWithEmbedded1.Refresh();
                // The checksum is stored and bProgramLoadHardwareScan is raised before
                // setupHardwareIO1_eventAutoSetup runs. That call therefore sees both values from
                // this load.
                inputForm1.iProgramCheckSum = iKeyCheckSum;
                inputForm1.bProgramLoadHardwareScan = true;
                inputForm1.setupHardwareIO1_eventAutoSetup();
                inputForm1.panelBar1.myTab = panelBar.tabPage.solution;
                inputForm1.panelBar1.Refresh();
                // The data-log button is shown only when some leaf carried an EEPROM attribute.
                // Otherwise its visibility and the panel's block flag stay as they were before the
                // load.
                if (bAllowDataLog)
                {
                    inputForm1.buttonDataLog.Visible = true;

                    inputForm1.panelBar1.bBlockDataLog = false;
                    inputForm1.panelBar1.Refresh();
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>The toolbox shows Serial Comm while a serial port of the controller is set to custom.</summary>
        public static void setSerialCommVisible(Form1 inputForm1, setupHardwareIOButton ioButton)
        {
            // The button is hidden first and re-shown by any match, so the result depends only on
            // the ports of the button passed in. It ends visible when at least one RS232 or RS485
            // port holds a config of type custom.
            inputForm1.buttonSerialComm.Visible = false;
            for (int i = 0; i < ioButton.alPorts.Count; i++)
            {
                port newPort = (port)ioButton.alPorts[i];
                if (newPort.PortType == port.portTypes.RS232 ||
                    newPort.PortType == port.portTypes.RS485)
                {
                    for (int j = 0; j < newPort.alConfigs.Count; j++)
                    {
                        // Every config on an RS232 or RS485 port is cast to serialSetupData. Any
                        // other config type there throws InvalidCastException out of this method.
                        serialSetupData mySSD = (serialSetupData)newPort.alConfigs[j];
                        if (mySSD.mySerialType == serialSetupData.serialType.custom)
                        {
                            inputForm1.buttonSerialComm.Visible = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Selects what getAttachedSubs collects. Sub gives subNameAndObjectsCount records from
        /// Subroutine elements, and LinkedSub gives the child names of LinkChild elements.
        /// getAttachedSubs has no branch for ESub, so that value yields an empty list.
        /// </summary>
        public enum subType { ESub, Sub, LinkedSub };

        /// <summary>
        /// Returns FileInfo objects for the ESub file and every file it refers to, all resolved in
        /// the ESub's own directory: first the ESub itself, then each sub from its Subroutine
        /// elements, then the LinkChild files of each sub. Two passes keep every sub ahead of any
        /// linked sub in the list. Duplicates are kept, so a linked sub named by two subs appears
        /// twice. getAttachedSubs has no catch, so a sub file that cannot be read throws to the
        /// caller.
        /// </summary>
        public static ArrayList getFilesFromESubToCopy(string sESubFullName)
        {
            ArrayList alToReturn = new ArrayList();
            FileInfo fileESubInfo = new FileInfo(sESubFullName);
            alToReturn.Add(fileESubInfo);
            ArrayList alSubs = Open.getAttachedSubs(fileESubInfo.FullName, Open.subType.Sub);
            //
            for (int j = 0; j < alSubs.Count; j++)
            {
                subNameAndObjectsCount subIter = (subNameAndObjectsCount)alSubs[j];
                // The stored name is joined to the directory with a backslash, so it is taken as a
                // path relative to the ESub's folder.
                FileInfo fileTargetSubInfo = new FileInfo(fileESubInfo.DirectoryName + "\\" + subIter.sName);
                alToReturn.Add(fileTargetSubInfo);
            }
            for (int j = 0; j < alSubs.Count; j++)
            {
                subNameAndObjectsCount subIter = (subNameAndObjectsCount)alSubs[j];
                FileInfo fileTargetSubInfo = new FileInfo(fileESubInfo.DirectoryName + "\\" + subIter.sName);
                //
                ArrayList alLinkedSubNames = Open.getAttachedSubs(fileTargetSubInfo.FullName, Open.subType.LinkedSub);

                for (int i = 0; i < alLinkedSubNames.Count; i++)
                {
                    FileInfo fileLinkInfo = new FileInfo(fileESubInfo.DirectoryName + "\\" + (string)alLinkedSubNames[i]);
                    alToReturn.Add(fileLinkInfo);
                }
            }
            return alToReturn;
        }
        /// <summary>
        /// Attaches the program file sESub to currentLeaf. The file is looked up in sMainDirectory;
        /// if it is absent, only the leaf flags, project name and button name change, and
        /// bMissingFile becomes true. If an ESub of that name is already registered, the leaf joins
        /// its connected leafs. Otherwise the file is opened and a new ESub is built, with one SWTK
        /// for the file itself followed by one SWTK per sub it names. Each sub's linked subs are
        /// opened and linked, the ESub is registered, and motion pin assignments are copied from
        /// the file's local tags.
        /// </summary>
        public static void openESub(Leaf currentLeaf, Form1 inputForm1, string sESub, string sMainDirectory, ref bool bMissingFile, bool bRecoverFilesInWorkingDirectory)
        {
            // A leaf index above 0 marks the leaf as holding an embedded sub; index 0 takes the
            // else branch and also renames the project.
            if (currentLeaf.iIndex > 0)
            {
                currentLeaf.embedSub = true;
                currentLeaf.EmbeddNew = false;
            }
            else
            {
                // this will put one leaf per cpu start up.  hardware setup is responsible for resetting 
                // the value after any key change event where the button changes to on.
                currentLeaf.embedSub = false;
                // the controller's leaf runs the main program: its file names the project, as File > New names it
                inputForm1.sProjectName = sESub;
            }

            // The name is stored on the button before the existence check, so a missing file still
            // leaves its name on the leaf's button.
            currentLeaf.ioButton.sESub = sESub;

            // bMissingFile is written on both branches below, so after the call the caller's flag
            // reflects this file only.
            FileInfo fileESubInfo = new FileInfo(sMainDirectory + "\\" + sESub);
            if (fileESubInfo.Exists)
            {
                bMissingFile = false;
                currentLeaf.Destination = sESub;
                //-------------
                // NOW, if the ESub is alread open, change the leaf to point to it
                // and update the tag keys and memory for the updated leaf

                if (inputForm1.dictESubs.ContainsKey(sESub))
                {
                    // Get tag keys shortcut
                    ESub eSubReAttach = inputForm1.dictESubs[sESub];
                    // add leaf to ESub;
                    eSubReAttach.alConnectedLeafIndexes.Add(currentLeaf.iIndex);
                    // update ESub address
                    currentLeaf.ioButton.sESub = sESub;
                }
                else
                {
                    // When the file is already open, openProject only activates its window; either
                    // way, getOpenFile then returns the Form2 for this path.
                    openProject(fileESubInfo.FullName, inputForm1, bRecoverFilesInWorkingDirectory);
                    Form2 myF2ESub = inputForm1.getOpenFile(fileESubInfo.FullName);
                    //need to create ESub as metatag, add it to dictionary, and link leaf to ESub

                    // get the open Form 2 for the ESub part
                    linkedSub myLinkedSub = new linkedSub();
                    // This first SWTK describes the ESub file itself, with one linked sub pointing
                    // at its Form2. The motion scan after the loop reads
                    // alSWTKs[0].alLinkedSubs[0] and relies on this order.
                    myLinkedSub.myF2 = myF2ESub;
                    myLinkedSub.bNameFileAfterThisLinkedSub = true;
                    //
                    // create a subtag with one linked sub
                    // for an ESub, the linked sub is within +/- one bit of the ESub object location
                    SubWithTagKeys mySWTK = new SubWithTagKeys(sESub);
                    mySWTK.alLinkedSubs.Add(myLinkedSub);
                    // bIsProjectFile marks this SWTK apart from the per-sub ones added in the
                    // loop, which set it to false.
                    mySWTK.bIsProjectFile = true;
                    //
                    //interpet key and all being the same, because it's all just being passed straight through
                    //
                    // create metatag
                    ESub myESub = new ESub();
                    myESub.alSWTKs.Add(mySWTK);
                    // The leaf's index goes into the ESub's list of connected leafs. A later leaf
                    // naming the same file joins this list through the branch above instead of
                    // building a second ESub.
                    myESub.alConnectedLeafIndexes.Add(currentLeaf.iIndex);
                    myESub.bNewESub = false;
                    //
                    //
                    currentLeaf.Destination = sESub;
                    // The embedded file type comes from the file's extension alone, not from its
                    // contents.
                    currentLeaf.EmbeddFileType = Leaf.getProjectTypeFromExtension(fileESubInfo.Extension);
                    //
                    // go into sub and "open" the esub to see if it opens anything
                    //open myself
                    ArrayList alSubsTarget = Open.getAttachedSubs(fileESubInfo.FullName, Open.subType.Sub);
                    // The loop makes one SWTK per Subroutine record, in file order, with its
                    // object count from that element's iObjectInstances. alSWTKs[0] is the file
                    // itself, so the position-based SWTK matching in openVioFile lines up
                    // alSWTKs[1] onward with the subs in the order this file lists them.
                    for (int j = 0; j < alSubsTarget.Count; j++)
                    {
                        SubWithTagKeys mySWTKScan = new SubWithTagKeys(sESub);

                        // iterate through the subs
                        Form2 myF2Target = null;
                        subNameAndObjectsCount subIter = (subNameAndObjectsCount)alSubsTarget[j];
                        // open the sub in place.
                        // is the sub already open?
                        for (int i = 0; i < inputForm1.alLadders.Count; i++)
                        {
                            // An open window matches when the file name part of its Text equals
                            // the sub name exactly and case-sensitively, and the first match wins.
                            // This depends on openProjectInner setting each window's Text to the
                            // full path it was loaded from.
                            Form2 newLF2Iter = (Form2)inputForm1.alLadders[i];
                            FileInfo localLF2 = new FileInfo(newLF2Iter.Text);

                            if (String.Compare(localLF2.Name, subIter.sName) == 0)
                            {
                                myF2Target = newLF2Iter;
                                break;
                            }
                        }

                        // Sub files are resolved against sMainDirectory, the directory passed in,
                        // rather than the folder the ESub path itself names.
                        FileInfo fileTargetSubInfo = new FileInfo(sMainDirectory + "\\" + subIter.sName);
                        //
                        // look for the linked subs attached to the above sub
                        // create linked subs

                        linkedSub myLinkedSubTarget = new linkedSub();
                        myLinkedSubTarget.bNameFileAfterThisLinkedSub = true;
                        // A sub not yet open is opened with the same backup-recovery choice as the
                        // ESub, then fetched from the form by its path.
                        if (myF2Target == null)
                        {
                            myLinkedSubTarget.myF2 = myF2Target;
                            // Sub not an ESub, and not linked sub  therefore
                            openProject(fileTargetSubInfo.FullName, inputForm1, bRecoverFilesInWorkingDirectory);
                            // get the open file
                            myF2Target = inputForm1.getOpenFile(fileTargetSubInfo.FullName);
                        }
                        myLinkedSubTarget.myF2 = myF2Target;
                        //
                        // add to myself (add a link, if that is what the case is).
                        //-------
                        //
                        // the ESub might have 128 linked32 subroutines, and normally it is 0.
                        // perhaps it would be easier to take the ESub, and just have it parse local index and convert into
                        // object / local index shortcuts.
                        //
                        mySWTKScan.alLinkedSubs.Add(myLinkedSubTarget);
                        mySWTKScan.bIsProjectFile = false;
                        // iObjects comes from the UInt16 parsed in getAttachedSubs, so it lies
                        // between 0 and 65535.
                        mySWTKScan.iObjectInstances = subIter.iObjects;
                        //-----------------------------------------------------
                        // sub lookup is complete.

                        // look for linked subs 
                        ArrayList alTargetLinkedSubs = Open.getAttachedSubs(fileTargetSubInfo.FullName, Open.subType.LinkedSub);
                        // Each LinkChild name in the sub's file goes through the same
                        // open-or-reuse lookup. The linked window is then joined to the sub
                        // through Form1.LinkSubs and appended after the sub's own entry, so each
                        // sub's SWTK lists the sub first and its linked subs after it.
                        for (int i = 0; i < alTargetLinkedSubs.Count; i++)
                        {
                            // is the sub already open?
                            Form2 myF2Linked = null;
                            string sLinkedIter = (string)alTargetLinkedSubs[i];
                            for (int k = 0; k < inputForm1.alLadders.Count; k++)
                            {
                                Form2 newLF2Iter = (Form2)inputForm1.alLadders[k];
                                FileInfo localLF2 = new FileInfo(newLF2Iter.Text);

                                if (String.Compare(localLF2.Name, sLinkedIter) == 0)
                                {
                                    myF2Linked = newLF2Iter;
                                    break;
                                }
                            }

                            FileInfo fileTargetSubInfoLinked = new FileInfo(sMainDirectory + "\\" + sLinkedIter);

                            linkedSub myLinkedNew = new linkedSub();
                            if (myF2Linked == null)
                            {
                                // Sub not an ESub, and not linked sub  therefore
                                openProject(fileTargetSubInfoLinked.FullName, inputForm1, bRecoverFilesInWorkingDirectory);
                                // get the open file
                                myF2Linked = inputForm1.getOpenFile(fileTargetSubInfoLinked.FullName);
                            }
                            //
                            myLinkedNew.bNameFileAfterThisLinkedSub = false;
                            myLinkedNew.myF2 = myF2Linked;
                            //
                            // link and get back a sub with dictionary of tag keys
                            inputForm1.LinkSubs(myLinkedNew, myF2Target);
                            //
                            mySWTKScan.alLinkedSubs.Add(myLinkedNew);
                        }
                        //-------
                        myESub.alSWTKs.Add(mySWTKScan);
                    }
                    //--------------------------------------------------------------------
                    inputForm1.dictESubs.Add(sESub, myESub); // do this after scan is complete; don't want to create a dictionary within myself
                    //
                    // copy appropriate motion model item indexes to ESub
                    //
                    // the below code is useful if the ESub relies on sub / linked subs
                    // to retrieve tag keys.  However, in January-03-2012, subs were moved to the
                    // ESub, why this is not so useful
                    //
                    SubWithTagKeys saveSWTK = (SubWithTagKeys)myESub.alSWTKs[0];
                    // alSWTKs[0].alLinkedSubs[0] is the ESub file's own Form2 from the first SWTK,
                    // so only the ESub's local tags are scanned here, not those of its subs. Each
                    // tag with a motor pin type other than none fills the matching field, and when
                    // two tags share a type, the one enumerated later wins. Pulsed and quadrature
                    // inputs both set counterType, so a quadratureInputB tag enumerated after a
                    // pulsedInput tag leaves counterType quadrature.
                    linkedSub myLinkedOS = (linkedSub)saveSWTK.alLinkedSubs[0];
                    // iterate through the tags for the ESub
                    foreach (KeyValuePair<string, connection> kvp in myLinkedOS.myF2.dictTagsSoftwareLocal.dict)
                    {
                        connection connIter = kvp.Value;
                        if (connIter.myMotorControlPinType != motorControlPinType.none)
                        {
                            if (connIter.myMotorControlPinType == motorControlPinType.pulsedInput)
                            {
                                myESub.myMotionComboBoxes.counterType = setupMotionComboBoxes.HighSpeedCounterType.pulsed;
                                myESub.myMotionComboBoxes.connCounterPinA = connection.transferConnDataOnly(connIter);
                            }
                            else if (connIter.myMotorControlPinType == motorControlPinType.quadratureInputA)
                            {
                                myESub.myMotionComboBoxes.counterType = setupMotionComboBoxes.HighSpeedCounterType.quadrature;
                                myESub.myMotionComboBoxes.connCounterPinA = connection.transferConnDataOnly(connIter);
                            }
                            else if (connIter.myMotorControlPinType == motorControlPinType.quadratureInputB)
                            {
                                myESub.myMotionComboBoxes.counterType = setupMotionComboBoxes.HighSpeedCounterType.quadrature;
                                myESub.myMotionComboBoxes.connCounterPinB = connection.transferConnDataOnly(connIter);
                            }
                            else if (connIter.myMotorControlPinType == motorControlPinType.stepperOut)
                            {
                                myESub.myMotionComboBoxes.connStepPin = connection.transferConnDataOnly(connIter);
                            }
                            else if (connIter.myMotorControlPinType == motorControlPinType.stepperDirection)
                            {
                                myESub.myMotionComboBoxes.connStepDirection = connection.transferConnDataOnly(connIter);
                            }
                            else if (connIter.myMotorControlPinType == motorControlPinType.stepperOut2)
                            {
                                myESub.myMotionComboBoxes.connStepPin2 = connection.transferConnDataOnly(connIter);
                            }
                            else if (connIter.myMotorControlPinType == motorControlPinType.stepperDirection2)
                            {
                                myESub.myMotionComboBoxes.connStepDirection2 = connection.transferConnDataOnly(connIter);
                            }
                            else if (connIter.myMotorControlPinType == motorControlPinType.stepperOut3)
                            {
                                myESub.myMotionComboBoxes.connStepPin3 = connection.transferConnDataOnly(connIter);
                            }
                            else if (connIter.myMotorControlPinType == motorControlPinType.stepperDirection3)
                            {
                                myESub.myMotionComboBoxes.connStepDirection3 = connection.transferConnDataOnly(connIter);
                            }
                        }
                    }
                }

                //--------------------------------------------------------------------

            }
            else
            {
                // When the file is missing, nothing is registered: the leaf keeps the embed flags
                // and button name set above, and no ESub is created.
                bMissingFile = true;
            }
        }
        /// <summary>
        /// Scans one XML file and returns either sub records or linked sub names, depending on
        /// typesLookingFor. There is no try here, so a missing file, malformed XML or a bad
        /// iObjectInstances number throws to the caller.
        /// </summary>
        public static ArrayList getAttachedSubs(string sInput, subType typesLookingFor)
        {
            ArrayList alToReturn = new ArrayList();
            XmlTextReader textReader = new XmlTextReader(sInput);
            textReader.Normalization = true;
            textReader.XmlResolver = null;
            subNameAndObjectsCount subCountRecord = new subNameAndObjectsCount();
            while (textReader.Read())
            {
                XmlNodeType nType = textReader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    if (textReader.Name == "Subroutine" && typesLookingFor == subType.Sub)
                    {
                        XmlReader xmlSubTree = textReader.ReadSubtree();
                        // **************
                        //read sub tree for extra ESub data
                        // ---------------
                        int atts = textReader.AttributeCount;
                        // Name must come before iObjectInstances in each Subroutine element,
                        // because Name starts a new record and iObjectInstances adds it to the
                        // list. For example, Name="s1" followed by iObjectInstances="3" adds one
                        // record with sName s1 and iObjects 3. A Subroutine element without
                        // iObjectInstances adds nothing.
                        for (int i = 0; i < atts; i++)
                        {
                            textReader.MoveToNextAttribute();
                            switch (textReader.Name)
                            {
                                case "Name":
                                    subCountRecord = new subNameAndObjectsCount();
                                    subCountRecord.sName = textReader.Value;
                                    break;
                                case "iObjectInstances":
                                    // UInt16.Parse accepts 0 to 65535, so a larger or negative
                                    // count throws out of this method.
                                    UInt16 iValue = UInt16.Parse(textReader.Value.ToString());
                                    subCountRecord.iObjects = (int)iValue;
                                    alToReturn.Add(subCountRecord);
                                    break;
                            }
                        }
                    }
                    else if (textReader.Name == "LinkChild" && typesLookingFor == subType.LinkedSub)
                    {
                        XmlReader xmlLinkTree = textReader.ReadSubtree();
                        int atts = textReader.AttributeCount;
                        for (int i = 0; i < atts; i++)
                        {
                            textReader.MoveToNextAttribute();
                            switch (textReader.Name)
                            {
                                case "child":
                                    // Each child attribute value is added as a string, in file
                                    // order, with no check for repeats or for whether the file
                                    // exists.
                                    alToReturn.Add(textReader.Value);
                                    break;
                            }
                        }
                    }
                }
            }
            textReader.Close();
            return alToReturn;
        }
        /// <summary>
        /// Opens one program file into a new Form2, or just activates the window when the path is
        /// already open. bOpeningFiles is true for the duration and is set back to false at the
        /// end.
        /// </summary>
        public static void openProject(string sInputFileFullName, Form1 inputForm1, bool bRecoverFilesInWorkingDirectory)
        {
            inputForm1.bOpeningFiles = true;

            // The already-open test runs first, so backup recovery and both parsing passes happen
            // only for a file that is not yet open.
            Form2 testIfAlreadyOpen = inputForm1.getOpenFile(sInputFileFullName);
            if (testIfAlreadyOpen != null)
            {
                inputForm1.ActiveControl = testIfAlreadyOpen;
                // Do not create a new project.  File is already open.
            }
            else
            {
                FileInfo fileInputInfo = new FileInfo(sInputFileFullName);

                // Recovery, when asked for, runs before the preview pass and the full parse below.
                if (bRecoverFilesInWorkingDirectory) { inputForm1.recoverBackupFiles(fileInputInfo); }

                bool bEsub = false;
                // Extension tests are exact and case-sensitive. ".viol" or ".viof" sets bEsub,
                // ".violes" or ".viofes" sets bIsESub, and ".VIOL" sets neither. Both flags are
                // passed to newProject.
                if (String.Compare(fileInputInfo.Extension, ".viol") == 0 || String.Compare(fileInputInfo.Extension, ".viof") == 0)
                {
                    bEsub = true;
                }
                bool bIsESub = false;
                if (String.Compare(fileInputInfo.Extension, ".violes") == 0 || String.Compare(fileInputInfo.Extension, ".viofes") == 0)
                {
                    bIsESub = true;
                }


                //must pre-scan .viof / .viol to see what type of file to make
                Form2.ProjectType newType = openProjectInnerPreview(sInputFileFullName);
                inputForm1.newProject(sInputFileFullName, false, bEsub, newType, bIsESub);
                // openProjectInner writes into whatever Form2 is ladderWithFocus at this point, so
                // this call must stay after newProject.
                openProjectInner(sInputFileFullName, inputForm1);

                // bOpening is raised only while the window is made visible and is lowered right
                // after.
                inputForm1.bOpening = true;
                inputForm1.ladderWithFocus.Visible = true;
                inputForm1.bOpening = false;
                //
                inputForm1.setupInputParameterCellHeight();
                // Only a file actually opened here is added to the recent list; an already-open
                // file skips this.
                inputForm1.updateRecentFiles(sInputFileFullName);
            }

            // The display update and the flag reset run on both branches.
            inputForm1.openProjectDisplay();
            inputForm1.bOpeningFiles = false;
        }
        /// <summary>
        /// Fills the focused Form2 from one program file in a single pass, sending each element
        /// kind to its own handler and cell elements to openCell. An exception anywhere in the pass
        /// stops reading and shows a message naming the file and the error. The steps after the
        /// catch still run on whatever was read, so a partly read file still gets its rows, history
        /// entry, title and rung layout.
        /// </summary>
        public static void openProjectInner(string sInput, Form1 inputForm1)
        {
            XmlTextReader textReader = new XmlTextReader(sInput);
            textReader.Normalization = true;
            textReader.XmlResolver = null;

            int iFirstScan = 0;

            try
            {
                while (textReader.Read())
                {
                    XmlNodeType nType = textReader.NodeType;
                    iFirstScan++;
                    if (nType == XmlNodeType.Element)
                    {
                        if (textReader.Name == "RenrorioNetworks")
                        {
                            int atts = textReader.AttributeCount;
                            for (int x = 0; x < atts; x++)
                            {
                                textReader.MoveToNextAttribute();
                            }
                        }
                        else if (textReader.Name == "DataLogFile")
                        {
                            // Each Name attribute of a DataLogFile element is appended to the
                            // focused window's alTempDataLogList, so repeated elements give
                            // repeated entries.
                            int atts = textReader.AttributeCount;
                            for (int x = 0; x < atts; x++)
                            {
                                textReader.MoveToNextAttribute();

                                if (textReader.Name == "Name")
                                {
                                    inputForm1.ladderWithFocus.alTempDataLogList.Add(textReader.Value.ToString());
                                }
                            }
                        }
                        else if (textReader.Name == "UnitPlaced")
                        {
                            // Each placed unit is keyed in dictUnitsPlaced by its RungIndex. Its Y
                            // is fixed at 52 and its X is derived from RungIndex: RungIndex 2
                            // gives 33 + (int)(2 * 76) = 185, and 1.5 gives 33 + 114 = 147.
                            XmlReader xmlF2Tree = textReader.ReadSubtree();
                            ConfigUnitsPlaced myConfigUnitsPlaced = new ConfigUnitsPlaced();
                            myConfigUnitsPlaced.myStep = ConfigUnitsPlaced.placementStep.placed;
                            myConfigUnitsPlaced.iY = 52;

                            int atts = textReader.AttributeCount;
                            for (int i = 0; i < atts; i++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "Name":
                                        myConfigUnitsPlaced.sName = textReader.Value;
                                        break;
                                    case "UnitType":
                                        myConfigUnitsPlaced.unitType = ConfigUnitsPlaced.getUnitTypesFromString(textReader.Value);
                                        myConfigUnitsPlaced.bIsCPU = ConfigUnitsPlaced.getIsCPU(myConfigUnitsPlaced.unitType);
                                        break;
                                    case "RungIndex":
                                        // Convert.ToSingle parses with the current culture, so
                                        // whether the file's decimal separator is accepted depends
                                        // on the machine's settings.
                                        myConfigUnitsPlaced.dRungIndex = Convert.ToSingle(textReader.Value);
                                        myConfigUnitsPlaced.iX = 33 + (int)(myConfigUnitsPlaced.dRungIndex * 76d);
                                        break;
                                }
                            }
                            // The subtree reader walks this element and its descendants. Each node
                            // named Keys contributes its Key attribute values to
                            // alKeysToConnections, in file order.
                            while (xmlF2Tree.Read())
                            {
                                if (String.Compare(xmlF2Tree.Name, "Keys") == 0)
                                {
                                    if (xmlF2Tree.Name == "Keys")
                                    {
                                        atts = textReader.AttributeCount;
                                        for (int i = 0; i < atts; i++)
                                        {
                                            xmlF2Tree.MoveToNextAttribute();
                                            if (String.Compare(xmlF2Tree.Name, "Key") == 0)
                                            {
                                                myConfigUnitsPlaced.alKeysToConnections.Add(xmlF2Tree.Value);
                                            }
                                        }
                                    }
                                }
                            }
                            inputForm1.dictUnitsPlaced.Add(myConfigUnitsPlaced.dRungIndex, myConfigUnitsPlaced);
                        }
                        else if (textReader.Name == "Connection")
                        {
                            string sKey = "";
                            connection con = Form1.getConnectionFromReader(textReader, ref sKey);
                            // The key comes back from getConnectionFromReader through ref, as in
                            // openDataLogFile, and the connection goes into the focused window's
                            // local tag dictionary.
                            inputForm1.ladderWithFocus.dictTagsSoftwareLocal.dict.Add(sKey, con);
                        }
                        else if (textReader.Name == "Modbus")
                        {
                            // Within the Modbus subtree, a node named eModbusIDNumber sets the
                            // window's Modbus ID element; other nodes in the subtree are ignored.
                            XmlReader xmlModbusTree = textReader.ReadSubtree();
                            while (xmlModbusTree.Read())
                            {
                                switch (xmlModbusTree.Name)
                                {
                                    case "eModbusIDNumber":
                                        inputForm1.ladderWithFocus.eModbusIDNumber = getElementFromReader(textReader);
                                        break;
                                }
                            }
                        }
                        else if (textReader.Name == "Input")
                        {
                            // Each Input element adds one Element, read from its attributes, to
                            // the window's input list in file order.
                            inputForm1.ladderWithFocus.myConfigInputsData.alElements.Add(getElementFromReader(textReader));
                        }
                        else if (textReader.Name == "noop")
                        {
                            // Each cell element name below equals the name of its cell.types
                            // member and dispatches to openCell with that type. A new cell type
                            // needs both a branch here and a case in openCell before files
                            // containing it can load.
                            openCell(textReader, cell.types.noop, inputForm1);
                        }
                        else if (textReader.Name == "blankHorizontal")
                        {
                            openCell(textReader, cell.types.blankHorizontal, inputForm1);
                        }
                        else if (textReader.Name == "NO")
                        {
                            openCell(textReader, cell.types.NO, inputForm1);
                        }
                        else if (textReader.Name == "NC")
                        {
                            openCell(textReader, cell.types.NC, inputForm1);
                        }
                        else if (textReader.Name == "Rise")
                        {
                            openCell(textReader, cell.types.Rise, inputForm1);
                        }
                        else if (textReader.Name == "Fall")
                        {
                            openCell(textReader, cell.types.Fall, inputForm1);
                        }
                        else if (textReader.Name == "Less")
                        {
                            openCell(textReader, cell.types.Less, inputForm1);
                        }
                        else if (textReader.Name == "LessEqual")
                        {
                            openCell(textReader, cell.types.LessEqual, inputForm1);
                        }
                        else if (textReader.Name == "Greater")
                        {
                            openCell(textReader, cell.types.Greater, inputForm1);
                        }
                        else if (textReader.Name == "GreaterEqual")
                        {
                            openCell(textReader, cell.types.GreaterEqual, inputForm1);
                        }
                        else if (textReader.Name == "Equal")
                        {
                            openCell(textReader, cell.types.Equal, inputForm1);
                        }
                        else if (textReader.Name == "NotEqual")
                        {
                            openCell(textReader, cell.types.NotEqual, inputForm1);
                        }
                        else if (textReader.Name == "TimerCompare")
                        {
                            openCell(textReader, cell.types.TimerCompare, inputForm1);
                        }
                        else if (textReader.Name == "coilSet")
                        {
                            openCell(textReader, cell.types.coilSet, inputForm1);
                        }
                        else if (textReader.Name == "coilReset")
                        {
                            openCell(textReader, cell.types.coilReset, inputForm1);
                        }
                        else if (textReader.Name == "coilOut")
                        {
                            openCell(textReader, cell.types.coilOut, inputForm1);
                        }
                        else if (textReader.Name == "coilLoop")
                        {
                            openCell(textReader, cell.types.coilLoop, inputForm1);
                        }
                        else if (textReader.Name == "coilLoopBreak")
                        {
                            openCell(textReader, cell.types.coilLoopBreak, inputForm1);
                        }
                        else if (textReader.Name == "coilCalc")
                        {
                            openCell(textReader, cell.types.coilCalc, inputForm1);
                        }
                        else if (textReader.Name == "coilCopy")
                        {
                            openCell(textReader, cell.types.coilCopy, inputForm1);
                        }
                        else if (textReader.Name == "coilCounter")
                        {
                            openCell(textReader, cell.types.coilCounter, inputForm1);
                        }
                        else if (textReader.Name == "coilDataLog")
                        {
                            openCell(textReader, cell.types.coilDataLog, inputForm1);
                        }
                        else if (textReader.Name == "coilDrum")
                        {
                            openCell(textReader, cell.types.coilDrum, inputForm1);
                        }
                        else if (textReader.Name == "coilFilter")
                        {
                            openCell(textReader, cell.types.coilFilter, inputForm1);
                        }
                        else if (textReader.Name == "coilShiftRotate")
                        {
                            openCell(textReader, cell.types.coilShiftRotate, inputForm1);
                        }
                        else if (textReader.Name == "coilTimer")
                        {
                            openCell(textReader, cell.types.coilTimer, inputForm1);
                        }
                        else if (textReader.Name == "coilPID")
                        {
                            openCell(textReader, cell.types.coilPID, inputForm1);
                        }
                        else if (textReader.Name == "PWM")
                        {
                            openCell(textReader, cell.types.PWM, inputForm1);
                        }
                        else if (textReader.Name == "coilRamp")
                        {
                            openCell(textReader, cell.types.coilRamp, inputForm1);
                        }
                        else if (textReader.Name == "coilReturn")
                        {
                            openCell(textReader, cell.types.coilReturn, inputForm1);
                        }
                        else if (textReader.Name == "coilScale")
                        {
                            openCell(textReader, cell.types.coilScale, inputForm1);
                        }
                        else if (textReader.Name == "coilSerialComm")
                        {
                            openCell(textReader, cell.types.coilSerialComm, inputForm1);
                        }
                        else if (textReader.Name == "coilStatistics")
                        {
                            openCell(textReader, cell.types.coilStatistics, inputForm1);
                        }
                        else if (textReader.Name == "motionIn")
                        {
                            openCell(textReader, cell.types.motionIn, inputForm1);
                        }
                        else if (textReader.Name == "motionOut")
                        {
                            openCell(textReader, cell.types.motionOut, inputForm1);
                        }
                        else if (textReader.Name == "coilSubroutine")
                        {
                            openCell(textReader, cell.types.coilSubroutine, inputForm1);
                        }
                        else if (textReader.Name == "coilNext")
                        {
                            openCell(textReader, cell.types.coilNext, inputForm1);
                        }
                        else if (textReader.Name == "start")
                        {
                            openCell(textReader, cell.types.start, inputForm1);
                        }
                        else if (textReader.Name == "wireRouter")
                        {
                            openCell(textReader, cell.types.wireRouter, inputForm1);
                        }
                        else if (textReader.Name == "flowComment")
                        {
                            openCell(textReader, cell.types.flowComment, inputForm1);
                        }
                        else if (textReader.Name == "Subroutine")
                        {
                        }
                        else if (textReader.Name == "RemoteConnection")
                        {
                            // Attributes are read with one move before the loop and one at the end
                            // of each pass, which visits the same AttributeCount attributes as the
                            // other handlers. ip goes through IPAddress.Parse and the two
                            // frequencies through UInt16.Parse, so a bad address or a value above
                            // 65535 throws into the catch below.
                            remoteConnection myRC = new remoteConnection();
                            int atts = textReader.AttributeCount;
                            textReader.MoveToNextAttribute();
                            for (int i = 0; i < atts; i++)
                            {
                                if (textReader.Name == "ip")
                                {
                                    myRC.ipRemoteAddress = IPAddress.Parse(textReader.Value.ToString());
                                }
                                else if (textReader.Name == "dataFrequency")
                                {
                                    myRC.uiDataCurrent = UInt16.Parse(textReader.Value.ToString());
                                }
                                else if (textReader.Name == "linkFrequency")
                                {
                                    myRC.uiLinkActive = UInt16.Parse(textReader.Value.ToString());
                                }

                                textReader.MoveToNextAttribute();
                            }
                            //
                            remoteAddressConnection mySubConn = new remoteAddressConnection();
                            // MoveToElement returns from the attributes to the element node, which
                            // ReadSubtree requires; called from an attribute, ReadSubtree throws
                            // InvalidOperationException.
                            textReader.MoveToElement();
                            XmlReader xmlRemoteTree = textReader.ReadSubtree();
                            // Address pairs are built from three children in order. eLocal starts
                            // a new pair, eRemote fills its remote side, and eRemoteFail completes
                            // it and adds it to the connection. A pair without eRemoteFail is
                            // never added.
                            while (xmlRemoteTree.Read())
                            {
                                switch (xmlRemoteTree.Name)
                                {
                                    case "dataFail":
                                        myRC.elDataCurrent = getElementFromReader(textReader);
                                        break;
                                    case "linkFail":
                                        myRC.elLinkActive = getElementFromReader(textReader);
                                        break;
                                    case "eLocal":
                                        mySubConn = new remoteAddressConnection();
                                        mySubConn.localElement = getElementFromReader(textReader);
                                        break;
                                    case "eRemote":
                                        mySubConn.remoteElement = getElementFromReader(textReader);
                                        break;
                                    case "eRemoteFail":
                                        mySubConn.remoteFailBit = getElementFromReader(textReader);
                                        myRC.alRemoteAddressConnections.Add(mySubConn);
                                        break;
                                }
                            }
                            // The remote connection is stored on the focused window's tag set only
                            // after its whole subtree has been read.
                            inputForm1.ladderWithFocus.dictTagsSoftwareLocal.alRemoteConnections.Add(myRC);
                        }
                        else if (textReader.Name == "Wire")
                        {
                            // A wire is added when its iColumn attribute is read, so iRung and
                            // iRow must come before iColumn. A wire element without iColumn is not
                            // added at all.
                            Wire tempWire = new Wire();
                            int atts = textReader.AttributeCount;
                            for (int x = 0; x < atts; x++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "iRung":
                                        tempWire.iRung = System.Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iRow":
                                        tempWire.iRow = System.Convert.ToInt32(textReader.Value);
                                        break;
                                    case "iColumn":
                                        tempWire.iColumn = System.Convert.ToInt32(textReader.Value);
                                        inputForm1.ladderWithFocus.alWires.Add(tempWire);
                                        break;
                                }
                            }
                        }
                        else if (textReader.Name == "Comment")
                        {
                            // A comment is added when sComment is read, so bComment must come
                            // first to take effect. Only the exact text "True" sets it, and an
                            // element without sComment adds nothing.
                            Comment tempComment = new Comment();
                            int atts = textReader.AttributeCount;
                            for (int x = 0; x < atts; x++)
                            {
                                textReader.MoveToNextAttribute();
                                switch (textReader.Name)
                                {
                                    case "bComment":
                                        if (String.Compare(textReader.Value, "True") == 0)
                                        {
                                            tempComment.bComment = true;
                                        }
                                        break;
                                    case "sComment":
                                        tempComment.sComment = textReader.Value;
                                        inputForm1.ladderWithFocus.alComments.Add(tempComment);
                                        break;

                                }
                            }
                        }
                        else if (textReader.Name == "FlowConn")
                        {
                            // From selects an existing cell by its position in alCells, and later
                            // attributes fill that cell; attributes placed before From land on the
                            // new cell created here, which is then dropped. For example, From="3"
                            // followed by Yes="5" sets alCells[3].cellYes to alCells[5]. FlowConn
                            // elements must therefore follow the cells they refer to.
                            int iAtts = textReader.AttributeCount;
                            textReader.MoveToNextAttribute();
                            cell newConn = new cell();
                            for (int i = 0; i < iAtts; i++)
                            {
                                if (textReader.Name == "From")
                                {
                                    // int.Parse accepts only integer text. An index outside
                                    // alCells throws ArgumentOutOfRangeException into the catch
                                    // below, and the rest of the file is not read.
                                    newConn = (cell)inputForm1.ladderWithFocus.alCells[int.Parse(textReader.Value.ToString())];
                                }
                                else if (textReader.Name == "Yes")
                                {
                                    newConn.cellYes = (cell)inputForm1.ladderWithFocus.alCells[int.Parse(textReader.Value.ToString())];
                                }
                                else if (textReader.Name == "dirYesFrom")
                                {
                                    // stringToDirection converts the saved direction text. The
                                    // from and to directions of the Yes and No links are four
                                    // separate fields.
                                    newConn.directionYesFrom = cell.stringToDirection(textReader.Value.ToString());
                                }
                                else if (textReader.Name == "dirYesTo")
                                {
                                    newConn.directionYesTo = cell.stringToDirection(textReader.Value.ToString());
                                }
                                else if (textReader.Name == "No")
                                {
                                    newConn.cellNo = (cell)inputForm1.ladderWithFocus.alCells[int.Parse(textReader.Value.ToString())];
                                }
                                else if (textReader.Name == "dirNoFrom")
                                {
                                    newConn.directionNoFrom = cell.stringToDirection(textReader.Value.ToString());
                                }
                                else if (textReader.Name == "dirNoTo")
                                {
                                    newConn.directionNoTo = cell.stringToDirection(textReader.Value.ToString());
                                }

                                textReader.MoveToNextAttribute();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A read error does not stop the open. The message names the file and the error,
                // and the post-processing below still runs on what was loaded.
                System.Windows.Forms.MessageBox.Show("The file " + sInput + " could not be read completely.\n" + ex.Message);
            }

            textReader.Close();

            // Rows per rung are rebuilt from the loaded cells before the grid and history are
            // refreshed.
            openAdjustRowsInRungs(inputForm1);

            inputForm1.ladderWithFocus.gridChangeOccured();
            // After this history entry, the window's Text is set to the full path. openESub later
            // compares the file name part of that Text to find windows that are already open.
            inputForm1.ladderWithFocus.historyAdd();
            //
            inputForm1.ladderWithFocus.Text = sInput;
            //
            // Readjust data (presumably) after title has been saved.
            //
            inputForm1.ladderWithFocus.adjustRungs(true);
            // not sure what this does, but it could be an artifact of an old bug
            inputForm1.bOpening = true;
            inputForm1.bOpening = false;
            //
            inputForm1.ladderWithFocus.bNewProject = false;
        }
        /// <summary>
        /// Maps a cell type name to cell.types for PointerData records, its only caller. Matching
        /// is exact and case-sensitive. Names with no test below, including noop, blankHorizontal
        /// and coilDataLog, return cell.types.none.
        /// </summary>
        private static cell.types stringToCellTypes(string sInput)
        {
            if (sInput == "NO")
            {
                return cell.types.NO;
            }
            if (sInput == "NC")
            {
                return cell.types.NC;
            }
            if (sInput == "Rise")
            {
                return cell.types.Rise;
            }
            if (sInput == "Fall")
            {
                return cell.types.Fall;
            }
            if (sInput == "Less")
            {
                return cell.types.Less;
            }
            if (sInput == "LessEqual")
            {
                return cell.types.LessEqual;
            }
            if (sInput == "Greater")
            {
                return cell.types.Greater;
            }
            if (sInput == "GreaterEqual")
            {
                return cell.types.GreaterEqual;
            }
            if (sInput == "Equal")
            {
                return cell.types.Equal;
            }
            if (sInput == "NotEqual")
            {
                return cell.types.NotEqual;
            }
            if (sInput == "TimerCompare")
            {
                return cell.types.TimerCompare;
            }
            if (sInput == "coilSet")
            {
                return cell.types.coilSet;
            }

            if (sInput == "coilReset")
            {
                return cell.types.coilReset;
            }
            if (sInput == "coilOut")
            {
                return cell.types.coilOut;
            }
            if (sInput == "coilLoop")
            {
                return cell.types.coilLoop;
            }
            if (sInput == "coilLoopBreak")
            {
                return cell.types.coilLoopBreak;
            }
            if (sInput == "coilCalc")
            {
                return cell.types.coilCalc;
            }
            if (sInput == "coilCopy")
            {
                return cell.types.coilCopy;
            }
            if (sInput == "coilCounter")
            {
                return cell.types.coilCounter;
            }
            if (sInput == "coilDrum")
            {
                return cell.types.coilDrum;
            }
            if (sInput == "coilFilter")
            {
                return cell.types.coilFilter;
            }
            if (sInput == "coilShiftRotate")
            {
                return cell.types.coilShiftRotate;
            }
            if (sInput == "coilTimer")
            {
                return cell.types.coilTimer;
            }
            if (sInput == "coilPID")
            {
                return cell.types.coilPID;
            }
            if (sInput == "PWM")
            {
                return cell.types.PWM;
            }
            if (sInput == "coilRamp")
            {
                return cell.types.coilRamp;
            }
            if (sInput == "coilReturn")
            {
                return cell.types.coilReturn;
            }
            if (sInput == "coilSerialComm")
            {
                return cell.types.coilSerialComm;
            }
            if (sInput == "coilScale")
            {
                return cell.types.coilScale;
            }
            if (sInput == "coilStatistics")
            {
                return cell.types.coilStatistics;
            }
            if (sInput == "motionIn")
            {
                return cell.types.motionIn;
            }
            if (sInput == "motionOut")
            {
                return cell.types.motionOut;
            }
            if (sInput == "coilSubroutine")
            {
                return cell.types.coilSubroutine;
            }
            if (sInput == "coilNext")
            {
                return cell.types.coilNext;
            }
            if (sInput == "start")
            {
                return cell.types.start;
            }
            if (sInput == "wireRouter")
            {
                return cell.types.wireRouter;
            }
            if (sInput == "flowComment")
            {
                return cell.types.flowComment;
            }
            return cell.types.none;
        }
        /// <summary>
        /// For ladder projects only, grows alRowsInRungs so that entry r-1 holds the largest row
        /// seen for rung r; the list is extended, not cleared. Starting empty, cells at (rung 1,
        /// row 0), (rung 3, row 2) and (rung 1, row 4) work out as follows. The first adds 0. The
        /// second adds 2 twice, filling rung 2 with rung 3's row. The third raises entry 0 to 4,
        /// giving [4, 2, 2]. Cells on rung 0 never change the list.
        /// </summary>
        private static void openAdjustRowsInRungs(Form1 inputForm1)
        {
            if (inputForm1.ladderWithFocus.myType == Form2.ProjectType.LadderLogic)
            {
                for (int i = 0; i < inputForm1.ladderWithFocus.alCells.Count; i++)
                {
                    cell cTemp = (cell)inputForm1.ladderWithFocus.alCells[i];
                    // Pads the list until it has an entry for every rung up to this cell's rung,
                    // using this cell's row for each new entry.
                    while (cTemp.iRung > inputForm1.ladderWithFocus.alRowsInRungs.Count)
                    {
                        inputForm1.ladderWithFocus.alRowsInRungs.Add(cTemp.iRow);
                    }
                    // Entries are boxed ints, hence the cast. The test keeps each entry at the
                    // maximum row rather than the last row seen.
                    if (cTemp.iRung > 0 && (int)inputForm1.ladderWithFocus.alRowsInRungs[cTemp.iRung - 1] < cTemp.iRow)
                    {
                        inputForm1.ladderWithFocus.alRowsInRungs[cTemp.iRung - 1] = cTemp.iRow;
                    }
                }
            }
        }
        /// <summary>
        /// Builds one cell from the current element and adds it to the focused window. Every
        /// attribute goes through setCellLocationDetails, so layout values can appear in any order
        /// alongside type-specific attributes. Cases that hold addresses walk the element's subtree
        /// and read each named child with getElementFromReader. A type with no case here is added
        /// with only its type and bPlaced set. There is no catch here, so a bad number throws into
        /// openProjectInner's catch.
        /// </summary>
        private static void openCell(XmlTextReader textReader, cell.types inputType, Form1 inputForm1)
        {
            cell tempCell = new cell();

            tempCell.CellType = inputType;
            tempCell.bPlaced = true;

            XmlReader xmlTree;

            switch (tempCell.CellType)
            {
                case cell.types.coilReturn:
                case cell.types.coilLoopBreak:
                case cell.types.coilNext:
                case cell.types.blankHorizontal:
                case cell.types.wireRouter:
                case cell.types.start:

                    // These types carry only layout attributes; no child elements are read for
                    // them.
                    xmlTree = textReader.ReadSubtree();
                    int atts = textReader.AttributeCount;
                    for (int i = 0; i < atts; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                    }
                    break;

                case cell.types.Less:
                case cell.types.Greater:
                case cell.types.LessEqual:
                case cell.types.GreaterEqual:
                case cell.types.Equal:
                case cell.types.NotEqual:
                    //
                    // this one is different becuase it is the elements of the cell
                    // who must switch themselves
                    ConnectionDouble myConnectionDoubleTemp = new ConnectionDouble();
                    // The payload is attached before reading, so the children read below fill the
                    // object the cell already holds.
                    tempCell.specific = myConnectionDoubleTemp;
                    xmlTree = textReader.ReadSubtree();
                    int attsCompare = textReader.AttributeCount;
                    for (int i = 0; i < attsCompare; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                    }
                    // The subtree reader visits this element and every descendant. eAddress1 and
                    // eAddress2 children fill the two sides of the comparison, and other node
                    // names are ignored.
                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eAddress1":
                                myConnectionDoubleTemp.eAddress1 = getElementFromReader(xmlTree);
                                break;
                            case "eAddress2":
                                myConnectionDoubleTemp.eAddress2 = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;

                case cell.types.NC:
                case cell.types.NO:
                case cell.types.Rise:
                case cell.types.Fall:
                case cell.types.coilOut:
                case cell.types.coilSet:
                case cell.types.coilReset:
                case cell.types.noop:
                    // Contacts, coils and noop share a single-address payload filled from an
                    // eAddress1 child; a later eAddress1 child replaces an earlier one.
                    ConnectionSingle myConnectionSingleTemp = new ConnectionSingle();
                    tempCell.specific = myConnectionSingleTemp;

                    xmlTree = textReader.ReadSubtree();
                    int attsContact = textReader.AttributeCount;
                    for (int i = 0; i < attsContact; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                    }

                    while (xmlTree.Read())
                    {
                        if (xmlTree.Name == "eAddress1")
                        {
                            myConnectionSingleTemp.eAddress1 = getElementFromReader(xmlTree);
                        }
                    }
                    break;


                case cell.types.flowComment:
                    NoteData myNoteDataTemp = new NoteData();
                    xmlTree = textReader.ReadSubtree();
                    int attsNote = textReader.AttributeCount;
                    for (int i = 0; i < attsNote; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        // Note text attributes are tested in the same loop as the layout ones,
                        // since each attribute is offered to both.
                        switch (textReader.Name)
                        {
                            case "sTextUnformatted":
                                myNoteDataTemp.sTextUnformatted = textReader.Value;
                                break;
                            case "sText":
                                myNoteDataTemp.sText = textReader.Value;
                                break;
                        }
                    }
                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            // Each direction flag is stored as a child element whose first
                            // attribute holds the value, whatever that attribute is named. A bDown
                            // child whose first attribute holds True sets bDown, and a child with
                            // no attributes reads as false because the element's own Value is
                            // empty.
                            case "bDown":
                                xmlTree.MoveToNextAttribute();
                                myNoteDataTemp.bDown = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "bLeft":
                                xmlTree.MoveToNextAttribute();
                                myNoteDataTemp.bLeft = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "bLeftDown":
                                xmlTree.MoveToNextAttribute();
                                myNoteDataTemp.bLeftDown = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "bLeftUp":
                                xmlTree.MoveToNextAttribute();
                                myNoteDataTemp.bLeftUp = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "bRight":
                                xmlTree.MoveToNextAttribute();
                                myNoteDataTemp.bRight = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "bRightDown":
                                xmlTree.MoveToNextAttribute();
                                myNoteDataTemp.bRightDown = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "bRightUp":
                                xmlTree.MoveToNextAttribute();
                                myNoteDataTemp.bRightUp = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "bUp":
                                xmlTree.MoveToNextAttribute();
                                myNoteDataTemp.bUp = readValueTrueFalse(xmlTree.Value);
                                break;
                        }
                    }
                    tempCell.specific = myNoteDataTemp;
                    break;

                case cell.types.coilLoop:
                    LoopData myLoopDataTemp = new LoopData();
                    xmlTree = textReader.ReadSubtree();

                    int attsLoop = textReader.AttributeCount;
                    for (int i = 0; i < attsLoop; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        // iLoop is the only loop setting read; without the attribute, the LoopData
                        // default stays.
                        if (textReader.Name == "iLoop")
                        {
                            myLoopDataTemp.iLoop = Convert.ToInt32(textReader.Value);
                        }
                    }

                    tempCell.specific = myLoopDataTemp;
                    break;

                case cell.types.coilCalc:
                    CalcData myCalcDataTemp = new CalcData();
                    tempCell.specific = myCalcDataTemp;

                    xmlTree = textReader.ReadSubtree();

                    int attsCalc = textReader.AttributeCount;
                    for (int i = 0; i < attsCalc; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eStoreIn":
                                myCalcDataTemp.eStoreIn = getElementFromReader(xmlTree);
                                break;
                            // Each mathElement child is appended as it is met, so alElementMath
                            // keeps the file's order.
                            case "mathElement":
                                Element eTemp = new Element();
                                eTemp = getElementFromReader(xmlTree);
                                myCalcDataTemp.alElementMath.Add(eTemp);
                                break;
                        }
                    }
                    break;

                case cell.types.coilDataLog:
                    DataLogToolData newDataLog = new DataLogToolData();
                    tempCell.specific = newDataLog;
                    xmlTree = textReader.ReadSubtree();
                    int attsDataLog = textReader.AttributeCount;

                    for (int i = 0; i < attsDataLog; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        switch (textReader.Name)
                        {
                            case "myDataLogToolType":
                                // The tool type is matched against the enum member names
                                // readRequest, transfer and write; other text leaves the
                                // DataLogToolData default.
                                if (String.Compare(textReader.Value.ToString(), DataLogToolData.dataLogToolType.readRequest.ToString()) == 0)
                                {
                                    newDataLog.myDataLogToolType = DataLogToolData.dataLogToolType.readRequest;
                                }
                                else if (String.Compare(textReader.Value.ToString(), DataLogToolData.dataLogToolType.transfer.ToString()) == 0)
                                {
                                    newDataLog.myDataLogToolType = DataLogToolData.dataLogToolType.transfer;
                                }
                                else if (String.Compare(textReader.Value.ToString(), DataLogToolData.dataLogToolType.write.ToString()) == 0)
                                {
                                    newDataLog.myDataLogToolType = DataLogToolData.dataLogToolType.write;
                                }
                                break;
                            case "Log":
                                newDataLog.sLog = textReader.Value.ToString();
                                break;
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eRecordNumber":
                                newDataLog.eRecordNumber = getElementFromReader(xmlTree);
                                break;
                            case "eReadyBit":
                                newDataLog.eReadyBit = getElementFromReader(xmlTree);
                                break;
                            case "eErrorBit":
                                newDataLog.eErrorBit = getElementFromReader(xmlTree);
                                break;
                            // eElement children are appended in order, while each date and time
                            // child replaces a single field.
                            case "eElement":
                                newDataLog.alElements.Add(getElementFromReader(xmlTree));
                                break;
                            case "eYear":
                                newDataLog.eYear = getElementFromReader(xmlTree);
                                break;
                            case "eMonth":
                                newDataLog.eMonth = getElementFromReader(xmlTree);
                                break;
                            case "eDay":
                                newDataLog.eDay = getElementFromReader(xmlTree);
                                break;
                            case "eHour":
                                newDataLog.eHour = getElementFromReader(xmlTree);
                                break;
                            case "eMinute":
                                newDataLog.eMinute = getElementFromReader(xmlTree);
                                break;
                            case "eSecond":
                                newDataLog.eSecond = getElementFromReader(xmlTree);
                                break;
                            case "eWeekDay":
                                newDataLog.eWeekDay = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;

                case cell.types.coilCopy:
                    CopyData myCopyDataTemp = new CopyData();
                    tempCell.specific = myCopyDataTemp;

                    xmlTree = textReader.ReadSubtree();

                    int attsCopy = textReader.AttributeCount;
                    for (int i = 0; i < attsCopy; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        if (textReader.Name == "CopyType")
                        {
                            switch (textReader.Value)
                            {
                                // CopyType standard, pack or unpack selects the copy mode; other
                                // text keeps the CopyData default.
                                case "standard":
                                    myCopyDataTemp.myType = CopyData.copyType.standard;
                                    break;
                                case "pack":
                                    myCopyDataTemp.myType = CopyData.copyType.pack;
                                    break;
                                case "unpack":
                                    myCopyDataTemp.myType = CopyData.copyType.unpack;
                                    break;
                            }
                        }
                    }
                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            // Source and destination children go to separate lists, each in file
                            // order.
                            case "eKeySource":
                                myCopyDataTemp.alElementSource.Add(getElementFromReader(xmlTree));
                                break;
                            case "eKeyDestination":
                                myCopyDataTemp.alElementDestination.Add(getElementFromReader(xmlTree));
                                break;
                        }
                    }
                    break;

                case cell.types.coilCounter:
                    counterDataRemix myCounterDataTemp = new counterDataRemix();
                    tempCell.specific = myCounterDataTemp;

                    xmlTree = textReader.ReadSubtree();

                    int attsCounter = textReader.AttributeCount;
                    for (int i = 0; i < attsCounter; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        // direction Up, Down or Stop sets the counter direction; other text keeps
                        // the default.
                        if (textReader.Name == "direction")
                        {
                            xmlTree.MoveToNextAttribute();
                            if (textReader.Value == "Up")
                            {
                                myCounterDataTemp.direction = counterDataRemix.counterDirection.Up;
                            }
                            else if (textReader.Value == "Down")
                            {
                                myCounterDataTemp.direction = counterDataRemix.counterDirection.Down;
                            }
                            else if (textReader.Value == "Stop")
                            {
                                myCounterDataTemp.direction = counterDataRemix.counterDirection.Stop;
                            }
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eCounter":
                                myCounterDataTemp.eCounter = getElementFromReader(xmlTree);
                                break;
                            case "eBitCausesCount":
                                myCounterDataTemp.eBitCausesCount = getElementFromReader(xmlTree);
                                break;
                            // bRisingEdgeTrigger is read from the first attribute of its child, as
                            // the note flags are.
                            case "bRisingEdgeTrigger":
                                xmlTree.MoveToNextAttribute();
                                myCounterDataTemp.bRisingEdgeTrigger = readValueTrueFalse(xmlTree.Value);
                                break;
                        }
                    }
                    break;

                case cell.types.coilDrum:
                    DrumData myDrumDataTemp = new DrumData();
                    // initializeDrumData runs before any output child is read, because the
                    // alKeyOutputs cases below assign slots 0 to 15 by index and need those slots
                    // to exist.
                    DrumData.initializeDrumData(myDrumDataTemp);
                    tempCell.specific = myDrumDataTemp;

                    xmlTree = textReader.ReadSubtree();

                    int attsDrum = textReader.AttributeCount;
                    for (int i = 0; i < attsDrum; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        if (textReader.Name == "timeUnit")
                        {
                            myDrumDataTemp.timeUnit = Units.getTimerUnits(textReader.Value);
                        }
                    }


                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "bContinuousMode":
                                xmlTree.MoveToNextAttribute();
                                myDrumDataTemp.bContinuousMode = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "eKeyCompletionBit":
                                myDrumDataTemp.eKeyCompletionBit = getElementFromReader(xmlTree);
                                break;
                            case "eKeyCurrentStep":
                                myDrumDataTemp.eKeyCurrentStep = getElementFromReader(xmlTree);
                                break;
                            case "eKeyLoopCount":
                                myDrumDataTemp.eKeyLoopCount = getElementFromReader(xmlTree);
                                break;
                            case "eKeyTimerValue":
                                myDrumDataTemp.eKeyTimerValue = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs0":
                                // Each alKeyOutputsN child marks column N valid and sets its
                                // output. Columns without a child keep the values
                                // initializeDrumData gave them, so a drum saved with children for
                                // columns 0 and 2 gets only those two marked valid by this loop.
                                myDrumDataTemp.alColumnsValid[0] = true;
                                myDrumDataTemp.alElementOutputs[0] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs1":
                                myDrumDataTemp.alColumnsValid[1] = true;
                                myDrumDataTemp.alElementOutputs[1] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs2":
                                myDrumDataTemp.alColumnsValid[2] = true;
                                myDrumDataTemp.alElementOutputs[2] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs3":
                                myDrumDataTemp.alColumnsValid[3] = true;
                                myDrumDataTemp.alElementOutputs[3] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs4":
                                myDrumDataTemp.alColumnsValid[4] = true;
                                myDrumDataTemp.alElementOutputs[4] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs5":
                                myDrumDataTemp.alColumnsValid[5] = true;
                                myDrumDataTemp.alElementOutputs[5] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs6":
                                myDrumDataTemp.alColumnsValid[6] = true;
                                myDrumDataTemp.alElementOutputs[6] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs7":
                                myDrumDataTemp.alColumnsValid[7] = true;
                                myDrumDataTemp.alElementOutputs[7] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs8":
                                myDrumDataTemp.alColumnsValid[8] = true;
                                myDrumDataTemp.alElementOutputs[8] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs9":
                                myDrumDataTemp.alColumnsValid[9] = true;
                                myDrumDataTemp.alElementOutputs[9] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs10":
                                myDrumDataTemp.alColumnsValid[10] = true;
                                myDrumDataTemp.alElementOutputs[10] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs11":
                                myDrumDataTemp.alColumnsValid[11] = true;
                                myDrumDataTemp.alElementOutputs[11] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs12":
                                myDrumDataTemp.alColumnsValid[12] = true;
                                myDrumDataTemp.alElementOutputs[12] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs13":
                                myDrumDataTemp.alColumnsValid[13] = true;
                                myDrumDataTemp.alElementOutputs[13] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs14":
                                myDrumDataTemp.alColumnsValid[14] = true;
                                myDrumDataTemp.alElementOutputs[14] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyOutputs15":
                                myDrumDataTemp.alColumnsValid[15] = true;
                                myDrumDataTemp.alElementOutputs[15] = getElementFromReader(xmlTree);
                                break;
                            case "alKeyEvent":
                                // Drum events are handed to Form1.getElementDrumEventFromReader
                                // together with the drum data by ref.
                                inputForm1.getElementDrumEventFromReader(xmlTree, ref myDrumDataTemp);
                                break;
                        }
                    }
                    break;

                case cell.types.coilFilter:
                    FilterData myFilterDataTemp = new FilterData();
                    tempCell.specific = myFilterDataTemp;

                    xmlTree = textReader.ReadSubtree();

                    int attsFilter = textReader.AttributeCount;
                    for (int i = 0; i < attsFilter; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        switch (textReader.Name)
                        {
                            case "filterMode":
                                // Only "stop" selects the stop mode; any other filterMode text,
                                // empty included, selects start.
                                if (String.Compare(textReader.Value, "stop") == 0)
                                {
                                    myFilterDataTemp.mode = FilterData.FilterMode.stop;
                                }
                                else
                                {
                                    myFilterDataTemp.mode = FilterData.FilterMode.start;
                                }
                                break;
                            case "iWeight":
                                myFilterDataTemp.iWeight = Convert.ToInt32(textReader.Value);
                                break;
                            case "timeUnit":
                                myFilterDataTemp.timeUnit = Units.getTimerUnits(textReader.Value);
                                break;
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eKeyInput":
                                myFilterDataTemp.eKeyInput = getElementFromReader(xmlTree);
                                break;
                            case "eKeyOutput":
                                myFilterDataTemp.eKeyOutput = getElementFromReader(xmlTree);
                                break;
                            case "eKeyTimeBetweenSamples":
                                myFilterDataTemp.eKeyTimeBetweenSamples = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;

                case cell.types.PWM:
                    PWMData myPWMDataTemp = new PWMData();
                    tempCell.specific = myPWMDataTemp;

                    xmlTree = textReader.ReadSubtree();

                    int attsPWM = textReader.AttributeCount;
                    for (int i = 0; i < attsPWM; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        if (textReader.Name == "myPWMType")
                        {
                            // PWMData.StringToPWMType converts the saved text to the PWM type.
                            myPWMDataTemp.myPWMType = PWMData.StringToPWMType(textReader.Value);
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "ePeriod":
                                myPWMDataTemp.ePeriod = getElementFromReader(xmlTree);
                                break;
                            case "eOutput":
                                myPWMDataTemp.eOutput = getElementFromReader(xmlTree);
                                break;
                            case "eOnTime":
                                myPWMDataTemp.eOnTime = getElementFromReader(xmlTree);
                                break;
                            case "eNumOfPulses":
                                myPWMDataTemp.eNumOfPulses = getElementFromReader(xmlTree);
                                break;
                            case "bContinuous":
                                textReader.MoveToNextAttribute();
                                myPWMDataTemp.bContinuous = readValueTrueFalse(xmlTree.Value);
                                break;
                        }
                    }
                    break;

                case cell.types.coilPID:
                    PIDData myPIDDataTemp = new PIDData();
                    tempCell.specific = myPIDDataTemp;

                    xmlTree = textReader.ReadSubtree();

                    int attsPID = textReader.AttributeCount;
                    for (int i = 0; i < attsPID; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        if (textReader.Name == "iSampleRate")
                        {
                            myPIDDataTemp.iSampleRate = Convert.ToInt32(textReader.Value);
                        }
                        else if (textReader.Name == "myPIDType")
                        {
                            // startContinue, Reset and Pause are matched exactly; other text keeps
                            // the PIDData default.
                            if (String.Compare(textReader.Value, "startContinue") == 0)
                            {
                                myPIDDataTemp.myPIDType = PIDData.PIDType.startContinue;
                            }
                            else if (String.Compare(textReader.Value, "Reset") == 0)
                            {
                                myPIDDataTemp.myPIDType = PIDData.PIDType.Reset;
                            }
                            else if (String.Compare(textReader.Value, "Pause") == 0)
                            {
                                myPIDDataTemp.myPIDType = PIDData.PIDType.Pause;
                            }
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "bFreezeBias":
                                textReader.MoveToNextAttribute();
                                myPIDDataTemp.bFreezeBias = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "eKeyDerivative":
                                myPIDDataTemp.eKeyDerivative = getElementFromReader(xmlTree);
                                break;
                            case "eKeyInputMax":
                                myPIDDataTemp.eKeyInputMax = getElementFromReader(xmlTree);
                                break;
                            case "eKeyInputMin":
                                myPIDDataTemp.eKeyInputMin = getElementFromReader(xmlTree);
                                break;
                            case "eKeyIntegral":
                                myPIDDataTemp.eKeyIntegral = getElementFromReader(xmlTree);
                                break;
                            case "eKeyResetValue":
                                myPIDDataTemp.eKeyResetValue = getElementFromReader(xmlTree);
                                break;
                            case "eKeyOutput":
                                myPIDDataTemp.eKeyOutput = getElementFromReader(xmlTree);
                                break;
                            case "eKeyOutputMax":
                                myPIDDataTemp.eKeyOutputMax = getElementFromReader(xmlTree);
                                break;
                            case "eKeyOutputMin":
                                myPIDDataTemp.eKeyOutputMin = getElementFromReader(xmlTree);
                                break;
                            case "eKeyProcessVariable":
                                myPIDDataTemp.eKeyProcessVariable = getElementFromReader(xmlTree);
                                break;
                            case "eKeyProportional":
                                myPIDDataTemp.eKeyProportional = getElementFromReader(xmlTree);
                                break;
                            case "eKeySetPoint":
                                myPIDDataTemp.eKeySetPoint = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;

                case cell.types.coilRamp:
                    //
                    rampData myRampDataTemp = new rampData();
                    tempCell.specific = myRampDataTemp;

                    xmlTree = textReader.ReadSubtree();

                    int attsRamp = textReader.AttributeCount;
                    for (int i = 0; i < attsRamp; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        if (textReader.Name == "myRampType")
                        {
                            // rampData.StringToRampType converts the saved ramp type; the four
                            // address children follow in the subtree.
                            myRampDataTemp.myRampType = rampData.StringToRampType(textReader.Value);
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eAccelerationRate":
                                myRampDataTemp.eAccelerationRate = getElementFromReader(xmlTree);
                                break;
                            case "eRampTo":
                                myRampDataTemp.eRampTo = getElementFromReader(xmlTree);
                                break;
                            case "eOutput":
                                myRampDataTemp.eOutput = getElementFromReader(xmlTree);
                                break;
                            case "eSoftStartLength":
                                myRampDataTemp.eSoftStartLength = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;

                case cell.types.coilScale:
                    //
                    ScaleData myScaleDataTemp = new ScaleData();
                    tempCell.specific = myScaleDataTemp;
                    xmlTree = textReader.ReadSubtree();

                    int attsScale = textReader.AttributeCount;
                    for (int i = 0; i < attsScale; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eInput":
                                myScaleDataTemp.eInput = getElementFromReader(xmlTree);
                                break;
                            case "eOutput":
                                myScaleDataTemp.eOutput = getElementFromReader(xmlTree);
                                break;
                            // Input and output values are appended to two lists in file order, one
                            // entry per child.
                            case "eInputValue":
                                myScaleDataTemp.alElementInputValues.Add(getElementFromReader(xmlTree));
                                break;
                            case "eOutputValue":
                                myScaleDataTemp.alElementOutputValues.Add(getElementFromReader(xmlTree));
                                break;
                        }
                    }
                    break;

                case cell.types.coilShiftRotate:
                    //
                    shiftRotateData myShiftRotateData = new shiftRotateData();
                    tempCell.specific = myShiftRotateData;

                    xmlTree = textReader.ReadSubtree();

                    int attsShiftRotate = textReader.AttributeCount;
                    for (int i = 0; i < attsShiftRotate; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        switch (textReader.Name)
                        {
                            case "mySRType":
                                // Shift or Rotate and Left or Right are matched exactly; other
                                // text keeps the shiftRotateData defaults.
                                if (String.Compare(textReader.Value, "Shift") == 0)
                                {
                                    myShiftRotateData.mySRType = shiftRotateData.ShiftRotateType.Shift;
                                }
                                else if (String.Compare(textReader.Value, "Rotate") == 0)
                                {
                                    myShiftRotateData.mySRType = shiftRotateData.ShiftRotateType.Rotate;
                                }
                                break;
                            case "myDirection":
                                if (String.Compare(textReader.Value, "Left") == 0)
                                {
                                    myShiftRotateData.myDirection = shiftRotateData.Direction.Left;
                                }
                                else if (String.Compare(textReader.Value, "Right") == 0)
                                {
                                    myShiftRotateData.myDirection = shiftRotateData.Direction.Right;
                                }
                                break;
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            // bExcludeSignBit is read from the first attribute of its child.
                            case "bExcludeSignBit":
                                xmlTree.MoveToNextAttribute();
                                myShiftRotateData.bExcludeSignBit = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "eInputBit":
                                myShiftRotateData.eInputBit = getElementFromReader(xmlTree);
                                break;
                            case "eNumberOfBits":
                                myShiftRotateData.eNumberOfBits = getElementFromReader(xmlTree);
                                break;
                            case "eOutput":
                                myShiftRotateData.eOutput = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;

                case cell.types.coilStatistics:
                    //
                    StatisticsData myStatisticsData = new StatisticsData();
                    tempCell.specific = myStatisticsData;

                    xmlTree = textReader.ReadSubtree();

                    int attsStatistics = textReader.AttributeCount;
                    for (int i = 0; i < attsStatistics; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        if (textReader.Name == "myType")
                        {
                            // single and multiple are matched exactly; other text keeps the
                            // default type.
                            if (String.Compare(textReader.Value, "single") == 0)
                            {
                                myStatisticsData.myType = StatisticsData.Type.single;
                            }
                            else if (String.Compare(textReader.Value, "multiple") == 0)
                            {
                                myStatisticsData.myType = StatisticsData.Type.multiple;
                            }
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eAverage":
                                myStatisticsData.eAverage = getElementFromReader(xmlTree);
                                break;
                            case "eMaximum":
                                myStatisticsData.eMaximum = getElementFromReader(xmlTree);
                                break;
                            case "eMedian":
                                myStatisticsData.eMedian = getElementFromReader(xmlTree);
                                break;
                            case "eMinimum":
                                myStatisticsData.eMinimum = getElementFromReader(xmlTree);
                                break;
                            // Each eInput child is appended in file order, while average, maximum,
                            // median and minimum each set one field.
                            case "eInput":
                                myStatisticsData.alInputElements.Add(getElementFromReader(xmlTree));
                                break;
                        }
                    }
                    break;

                case cell.types.coilSerialComm:
                    //
                    SerialData mySerialData = new SerialData();
                    tempCell.specific = mySerialData;

                    xmlTree = textReader.ReadSubtree();

                    int attsSerialComm = textReader.AttributeCount;
                    for (int i = 0; i < attsSerialComm; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        switch (textReader.Name)
                        {
                            case "sSerialPort":
                                mySerialData.sSerialPort = textReader.Value;
                                break;
                            case "mySerialMsgType":
                                // Send and Receive are matched exactly; other text keeps the
                                // default message type.
                                if (String.Compare(textReader.Value, "Send") == 0)
                                {
                                    mySerialData.mySerialMsgType = SerialData.SerialMessageType.Send;
                                }
                                else if (String.Compare(textReader.Value, "Receive") == 0)
                                {
                                    mySerialData.mySerialMsgType = SerialData.SerialMessageType.Receive;
                                }
                                break;
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eSendArray":
                                mySerialData.eSendArray = getElementFromReader(xmlTree);
                                break;
                            case "eSendDoneBit":
                                mySerialData.eSendDoneBit = getElementFromReader(xmlTree);
                                break;
                            case "eSendNumberOfBytes":
                                mySerialData.eSendNumberOfBytes = getElementFromReader(xmlTree);
                                break;
                            case "eReceiveBytesRX":
                                mySerialData.eReceiveBytesRX = getElementFromReader(xmlTree);
                                break;
                            case "eReceiveArray":
                                mySerialData.eReceiveArray = getElementFromReader(xmlTree);
                                break;
                            case "eReceiveAvailableBit":
                                mySerialData.eReceiveAvailableBit = getElementFromReader(xmlTree);
                                break;
                            case "eReceiveMinBreak":
                                mySerialData.eReceiveMinBreak = getElementFromReader(xmlTree);
                                break;
                            case "eReceiveStartChar":
                                mySerialData.eReceiveStartChar = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;

                case cell.types.coilSubroutine:
                    //
                    SubOutData mySubOutData = new SubOutData();
                    tempCell.specific = mySubOutData;

                    xmlTree = textReader.ReadSubtree();

                    int attsSubroutine = textReader.AttributeCount;
                    for (int i = 0; i < attsSubroutine; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        switch (textReader.Name)
                        {
                            // SubroutineName fills sFileNameShort, and sEmbeddedDevice is copied
                            // as text.
                            case "SubroutineName":
                                mySubOutData.sFileNameShort = textReader.Value;
                                break;
                            case "sEmbeddedDevice":
                                mySubOutData.sEmbeddedDevice = textReader.Value;
                                break;
                            case "bIsEmbeddedSub":
                                xmlTree.MoveToNextAttribute();
                                mySubOutData.bIsEmbeddedSub = readValueTrueFalse(textReader.Value);
                                break;
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eKeyDataSetNumber":
                                mySubOutData.eKeyDataSetNumber = getElementFromReader(xmlTree);
                                break;
                            // eLocal, eSub and bPassByRefOrFromEmbedded children are appended to
                            // three separate lists in file order, so the n-th entry of each list
                            // comes from the n-th child of that kind.
                            case "eLocal":
                                mySubOutData.alElementKeys.Add(getElementFromReader(xmlTree));
                                break;
                            case "eSub":
                                mySubOutData.alElementSubKeys.Add(getElementFromReader(xmlTree));
                                break;
                            case "bPassByRefOrFromEmbedded":
                                xmlTree.MoveToNextAttribute();
                                mySubOutData.alIsPassedByRefOrFromEmbedded.Add(readValueTrueFalse(xmlTree.Value));
                                break;
                        }
                    }
                    break;

                case cell.types.TimerCompare:
                    //
                    TimerCompareData myTimerCompareData = new TimerCompareData();
                    tempCell.specific = myTimerCompareData;

                    xmlTree = textReader.ReadSubtree();
                    int attsTimerCompare = textReader.AttributeCount;
                    for (int i = 0; i < attsTimerCompare; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        switch (textReader.Name)
                        {
                            case "timeUnit":
                                // Units.getTimerUnits converts the time unit, and
                                // TimerCompareData.StringToTimerCompareType converts the compare
                                // type.
                                myTimerCompareData.timeUnit = Units.getTimerUnits(textReader.Value);
                                break;
                            case "timerCompareType":
                                myTimerCompareData.timerCompareType = TimerCompareData.StringToTimerCompareType(textReader.Value);
                                break;
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eKeyTimerValue":
                                myTimerCompareData.eKeyTimerValue = getElementFromReader(xmlTree);
                                break;
                            case "eKeyDuration":
                                myTimerCompareData.eKeyDuration = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;

                case cell.types.motionIn:
                    //
                    MotionInData myMotionInData = new MotionInData();
                    tempCell.specific = myMotionInData;

                    xmlTree = textReader.ReadSubtree();
                    int attsMotionIn = textReader.AttributeCount;
                    for (int i = 0; i < attsMotionIn; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        switch (textReader.Name)
                        {
                            case "myAction":
                                // The action and the count cause are converted by MotionInData
                                // helpers; eCountValue is the only child read.
                                myMotionInData.myAction = MotionInData.StringToMotionInAction(textReader.Value);
                                break;
                            case "myCauseToCount":
                                myMotionInData.myCauseToCount = MotionInData.StringToMotionInCauseseToCount(textReader.Value);
                                break;
                        }
                    }
                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eCountValue":
                                myMotionInData.eCountValue = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;

                case cell.types.motionOut:
                    //
                    MotionOutData myMotionOutData = new MotionOutData();
                    tempCell.specific = myMotionOutData;

                    xmlTree = textReader.ReadSubtree();
                    int attsMotionOut = textReader.AttributeCount;
                    for (int i = 0; i < attsMotionOut; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "iMotorNumber":
                                myMotionOutData.iMotorNumber = Convert.ToInt32(textReader.Value);
                                break;
                            case "bStart":
                                // bStart, bStoreLocationOfTransition and bRisingEdgeTrigger are
                                // each read from the first attribute of their child; the
                                // e-prefixed children each set one address.
                                xmlTree.MoveToNextAttribute();
                                myMotionOutData.bStart = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "eMoveTo":
                                myMotionOutData.eMoveTo = getElementFromReader(xmlTree);
                                break;
                            case "eAcceleration":
                                myMotionOutData.eAcceleration = getElementFromReader(xmlTree);
                                break;
                            case "eSoftStart":
                                myMotionOutData.eSoftStart = getElementFromReader(xmlTree);
                                break;
                            case "eStepperLocation":
                                myMotionOutData.eStepperLocation = getElementFromReader(xmlTree);
                                break;
                            case "eTransitionDigitalInput":
                                myMotionOutData.eTransitionDigitalInput = getElementFromReader(xmlTree);
                                break;
                            case "eTransitionLocation":
                                myMotionOutData.eTransitionLocation = getElementFromReader(xmlTree);
                                break;
                            case "eTransitionDetectedBit":
                                myMotionOutData.eTransitionDetectedBit = getElementFromReader(xmlTree);
                                break;
                            case "bStoreLocationOfTransition":
                                xmlTree.MoveToNextAttribute();
                                myMotionOutData.bStoreLocationOfTransition = readValueTrueFalse(xmlTree.Value);
                                break;
                            case "bRisingEdgeTrigger":
                                xmlTree.MoveToNextAttribute();
                                myMotionOutData.bRisingEdgeTrigger = readValueTrueFalse(xmlTree.Value);
                                break;
                        }
                    }
                    break;

                case cell.types.coilTimer:
                    TimerData myTimerDataTemp = new TimerData();
                    tempCell.specific = myTimerDataTemp;

                    xmlTree = textReader.ReadSubtree();

                    int attsTimer = textReader.AttributeCount;

                    for (int i = 0; i < attsTimer; i++)
                    {
                        textReader.MoveToNextAttribute();
                        setCellLocationDetails(ref tempCell, textReader);
                        switch (textReader.Name)
                        {
                            case "myType":
                                // Type, command and read-or-set are converted by TimerData
                                // helpers, and the date and time children each set one field.
                                myTimerDataTemp.myType = TimerData.StringToType(textReader.Value);
                                break;
                            case "myTimerCommand":
                                myTimerDataTemp.myTimerCommand = TimerData.StringToTimerCommand(textReader.Value);
                                break;
                            case "myReadOrSet":
                                myTimerDataTemp.myReadOrSet = TimerData.StringToReadOrSet(textReader.Value);
                                break;
                        }
                    }

                    while (xmlTree.Read())
                    {
                        switch (xmlTree.Name)
                        {
                            case "eKeyTimer":
                                myTimerDataTemp.eKeyTimer = getElementFromReader(xmlTree);
                                break;
                            case "eYear":
                                myTimerDataTemp.eYear = getElementFromReader(xmlTree);
                                break;
                            case "eMonth":
                                myTimerDataTemp.eMonth = getElementFromReader(xmlTree);
                                break;
                            case "eDay":
                                myTimerDataTemp.eDay = getElementFromReader(xmlTree);
                                break;
                            case "eHour":
                                myTimerDataTemp.eHour = getElementFromReader(xmlTree);
                                break;
                            case "eMinute":
                                myTimerDataTemp.eMinute = getElementFromReader(xmlTree);
                                break;
                            case "eSecond":
                                myTimerDataTemp.eSecond = getElementFromReader(xmlTree);
                                break;
                            case "eDayOfWeek":
                                myTimerDataTemp.eDayOfWeek = getElementFromReader(xmlTree);
                                break;
                        }
                    }
                    break;
            }

            // The cell goes to the focused window's addCellTo_alCellsWithCheck only after its
            // payload is complete.
            inputForm1.ladderWithFocus.addCellTo_alCellsWithCheck(tempCell);
        }
        /// <summary>
        /// Returns true only for "True" or "true"; "TRUE", "1", an empty string or null give false.
        /// String.Compare treats null as less than any string instead of throwing.
        /// </summary>
        public static bool readValueTrueFalse(string sInput)
        {
            if (String.Compare(sInput, "True") == 0 || String.Compare(sInput, "true") == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Scans every Setup element's ProjectType attribute and returns the last recognized value;
        /// "LadderLogic" and "FlowChart" are the only recognized values. With no match, the result
        /// is default(Form2.ProjectType), the enum's zero value. There is no catch, so read errors
        /// propagate to the caller.
        /// </summary>
        public static Form2.ProjectType openProjectInnerPreview(string sInput)
        {
            XmlTextReader textReader = new XmlTextReader(sInput);
            textReader.Normalization = true;
            textReader.XmlResolver = null;

            Form2.ProjectType newType = default(Form2.ProjectType);

            while (textReader.Read())
            {
                XmlNodeType nType = textReader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    if (textReader.Name == "Setup")
                    {
                        Wire tempWire = new Wire();
                        int atts = textReader.AttributeCount;
                        for (int x = 0; x < atts; x++)
                        {
                            textReader.MoveToNextAttribute();
                            switch (textReader.Name)
                            {
                                case "ProjectType":
                                    if (String.Compare(textReader.Value, "LadderLogic") == 0)
                                    {
                                        newType = Form2.ProjectType.LadderLogic;
                                    }
                                    else if (String.Compare(textReader.Value, "FlowChart") == 0)
                                    {
                                        newType = Form2.ProjectType.FlowChart;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            textReader.Close();
            return newType;
        }
        /// <summary>
        /// Builds an Element from the attributes of the reader's current node only: sAddress and
        /// sIndex as text, and dtAddress through
        /// connection.convertStringToDataTypesForOpenFunction. Missing attributes keep Element's
        /// defaults. The reader is left on the last attribute, and a caller's next Read moves on
        /// past the start tag.
        /// </summary>
        public static Element getElementFromReader(XmlReader inputTextReader)
        {
            int iAtts = inputTextReader.AttributeCount;
            Element tempElement = new Element();

            for (int i = 0; i < iAtts; i++)
            {
                inputTextReader.MoveToNextAttribute();
                if (inputTextReader.Name == "sAddress")
                {
                    tempElement.sAddress = inputTextReader.Value;
                }
                else if (inputTextReader.Name == "sIndex")
                {
                    tempElement.sIndex = inputTextReader.Value;
                }
                else if (inputTextReader.Name == "dtAddress")
                {
                    tempElement.dtAddress = connection.convertStringToDataTypesForOpenFunction(inputTextReader.Value);
                }
            }
            return tempElement;
        }
        /// <summary>
        /// Called once per attribute, so any name not listed here falls through, and the caller
        /// tests the same attribute for its type-specific names. Integer values go through
        /// Convert.ToInt32, which throws on non-numeric text. "cellsHeigh" is the saved name for
        /// iCellHeightOverride.
        /// </summary>
        private static void setCellLocationDetails(ref cell inputCell, XmlTextReader inputTextReader)
        {
            if (inputTextReader.Name == "rung")
            {
                inputCell.iRung = Convert.ToInt32(inputTextReader.Value);
            }
            else if (inputTextReader.Name == "row")
            {
                inputCell.iRow = Convert.ToInt32(inputTextReader.Value);
            }
            else if (inputTextReader.Name == "column")
            {
                inputCell.iColumn = Convert.ToInt32(inputTextReader.Value);
            }
            else if (inputTextReader.Name == "cellsHeigh")
            {
                inputCell.iCellHeightOverride = Convert.ToInt32(inputTextReader.Value);
            }
            else if (inputTextReader.Name == "iCellsWideOverride")
            {
                inputCell.iCellsWideOverride = Convert.ToInt32(inputTextReader.Value);
            }
            else if (inputTextReader.Name == "iSortedIndex")
            {
                inputCell.iSortedIndex = Convert.ToInt32(inputTextReader.Value);
            }
            else if (inputTextReader.Name == "sDescription")
            {
                inputCell.sDescription = inputTextReader.Value;
            }
        }
        /// <summary>
        /// Records in alMissingFiles a FileInfo for every Subroutine Name whose file does not exist
        /// in the input file's directory; a missing name listed twice is recorded twice. There is
        /// no catch, so read errors propagate to the caller.
        /// </summary>
        private static void getChildLinks(FileInfo fileInput, ArrayList alMissingFiles, string sProjectDirectory)
        {
            XmlTextReader textReader = new XmlTextReader(fileInput.FullName);
            textReader.Normalization = true;
            textReader.XmlResolver = null;
            while (textReader.Read())
            {
                XmlNodeType nType = textReader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    if (textReader.Name == "Subroutine")
                    {
                        int atts = textReader.AttributeCount;
                        for (int x = 0; x < atts; x++)
                        {
                            textReader.MoveToNextAttribute();
                            switch (textReader.Name)
                            {
                                case "Name":
                                    // fileInput.Directory converts to the directory path, so the
                                    // name is read as relative to the input file's folder.
                                    string sFileName = (fileInput.Directory + "\\" + textReader.Value);
                                    FileInfo fileCheck = new FileInfo(sFileName);
                                    if (!File.Exists(fileCheck.FullName))
                                    {
                                        alMissingFiles.Add(fileCheck);
                                    }
                                    break;
                                case "iObjectInstances":
                                    break;
                            }
                        }
                    }
                }
            }
            textReader.Close();
        }
    }
}
