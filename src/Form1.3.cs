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
        private void save(String sSavePath, Form2 ladderToSave)
        {
            try
            {
                FileInfo info = new FileInfo(sSavePath);
                XmlTextWriter writer = new XmlTextWriter(sSavePath, null);
                if (String.Compare("HCheckInit.viofs", info.Name) == 0)
                {
                    sEntered = "opened";
                }
                sEntered = sSavePath; //get overwritten by SaveAs button

                writer.WriteStartDocument();
                writer.Formatting = Formatting.Indented;
                writer.WriteComment("Renrorio Builder 1.1");
                writer.WriteComment("www.Renrorio.example");
                

                writer.WriteStartElement("RenrorioNetworks");
                writer.WriteStartAttribute("IPAddress");
                if(ipModule != null)
                    writer.WriteString(ipModule.ToString());
                writer.WriteEndAttribute();


                if (ladderToSave.linkF2Parent != null)
                {
                    FileInfo f2Parent = new FileInfo(ladderToSave.linkF2Parent.Text);
                    writer.WriteStartAttribute("linkF2Parent");
                    writer.WriteString(f2Parent.Name);
                    writer.WriteEndAttribute();
                }

                //write setup data
                    writer.WriteStartElement("Setup");                
                    writer.WriteStartAttribute("ProjectType");
                    writer.WriteString(ladderToSave.myType.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteEndElement();
                //write setup data for attached subs
                if (ladderToSave.bIsProject || ladderToSave.bIsEmbeddedSub)
                {
                    if (ladderToSave.myRuntimeInfo.alAttachedESubs.Count > 0)
                    {

                        String sEsub0 = (String)ladderToSave.myRuntimeInfo.alAttachedESubs[0];
                        ESub esub0 = (ESub)dictESubs[sEsub0];
                        ArrayList al0 = esub0.alSWTKs;
                        for (int i = 0; i < al0.Count; i++)
                        {
                            SubWithTagKeys swtk = (SubWithTagKeys)al0[i];
                            if (!swtk.bIsProjectFile)
                            {
                                writer.WriteStartElement("Subroutine");
                                linkedSub ls = (linkedSub)swtk.alLinkedSubs[0];
                                FileInfo info2 = new FileInfo(ls.myF2.Text);

                                writer.WriteStartAttribute("Name");
                                writer.WriteString(info2.Name);
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iObjectInstances");
                                writer.WriteString(swtk.iObjectInstances.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteEndElement();                                
                            }
                        }
                        //write Datalogs that belongfor the embedded subroutines
                        for (int i = 0; i < subEntriesWithEmbedded1.alSubWithEmbeds.Count; i++)
                        {
                            SubWithEmbed swe = (SubWithEmbed)subEntriesWithEmbedded1.alSubWithEmbeds[i];
                            for (int j = 0; j < swe.alLeafsWithSameESub.Count; j++)
                            {
                                Leaf l = (Leaf)swe.alLeafsWithSameESub[j];
                                if (String.Compare(info.Name, l.Destination) == 0 || String.Compare(info.Name, l.Destination + "~") == 0)
                                {
                                    for (int k = 0; k < swe.alDataLogNamesAssociated.Count; k++)
                                    {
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
                    writer.WriteStartElement("LinkChild");
                    Form2 f2Child = (Form2)ladderToSave.alLinkedF2s[i];
                    FileInfo info2 = new FileInfo(f2Child.Text);
                    writer.WriteStartAttribute("child");
                    writer.WriteString(info2.Name);
                    writer.WriteEndAttribute();
                    writer.WriteEndElement();
                }

                //write Connections
                if (ladderToSave.linkF2Parent == null)
                {
                    writer.WriteStartElement("Connections");
                    if (String.Compare(info.Extension, ".viol") == 0 || String.Compare(info.Extension, ".viol~") == 0 || String.Compare(info.Extension, ".viof") == 0 || String.Compare(info.Extension, ".viof~") == 0)
                    {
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
                            writer.WriteString(config.dRungIndex.ToString());
                            writer.WriteEndAttribute();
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
                    foreach (KeyValuePair<String, connection> kvp in ladderToSave.dictTagsSoftwareLocal.dict)
                    {
                        //write connections - Shouldn't need to do this if rungs exist...but it's here in case there are unattached connections
                        connection connectTemp = (connection)kvp.Value;
                        {
                            writer.WriteStartElement("Connection");
                            writer.WriteStartAttribute("sKey");
                            writer.WriteString(kvp.Key);
                            writer.WriteEndAttribute();
                            if (kvp.Value.bIsArray)
                            {
                                writer.WriteStartAttribute("bIsArray");
                                writer.WriteString(kvp.Value.bIsArray.ToString());
                                writer.WriteEndAttribute();
                            }
                            if(kvp.Value.bPassedByRef)
                            {
                                writer.WriteStartAttribute("bPassedByRef");
                                writer.WriteString(kvp.Value.bPassedByRef.ToString());
                                writer.WriteEndAttribute();
                            }

                            if (kvp.Value.bFromEmbedded)
                            {
                                writer.WriteStartAttribute("bFromEmbedded");
                                writer.WriteString(kvp.Value.bFromEmbedded.ToString());
                                writer.WriteEndAttribute();
                            }

                            if (kvp.Value.bRemote)
                            {
                                writer.WriteStartAttribute("bRemote");
                                writer.WriteString(kvp.Value.bRemote.ToString());
                                writer.WriteEndAttribute();
                            }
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

                            if (kvp.Value.iModbusStart > -1)
                            {
                                writer.WriteStartAttribute("iModbusStart");
                                writer.WriteString(kvp.Value.iModbusStart.ToString());
                                writer.WriteEndAttribute();                                
                            }
                            if (kvp.Value.iModbusEnd > -1)
                            {
                                writer.WriteStartAttribute("iModbusEnd");
                                writer.WriteString(kvp.Value.iModbusEnd.ToString());
                                writer.WriteEndAttribute();
                            }                            

                            if (kvp.Value.bIsArray)
                            {
                                writer.WriteStartAttribute("iArraySize");
                                writer.WriteString(kvp.Value.iArraySize.ToString());
                                writer.WriteEndAttribute();
                            }

                            if (String.Compare(kvp.Value.sModule, "") != 0)
                            {                                
                                writer.WriteStartAttribute("sModule");
                                writer.WriteString(kvp.Value.sModule);
                                writer.WriteEndAttribute();
                            }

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
                    writer.WriteEndElement();          
                }

                //write modbus
                writer.WriteStartElement("Modbus");
                if (ladderToSave.bIsProject || ladderToSave.bIsEmbeddedSub)
                {
                    this.writeElement("eModbusIDNumber", ladderToSave.eModbusIDNumber, writer, ladderToSave.dictTagsSoftwareLocal);
                }
                writer.WriteEndElement();

                //write inputs                
                writer.WriteStartElement("SubroutineInputs");
                this.writeAttribute("cellsHeigh", ladderToSave.iSubInputParameterCellsHigh, writer);
                for (int i = 0; i < ladderToSave.myConfigInputsData.alElements.Count; i++)
                {
                    Element e = (Element)ladderToSave.myConfigInputsData.alElements[i];
                    this.writeElement("Input", e, writer, ladderToSave.dictTagsSoftwareLocal);
                }
                writer.WriteEndElement();
                
                //write ladder/flowchart contents
                writer.WriteStartElement("Cells");
                
                //write cells
                for (int i = 0; i < ladderToSave.alCells.Count; i++)
                {
                    cell cTemp = (cell)ladderToSave.alCells[i];
                    writer.WriteStartElement(cTemp.CellType.ToString());
                    this.writeAttribute("rung",cTemp.iRung,writer);
                    this.writeAttribute("row", cTemp.iRow, writer);
                    this.writeAttribute("column", cTemp.iColumn, writer);
                    this.writeAttribute("cellsHeigh", cTemp.iCellHeightOverride, writer);
                    this.writeAttribute("iSortedIndex", cTemp.iSortedIndex, writer);

                    if(cTemp.iCellsWideOverride > -1)
                        this.writeAttribute("iCellsWideOverride", cTemp.iCellsWideOverride, writer);
                    if(String.Compare(cTemp.sDescription, "") != 0)
                        this.writeAttribute("sDescription", cTemp.sDescription, writer);

                    switch (cTemp.CellType)
                    {
                        //2 connections - nc, no, rising, falling
                        case cell.types.NC:                        
                        case cell.types.NO:
                        case cell.types.Rise:
                        case cell.types.Fall:
                        case cell.types.coilOut:
                        case cell.types.coilSet:
                        case cell.types.coilReset:                            
                            ConnectionSingle cs = (ConnectionSingle)cTemp.specific;                                                        
                            this.writeElement("eAddress1", cs.eAddress1, writer, ladderToSave.dictTagsSoftwareLocal);                            
                            break;
                        case cell.types.Less:
                        case cell.types.Greater:
                        case cell.types.LessEqual:
                        case cell.types.GreaterEqual:
                        case cell.types.Equal:
                        case cell.types.NotEqual:
                            ConnectionDouble cd= (ConnectionDouble)cTemp.specific;                            
                            this.writeElement("eAddress1", cd.eAddress1, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eAddress2", cd.eAddress2, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilLoop:
                            {
                                LoopData loopData = (LoopData)cTemp.specific;
                                writeAttribute("iLoop", loopData.iLoop, writer);
                            }
                            break;
                        case cell.types.coilCopy:
                            CopyData cd1 = (CopyData)cTemp.specific;
                            this.writeAttribute("CopyType", cd1.myType.ToString(), writer);
                            for(int j = 0;j < cd1.alElementSource.Count;j++)
                                this.writeElement("eKeySource",(Element)cd1.alElementSource[j],writer, true, ladderToSave.dictTagsSoftwareLocal);
                            for (int j = 0; j < cd1.alElementDestination.Count; j++)
                                this.writeElement("eKeyDestination", (Element)cd1.alElementDestination[j], writer, true, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilCounter:
                            counterDataRemix p = (counterDataRemix)cTemp.specific;
                            this.writeAttribute("direction", p.direction.ToString(), writer);
                            writeElement("eCounter", p.eCounter, writer, ladderToSave.dictTagsSoftwareLocal);
                            writeElement("eBitCausesCount", p.eBitCausesCount, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeBool("bRisingEdgeTrigger", p.bRisingEdgeTrigger, writer);
                            break;
                        case cell.types.coilCalc:
                            CalcData clcd = (CalcData)cTemp.specific;
                            this.writeElement("eStoreIn", clcd.eStoreIn, writer, ladderToSave.dictTagsSoftwareLocal);
                            writer.WriteStartElement("Equation");
                            for (int k = 0; k < clcd.alElementMath.Count; k++)
                            {
                                Element e = (Element)clcd.alElementMath[k];                                
                                if (!Element.getIsBlank(e))
                                {
                                        this.writeElement("mathElement", e, writer, ladderToSave.dictTagsSoftwareLocal);
                                }
                            }
                            writer.WriteEndElement();
                            break;
                        case cell.types.coilDataLog:
                            DataLogToolData dl = (DataLogToolData)cTemp.specific;
                            this.writeAttribute("myDataLogToolType", dl.myDataLogToolType.ToString(), writer);
                            this.writeAttribute("Log", dl.sLog, writer);
                            if (dl.myDataLogToolType == DataLogToolData.dataLogToolType.writeRequest)
                            {
                                writeElement("eRecordNumber", dl.eRecordNumber, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eReadyBit", dl.eReadyBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                writeElement("eErrorBit", dl.eErrorBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                for(int j =0;j < dl.alElements.Count;j++)
                                {
                                    Element e = (Element)dl.alElements[j];
                                    this.writeElement("eElement", e,writer, ladderToSave.dictTagsSoftwareLocal);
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
                                    this.writeElement("eElement", e, writer, ladderToSave.dictTagsSoftwareLocal);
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
                            DrumData drm = (DrumData)cTemp.specific;
                            this.writeAttribute("timeUnit", drm.timeUnit.ToString(), writer);
                            this.writeBool("bContinuousMode", drm.bContinuousMode, writer);
                            this.writeElement("eKeyCompletionBit", drm.eKeyCompletionBit, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyCurrentStep", drm.eKeyCurrentStep, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyLoopCount", drm.eKeyLoopCount, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyTimerValue", drm.eKeyTimerValue, writer, ladderToSave.dictTagsSoftwareLocal);
                            for (int j = 0; j < drm.alElementOutputs.Count; j++)
                            {
                                this.writeElement("alKeyOutputs" + j.ToString(), (Element)drm.alElementOutputs[j], writer, ladderToSave.dictTagsSoftwareLocal);
                            }
                            for (int j = 0; j < drm.alElementInputs.Count; j++)
                            {
                                this.writeElementDrumEvent("alKeyEvent", (Element)drm.alElementInputs[j], writer, (bool)drm.alBoolIsEventNotTime[j], (ArrayList)drm.alRows[j], j, ladderToSave.dictTagsSoftwareLocal);
                            }
                            break;
                        case cell.types.coilFilter:
                            FilterData fltr = (FilterData)cTemp.specific;
                            this.writeAttribute("filterMode", fltr.mode.ToString(), writer);
                            this.writeAttribute("iWeight", fltr.iWeight.ToString(), writer);
                            this.writeAttribute("timeUnit", Units.getTimeUnitsAsString(fltr.timeUnit), writer);
                            this.writeElement("eKeyInput", fltr.eKeyInput, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyOutput", fltr.eKeyOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyTimeBetweenSamples", fltr.eKeyTimeBetweenSamples, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilPID:
                            PIDData pid = (PIDData)cTemp.specific;
                            this.writeAttribute("iSampleRate", pid.iSampleRate.ToString(), writer);
                            this.writeAttribute("myPIDType", pid.myPIDType.ToString(), writer);
                            this.writeBool("bFreezeBias", pid.bFreezeBias, writer);
                            this.writeElement("eKeyDerivative", pid.eKeyDerivative, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyInputMax", pid.eKeyInputMax, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyInputMin", pid.eKeyInputMin, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyIntegral", pid.eKeyIntegral, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyResetValue", pid.eKeyResetValue, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyOutput", pid.eKeyOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyOutputMax", pid.eKeyOutputMax, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyOutputMin", pid.eKeyOutputMin, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyProcessVariable", pid.eKeyProcessVariable, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyProportional", pid.eKeyProportional, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeySetPoint", pid.eKeySetPoint, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.PWM:
                            PWMData pwm = (PWMData)cTemp.specific;
                            this.writeAttribute("myPWMType", pwm.myPWMType.ToString(), writer);
                            this.writeElement("ePeriod", pwm.ePeriod, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eOutput", pwm.eOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eOnTime", pwm.eOnTime, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eNumOfPulses", pwm.eNumOfPulses, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeBool("bContinuous", pwm.bContinuous, writer);
                            break;
                        case cell.types.coilRamp:
                            rampData rmp = (rampData)cTemp.specific;
                            this.writeAttribute("myRampType", rmp.myRampType.ToString(), writer);
                            this.writeElement("eAccelerationRate", rmp.eAccelerationRate, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eRampTo", rmp.eRampTo, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eOutput", rmp.eOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eSoftStartLength", rmp.eSoftStartLength, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.coilSerialComm:
                            SerialData sd = (SerialData)cTemp.specific;
                            this.writeAttribute("sSerialPort", sd.sSerialPort.ToString(), writer);
                            this.writeAttribute("mySerialMsgType", sd.mySerialMsgType.ToString(), writer);
                            if (sd.mySerialMsgType == SerialData.SerialMessageType.Send)
                            {
                                this.writeElement("eSendArray", sd.eSendArray, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eSendNumberOfBytes", sd.eSendNumberOfBytes, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eSendDoneBit", sd.eSendDoneBit, writer, ladderToSave.dictTagsSoftwareLocal);

                            }
                            else
                            {
                                this.writeElement("eReceiveBytesRX", sd.eReceiveBytesRX, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eReceiveArray", sd.eReceiveArray, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eReceiveAvailableBit", sd.eReceiveAvailableBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eReceiveMinBreak", sd.eReceiveMinBreak, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eReceiveStartChar", sd.eReceiveStartChar, writer, ladderToSave.dictTagsSoftwareLocal);                                
                            }
                            break;
                        case cell.types.coilScale:
                            ScaleData sca = (ScaleData)cTemp.specific;
                            this.writeElement("eInput", sca.eInput, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eOutput", sca.eOutput, writer, ladderToSave.dictTagsSoftwareLocal);
                            for (int j = 0; j < sca.alElementInputValues.Count; j++)
                            {
                                this.writeElement("eInputValue", (Element)sca.alElementInputValues[j], writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eOutputValue", (Element)sca.alElementOutputValues[j], writer, ladderToSave.dictTagsSoftwareLocal);
                            }
                            break;
                        case cell.types.coilShiftRotate:
                            {
                                shiftRotateData srd = (shiftRotateData)cTemp.specific;
                                this.writeAttribute("mySRType", srd.mySRType.ToString(), writer);
                                this.writeAttribute("myDirection",srd.myDirection.ToString(),writer);
                                this.writeBool("bExcludeSignBit", srd.bExcludeSignBit, writer);
                                if (srd.mySRType == shiftRotateData.ShiftRotateType.Shift)
                                {
                                    this.writeElement("eInputBit", srd.eInputBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                }
                                this.writeElement("eNumberOfBits", srd.eNumberOfBits, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eOutput", srd.eOutput, writer, ladderToSave.dictTagsSoftwareLocal);                                                  
                            }
                            break;
                        case cell.types.coilSubroutine:
                            SubOutData subout = (SubOutData)cTemp.specific;
                            this.writeAttribute("SubroutineName", subout.sFileNameShort, writer);       
                            this.writeAttribute("bIsEmbeddedSub", subout.bIsEmbeddedSub, writer);
                            if (subout.bIsEmbeddedSub && (String.Compare(subout.sEmbeddedDevice, "") != 0))
                            {
                                this.writeAttribute("sEmbeddedDevice", subout.sEmbeddedDevice, writer);                                
                            }
                            if (String.Compare(subout.eKeyDataSetNumber.sAddress, "") != 0)
                            {
                                this.writeElement("eKeyDataSetNumber", subout.eKeyDataSetNumber, writer, ladderToSave.dictTagsSoftwareLocal);
                            }
                            for (int j = 0; j < subout.alElementKeys.Count; j++)
                            {
                                this.writeElement("eLocal", (Element)subout.alElementKeys[j], writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eSub", (Element)subout.alElementSubKeys[j], writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeBool("bPassByRefOrFromEmbedded", (Boolean)subout.alIsPassedByRefOrFromEmbedded[j], writer);
                            }
                            break;
                        case cell.types.coilStatistics:
                            StatisticsData stat = (StatisticsData)cTemp.specific;
                            this.writeAttribute("myType",stat.myType.ToString(),writer);                            
                            this.writeElement("eAutoLastState", stat.eAutoLastState, writer,ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eMaximum", stat.eMaximum, writer,ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eMinimum", stat.eMinimum, writer,ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eInput", (Element)stat.alInputElements[0], writer,ladderToSave.dictTagsSoftwareLocal);
                            if (stat.myType == StatisticsData.Type.multiple)
                            {
                                for (int j = 1; j < stat.alInputElements.Count; j++)
                                {
                                    this.writeElement("eInput", (Element)stat.alInputElements[j], writer,ladderToSave.dictTagsSoftwareLocal);
                                }                                
                                this.writeElement("eAverage", stat.eAverage, writer,ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eMedian", stat.eMedian, writer,ladderToSave.dictTagsSoftwareLocal);
                            }
                            
                            break;
                        case cell.types.coilTimer:
                            TimerData tmr = (TimerData)cTemp.specific;
                            this.writeAttribute("myType", tmr.myType.ToString(), writer);
                            if (tmr.myType == TimerData.Type.Timer)
                            {
                                this.writeAttribute("myTimerCommand", tmr.myTimerCommand.ToString(), writer);
                                this.writeElement("eKeyTimer", tmr.eKeyTimer, writer, ladderToSave.dictTagsSoftwareLocal);
                            }
                            else
                            {
                                
                                this.writeAttribute("myReadOrSet",tmr.myReadOrSet.ToString(),writer);
                                this.writeElement("eYear",tmr.eYear,writer,ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eMonth", tmr.eMonth,writer,ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eDay", tmr.eDay,writer,ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eHour",tmr.eHour,writer,ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eMinute", tmr.eMinute,writer,ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eSecond",tmr.eSecond,writer,ladderToSave.dictTagsSoftwareLocal);
                                if (tmr.myReadOrSet == TimerData.ReadOrSet.Read)
                                {
                                    this.writeElement("eDayOfWeek", tmr.eDayOfWeek, writer, ladderToSave.dictTagsSoftwareLocal);
                                }
                            }
                            break;
                        case cell.types.motionIn:
                            MotionInData motIn = (MotionInData)cTemp.specific;
                            this.writeAttribute("myAction", motIn.myAction.ToString(),writer);
                            this.writeAttribute("myCauseToCount", motIn.myCauseToCount.ToString(),writer);
                            this.writeElement("eCountValue", motIn.eCountValue,writer,ladderToSave.dictTagsSoftwareLocal);                            
                            break;
                        case cell.types.motionOut:
                            MotionOutData motOut = (MotionOutData)cTemp.specific;
                            this.writeAttribute("iMotorNumber", motOut.iMotorNumber.ToString(), writer);
                            this.writeBool("bStart", motOut.bStart,writer);
                            if (motOut.bStart)
                            {
                                this.writeElement("eMoveTo", motOut.eMoveTo,writer,ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eAcceleration", motOut.eAcceleration,writer,ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eSoftStart", motOut.eSoftStart,writer,ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eStepperLocation",motOut.eStepperLocation,writer,ladderToSave.dictTagsSoftwareLocal);
                            }
                            this.writeBool("bStoreLocationOfTransition", motOut.bStoreLocationOfTransition,writer);
                            if (motOut.bStoreLocationOfTransition)
                            {
                                this.writeElement("eTransitionDigitalInput", motOut.eTransitionDigitalInput, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eTransitionLocation", motOut.eTransitionLocation, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeElement("eTransitionDetectedBit", motOut.eTransitionDetectedBit, writer, ladderToSave.dictTagsSoftwareLocal);
                                this.writeBool("bRisingEdgeTrigger", motOut.bRisingEdgeTrigger, writer);
                            }
                            break;                        
                        case cell.types.TimerCompare:
                            TimerCompareData tcm = (TimerCompareData)cTemp.specific;
                            this.writeAttribute("timerCompareType", tcm.timerCompareType.ToString(), writer);
                            this.writeAttribute("timeUnit", Units.getTimeUnitsAsString(tcm.timeUnit), writer);
                            this.writeElement("eKeyTimerValue", tcm.eKeyTimerValue, writer, ladderToSave.dictTagsSoftwareLocal);
                            this.writeElement("eKeyDuration", tcm.eKeyDuration, writer, ladderToSave.dictTagsSoftwareLocal);
                            break;
                        case cell.types.flowComment:
                            NoteData note = (NoteData)cTemp.specific;
                            this.writeAttribute("sTextUnformatted", note.sTextUnformatted.ToString(), writer);
                            this.writeAttribute("sText", note.sText.ToString(), writer);
                            this.writeBool("bDown",note.bDown,writer);
                            this.writeBool("bLeft",note.bLeft,writer);
                            this.writeBool("bLeftDown",note.bLeftDown,writer);
                            this.writeBool("bLeftUp",note.bLeftUp,writer);
                            this.writeBool("bRight",note.bRight,writer);
                            this.writeBool("bRightDown",note.bRightDown,writer);
                            this.writeBool("bRightUp",note.bRightUp,writer);
                            this.writeBool("bUp",note.bUp,writer);
                            break;
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                if (ladderToSave.myType == Form2.ProjectType.FlowChart)
                {
                    //write flow cell connections
                    writer.WriteStartElement("FlowConnections");
                    for (int i = 0; i < ladderToSave.alCells.Count; i++)
                    {
                        cell fromCell = (cell)ladderToSave.alCells[i];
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
                    for (int i = 0; i < ladderProject.dictTagsSoftwareLocal.alRemoteConnections.Count; i++)
                    { 
                        writer.WriteStartElement("RemoteConnection");
                        remoteConnection rc = (remoteConnection)ladderProject.dictTagsSoftwareLocal.alRemoteConnections[i];
                        this.writeAttribute("ip", rc.ipRemoteAddress.ToString(), writer);
                        this.writeAttribute("dataFrequency", rc.uiDataCurrent.ToString(), writer);
                        this.writeAttribute("linkFrequency", rc.uiLinkActive.ToString(), writer);

                        this.writeElement("dataFail", rc.elDataCurrent, writer, ladderProject.dictTagsSoftwareLocal);
                        this.writeElement("linkFail", rc.elLinkActive, writer, ladderProject.dictTagsSoftwareLocal);

                        for (int j = 0; j < rc.alRemoteAddressConnections.Count; j++)
                        {
                            remoteAddressConnection rac = (remoteAddressConnection)rc.alRemoteAddressConnections[j];
                            this.writeElement("eLocal", rac.localElement, writer, ladderProject.dictTagsSoftwareLocal);
                            this.writeElement("eRemote", rac.remoteElement, writer, ladderProject.dictTagsSoftwareLocal);
                            this.writeElement("eRemoteFail", rac.remoteFailBit, writer, ladderProject.dictTagsSoftwareLocal);                            
                        }
                        writer.WriteEndElement();                                
                    }
                }

                //write wires                
                writer.WriteStartElement("Wires");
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
                for (int i = 0; i < ladderToSave.alComments.Count; i++)
                {
                    Comment p = (Comment)ladderToSave.alComments[i];
                    writer.WriteStartElement("Comment");
                    writer.WriteStartAttribute("Index");
                    writer.WriteString(i.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute("bComment");
                    writer.WriteString(p.bComment.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteStartAttribute("sComment");
                    writer.WriteString(p.sComment.ToString());
                    writer.WriteEndAttribute();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();

            }
            
            catch (Exception)
            {
                MessageBox.Show("Save failed");
            }

           
        }
        #endregion
    }
}
