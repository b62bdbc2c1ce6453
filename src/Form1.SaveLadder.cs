/*
 * Turns one ladder or flowchart window (Form2) into an indented XML file, and can also save every
 * open window in one pass. save writes the window's state in a fixed order under a single root
 * element: network address and parent link, setup, attached-subroutine and data-log entries, child
 * links, the tag table, Modbus ID, subroutine inputs, every cell with its type-specific payload,
 * flowchart links, remote connections, wires and comments. Besides the window's own lists, it
 * reads fields shared on this form: ipModule, dictESubs, subEntriesWithEmbedded1, dictUnitsPlaced
 * and ladderProject. It leaves the saved path in sEntered. saveAll calls save for each window in
 * alLadders, deletes each saved file's "~" backup, then calls saveVioFile and restarts the
 * saved-time message timer.
 */
using System;
using System.IO.Ports;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Xml;

namespace Renrorio
{
    public partial class Form1 : Form
    {
        #region properties
        /// <summary>
        /// Writes ladderToSave to sSavePath as XML. Only the file name and extension of sSavePath
        /// affect what is written: they decide which data logs match and whether UnitPlaced entries
        /// appear. Every exception raised while writing is caught here and shown as a message box,
        /// so callers never see one.
        /// </summary>
        private void save(String sSavePath, Form2 ladderToSave)
        {
            // Declared outside the try so that the catch can still close a writer that was opened
            // before the failure.
            XmlTextWriter writer = null;
            try
            {
                // FileInfo is used only to read Name and Extension from the path string. Nothing
                // here requires the file to exist yet.
                FileInfo info = new FileInfo(sSavePath);
                // Opening the writer creates or overwrites the file at once. No encoding is given,
                // so the writer's default is used. If a later step throws, the catch closes the
                // file with whatever elements were already written.
                writer = new XmlTextWriter(sSavePath, null);
                if (String.Compare("HCheckInit.viofs", info.Name) == 0)
                {
                    sEntered = "opened";
                }
                // For every file name, including the one checked just above, sEntered holds the
                // full path passed in once this line runs.
                sEntered = sSavePath; //get overwritten by SaveAs button

                // WriteStartDocument emits the XML declaration. Formatting is set next, before any
                // element exists, so indentation applies to the whole body.
                writer.WriteStartDocument();
                writer.Formatting = Formatting.Indented;
                writer.WriteComment("Renrorio Builder 1.1");
                writer.WriteComment("www.Renrorio.example");
                

                // Root element. Each element written below is nested inside it until the matching
                // WriteEndElement near the end of the try block.
                writer.WriteStartElement("RenrorioNetworks");
                // The IPAddress attribute is always present. It is left empty when ipModule is
                // null, so the attribute appears whether or not a module address is known.
                writer.WriteStartAttribute("IPAddress");
                if(ipModule != null)
                    writer.WriteString(ipModule.ToString());
                writer.WriteEndAttribute();


                // A non-null linkF2Parent marks this window as a child. Only the file-name part of
                // the parent window's title is stored, not its folder: a title ending in
                // \main.viol is saved as main.viol.
                if (ladderToSave.linkF2Parent != null)
                {
                    // The parent window's Text is treated as a path here, as window titles are
                    // throughout this method.
                    FileInfo f2Parent = new FileInfo(ladderToSave.linkF2Parent.Text);
                    writer.WriteStartAttribute("linkF2Parent");
                    writer.WriteString(f2Parent.Name);
                    writer.WriteEndAttribute();
                }

                //write setup data
                    writer.WriteStartElement("Setup");                
                    // Setup is written for every window. It holds only the ProjectType enum member
                    // name, e.g. FlowChart, produced by ToString.
                    writer.WriteStartAttribute("ProjectType");
                    writer.WriteString(ladderToSave.myType.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteEndElement();
                //write setup data for attached subs
                if (ladderToSave.bIsProject || ladderToSave.bIsEmbeddedSub)
                {
                    // Only project windows and embedded-sub windows reach this block, and only the
                    // first entry of alAttachedESubs is consulted. Its ESub, looked up in
                    // dictESubs by that string, supplies the subroutine list written below.
                    if (ladderToSave.myRuntimeInfo.alAttachedESubs.Count > 0)
                    {

                        // The list holds key strings, not ESub objects. The cast to String and
                        // then the lookup turn the first key into its ESub.
                        String sEsub0 = (String)ladderToSave.myRuntimeInfo.alAttachedESubs[0];
                        ESub esub0 = (ESub)dictESubs[sEsub0];
                        ArrayList alSWTKs = esub0.alSWTKs;
                        for (int i = 0; i < alSWTKs.Count; i++)
                        {
                            SubWithTagKeys swtk = (SubWithTagKeys)alSWTKs[i];
                            // Entries flagged as project files are skipped. Every other subroutine
                            // gets one Subroutine element holding a name and an instance count.
                            if (!swtk.bIsProjectFile)
                            {
                                writer.WriteStartElement("Subroutine");
                                // The name comes from the first linked sub's window title, reduced
                                // to the file name, so alLinkedSubs is read at index 0 for each
                                // written entry.
                                linkedSub ls = (linkedSub)swtk.alLinkedSubs[0];
                                FileInfo infoSub = new FileInfo(ls.myF2.Text);

                                writer.WriteStartAttribute("Name");
                                writer.WriteString(infoSub.Name);
                                writer.WriteEndAttribute();

                                // iObjectInstances is written as its decimal text, e.g. 3 becomes
                                // "3".
                                writer.WriteStartAttribute("iObjectInstances");
                                writer.WriteString(swtk.iObjectInstances.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteEndElement();                                
                            }
                        }
                        //write Datalogs that belongfor the embedded subroutines
                        for (int i = 0; i < subEntriesWithEmbedded1.alSubWithEmbeds.Count; i++)
                        {
                            // Each SubWithEmbed lists the leaves that share an embedded sub and
                            // the data-log names tied to them. Its logs are written only when one
                            // of those leaves points at the file now being saved.
                            SubWithEmbed swe = (SubWithEmbed)subEntriesWithEmbedded1.alSubWithEmbeds[i];
                            for (int j = 0; j < swe.alLeafsWithSameESub.Count; j++)
                            {
                                Leaf l = (Leaf)swe.alLeafsWithSameESub[j];
                                // A leaf matches when its Destination equals the saved file name,
                                // or when that name is the Destination plus "~". For example,
                                // saving pump.viol~ matches a leaf whose Destination is pump.viol.
                                // Each matching leaf writes the whole list again, so two matching
                                // leaves write every name twice.
                                if (String.Compare(info.Name, l.Destination) == 0 || String.Compare(info.Name, l.Destination + "~") == 0)
                                {
                                    for (int k = 0; k < swe.alDataLogNamesAssociated.Count; k++)
                                    {
                                        // One DataLogFile element per associated name, in list
                                        // order, with the name as its only attribute.
                                        writer.WriteStartElement("DataLogFile");
                                        writer.WriteStartAttribute("Name");
                                        writer.WriteString((String)swe.alDataLogNamesAssociated[k]);
                                        writer.WriteEndAttribute();
                                        writer.WriteEndElement();                                
                                    }
                                }
                            }
                        }
                    }
                }

                //write links to children
                for (int i = 0; i < ladderToSave.alLinkedF2s.Count; i++)
                {
                    // One LinkChild per entry of alLinkedF2s, in list order. Like the parent link,
                    // it stores only the file-name part of the child window's title.
                    writer.WriteStartElement("LinkChild");
                    Form2 f2Child = (Form2)ladderToSave.alLinkedF2s[i];
                    // The child's Text is parsed as a path, so only the last path segment reaches
                    // the file.
                    FileInfo infoChild = new FileInfo(f2Child.Text);
                    writer.WriteStartAttribute("child");
                    writer.WriteString(infoChild.Name);
                    writer.WriteEndAttribute();
                    writer.WriteEndElement();
                }

                //write Connections
                if (ladderToSave.linkF2Parent == null)
                {
                    // The Connections block, holding both placed units and the tag table, is
                    // written only for windows without a parent. Child windows store no tag table
                    // of their own.
                    writer.WriteStartElement("Connections");
                    // UnitPlaced entries are added only for the four listed extensions, with or
                    // without the trailing "~". String.Compare is case-sensitive here, so an
                    // upper-case .VIOL extension does not match and no units are written.
                    if (String.Compare(info.Extension, ".viol") == 0 || String.Compare(info.Extension, ".viol~") == 0 || String.Compare(info.Extension, ".viof") == 0 || String.Compare(info.Extension, ".viof~") == 0)
                    {
                        // dictUnitsPlaced is a field of this form, not of ladderToSave. Its double
                        // key is not stored; the rung position is carried by the RungIndex
                        // attribute instead.
                        foreach (KeyValuePair<double, ConfigUnitsPlaced> kvp in dictUnitsPlaced)
                        {
                            ConfigUnitsPlaced config = kvp.Value;
                            writer.WriteStartElement("UnitPlaced");
                            writer.WriteStartAttribute("Name");
                            writer.WriteString(config.sName);
                            writer.WriteEndAttribute();
                            writer.WriteStartAttribute("UnitType");
                            writer.WriteString(config.unitType.ToString());
                            writer.WriteEndAttribute();
                            writer.WriteStartAttribute("RungIndex");
                            // RungIndex is written with double.ToString under the current culture,
                            // e.g. 2.5 becomes "2.5" or "2,5" depending on the culture.
                            writer.WriteString(config.dRungIndex.ToString());
                            writer.WriteEndAttribute();
                            // Each entry of alKeysToConnections becomes its own Keys child holding
                            // that entry's ToString text, in list order.
                            for (int k = 0; k < config.alKeysToConnections.Count; k++)
                            {
                                writer.WriteStartElement("Keys");
                                writer.WriteStartAttribute("Key");
                                writer.WriteString(config.alKeysToConnections[k].ToString());
                                writer.WriteEndAttribute();
                                writer.WriteEndElement();
                            }
                            writer.WriteEndElement();
                        }
                    }
                    // Every tag in the window's local dictionary becomes one Connection element.
                    // The dictionary key is stored as sKey, and elements follow the dictionary's
                    // enumeration order.
                    foreach (KeyValuePair<String, connection> kvp in ladderToSave.dictTagsSoftwareLocal.dict)
                    {
                        //write connections - Shouldn't need to do this if rungs exist...but it's here in case there are unattached connections
                        connection connectTemp = kvp.Value;
                        {
                            writer.WriteStartElement("Connection");
                            writer.WriteStartAttribute("sKey");
                            writer.WriteString(kvp.Key);
                            writer.WriteEndAttribute();
                            // The flag attributes below are written only when the flag is true. An
                            // absent flag attribute in the file therefore stands for false.
                            if (kvp.Value.bIsArray)
                            {
                                writer.WriteStartAttribute("bIsArray");
                                writer.WriteString(kvp.Value.bIsArray.ToString());
                                writer.WriteEndAttribute();
                            }
                            // bPassedByRef follows the same rule: it is written as "True" only
                            // when set.
                            if(kvp.Value.bPassedByRef)
                            {
                                writer.WriteStartAttribute("bPassedByRef");
                                writer.WriteString(kvp.Value.bPassedByRef.ToString());
                                writer.WriteEndAttribute();
                            }

                            // bFromEmbedded is likewise omitted when false.
                            if (kvp.Value.bFromEmbedded)
                            {
                                writer.WriteStartAttribute("bFromEmbedded");
                                writer.WriteString(kvp.Value.bFromEmbedded.ToString());
                                writer.WriteEndAttribute();
                            }

                            // bRemote is likewise omitted when false.
                            if (kvp.Value.bRemote)
                            {
                                writer.WriteStartAttribute("bRemote");
                                writer.WriteString(kvp.Value.bRemote.ToString());
                                writer.WriteEndAttribute();
                            }
                            // Both serial flags, RX and TX, are handled the same way. The TX
                            // attribute name keeps the capital S exactly as the field is spelled.
                            if (kvp.Value.bIsSerialRX)
                            {
                                writer.WriteStartAttribute("bIsSerialRX");
                                writer.WriteString(kvp.Value.bIsSerialRX.ToString());
                                writer.WriteEndAttribute();
                            }
                            if (kvp.Value.bISSerialTX)
                            {
                                writer.WriteStartAttribute("bISSerialTX");
                                writer.WriteString(kvp.Value.bISSerialTX.ToString());
                                writer.WriteEndAttribute();
                            }

                            // Integer attributes use -1 as the absent value. A Modbus start of 0
                            // is written as "0"; only -1 or lower is left out.
                            if (kvp.Value.iModbusStart > -1)
                            {
                                writer.WriteStartAttribute("iModbusStart");
                                writer.WriteString(kvp.Value.iModbusStart.ToString());
                                writer.WriteEndAttribute();                                
                            }
                            // The Modbus end address follows the same rule as the start address.
                            if (kvp.Value.iModbusEnd > -1)
                            {
                                writer.WriteStartAttribute("iModbusEnd");
                                writer.WriteString(kvp.Value.iModbusEnd.ToString());
                                writer.WriteEndAttribute();
                            }                            

                            // The array size is written only when bIsArray is true, and it comes
                            // after the Modbus attributes because attributes appear in code order.
                            if (kvp.Value.bIsArray)
                            {
                                writer.WriteStartAttribute("iArraySize");
                                writer.WriteString(kvp.Value.iArraySize.ToString());
                                writer.WriteEndAttribute();
                            }

                            // sModule is left out when it equals the empty string.
                            if (String.Compare(kvp.Value.sModule, "") != 0)
                            {                                
                                writer.WriteStartAttribute("sModule");
                                writer.WriteString(kvp.Value.sModule);
                                writer.WriteEndAttribute();
                            }

                            // iPort and iPin follow the same rule, omitted at -1: a pin numbered 0
                            // is still written.
                            if (kvp.Value.iPort > -1)
                            {
                                writer.WriteStartAttribute("iPort");
                                writer.WriteString(kvp.Value.iPort.ToString());
                                writer.WriteEndAttribute();
                            }

                            if (kvp.Value.iPin > -1)
                            {
                                writer.WriteStartAttribute("iPin");
                                writer.WriteString(kvp.Value.iPin.ToString());
                                writer.WriteEndAttribute();
                            }
                            // The motor-pin type and the thermocouple type are written only when
                            // they differ from none. Their text comes from the helper methods on
                            // connection and setupThermData, not from ToString.
                            if (kvp.Value.myMotorControlPinType != motorControlPinType.none)
                            {
                                writer.WriteStartAttribute("motorControlPinType");
                                writer.WriteString(connection.getMotorControlPinTypeTextForSave(kvp.Value.myMotorControlPinType));
                                writer.WriteEndAttribute();
                            }
                            if (kvp.Value.bRemoteWritable)
                            {
                                writer.WriteStartAttribute("bRemoteWritable");
                                writer.WriteString(kvp.Value.bRemoteWritable.ToString());
                                writer.WriteEndAttribute();
                            }
                            if(kvp.Value.myThermType != setupThermData.thermType.none)
                            {
                                writer.WriteStartAttribute("myThermType");
                                writer.WriteString(setupThermData.thermTypeToString(kvp.Value.myThermType));
                                writer.WriteEndAttribute();
                            }
                            {
                                // dataType and dataSource are always written, one per connection,
                                // each converted to text by its static helper on connection.
                                writer.WriteStartAttribute("dataType");
                                writer.WriteString(connection.getDataTypesString(kvp.Value.dataType));
                                writer.WriteEndAttribute();
                            }
                            {
                                writer.WriteStartAttribute("dataSource");
                                writer.WriteString(connection.getDataSourcesString(kvp.Value.dataSource));
                                writer.WriteEndAttribute();
                            }
                            writer.WriteEndElement();
                        }
                    }
                    // Closes Connections, after both the UnitPlaced entries and the Connection
                    // entries.
                    writer.WriteEndElement();          
                }

                //write modbus
                writer.WriteStartElement("Modbus");
                // The Modbus element is always written. Its eModbusIDNumber child exists only for
                // project windows and embedded-sub windows; other windows get an empty Modbus
                // element.
                if (ladderToSave.bIsProject || ladderToSave.bIsEmbeddedSub)
                {
                    // writeElement takes the window's tag dictionary. Every element written
                    // through it in this method receives the same dictionary, except in the
                    // remote-connection block.
                    writeElement("eModbusIDNumber", ladderToSave.eModbusIDNumber, writer, ladderToSave.dictTagsSoftwareLocal);
                }
                writer.WriteEndElement();

                //write inputs                
                writer.WriteStartElement("SubroutineInputs");
                // The cellsHeigh attribute name is spelled exactly as the format uses it. It holds
                // iSubInputParameterCellsHigh.
                writeAttribute("cellsHeigh", ladderToSave.iSubInputParameterCellsHigh, writer);
                // Inputs are written in alElements order, one Input element each.
                for (int i = 0; i < ladderToSave.myConfigInputsData.alElements.Count; i++)
                {
                    Element e = (Element)ladderToSave.myConfigInputsData.alElements[i];
                    writeElement("Input", e, writer, ladderToSave.dictTagsSoftwareLocal);
                }
                writer.WriteEndElement();
                
                //write ladder/flowchart contents
                writer.WriteStartElement("Cells");
                
                //write cells
                for (int i = 0; i < ladderToSave.alCells.Count; i++)
                {
                    // Each cell becomes an element named after its CellType enum member, so
                    // renaming an enum member changes the element name written to the file.
                    cell cTemp = (cell)ladderToSave.alCells[i];
                    writer.WriteStartElement(cTemp.CellType.ToString());
                    // rung, row, column, height override and sorted index are written for every
                    // cell, in this order.
                    writeAttribute("rung",cTemp.iRung,writer);
                    writeAttribute("row", cTemp.iRow, writer);
                    writeAttribute("column", cTemp.iColumn, writer);
                    writeAttribute("cellsHeigh", cTemp.iCellHeightOverride, writer);
                    writeAttribute("iSortedIndex", cTemp.iSortedIndex, writer);

                    // The width override is written only when above -1, and the description only
                    // when it is not the empty string.
                    if(cTemp.iCellsWideOverride > -1)
                        writeAttribute("iCellsWideOverride", cTemp.iCellsWideOverride, writer);
                    if(String.Compare(cTemp.sDescription, "") != 0)
                        writeAttribute("sDescription", cTemp.sDescription, writer);

                    // Each case casts cTemp.specific to the payload class for that cell type. A
                    // payload of another class throws InvalidCastException, which ends in the
                    // "Save failed" message. Types with no case here get only the common
                    // attributes above.
                    switch (cTemp.CellType)
                    {
                        //2 connections - nc, no, rising, falling
                        case cell.types.NC:                        
                        // The seven contact and coil types share one payload with a single
                        // operand, eAddress1.
                        case cell.types.NO:
                        case cell.types.Rise:
                        case cell.types.Fall:
                        case cell.types.coilOut:
                        case cell.types.coilSet:
                        case cell.types.coilReset:                            
                            ConnectionSingle cs = (ConnectionSingle)cTemp.specific;                                                        
                            writeElement("eAddress1", cs.eAddress1, writer, ladderToSave.dictTagsSoftwareLocal);                            
                            break;
                        // The six comparison types share a two-operand payload: eAddress1 is
                        // written first, then eAddress2.
                        case cell.types.Less:
                        case cell.types.Greater:
                        case cell.types.LessEqual:
                        case cell.types.GreaterEqual:
                        case cell.types.Equal:
                        case cell.types.NotEqual:
                            ConnectionDouble cd= (ConnectionDouble)cTemp.specific;                            
                            writeElement("eAddress1", cd.eAddress1, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eAddress2", cd.eAddress2, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilLoop:
                            {
                                // A loop cell stores only its iLoop value as an attribute and
                                // writes no child elements.
                                LoopData loopData = (LoopData)cTemp.specific;
                                writeAttribute("iLoop", loopData.iLoop, writer);
                            }
                            break;
                        case cell.types.coilCopy:
                            CopyData copy = (CopyData)cTemp.specific;
                            // The copy type comes first, then every source element, then every
                            // destination element. Both lists use the writeElement overload that
                            // takes an extra true argument.
                            writeAttribute("CopyType", copy.myType.ToString(), writer);
                            for(int j = 0;j < copy.alElementSource.Count;j++)
                                writeElement("eKeySource",(Element)copy.alElementSource[j],writer, true, ladderToSave.dictTagsSoftwareLocal);
                            for (int j = 0; j < copy.alElementDestination.Count; j++)
                                writeElement("eKeyDestination", (Element)copy.alElementDestination[j], writer, true, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilCounter:
                            // A counter writes its direction as an attribute, the counter and
                            // trigger-bit elements, then the rising-edge flag through writeBool.
                            counterDataRemix counter = (counterDataRemix)cTemp.specific;
                            writeAttribute("direction", counter.direction.ToString(), writer);
                            writeElement("eCounter", counter.eCounter, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eBitCausesCount", counter.eBitCausesCount, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeBool("bRisingEdgeTrigger", counter.bRisingEdgeTrigger, writer);
                            break;
                        case cell.types.coilCalc:
                            CalcData clcd = (CalcData)cTemp.specific;
                            writeElement("eStoreIn", clcd.eStoreIn, writer, ladderToSave.dictTagsSoftwareLocal);
                            // The math elements are grouped inside an Equation child. The Equation
                            // element is written even when every math element is blank.
                            writer.WriteStartElement("Equation");
                            for (int k = 0; k < clcd.alElementMath.Count; k++)
                            {
                                Element e = (Element)clcd.alElementMath[k];                                
                                // Blank elements are skipped, so only non-blank math elements are
                                // stored, in their original order. For example, a list of five
                                // with two blanks saves three mathElement entries.
                                if (!Element.getIsBlank(e))
                                {
                                        writeElement("mathElement", e, writer, ladderToSave.dictTagsSoftwareLocal);
                                }
                            }
                            writer.WriteEndElement();
                            break;
                        case cell.types.coilDataLog:
                            DataLogToolData dl = (DataLogToolData)cTemp.specific;
                            // The data-log type and log name are always written. The child
                            // elements depend on the type: writeRequest adds record, ready and
                            // error elements plus each data element; readRequest adds only record,
                            // ready and error; transfer adds record, the data elements and seven
                            // date-time parts. Any other type writes no children.
                            writeAttribute("myDataLogToolType", dl.myDataLogToolType.ToString(), writer);
                            writeAttribute("Log", dl.sLog, writer);
                            if (dl.myDataLogToolType == DataLogToolData.dataLogToolType.writeRequest)
                            {
                                writeElement("eRecordNumber", dl.eRecordNumber, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eReadyBit", dl.eReadyBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eErrorBit", dl.eErrorBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                for(int j =0;j < dl.alElements.Count;j++)
                                {
                                    Element e = (Element)dl.alElements[j];
                                    writeElement("eElement", e,writer, ladderToSave.dictTagsSoftwareLocal);
                                }
                            }
                            else if (dl.myDataLogToolType == DataLogToolData.dataLogToolType.readRequest)
                            {
                                writeElement("eRecordNumber", dl.eRecordNumber, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eReadyBit", dl.eReadyBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eErrorBit", dl.eErrorBit, writer, ladderToSave.dictTagsSoftwareLocal);
                            }
                            else if (dl.myDataLogToolType == DataLogToolData.dataLogToolType.transfer)
                            {
                                writeElement("eRecordNumber", dl.eRecordNumber, writer, ladderToSave.dictTagsSoftwareLocal);
                                for (int j = 0; j < dl.alElements.Count; j++)
                                {
                                    Element e = (Element)dl.alElements[j];
                                    writeElement("eElement", e, writer, ladderToSave.dictTagsSoftwareLocal);
                                }
                                writeElement("eYear", dl.eYear, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eMonth", dl.eMonth, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eDay", dl.eDay, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eHour", dl.eHour, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eMinute", dl.eMinute, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eSecond", dl.eSecond, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eWeekDay", dl.eWeekDay, writer, ladderToSave.dictTagsSoftwareLocal); 
                            }
                            
                            break;
                        case cell.types.coilDrum:
                            // The drum writes its time unit with ToString and its continuous-mode
                            // flag, then four status elements in a fixed order.
                            DrumData drm = (DrumData)cTemp.specific;
                            writeAttribute("timeUnit", drm.timeUnit.ToString(), writer);
                            writeBool("bContinuousMode", drm.bContinuousMode, writer);
                            writeElement("eKeyCompletionBit", drm.eKeyCompletionBit, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyCurrentStep", drm.eKeyCurrentStep, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyLoopCount", drm.eKeyLoopCount, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyTimerValue", drm.eKeyTimerValue, writer, ladderToSave.dictTagsSoftwareLocal);
                            for (int j = 0; j < drm.alElementOutputs.Count; j++)
                            {
                                // Output element names carry their list position, e.g. index 2 is
                                // written as alKeyOutputs2, so the order of outputs is kept in the
                                // names themselves.
                                writeElement("alKeyOutputs" + j.ToString(), (Element)drm.alElementOutputs[j], writer, ladderToSave.dictTagsSoftwareLocal);
                            }
                            for (int j = 0; j < drm.alElementInputs.Count; j++)
                            {
                                // Each input is written together with the same index from
                                // alBoolIsEventNotTime and alRows. Those two lists must have at
                                // least as many entries as alElementInputs, or the cast or index
                                // throws.
                                writeElementDrumEvent("alKeyEvent", (Element)drm.alElementInputs[j], writer, (bool)drm.alBoolIsEventNotTime[j], (ArrayList)drm.alRows[j], j, ladderToSave.dictTagsSoftwareLocal);
                            }
                            break;
                        case cell.types.coilFilter:
                            FilterData fltr = (FilterData)cTemp.specific;
                            // The filter's time unit goes through Units.getTimeUnitsAsString,
                            // unlike the drum's, which uses ToString. The two may produce
                            // different text for the same unit.
                            writeAttribute("filterMode", fltr.mode.ToString(), writer);
                            writeAttribute("iWeight", fltr.iWeight.ToString(), writer);
                            writeAttribute("timeUnit", Units.getTimeUnitsAsString(fltr.timeUnit), writer);
                            writeElement("eKeyInput", fltr.eKeyInput, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyOutput", fltr.eKeyOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyTimeBetweenSamples", fltr.eKeyTimeBetweenSamples, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilPID:
                            PIDData pid = (PIDData)cTemp.specific;
                            // PID writes two attributes and the freeze-bias flag, then eleven
                            // elements in a fixed order.
                            writeAttribute("iSampleRate", pid.iSampleRate.ToString(), writer);
                            writeAttribute("myPIDType", pid.myPIDType.ToString(), writer);
                            writeBool("bFreezeBias", pid.bFreezeBias, writer);
                            writeElement("eKeyDerivative", pid.eKeyDerivative, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyInputMax", pid.eKeyInputMax, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyInputMin", pid.eKeyInputMin, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyIntegral", pid.eKeyIntegral, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyResetValue", pid.eKeyResetValue, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyOutput", pid.eKeyOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyOutputMax", pid.eKeyOutputMax, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyOutputMin", pid.eKeyOutputMin, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyProcessVariable", pid.eKeyProcessVariable, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyProportional", pid.eKeyProportional, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeySetPoint", pid.eKeySetPoint, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.PWM:
                            PWMData pwm = (PWMData)cTemp.specific;
                            // PWM writes its type, then period, output, on-time and pulse-count
                            // elements, then the continuous flag.
                            writeAttribute("myPWMType", pwm.myPWMType.ToString(), writer);
                            writeElement("ePeriod", pwm.ePeriod, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eOutput", pwm.eOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eOnTime", pwm.eOnTime, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eNumOfPulses", pwm.eNumOfPulses, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeBool("bContinuous", pwm.bContinuous, writer);
                            break;
                        case cell.types.coilRamp:
                            rampData rmp = (rampData)cTemp.specific;
                            // A ramp writes its type plus four elements: acceleration rate,
                            // target, output and soft-start length.
                            writeAttribute("myRampType", rmp.myRampType.ToString(), writer);
                            writeElement("eAccelerationRate", rmp.eAccelerationRate, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eRampTo", rmp.eRampTo, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eOutput", rmp.eOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eSoftStartLength", rmp.eSoftStartLength, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilSerialComm:
                            SerialData sd = (SerialData)cTemp.specific;
                            // The serial port and message type are always written. Send writes
                            // three send elements; every other message type writes the five
                            // receive elements.
                            writeAttribute("sSerialPort", sd.sSerialPort.ToString(), writer);
                            writeAttribute("mySerialMsgType", sd.mySerialMsgType.ToString(), writer);
                            if (sd.mySerialMsgType == SerialData.SerialMessageType.Send)
                            {
                                writeElement("eSendArray", sd.eSendArray, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eSendNumberOfBytes", sd.eSendNumberOfBytes, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eSendDoneBit", sd.eSendDoneBit, writer, ladderToSave.dictTagsSoftwareLocal);

                            }
                            else
                            {
                                writeElement("eReceiveBytesRX", sd.eReceiveBytesRX, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eReceiveArray", sd.eReceiveArray, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eReceiveAvailableBit", sd.eReceiveAvailableBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eReceiveMinBreak", sd.eReceiveMinBreak, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eReceiveStartChar", sd.eReceiveStartChar, writer, ladderToSave.dictTagsSoftwareLocal);                                
                            }
                            break;
                        case cell.types.coilScale:
                            // A scale writes its input and output, then its calibration values as
                            // interleaved pairs, eInputValue then eOutputValue.
                            ScaleData sca = (ScaleData)cTemp.specific;
                            writeElement("eInput", sca.eInput, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eOutput", sca.eOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            // The loop runs over the input values and reads the output list at the
                            // same index, so alElementOutputValues must be at least as long.
                            for (int j = 0; j < sca.alElementInputValues.Count; j++)
                            {
                                writeElement("eInputValue", (Element)sca.alElementInputValues[j], writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eOutputValue", (Element)sca.alElementOutputValues[j], writer, ladderToSave.dictTagsSoftwareLocal);
                            }
                            break;
                        case cell.types.coilShiftRotate:
                            {
                                shiftRotateData srd = (shiftRotateData)cTemp.specific;
                                // Type, direction and the sign-bit flag are always written.
                                // eInputBit is added only for Shift, while the bit count and
                                // output are written for every type.
                                writeAttribute("mySRType", srd.mySRType.ToString(), writer);
                                writeAttribute("myDirection",srd.myDirection.ToString(),writer);
                                writeBool("bExcludeSignBit", srd.bExcludeSignBit, writer);
                                if (srd.mySRType == shiftRotateData.ShiftRotateType.Shift)
                                {
                                    writeElement("eInputBit", srd.eInputBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                }
                                writeElement("eNumberOfBits", srd.eNumberOfBits, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eOutput", srd.eOutput, writer, ladderToSave.dictTagsSoftwareLocal);                                                  
                            }
                            break;
                        case cell.types.coilSubroutine:
                            SubOutData subout = (SubOutData)cTemp.specific;
                            // The subroutine is stored by its short file name, followed by the
                            // embedded flag.
                            writeAttribute("SubroutineName", subout.sFileNameShort, writer);       
                            writeAttribute("bIsEmbeddedSub", subout.bIsEmbeddedSub, writer);
                            // The embedded device is written only for embedded subs whose device
                            // string is not the empty string.
                            if (subout.bIsEmbeddedSub && (String.Compare(subout.sEmbeddedDevice, "") != 0))
                            {
                                writeAttribute("sEmbeddedDevice", subout.sEmbeddedDevice, writer);                                
                            }
                            // The data-set number element is written only when its sAddress is not
                            // the empty string.
                            if (String.Compare(subout.eKeyDataSetNumber.sAddress, "") != 0)
                            {
                                writeElement("eKeyDataSetNumber", subout.eKeyDataSetNumber, writer, ladderToSave.dictTagsSoftwareLocal);
                            }
                            // Each index j writes a local element, the matching subroutine element
                            // and a pass-by-ref-or-embedded flag. The lists alElementSubKeys and
                            // alIsPassedByRefOrFromEmbedded must be at least as long as
                            // alElementKeys.
                            for (int j = 0; j < subout.alElementKeys.Count; j++)
                            {
                                writeElement("eLocal", (Element)subout.alElementKeys[j], writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eSub", (Element)subout.alElementSubKeys[j], writer, ladderToSave.dictTagsSoftwareLocal);
                                writeBool("bPassByRefOrFromEmbedded", (Boolean)subout.alIsPassedByRefOrFromEmbedded[j], writer);
                            }
                            break;
                        case cell.types.coilStatistics:
                            StatisticsData stat = (StatisticsData)cTemp.specific;
                            // Statistics writes type, last state, maximum and minimum. It then
                            // writes the first input unconditionally, so alInputElements needs at
                            // least one entry.
                            writeAttribute("myType",stat.myType.ToString(),writer);                            
                            writeElement("eAutoLastState", stat.eAutoLastState, writer,ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eMaximum", stat.eMaximum, writer,ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eMinimum", stat.eMinimum, writer,ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eInput", (Element)stat.alInputElements[0], writer,ladderToSave.dictTagsSoftwareLocal);
                            // Only the multiple type writes the remaining inputs, starting at
                            // index 1 because index 0 is already written, followed by average and
                            // median.
                            if (stat.myType == StatisticsData.Type.multiple)
                            {
                                for (int j = 1; j < stat.alInputElements.Count; j++)
                                {
                                    writeElement("eInput", (Element)stat.alInputElements[j], writer,ladderToSave.dictTagsSoftwareLocal);
                                }                                
                                writeElement("eAverage", stat.eAverage, writer,ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eMedian", stat.eMedian, writer,ladderToSave.dictTagsSoftwareLocal);
                            }
                            
                            break;
                        case cell.types.coilTimer:
                            TimerData tmr = (TimerData)cTemp.specific;
                            // A Timer writes its command and timer element. Every other type is
                            // treated as a clock access: it writes the read-or-set choice and six
                            // date-time parts, and adds the day of the week only when reading.
                            writeAttribute("myType", tmr.myType.ToString(), writer);
                            if (tmr.myType == TimerData.Type.Timer)
                            {
                                writeAttribute("myTimerCommand", tmr.myTimerCommand.ToString(), writer);
                                writeElement("eKeyTimer", tmr.eKeyTimer, writer, ladderToSave.dictTagsSoftwareLocal);
                            }
                            else
                            {
                                
                                writeAttribute("myReadOrSet",tmr.myReadOrSet.ToString(),writer);
                                writeElement("eYear",tmr.eYear,writer,ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eMonth", tmr.eMonth,writer,ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eDay", tmr.eDay,writer,ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eHour",tmr.eHour,writer,ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eMinute", tmr.eMinute,writer,ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eSecond",tmr.eSecond,writer,ladderToSave.dictTagsSoftwareLocal);
                                if (tmr.myReadOrSet == TimerData.ReadOrSet.Read)
                                {
                                    writeElement("eDayOfWeek", tmr.eDayOfWeek, writer, ladderToSave.dictTagsSoftwareLocal);
                                }
                            }
                            break;
                        case cell.types.motionIn:
                            MotionInData motIn = (MotionInData)cTemp.specific;
                            // motionIn writes its action, its count cause and the count-value
                            // element.
                            writeAttribute("myAction", motIn.myAction.ToString(),writer);
                            writeAttribute("myCauseToCount", motIn.myCauseToCount.ToString(),writer);
                            writeElement("eCountValue", motIn.eCountValue,writer,ladderToSave.dictTagsSoftwareLocal);                            
                            break;
                        case cell.types.motionOut:
                            MotionOutData motOut = (MotionOutData)cTemp.specific;
                            // The motor number and bStart are always written. The four move
                            // elements follow only when bStart is true.
                            writeAttribute("iMotorNumber", motOut.iMotorNumber.ToString(), writer);
                            writeBool("bStart", motOut.bStart,writer);
                            if (motOut.bStart)
                            {
                                writeElement("eMoveTo", motOut.eMoveTo,writer,ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eAcceleration", motOut.eAcceleration,writer,ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eSoftStart", motOut.eSoftStart,writer,ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eStepperLocation",motOut.eStepperLocation,writer,ladderToSave.dictTagsSoftwareLocal);
                            }
                            // The transition flag is always written. Its three elements and the
                            // edge flag follow only when it is true.
                            writeBool("bStoreLocationOfTransition", motOut.bStoreLocationOfTransition,writer);
                            if (motOut.bStoreLocationOfTransition)
                            {
                                writeElement("eTransitionDigitalInput", motOut.eTransitionDigitalInput, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eTransitionLocation", motOut.eTransitionLocation, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eTransitionDetectedBit", motOut.eTransitionDetectedBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeBool("bRisingEdgeTrigger", motOut.bRisingEdgeTrigger, writer);
                            }
                            break;                        
                        case cell.types.TimerCompare:
                            TimerCompareData tcm = (TimerCompareData)cTemp.specific;
                            // TimerCompare formats its time unit through
                            // Units.getTimeUnitsAsString, like the filter, then writes the
                            // timer-value and duration elements.
                            writeAttribute("timerCompareType", tcm.timerCompareType.ToString(), writer);
                            writeAttribute("timeUnit", Units.getTimeUnitsAsString(tcm.timeUnit), writer);
                            writeElement("eKeyTimerValue", tcm.eKeyTimerValue, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eKeyDuration", tcm.eKeyDuration, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.flowComment:
                            NoteData note = (NoteData)cTemp.specific;
                            // A note stores both its unformatted and formatted text, then eight
                            // direction flags in a fixed order.
                            writeAttribute("sTextUnformatted", note.sTextUnformatted.ToString(), writer);
                            writeAttribute("sText", note.sText.ToString(), writer);
                            writeBool("bDown",note.bDown,writer);
                            writeBool("bLeft",note.bLeft,writer);
                            writeBool("bLeftDown",note.bLeftDown,writer);
                            writeBool("bLeftUp",note.bLeftUp,writer);
                            writeBool("bRight",note.bRight,writer);
                            writeBool("bRightDown",note.bRightDown,writer);
                            writeBool("bRightUp",note.bRightUp,writer);
                            writeBool("bUp",note.bUp,writer);
                            break;
                    }
                    // Closes the cell element opened with the cell type's name. This runs for
                    // every cell, including types the switch does not handle.
                    writer.WriteEndElement();
                }
                // Closes Cells.
                writer.WriteEndElement();

                // Flowchart links are stored as indexes into alCells. They are valid only while
                // the cell list keeps the order it had at save time.
                if (ladderToSave.myType == Form2.ProjectType.FlowChart)
                {
                    //write flow cell connections
                    writer.WriteStartElement("FlowConnections");
                    // For each cell, every cell is scanned to find its yes and no targets by
                    // matching row and column; the rung is not compared. If two cells share a row
                    // and column, the later index wins.
                    for (int i = 0; i < ladderToSave.alCells.Count; i++)
                    {
                        cell fromCell = (cell)ladderToSave.alCells[i];
                        // -1 means no target was found. The direction values stay none in that
                        // case and are not written.
                        int iYes = -1;
                        int iNo = -1;
                        cell.direction dirYesFrom = cell.direction.none;                        
                        cell.direction dirYesTo = cell.direction.none;
                        cell.direction dirNoFrom = cell.direction.none;
                        cell.direction dirNoTo = cell.direction.none;
                        for (int j = 0; j < ladderToSave.alCells.Count; j++)
                        {
                            cell testCell = (cell)ladderToSave.alCells[j];
                            if (fromCell.cellYes != null)
                            {
                                if (fromCell.cellYes.iRow == testCell.iRow && fromCell.cellYes.iColumn == testCell.iColumn)
                                {
                                    iYes = j;
                                    dirYesFrom = fromCell.directionYesFrom;                                    
                                    dirYesTo = fromCell.directionYesTo;
                                }
                            }
                            if (fromCell.cellNo != null)
                            {
                                if (fromCell.cellNo.iRow == testCell.iRow && fromCell.cellNo.iColumn == testCell.iColumn)
                                {
                                    iNo = j;
                                    dirNoFrom = fromCell.directionNoFrom;                                   
                                    dirNoTo = fromCell.directionNoTo;
                                }
                            }
                        }
                        // A FlowConn element is written only when at least one target was found.
                        // For example, cell 3 whose yes target sits at the same row and column as
                        // cell 7 gives From="3" Yes="7", followed by both yes direction names.
                        if ((iYes > -1) || (iNo > -1))
                        {
                            writer.WriteStartElement("FlowConn");
                            writer.WriteStartAttribute("From");
                            writer.WriteString(i.ToString());
                            writer.WriteEndAttribute();
                            if (iYes > -1)
                            {
                                writer.WriteStartAttribute("Yes");
                                writer.WriteString(iYes.ToString());
                                writer.WriteEndAttribute();
                                writer.WriteStartAttribute("dirYesFrom");
                                writer.WriteString(dirYesFrom.ToString());
                                writer.WriteEndAttribute();
                                writer.WriteStartAttribute("dirYesTo");
                                writer.WriteString(dirYesTo.ToString());
                                writer.WriteEndAttribute();
                            }
                            if (iNo > -1)
                            {
                                writer.WriteStartAttribute("No");
                                writer.WriteString(iNo.ToString());
                                writer.WriteEndAttribute();
                                writer.WriteStartAttribute("dirNoFrom");
                                writer.WriteString(dirNoFrom.ToString());
                                writer.WriteEndAttribute();
                                writer.WriteStartAttribute("dirNoTo");
                                writer.WriteString(dirNoTo.ToString());
                                writer.WriteEndAttribute();
                            }

                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                }

                //write remotes                
                if (ladderToSave.bIsProject)
                {
                    // Remote connections are written only for project windows, and they are read
                    // from ladderProject's tag dictionary rather than from ladderToSave's.
                    for (int i = 0; i < ladderProject.dictTagsSoftwareLocal.alRemoteConnections.Count; i++)
                    { 
                        writer.WriteStartElement("RemoteConnection");
                        remoteConnection rc = (remoteConnection)ladderProject.dictTagsSoftwareLocal.alRemoteConnections[i];
                        // The address and both frequency values are written with ToString. The
                        // dataFail and linkFail elements follow.
                        writeAttribute("ip", rc.ipRemoteAddress.ToString(), writer);
                        writeAttribute("dataFrequency", rc.uiDataCurrent.ToString(), writer);
                        writeAttribute("linkFrequency", rc.uiLinkActive.ToString(), writer);

                        writeElement("dataFail", rc.elDataCurrent, writer, ladderProject.dictTagsSoftwareLocal);
                        writeElement("linkFail", rc.elLinkActive, writer, ladderProject.dictTagsSoftwareLocal);

                        // Each remote address mapping writes a local element, a remote element and
                        // a fail bit, in that order.
                        for (int j = 0; j < rc.alRemoteAddressConnections.Count; j++)
                        {
                            remoteAddressConnection rac = (remoteAddressConnection)rc.alRemoteAddressConnections[j];
                            writeElement("eLocal", rac.localElement, writer, ladderProject.dictTagsSoftwareLocal);
                            writeElement("eRemote", rac.remoteElement, writer, ladderProject.dictTagsSoftwareLocal);
                            writeElement("eRemoteFail", rac.remoteFailBit, writer, ladderProject.dictTagsSoftwareLocal);                            
                        }
                        writer.WriteEndElement();                                
                    }
                }

                //write wires                
                writer.WriteStartElement("Wires");
                // Each wire stores only its rung, row and column position.
                for (int i = 0; i < ladderToSave.alWires.Count; i++)
                {
                    Wire wTemp = (Wire)ladderToSave.alWires[i];
                    writer.WriteStartElement("Wire");
                    writer.WriteStartAttribute("iRung");
                    writer.WriteString(wTemp.iRung.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute("iRow");
                    writer.WriteString(wTemp.iRow.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute("iColumn");
                    writer.WriteString(wTemp.iColumn.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                //write comments - implemented for flowcharts
                writer.WriteStartElement("Comments");
                // The Index attribute is the comment's position in alComments. Both the flag and
                // the text are always written.
                for (int i = 0; i < ladderToSave.alComments.Count; i++)
                {
                    Comment comment = (Comment)ladderToSave.alComments[i];
                    writer.WriteStartElement("Comment");
                    writer.WriteStartAttribute("Index");
                    writer.WriteString(i.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute("bComment");
                    writer.WriteString(comment.bComment.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute("sComment");
                    writer.WriteString(comment.sComment.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                // Closes the RenrorioNetworks root. WriteEndDocument then closes anything still
                // open, and Close flushes the file to disk.
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();

            }
            
            catch (Exception)
            {
                // writer is null here only if the writer's constructor threw. The exception itself
                // is discarded, so the message box is the only report of the failure.
                if (writer != null)
                    writer.Close();
                MessageBox.Show("Save failed");
            }

           
        }

        //saves every open ladder but sFileNotToSave (a file just read in as it is) and the project
        //file; a saved ladder's backup (~) from timerBackup is no longer needed
        public void saveAll(string sFileNotToSave)
        {
            // Each window's Text serves as both its identity and its save path. The comparison is
            // exact and case-sensitive, and a null sFileNotToSave matches no window, so every
            // window is saved.
            for (int i = 0; i < alLadders.Count; i++)
            {
                Form2 myF2 = (Form2)alLadders[i];
                if (String.Compare(myF2.Text, sFileNotToSave) != 0)
                {
                    save(myF2.Text, myF2);
                    // The "~" backup next to the file is deleted right after save. Because save
                    // catches its own errors, this runs whether or not the write succeeded.
                    if (File.Exists(myF2.Text + "~"))
                    {
                        File.Delete(myF2.Text + "~");
                    }
                }
            }
            // saveVioFile runs after the loop, even when alLadders is empty.
            saveVioFile();

            // The label shows the local time of the save. Stopping and restarting timerSaveMessage
            // makes its interval count from this save rather than from an earlier one.
            labelLastSavedTime.Text = "Saved " + DateTime.Now.ToLongTimeString();
            timerSaveMessage.Stop();
            timerSaveMessage.Start();
        }
        #endregion
    }
}
