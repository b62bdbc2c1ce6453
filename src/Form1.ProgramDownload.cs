/*
 * Compiles the project's ladder and flowchart programs into one ordered list of byte messages,
 * then either queues that list for download to the controller or writes it to a .bin file.
 * programPressed numbers subroutines and data blocks and builds fresh tag tables. It then appends
 * messages in a fixed order: stop and erase, tag and data associations, data log setup, general
 * program data, compiled rungs, tag names, Modbus and remote associations, subroutine pointers,
 * module config, breakpoints, run mode and checksums. Leaves with an ioButton get the stop, erase
 * and breakpoint messages, while the main leaf (index 0) and embedSub leaves are the ones
 * compiled. stopProgramPressed ends early exits by clearing bProgramming and resetting the runtime
 * buttons from bRuntimeAllowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Renrorio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds every message in myPrgBinary first and sends or saves nothing until the list is
        /// complete. So each early return (no hardware, firmware too old) leaves the controller and
        /// the .bin file untouched. Every return after addTemporaryAddresses calls
        /// removeTemporaryAddresses first; only the no-hardware return, which comes before it,
        /// skips that call.
        /// </summary>
        void programPressed()
        {
            
            // bProgramming stays true until the normal end of the method or until
            // stopProgramPressed clears it on an early exit.
            bProgramming = true;
            myMessages.myCurrentType = MessageCurrentType.none;

            // alProgram is emptied here, before any message is built.
            myMessages.alProgram.Clear();

            // Runtime and debug controls stay disabled while compiling; the early exits restore
            // only the four runtime buttons through stopProgramPressed.
            bnRuntimePlay.Enabled = false;
            bnRuntimeStop.Enabled = false;
            bnRuntimeRestart.Enabled = false;
            bnRuntimeDebug.Enabled = false;
            bnStepOver.Enabled = false;
            bnStepOut.Enabled = false;
            bnStepIn.Enabled = false;
            bnTagNameValue.Enabled = false;

            // storeSizeData and countData are set for each compiled leaf in the ladder pass, so
            // the last compiled leaf's values remain. The .bin writer uses them to place and
            // compute the total-size header.
            int storeSizeData = 0;
            int countData = 0;
            int totalSizeInBytesData = 0;

            {
                // Leaf 0 is the main program; without hardware on it nothing can be compiled, so
                // the method stops before any temporary addresses are added.
                Leaf mainLeaf = (Leaf)this.alLeafs[0];
                if (mainLeaf.ioButton == null)
                {
                    MessageBox.Show("It doesn't look like you've selected any hardware yet.\nClick the 'Start Here' 'Setup Hardware' button on the right side of the screen");
                    stopProgramPressed();
                    return;

                }

                // Only cFile.Directory is used below; each leaf's Destination file is resolved
                // relative to the project file's folder.
                FileInfo cFile = new FileInfo(this.ladderProject.Text);
                // Paired with removeTemporaryAddresses on every later exit: the three firmware
                // checks, the .bin file save and the normal end.
                addTemporaryAddresses();
                {
                    //first clear all our data associations
                    for (int p = 0; p < this.alLeafs.Count; p++)
                    {
                        // Both counters restart at zero for each leaf, so subroutine numbers and
                        // data bases are local to one leaf's ESub.
                        ushort usSubNumber = 0;
                        ushort usDataBase = 0;   //not only do we need to indicate the file number, but we also need to indicate the data position within that file

                        Leaf leaf = (Leaf)alLeafs[p];
                        if (leaf.ioButton != null)
                        {

                            ArrayList alsubWithTagKeys = new ArrayList();
                            // A leaf whose sESub has no entry keeps the empty list and gets no
                            // numbering.
                            if (this.dictESubs.ContainsKey(leaf.ioButton.sESub))
                            {
                                alsubWithTagKeys = this.dictESubs[leaf.ioButton.sESub].alSWTKs;
                            }

                            for (int m = 0; m < alsubWithTagKeys.Count; m++)
                            {
                                SubWithTagKeys myCItem = (SubWithTagKeys)alsubWithTagKeys[m];
                                // The first entry is skipped only when it is the project file
                                // itself; other entries get the running sum of instances before
                                // them. Example: entries [project file, A with 2 instances, B with
                                // 3] give A base 0 and B base 2, and the counter ends at 5. A
                                // project file at any later index is numbered like any other
                                // entry.
                                if (m != 0 || myCItem.bIsProjectFile == false)
                                {
                                    myCItem.iSubDataBase = usDataBase;
                                    usDataBase += (ushort)myCItem.iObjectInstances;
                                }


                                for (int i = 0; i < myCItem.alLinkedSubs.Count; i++)
                                {
                                    linkedSub subSub = (linkedSub)myCItem.alLinkedSubs[i];
                                    // Same rule as the data base: linked subs of a leading project
                                    // file keep their numbers, and all others are numbered 0, 1, 2
                                    // … in list order across entries.
                                    if (m != 0 || myCItem.bIsProjectFile == false)
                                    {

                                        subSub.iSubNumber = usSubNumber;
                                        usSubNumber++;
                                    }
                                    for (int f = 0; f < alLadders.Count; f++)
                                    {
                                        Form2 myF2 = (Form2)alLadders[f];

                                        // Ladders are matched by their window Text (the file
                                        // path), not by reference, so every open ladder with the
                                        // same Text counts as a match.
                                        if (string.Compare(subSub.myF2.Text, myF2.Text) == 0)
                                        {
                                            // Each match rebuilds myCItem.dict from scratch, with
                                            // one new connectionProgramDetails per tag key of the
                                            // ladder's local tags. When several linked subs match,
                                            // the dict ends up with the keys of the last one.
                                            myCItem.dict.Clear();
                                            foreach (KeyValuePair<string, connection> pair in myF2.dictTagsSoftwareLocal.dict)
                                            {
                                                myCItem.dict.Add(pair.Key, new connectionProgramDetails());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }



                    //look through all of our leafs, attach respectively referenced subroutine
                    for (int p = 0; p < this.alLeafs.Count; p++)
                    {
                        Leaf leaf = (Leaf)alLeafs[p];
                        if (leaf.ioButton != null)
                        {

                            ArrayList alsubWithTagKeys = new ArrayList();
                            if (this.dictESubs.ContainsKey(leaf.ioButton.sESub))
                            {
                                alsubWithTagKeys = this.dictESubs[leaf.ioButton.sESub].alSWTKs;
                            }

                            for (int m = 0; m < alsubWithTagKeys.Count; m++)
                            {
                                SubWithTagKeys myCItem = (SubWithTagKeys)alsubWithTagKeys[m];
                                for (int i = 0; i < myCItem.alLinkedSubs.Count; i++)
                                {

                                    linkedSub subSub = (linkedSub)myCItem.alLinkedSubs[i];
                                    if (subSub.bNameFileAfterThisLinkedSub == true)
                                    {

                                        // Only the linked sub flagged bNameFileAfterThisLinkedSub
                                        // links its ladder's local tag dictionary with the entry's
                                        // rebuilt dict. This must run after the first pass so the
                                        // dict already holds the current keys.
                                        setTempDictConns(ref subSub.myF2.dictTagsSoftwareLocal, myCItem.dict, true);
                                    }
                                }

                            }
                        }
                    }




                    // Each element is one message: an ArrayList of bytes. List order is the order
                    // the messages are queued or written to the .bin file.
                    ArrayList myPrgBinary = new ArrayList();

                    {   //first clear any existing program on the target
                        for (int f = 0; f < this.alLeafs.Count; f++)
                        {

                            Leaf leaf = (Leaf)alLeafs[f];
                            if (leaf.ioButton != null)
                            {

                                // Stop and erase are queued first for every leaf with hardware, so
                                // the old program is cleared before anything new is written.
                                message(UDPMessageTypes.stop, myPrgBinary, f);
                                message(UDPMessageTypes.erase, myPrgBinary, f);

                            }
                        }
                    }

                    // Tag details and object data associations come right after the erase messages
                    // and before any data log or rung messages.
                    getTagnameDetails(myPrgBinary);
                    ObjectDataAssociationWrite(myPrgBinary);

                    {   //open all ladders
                        for (int f = 0; f < this.alLeafs.Count; f++)
                        {
                            Leaf leaf = (Leaf)alLeafs[f];
                            // Index 0 is always handled; other leaves are handled only when
                            // embedSub is set. The same test selects the leaves that are compiled,
                            // checked and sent below.
                            if (f == 0 || leaf.embedSub == true)
                            {
                                this.getOpenFile(cFile.Directory + "\\" + leaf.Destination);
                            }

                        }
                    }
                    {   //setup data logging

                        // One setup message is built for each data log associated with a
                        // SubWithEmbed, repeated for every leaf that shares that ESub.
                        for (int m = 0; m < this.subEntriesWithEmbedded1.alSubWithEmbeds.Count; m++)
                        {
                            SubWithEmbed mySwe = (SubWithEmbed)this.subEntriesWithEmbedded1.alSubWithEmbeds[m];
                            for (int f = 0; f < mySwe.alLeafsWithSameESub.Count; f++)
                            {
                                Leaf leaf = (Leaf)mySwe.alLeafsWithSameESub[f];
                                // The index and the storage offset restart for each leaf, so each
                                // leaf lays its logs out from offset 0.
                                byte dataLogSubNumber = 0;
                                uint totalSizeDataLogStorage = 0;
                                for (int dataLogs = 0; dataLogs < mySwe.alDataLogNamesAssociated.Count; dataLogs++)
                                {
                                    DataLogData dataLogData = this.subEntriesWithEmbedded1.dictDataLogData[(string)mySwe.alDataLogNamesAssociated[dataLogs]];

                                    ArrayList sendThis = new ArrayList();
                                    // Command byte 147 follows the header. The payload is: log
                                    // index, 4-byte storage offset, 2-byte record count, record
                                    // size, element count and a 1/0 flag for date and time.
                                    setupSendHeader(sendThis, false, 0, leaf.iIndex, 0);
                                    sendThis.Add((byte)147);

                                    sendThis.Add(dataLogSubNumber);

                                    byte b1 = 0;
                                    byte b2 = 0;
                                    byte b3 = 0;
                                    byte b4 = 0;
                                    // The offset sent is the storage used by earlier logs of this
                                    // leaf. The first log always gets 0.
                                    seperateUI32IntoFourBytes(totalSizeDataLogStorage, ref b1, ref b2, ref b3, ref b4);
                                    sendThis.Add(b1);
                                    sendThis.Add(b2);
                                    sendThis.Add(b3);
                                    sendThis.Add(b4);

                                    // The record count is truncated to 16 bits here and in the
                                    // offset sum below, so both use the same value.
                                    seperateUI16IntoTwoBytes((ushort)dataLogData.iRecords, ref b1, ref b2);
                                    sendThis.Add(b1);
                                    sendThis.Add(b2);

                                    byte dataLogSizeInBytes = DataLogData.getRecordSizeInBytes(dataLogData);
                                    sendThis.Add(dataLogSizeInBytes);
                                    // Example: a first log of 10 records at 8 bytes each is sent
                                    // with offset 0 and moves the offset to 80 for the next log.
                                    totalSizeDataLogStorage += (uint)((ushort)dataLogData.iRecords * dataLogSizeInBytes);
                                    sendThis.Add((byte)dataLogData.alElements.Count);

                                    if (dataLogData.bIncludeDataTime == true)
                                    {
                                        sendThis.Add((byte)1);
                                    }
                                    else
                                    {
                                        sendThis.Add((byte)0);
                                    }

                                    myPrgBinary.Add(sendThis);
                                    dataLogSubNumber++;

                                }
                            }

                        }


                    }

                    {
                        // Rung messages are gathered in their own list and appended to myPrgBinary
                        // only after the firmware checks. This keeps the general program data
                        // messages ahead of all rungs.
                        ArrayList myPrgLadderBinary = new ArrayList();

                        // Memory bounds are checked over all leaves before any rung is compiled.
                        myMemoryBounds.checkBounds(alLeafs, this);

                        for (int f = 0; f < this.alLeafs.Count; f++)
                        {
                            // iRungNumber counts only subroutines, while pv.iProgramRungNumber
                            // counts rungs. Both restart at zero for each leaf.
                            int iRungNumber = 0;
                            programValues pv = new programValues();
                            pv.iEffectiveOutputRung = 0;
                            pv.iProgramRungNumber = 0;

                            Leaf leaf = (Leaf)alLeafs[f];
                            if (f == 0 || leaf.embedSub == true)
                            {
                                // Indexes dictESubs directly, so each compiled leaf must have an
                                // ioButton whose sESub is present in the dictionary.
                                ArrayList alsubWithTagKeys = this.dictESubs[leaf.ioButton.sESub].alSWTKs;
                                for (int i = 0; i < alsubWithTagKeys.Count; i++)
                                {
                                    SubWithTagKeys myCItem = (SubWithTagKeys)alsubWithTagKeys[i];
                                    for (int j = 0; j < myCItem.alLinkedSubs.Count; j++)
                                    {

                                        linkedSub subSub = (linkedSub)myCItem.alLinkedSubs[j];

                                        // Project-file ladders start at rung 0 with no subroutine
                                        // message. Every other linked sub takes the next rung
                                        // number as its first index and emits one subroutine
                                        // message before its rungs.
                                        if (myCItem.bIsProjectFile == true)
                                        {
                                            subSub.iRungFirstIndex = 0;
                                        }
                                        else
                                        {
                                            pv.iProgramRungNumber += 1;
                                            subSub.iRungFirstIndex = (ushort)pv.iProgramRungNumber;
                                            this.MessageSubroutine(iRungNumber, myPrgLadderBinary, f);
                                            iRungNumber++;
                                        }

                                        Form2 myF2 = subSub.myF2;
                                        FileInfo fi = new FileInfo(myF2.Text);

                                        bool bPIDExternalUsed = false;

                                        // The compile log goes next to the ladder file, prefixed
                                        // with the leaf index and with the extension replaced.
                                        // Example: leaf 1 and C:\proj\Pump.lad give
                                        // C:\proj\1_Pump.log.
                                        string sProgramRuntimeFileName = fi.Directory + "\\" + f.ToString() + "_" + fi.Name.Remove(fi.Name.Length - fi.Extension.Length) + ".log";
                                        StreamWriter logData = new StreamWriter(sProgramRuntimeFileName);

                                        // The compile call is chosen by project type; any other
                                        // type produces an empty log and no rungs.
                                        if (myF2.myType == Form2.ProjectType.LadderLogic)
                                        {
                                            programMainLoop(myF2, pv, myCItem, myF2.dictTagsSoftwareLocal, myPrgLadderBinary, f, leaf, subSub, logData, bPIDExternalUsed);
                                        }
                                        else if (myF2.myType == Form2.ProjectType.FlowChart)
                                        {
                                            programMainLoopFlow(myF2, pv, myF2.dictTagsSoftwareLocal, myPrgLadderBinary, f, leaf, myCItem, subSub, logData, bPIDExternalUsed);
                                        }
                                        // After compiling, pv.iProgramRungNumber holds the last
                                        // rung the compiler reached, so the range runs from
                                        // iRungFirstIndex to iRungLastIndex.
                                        subSub.iRungLastIndex = (ushort)pv.iProgramRungNumber;
                                        logData.Close();

                                    }
                                }
                            }

                            if (f == 0 || leaf.embedSub == true)
                            {
                                // Records the index the general program data will take in
                                // myPrgBinary. The .bin writer inserts the total-size header when
                                // it reaches that message.
                                storeSizeData = myPrgBinary.Count;   //we'll need to use this later when we know how many bytes our ladder logic takes to setup our program
                                // The general data message is built after the leaf's rungs so it
                                // can carry the final rung count.
                                countData = messageGeneralProgramDataWrite(myPrgBinary, leaf, pv.iProgramRungNumber, f);
                            }


                        }

                        {   //error check some items.
                            for (int f = 0; f < this.alLeafs.Count; f++)
                            {
                                Leaf leaf = (Leaf)alLeafs[f];
                                if (f == 0 || leaf.embedSub == true)
                                {   //at the moment we want to check each executable individually so that errors can only occur in the proper ladder where functionalty exists
                                    // The flags are reset for each compiled leaf, so a feature
                                    // used by one leaf only raises a firmware check on that leaf.
                                    bool bSerialAssigned = false;
                                    bool bTUCM = false;
                                    bool bRamp = false;

                                    ArrayList alsubWithTagKeys = this.dictESubs[leaf.ioButton.sESub].alSWTKs;
                                    for (int m = 0; m < alsubWithTagKeys.Count; m++)
                                    {
                                        SubWithTagKeys myCItem = (SubWithTagKeys)alsubWithTagKeys[m];
                                        for (int i = 0; i < myCItem.alLinkedSubs.Count; i++)
                                        {
                                            linkedSub subSub = (linkedSub)myCItem.alLinkedSubs[i];
                                            foreach (cell myCell in subSub.myF2.alCells)
                                            {
                                                if (myCell.CellType == cell.types.coilRamp)
                                                {
                                                    bRamp = true;
                                                }
                                                if (myCell.CellType == cell.types.coilSerialComm)
                                                {
                                                    bSerialAssigned = true;
                                                }
                                                if (myCell.CellType == cell.types.coilTimer)
                                                {

                                                    // Timer cells carry TimerData in specific; only the
                                                    // Clock timer type needs the realtime clock check.
                                                    TimerData td = (TimerData)myCell.specific;
                                                    if (td.myType == TimerData.Type.Clock)
                                                    {
                                                        bTUCM = true;
                                                    }
                                                }


                                                // This break and the two below end the scan at the
                                                // first cell that sets any flag, so only the
                                                // features seen up to that point are checked.
                                                if (bRamp == true || bTUCM == true || bSerialAssigned == true)
                                                {
                                                    break;
                                                }
                                            }
                                            if (bRamp == true || bTUCM == true || bSerialAssigned == true)
                                            {
                                                break;
                                            }
                                        }
                                        if (bRamp == true || bTUCM == true || bSerialAssigned == true)
                                        {
                                            break;
                                        }
                                    }

                                    if (bSerialAssigned == true)
                                    {
                                        // Serial needs SWver 36 or more; ramp and the realtime
                                        // clock below need 35 or more. Any failure stops the
                                        // download before anything is queued.
                                        if (leaf.ioButton.SWver < 36)
                                        {
                                            MessageBox.Show("To use Serial, you'll need to update your firmware to 2.04 or greater.\nOn the top menu select 'Help' then 'Firmware Update'", "Need to Update Firmware", MessageBoxButtons.OK);
                                            this.removeTemporaryAddresses();
                                            stopProgramPressed();
                                            return;
                                        }
                                    }
                                    if (bRamp == true)
                                    {
                                        if (leaf.ioButton.SWver < 35)
                                        {
                                            MessageBox.Show("To use Ramp, you'll need to update your firmware to 2.03 or greater.\nOn the top menu select 'Help' then 'Firmware Update'", "Need to Update Firmware", MessageBoxButtons.OK);
                                            this.removeTemporaryAddresses();
                                            stopProgramPressed();
                                            return;
                                        }
                                    }
                                    if (bTUCM == true)
                                    {
                                        if (leaf.ioButton.SWver < 35)
                                        {
                                            MessageBox.Show("To use Realtime Clock, you'll need to update your firmware to 2.03 or greater.\nOn the top menu select 'Help' then 'Firmware Update'", "Need to Update Firmware", MessageBoxButtons.OK);
                                            this.removeTemporaryAddresses();
                                            stopProgramPressed();
                                            return;
                                        }
                                    }

                                }
                            }
                        }
                        {
                            // Rung messages are placed after everything built so far, including
                            // each leaf's general program data.
                            for (int m = 0; m < myPrgLadderBinary.Count; m++)
                            {
                                myPrgBinary.Add(myPrgLadderBinary[m]);
                            }
                        }


                    }

                    {   //send all our messages
                        for (int f = 0; f < this.alLeafs.Count; f++)
                        {

                            Leaf leaf = (Leaf)alLeafs[f];
                            if (f == 0 || leaf.embedSub == true)
                            {
                                this.getOpenFile(cFile.Directory + "\\" + leaf.Destination);
                                ArrayList alsubWithTagKeys = this.dictESubs[leaf.ioButton.sESub].alSWTKs;
                                for (int i = 0; i < alsubWithTagKeys.Count; i++)
                                {
                                    SubWithTagKeys myCItem = (SubWithTagKeys)alsubWithTagKeys[i];
                                    for (int j = 0; j < myCItem.alLinkedSubs.Count; j++)
                                    {

                                        linkedSub subSub = (linkedSub)myCItem.alLinkedSubs[j];
                                        if (subSub.bNameFileAfterThisLinkedSub == true)
                                        {

                                            messageTagnames(subSub.myF2, myCItem, myPrgBinary, f);    //if the tag is part of the our runtime programming data (or subroutine if this tag part of it), then we need to set it's tagnumber.  But we do this after we've programmed everything into the unit, by resetting the instructions with our comlied tagnumbers.  To keep the number of consecutive programming instructions.
                                        }
                                    }
                                }
                            }

                        }

                        // Modbus, remote IP and remote data association messages follow the tag
                        // names. Remote associations are sent only for compiled leaves.
                        messageDefineModbusDataAssociation(myPrgBinary);
                        messageRemoteDeviceIPAddress(myPrgBinary);
                        {
                            for (int f = 0; f < this.alLeafs.Count; f++)
                            {
                                Leaf leaf = (Leaf)alLeafs[f];
                                if (f == 0 || leaf.embedSub == true)
                                {
                                    messageRemoteDataAssociation(myPrgBinary, f);
                                }
                            }
                        }

                        {
                            for (int f = 0; f < this.alLeafs.Count; f++)
                            {

                                Leaf leaf = (Leaf)alLeafs[f];
                                if (f == 0 || leaf.embedSub == true)
                                {
                                    this.getOpenFile(cFile.Directory + "\\" + leaf.Destination);
                                    ArrayList alsubWithTagKeys = this.dictESubs[leaf.ioButton.sESub].alSWTKs;
                                    for (int i = 0; i < alsubWithTagKeys.Count; i++)
                                    {
                                        SubWithTagKeys myCItem = (SubWithTagKeys)alsubWithTagKeys[i];
                                        for (int j = 0; j < myCItem.alLinkedSubs.Count; j++)
                                        {

                                            linkedSub subSub = (linkedSub)myCItem.alLinkedSubs[j];
                                            // Every iCallStackFirst is reset before the next pass,
                                            // which builds subroutine pointers and tags.
                                            subSub.iCallStackFirst = 0;
                                        }
                                    }
                                }
                            }
                        }
                        {

                            for (int f = 0; f < this.alLeafs.Count; f++)
                            {
                                // The counters restart per leaf and are passed by ref, so they run
                                // on across all entries of one leaf. Data pointers start at 1 and
                                // subroutine numbers at 0.
                                int subroutineNumber = 0;
                                int subroutineDataPointerNumber = 1;
                                int indexForCallStack = 0;

                                Leaf leaf = (Leaf)alLeafs[f];
                                if (f == 0 || leaf.embedSub == true)
                                {
                                    this.getOpenFile(cFile.Directory + "\\" + leaf.Destination);
                                    ArrayList alsubWithTagKeys = this.dictESubs[leaf.ioButton.sESub].alSWTKs;
                                    for (int i = 0; i < alsubWithTagKeys.Count; i++)
                                    {
                                        SubWithTagKeys myCItem = (SubWithTagKeys)alsubWithTagKeys[i];
                                        if (myCItem.bIsProjectFile == false)
                                        {
                                            for (int j = 0; j < myCItem.alLinkedSubs.Count; j++)
                                            {

                                                linkedSub subSub = (linkedSub)myCItem.alLinkedSubs[j];
                                                if (subSub.bNameFileAfterThisLinkedSub == true)
                                                {
                                                    this.MessageSubroutineDataPointers(subSub.myF2, myCItem, ref subroutineDataPointerNumber, ref subroutineNumber, myPrgBinary, f, subSub); //if our tag is going to be used as part of our runtime programming data, then this informs where the tag will exist.
                                                    // Gets f + 1 as well as f, the leaf index.
                                                    this.DefineSubroutineTags(subSub.myF2, myCItem, f + 1, ref indexForCallStack, myPrgBinary, f);
                                                }
                                            }
                                        }
                                    }
                                }
                            }


                            // Module configuration and breakpoint messages follow the subroutine
                            // definitions; breakpoints are set up for every leaf with hardware,
                            // compiled or not.
                            addModuleConfigMessages(myPrgBinary);

                            {
                                for (int f = 0; f < this.alLeafs.Count; f++)
                                {

                                    Leaf leaf = (Leaf)alLeafs[f];
                                    if (leaf.ioButton != null)
                                    {
                                        breakPointMessageSetup(myPrgBinary, leaf);
                                    }
                                }
                            }


                            {
                                // Run mode is sent only for leaves listed in the Play drop-down,
                                // and each item's Name must be a numeric leaf index or Int32.Parse
                                // throws.
                                for (int f = 0; f < bnRuntimePlay.DropDownItems.Count; f++)
                                {
                                    ToolStripMenuItem control = (ToolStripMenuItem)bnRuntimePlay.DropDownItems[f];
                                    int global_arrayAssociationIndex = Int32.Parse(control.Name);
                                    Leaf leaf = (Leaf)alLeafs[global_arrayAssociationIndex];

                                    if (leaf.ioButton != null)
                                    {
                                        ArrayList alsubWithTagKeys = this.dictESubs[leaf.ioButton.sESub].alSWTKs;
                                        // A leaf with hardware but no SubWithTagKeys entries is
                                        // left out of run mode.
                                        if (alsubWithTagKeys.Count > 0)
                                        {
                                            message(UDPMessageTypes.runMode, myPrgBinary, global_arrayAssociationIndex);
                                            // A status read is queued only when the leaf's sESub
                                            // is not the empty string.
                                            if (string.Compare(leaf.ioButton.sESub, "") != 0)
                                            {
                                                message(UDPMessageTypes.readStatus, myPrgBinary, global_arrayAssociationIndex);
                                            }
                                        }
                                    }
                                }
                                RuntimeInfo.updateAttachedESubsAndLeafs(true, this);
                                // The checksum is summed over every byte of every message queued
                                // so far. It does not include the checksum messages appended after
                                // it.
                                iProgramCheckSum = 0;

                                //here we'll store a checksum that we'll use to verify the program version of the controller
                                {
                                    for (int f = 0; f < myPrgBinary.Count; f++)
                                    {
                                        ArrayList myL = (ArrayList)myPrgBinary[f];
                                        for (int count = 0; count < myL.Count; count++)
                                        {
                                            iProgramCheckSum += (byte)myL[count];
                                        }



                                    }

                                    //store our last program checkums, before we write them.  We'll use to verify
                                    for (int f = 0; f < this.alLeafs.Count; f++)
                                    {

                                        Leaf leaf = (Leaf)alLeafs[f];
                                        if (leaf.ioButton != null)
                                        {
                                            // Each leaf gets its own value: the checksum shifted
                                            // up one byte plus the leaf index. Example: checksum
                                            // 1000 on leaf 2 gives 256002.
                                            uint iLocalProgramCheckSum = (uint)((iProgramCheckSum * 256) + f);
                                            ArrayList sendThis = new ArrayList();
                                            setupSendHeader(sendThis, false, -1, f, 0);
                                            // Command byte 246 carries the 4-byte per-leaf
                                            // checksum, and the header is built with -1 where the
                                            // data log messages pass 0.
                                            byte ucByte = 246;
                                            sendThis.Add(ucByte);

                                            byte b1 = 0;
                                            byte b2 = 0;
                                            byte b3 = 0;
                                            byte b4 = 0;
                                            seperateUI32IntoFourBytes(iLocalProgramCheckSum, ref b1, ref b2, ref b3, ref b4);
                                            sendThis.Add((byte)b1);
                                            sendThis.Add((byte)b2);
                                            sendThis.Add((byte)b3);
                                            sendThis.Add((byte)b4);

                                            // The checksum messages are the last ones added, after
                                            // run mode, both for a download and for the .bin file.
                                            myPrgBinary.Add(sendThis);

                                        }
                                    }

                                    // The message timer is started before the branch, so it also
                                    // runs when the program is only saved to file.
                                    this.timerMessage.Start();
                                }


                                if (this.bProgramToPLC == true)
                                {
                                    // Hands the whole ordered list to the message stack as a
                                    // program transfer; the list goes as built, with no further
                                    // changes here.
                                    this.addMessageToStack(MessageCurrentType.program, myPrgBinary, false, false);
                                }
                                else
                                {
                                    // The .bin name is the project name up to its first dot.
                                    // Example: Plant.v2.prj gives Plant.bin in sProjectDirectory.
                                    char[] cSplitter = new char[] { '.' };
                                    string[] sSplitString = this.sProjectName.Split(cSplitter);
                                    string sFileName = sSplitString[0] + ".bin";
                                    {   //save all our data to associated bin file.

                                        string StoreToFile = this.sProjectDirectory + "\\" + sFileName;

                                        FileStream myFileStream = new FileStream(StoreToFile, FileMode.Create);
                                        BinaryWriter myBinaryWriter = new BinaryWriter(myFileStream);
                                        ArrayList myStoreData = new ArrayList();

                                        // The file starts with the message count, then each
                                        // message as one length byte followed by its bytes.
                                        byte[] ucData = BitConverter.GetBytes(myPrgBinary.Count);    //this is NOT little endian convert down
                                        myStoreData.Add(ucData[3]);
                                        myStoreData.Add(ucData[2]);
                                        myStoreData.Add(ucData[1]);
                                        myStoreData.Add(ucData[0]);

                                        for (int f = 0; f < myPrgBinary.Count; f++)
                                        {
                                            ArrayList myL = (ArrayList)myPrgBinary[f];
                                            byte dataLength = (byte)myL.Count;
                                            myStoreData.Add(dataLength);
                                            // storeSizeData is the index of the last compiled
                                            // leaf's general program data message. The size header
                                            // is inserted when the writer reaches it, after that
                                            // message's length byte.
                                            if (f == storeSizeData)
                                            {
                                                // Size = the 4 header bytes about to be inserted,
                                                // plus every byte buffered so far, plus countData.
                                                // Example: 100 bytes buffered and countData 500 give
                                                // 604.
                                                totalSizeInBytesData = 4 + myStoreData.Count + countData;
                                                byte[] totalSize = BitConverter.GetBytes(totalSizeInBytesData);

                                                // Each insert goes to the front, so the total size
                                                // ends up before the count. On a little-endian host
                                                // both values are stored most significant byte
                                                // first.
                                                myStoreData.Insert(0, totalSize[0]);
                                                myStoreData.Insert(0, totalSize[1]);
                                                myStoreData.Insert(0, totalSize[2]);
                                                myStoreData.Insert(0, totalSize[3]);

                                            }

                                            for (int count = 0; count < myL.Count; count++)
                                            {
                                                byte switchOutputs = (byte)myL[count];
                                                myStoreData.Add(switchOutputs);
                                            }
                                        }

                                        // Copies the buffered bytes into an array so BinaryWriter
                                        // can write them in one call.
                                        byte[] final = new byte[myStoreData.Count];
                                        for (int f = 0; f < myStoreData.Count; f++)
                                        {
                                            final[f] = (byte)myStoreData[f];
                                        }
                                        myBinaryWriter.Write(final);
                                        myFileStream.Close();
                                        // The file path returns here, so the progress bar,
                                        // breakpoint timer, bRuntimeAllowed and saveAll below run
                                        // only for a download to the controller.
                                        this.removeTemporaryAddresses();
                                        stopProgramPressed();
                                        return;
                                    }
                                }
                                //after compiling generate a BIN version of our project
                            }
                        }
                        // The progress bar is sized to the message count plus 2.
                        this.progressBar.Visible = true;
                        this.progressBar.Value = 0;
                        this.progressBar.Maximum = myPrgBinary.Count + 2;

                        if (this.bDebugMode == true)
                        {
                            // The breakpoint timer is enabled only in debug mode, after all
                            // messages are queued.
                            this.timerBreakPoint.Enabled = true;
                        }
                        this.removeTemporaryAddresses();
                        // bRuntimeAllowed becomes true here, which decides what stopProgramPressed
                        // later enables. The buttons disabled at the start are not re-enabled on
                        // this path.
                        this.bRuntimeAllowed = true;
                        // The project is saved only after a download to the controller has been
                        // queued.
                        this.saveAll("");
                        bProgramming = false;


                    }
                }
            }

        }

        // A download that stops early leaves the runtime buttons as they were before it
        void stopProgramPressed()
        {
            bProgramming = false;
            // All four runtime buttons follow bRuntimeAllowed together. The step buttons and
            // bnTagNameValue, disabled in programPressed, are not changed here.
            bnRuntimePlay.Enabled = bnRuntimeStop.Enabled = bnRuntimeRestart.Enabled = bnRuntimeDebug.Enabled = bRuntimeAllowed;
            updateDebugImage();
        }

    }

}
