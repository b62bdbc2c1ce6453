/*
 * Builds outgoing messages and appends each one to the caller's alPathsToSendOut list. Every
 * message is an ArrayList that setupSendHeader starts and that then gets a command byte and a
 * payload. Multi-byte values are split with seperateUI16IntoTwoBytes. The methods cover four
 * things: I/O port configuration for each leaf, the Modbus address map, a summary of the program's
 * resources, and remote-device IP setup. They read the form's shared alLeafs, dictESubs and
 * ladderProject state. The last method works separately: it recounts how ladder cells link to one
 * another through their cellYes and cellNo pointers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Resources;
using System.Media;
using System.Windows.Forms;
using System.Windows;
using System.Management;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Dynamic;

namespace Renrorio {
    public partial class Form1 : System.Windows.Forms.Form {
        /// <summary>
        /// For each leaf that has an I/O button, emits at most three configuration messages: one
        /// for analog outputs, one for serial ports and one for thermocouple inputs. A category
        /// with no items produces no message, so a leaf with only digital ports adds nothing.
        /// </summary>
        private void addModuleConfigMessages(ArrayList alPathsToSendOut)
        {
            for (int i = 0; i < alLeafs.Count; i++)
            {
                Leaf curLeaf = (Leaf)alLeafs[i];
                if (curLeaf.ioButton != null)
                {
                    // These totals add up NumItems over the matching ports, not the number of
                    // ports. RS232 and RS485 share one serial total. Any other port type is left
                    // out of all three totals.
                    int iThermSpecificPorts = 0;
                    int iAnalogOutSpecificPorts = 0;
                    int iSerialSpecificPorts = 0;
                    for (int j = 0; j < curLeaf.ioButton.alPorts.Count; j++)
                    {
                        port curPort = (port)curLeaf.ioButton.alPorts[j];
                        switch(curPort.PortType)
                        {
                            case port.portTypes.analogOut:
                                iAnalogOutSpecificPorts += curPort.NumItems;
                                break;
                            case port.portTypes.RS232:
                            case port.portTypes.RS485:
                                iSerialSpecificPorts += curPort.NumItems;
                                break;
                            case port.portTypes.thermocoupleIn:
                                iThermSpecificPorts += curPort.NumItems;
                                break;
                        }
                    }
                    if(iAnalogOutSpecificPorts > 0)
                    {
                        ArrayList alConfigAnalogOut = new ArrayList();
                        // Each message has the same layout: the header routed to the leaf's
                        // iIndex, the byte 173, a sub-command (3 analog out, 1 serial, 2
                        // thermocouple), the item count, and then one entry per config object.
                        setupSendHeader(alConfigAnalogOut, false, -1, curLeaf.iIndex, 0);
                        alConfigAnalogOut.Add((byte)173);
                        alConfigAnalogOut.Add((byte)3);
                        // The cast keeps only the low 8 bits of the total, so a total of 256 would
                        // be sent as 0.
                        alConfigAnalogOut.Add((byte)iAnalogOutSpecificPorts);
                        for (int j = 0; j < curLeaf.ioButton.alPorts.Count; j++)
                        {
                            port curPort = (port)curLeaf.ioButton.alPorts[j];
                            if (curPort.PortType == port.portTypes.analogOut)
                            {
                                // Each analog config appends one byte: 0 for 5 V, 1 for 10 V, 2
                                // for 20 mA. A type that matches no case appends nothing, which
                                // leaves the payload shorter than the count byte says.
                                for(int k = 0; k < curPort.alConfigs.Count; k++)
                                {
                                    setupAnalogOutData curData = (setupAnalogOutData)curPort.alConfigs[k];
                                    switch(curData.myAnalogOutType)
                                    {
                                        case setupAnalogOutData.analogOutType.v5:
                                            alConfigAnalogOut.Add((byte)0);
                                            break;
                                        case setupAnalogOutData.analogOutType.v10:
                                            alConfigAnalogOut.Add((byte)1);
                                            break;
                                        case setupAnalogOutData.analogOutType.mA20:
                                            alConfigAnalogOut.Add((byte)2);
                                            break;
                                    }
                                }
                            }
                        }
                        alPathsToSendOut.Add(alConfigAnalogOut);
                    }
                    if(iSerialSpecificPorts > 0)
                    {
                        ArrayList alConfigSerial = new ArrayList();
                        setupSendHeader(alConfigSerial, false, -1, curLeaf.iIndex, 0);
                        alConfigSerial.Add((byte)173);
                        alConfigSerial.Add((byte)1);
                        alConfigSerial.Add((byte)iSerialSpecificPorts);
                        // RS232 and RS485 ports are walked in their port-list order, so the serial
                        // entries follow the order of alPorts, not grouped by port type.
                        for (int j = 0; j < curLeaf.ioButton.alPorts.Count; j++)
                        {
                            port curPort = (port)curLeaf.ioButton.alPorts[j];
                            if (curPort.PortType == port.portTypes.RS232 ||
                                curPort.PortType == port.portTypes.RS485)
                            {
                                for (int k = 0; k < curPort.alConfigs.Count; k++)
                                {
                                    serialSetupData curData = (serialSetupData)curPort.alConfigs[k];
                                    // Packs the serial settings into one 16-bit word. Bits 0-1
                                    // hold the baud rate (9600=0, 19200=1, 38400=2, 57600=3), bit
                                    // 3 is set for two stop bits, bits 4-5 hold parity (odd=1,
                                    // even=2), and bit 6 marks the custom serial type. For
                                    // example, 38400 baud, 2 stop bits, even parity and custom
                                    // gives 2|8|32|64 = 106.
                                    ushort usSerialSetup = 0;
                                    byte byFirstByte = 0;
                                    byte bySecondByte = 0;
                                    switch (curData.myBaudRate)
                                    {
                                        case serialSetupData.buadRate.rate9600:
                                            break;
                                        case serialSetupData.buadRate.rate19200:
                                            usSerialSetup = (ushort)(usSerialSetup | 1);
                                            break;
                                        case serialSetupData.buadRate.rate38400:
                                            usSerialSetup = (ushort)(usSerialSetup | 2);
                                            break;
                                        case serialSetupData.buadRate.rate57600:
                                            usSerialSetup = (ushort)(usSerialSetup | 3);
                                            break;
                                    }
                                    // A stop-bit value other than 1 or 2 leaves bit 3 clear, the
                                    // same as one stop bit.
                                    switch (curData.iStopBits)
                                    {
                                        case 1:
                                            break;
                                        case 2:
                                            usSerialSetup = (ushort)(usSerialSetup | (1 << 3));
                                            break;
                                    }
                                    switch (curData.myParity)
                                    {
                                        case serialSetupData.parity.None:
                                            break;
                                        case serialSetupData.parity.Odd:
                                            usSerialSetup = (ushort)(usSerialSetup | (1 << 4));
                                            break;
                                        case serialSetupData.parity.Even:
                                            usSerialSetup = (ushort)(usSerialSetup | (2 << 4));
                                            break;
                                    }
                                    switch(curData.mySerialType)
                                    {
                                        case serialSetupData.serialType.modbus:
                                            break;
                                        case serialSetupData.serialType.custom:
                                            usSerialSetup = (ushort)(usSerialSetup | (1 << 6));
                                            break;
                                    }
                                    // Each serial config adds exactly two bytes, in the order
                                    // seperateUI16IntoTwoBytes returns them.
                                    seperateUI16IntoTwoBytes(usSerialSetup, ref byFirstByte, ref bySecondByte);
                                    alConfigSerial.Add(byFirstByte);
                                    alConfigSerial.Add(bySecondByte);
                                }
                            }
                        }
                        alPathsToSendOut.Add(alConfigSerial);
                    }
                    if(iThermSpecificPorts > 0)
                    {
                        ArrayList alConfigTherm = new ArrayList();
                        setupSendHeader(alConfigTherm, false, -1, curLeaf.iIndex, 0);
                        alConfigTherm.Add((byte)173);
                        alConfigTherm.Add((byte)2);
                        alConfigTherm.Add((byte)iThermSpecificPorts);
                        for (int j = 0; j < curLeaf.ioButton.alPorts.Count; j++)
                        {
                            port curPort = (port)curLeaf.ioButton.alPorts[j];
                            if (curPort.PortType == port.portTypes.thermocoupleIn)
                            {
                                for (int k = 0; k < curPort.alConfigs.Count; k++)
                                {
                                    setupThermData curData = (setupThermData)curPort.alConfigs[k];
                                    // Codes 0-3 select the four voltage ranges and codes 16-19
                                    // select thermocouple types J, K, N and T. A type with no case
                                    // adds no byte.
                                    switch (curData.myThermType)
                                    {
                                        case setupThermData.thermType.v0pt256:
                                            alConfigTherm.Add((byte)0);
                                            break;
                                        case setupThermData.thermType.v0pt512:
                                            alConfigTherm.Add((byte)1);
                                            break;
                                        case setupThermData.thermType.v1pt024:
                                            alConfigTherm.Add((byte)2);
                                            break;
                                        case setupThermData.thermType.v2pt048:
                                            alConfigTherm.Add((byte)3);
                                            break;
                                        case setupThermData.thermType.J:
                                            alConfigTherm.Add((byte)16);
                                            break;
                                        case setupThermData.thermType.K:
                                            alConfigTherm.Add((byte)17);
                                            break;
                                        case setupThermData.thermType.N:
                                            alConfigTherm.Add((byte)18);
                                            break;
                                        case setupThermData.thermType.T:
                                            alConfigTherm.Add((byte)19);
                                            break;
                                    }
                                }
                            }
                        }
                        alPathsToSendOut.Add(alConfigTherm);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the Modbus map for every tag in ladderProject that has a Modbus start. Single
        /// bits go in one table and all other types in another. Each table gets one slot per
        /// address, and empty addresses are filled. The tables are then sent in blocks of at most
        /// 30 entries: first the bit table (sub-command 0x01), then the register table (sub-command
        /// 0x03).
        /// </summary>
        private void messageDefineModbusDataAssociation(ArrayList alPathsToSendOut)
        {
            // Passed through to every addTypeIndexMaskSingle call in this method.
            bool bModbusLittleEndian = true;
            ArrayList alModbusDataCont = new ArrayList();
            ArrayList alModbusDataMain = new ArrayList();
            byte byDataFirst = 0;
            byte byDataSecond = 0;
            int iModbusDataContMax = 0;
            int iModbusDataMainMax = 0;
            ArrayList alModbusDataContNames = new ArrayList();
            ArrayList alModbusDataMainNames = new ArrayList();
            ArrayList alConnCont = new ArrayList();
            ArrayList alConnMain = new ArrayList();
            // Reads the tag-key data of the first leaf's sub. This needs at least one leaf and a
            // non-null ioButton on it; an empty alLeafs makes the ArrayList indexer throw.
            ArrayList alSWTKs = dictESubs[((Leaf)alLeafs[0]).ioButton.sESub].alSWTKs;
            SubWithTagKeys myST = (SubWithTagKeys)alSWTKs[0];
            foreach (var kvp in ladderProject.dictTagsSoftwareLocal.dict)
            {
                connection conn = kvp.Value;
                // A start of -1 marks an unmapped tag. A start of 0 passes this test, but the slot
                // loops below begin at 1, so such a tag never gets a slot.
                if(conn.iModbusStart > -1)
                {
                    if (conn.dataType == dataTypes._bit)
                    {
                        alConnCont.Add(conn);
                        alModbusDataContNames.Add(kvp.Key);
                        if(conn.iModbusStart > iModbusDataContMax)
                        {
                            iModbusDataContMax = conn.iModbusStart;
                        }
                    }
                    else
                    {
                        alConnMain.Add(conn);
                        alModbusDataMainNames.Add(kvp.Key);
                        if(conn.iModbusStart > iModbusDataMainMax)
                        {
                            iModbusDataMainMax = conn.iModbusStart;
                        }
                    }
                }
            }
            {
                ArrayList alBigTable = new ArrayList();
                // Slot i-1 of alModbusDataCont stands for bit address i. For example, bit tags at
                // 1 and 3 give three slots: tag, empty Element, tag. The matching alBigTable
                // entries are false, true, false, where true marks a gap.
                for (int i = 1; i <= iModbusDataContMax; i++) // iterate over all possible locations
                {
                    bool bFound = false;
                    for (int j = 0; j < alConnCont.Count; j++)
                    {
                        connection conn = (connection)alConnCont[j];
                        string sConnName = (string)alModbusDataContNames[j];
                        // If two tags share a start address, only the first one in list order
                        // fills the slot.
                        if (conn.iModbusStart == i)
                        {
                            Element e = new Element();
                            e.sAddress = sConnName;
                            e.dtAddress = conn.dataType;
                            alModbusDataCont.Add(e);
                            bFound = true;
                            alBigTable.Add(false);
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        alModbusDataCont.Add(new Element());
                        alBigTable.Add(true);
                    }
                }
                {
                    ArrayList alSmallTable = new ArrayList();
                    // Same gap filling for registers. A slot here can cover more than one address,
                    // so alSmallTable is indexed by slot, not by register number.
                    for (int i = 1; i <= iModbusDataMainMax; i++) // iterate over all possible locations
                    {
                        bool bFound = false;
                        for (int j = 0; j < alConnMain.Count; j++)
                        {
                            connection conn = (connection)alConnMain[j];
                            string sConnName = (string)alModbusDataMainNames[j];
                            if (conn.iModbusStart == i)
                            {
                                Element e = new Element();
                                e.sAddress = sConnName;
                                e.dtAddress = conn.dataType;
                                alModbusDataMain.Add(e);
                                bFound = true;
                                alSmallTable.Add(false);
                                if (conn.dataType == dataTypes._i32 ||
                                    conn.dataType == dataTypes._float)
                                {
                                    // A 32-bit tag takes two registers, so the next address is
                                    // skipped. For example, a float at 1 and an i16 at 3 give just
                                    // two slots: the float, then the i16, with no gap for address
                                    // 2. After this, slot index and register address no longer
                                    // match.
                                    i++; // 2 registers to satisfy 4 byte size
                                }
                                break;
                            }
                        }
                        if (!bFound)
                        {
                            alModbusDataMain.Add(new Element());
                            alSmallTable.Add(true);
                        }
                    }
                    // If there are no bit tags, iModbusDataContMax stays 0, the table is empty and
                    // no bit-map block is sent.
                    int iContListCount = alModbusDataCont.Count;
                    ArrayList alBlock = new ArrayList();
                    int iWhereToPutIndexCount = 0;
                    int iTypeCount = 0;
                    for (int i = 0; i < iContListCount; i++)
                    {
                        iTypeCount++;
                        // A new block starts every 30 slots. Its layout is the header for module
                        // 0, the byte 0x90, the sub-command, a count byte to be filled in later,
                        // and the starting slot index as two bytes.
                        if (i % 30 == 0)
                        {
                            alBlock = new ArrayList(); 
                            setupSendHeader(alBlock, false, -1, 0, 0);
                            byte byNextByte = 0x90;
                            alBlock.Add(byNextByte);
                            byNextByte = 0x01;
                            alBlock.Add(byNextByte);
                            iWhereToPutIndexCount = alBlock.Count;
                            alBlock.Add((byte)0);
                            // For bits, the slot index equals the bit address minus one, so i
                            // serves directly as the block's start.
                            seperateUI16IntoTwoBytes((ushort)i, ref byDataFirst, ref byDataSecond);
                            alBlock.Add(byDataFirst);
                            alBlock.Add(byDataSecond);                            
                        }
                        // A gap is written as three 0xFF bytes. A real tag is written by
                        // addTypeIndexMaskSingle.
                        if ((bool)alBigTable[i] == true)
                        {
                            alBlock.Add((byte)0xFF);
                            alBlock.Add((byte)0xFF);
                            alBlock.Add((byte)0xFF);
                        }
                        else
                        {
                            Solve.addTypeIndexMaskSingle(ref alBlock,
                                                        (Element)alModbusDataCont[i],
                                                        ladderProject.dictTagsSoftwareLocal,
                                                        myST.dict,
                                                        true,
                                                        0,
                                                        true,
                                                        false,
                                                        true,
                                                        bModbusLittleEndian);
                        }
                        // A block closes after its 30th slot or at the last slot, and its count
                        // byte is then patched in. For example, 65 slots give blocks of 30, 30 and
                        // 5, starting at 0, 30 and 60.
                        if (((i != 0) && ((i + 1) % 30 == 0)) || (i + 1 == iContListCount))
                        {
                            alBlock[iWhereToPutIndexCount] = (byte)(iTypeCount);
                            alPathsToSendOut.Add(alBlock);
                            iTypeCount = 0;
                        }
                    }
                    iTypeCount = 0;
                    // Tracks the zero-based register that the current slot covers. Register slots
                    // can hold two registers, so the block start cannot come from i.
                    int iNextRegisterIndex = 0;
                    int iContListCount2 = alSmallTable.Count;
                    for (int i = 0; i < iContListCount2; i++)
                    {
                        iTypeCount++;
                        if (i % 30 == 0)
                        {
                            alBlock = new ArrayList();
                            setupSendHeader(alBlock, false, -1, 0, 0);
                            byte byNextByte = 0x90;
                            alBlock.Add(byNextByte);
                            byNextByte = 0x03;
                            alBlock.Add(byNextByte);
                            iWhereToPutIndexCount = alBlock.Count;
                            alBlock.Add((byte)0);                                                        
                            // If a block opens on a gap, its start is the running register index.
                            // If it opens on a tag, its start is that tag's Modbus start converted
                            // to zero-based.
                            if ((bool)alSmallTable[i] == true)
                            {
                                seperateUI16IntoTwoBytes((ushort)iNextRegisterIndex, ref byDataFirst, ref byDataSecond);
                                alBlock.Add(byDataFirst);
                                alBlock.Add(byDataSecond);                   
                            }
                            else
                            {
                                Element e2 = (Element)alModbusDataMain[i];
                                // The dictionary indexer throws if the element's name is no longer
                                // a key in the tag dictionary.
                                connection conn = ladderProject.dictTagsSoftwareLocal.dict[e2.sAddress];
                                int iSmallRegisterIndex = conn.iModbusStart - 1;
                                seperateUI16IntoTwoBytes((ushort)iSmallRegisterIndex, ref byDataFirst, ref byDataSecond);
                                alBlock.Add(byDataFirst);
                                alBlock.Add(byDataSecond);
                            }
                        }
                        if ((bool)alSmallTable[i] == true)
                        {
                            alBlock.Add((byte)0xFF);
                            alBlock.Add((byte)0xFF);
                            alBlock.Add((byte)0xFF);
                            // A gap covers exactly one register, so the index moves on by one.
                            iNextRegisterIndex++;
                        }
                        else
                        {
                            Solve.addTypeIndexMaskSingle(ref alBlock,
                                                        (Element)alModbusDataMain[i],
                                                        ladderProject.dictTagsSoftwareLocal,
                                                        myST.dict,
                                                        true,
                                                        0,
                                                        true,
                                                        false,
                                                        true,
                                                        bModbusLittleEndian);
                            connection myConn = ladderProject.dictTagsSoftwareLocal.GetConn(((Element)alModbusDataMain[i]).sAddress);
                            // After a tag, the code takes its iModbusEnd as the zero-based index
                            // of the register that follows it. This is what keeps the start of a
                            // later block that opens on a gap in step with the real register
                            // numbers.
                            iNextRegisterIndex = myConn.iModbusEnd;
                        }
                        
                        if (((i != 0) && ((i + 1) % 30 == 0)) || (i + 1 == iContListCount2))
                        {
                            alBlock[iWhereToPutIndexCount] = (byte)(iTypeCount);
                            alPathsToSendOut.Add(alBlock);
                            iTypeCount = 0;
                        }
                    } 
                }
            }
        }   
        /// <summary>
        /// Builds one 0xAB message that summarises the leaf's program for the device: connection
        /// and register counts, the numbers of timers, filters, ramps, counters and PIDs, the pins
        /// used for high-speed counting and steppers, rung and subroutine totals, and the Modbus
        /// ID. Returns the message length measured up to the Modbus ID field.
        /// </summary>
        private int messageGeneralProgramDataWrite(ArrayList alPathsToSendOut, Leaf inputLeaf, int iTotalRungs, int iModuleNumberForRouting)
        {
            ArrayList alProgramData = new ArrayList();
            byte byNextByte = 0;
            setupSendHeader(alProgramData, false, -1, iModuleNumberForRouting, 0);
            int DataLength = 0;
            byNextByte = (byte)0xAB;
            alProgramData.Add(byNextByte);
            ushort usTotalConnections = 0;
            ushort usHighestBitRegisterConnection = 0;
            ushort usTotalRegisters = 0;
            // Reads the first SubWithTagKeys of the leaf's sub and its first linked sub. Both
            // lists must be non-empty.
            ArrayList alSWTKs = dictESubs[inputLeaf.ioButton.sESub].alSWTKs;
            SubWithTagKeys myST = (SubWithTagKeys)alSWTKs[0];
            linkedSub linkS = (linkedSub)myST.alLinkedSubs[0];

            // Counts come from the linked sub's own tag dictionary, not from ladderProject.
            // Temporary tags are left out of every total.
            foreach (var kvp in linkS.myF2.dictTagsSoftwareLocal.dict)
            {
                connection conn = kvp.Value;
                if (conn.dataSource != dataSources.temporary)
                {
                    usTotalConnections++;
                    if(conn.iModbusStart > -1)
                    {
                        if(conn.dataType == dataTypes._bit)
                        {
                            if(conn.iModbusStart > usHighestBitRegisterConnection)
                            {
                                // For bits, the highest start address is kept. For other types the
                                // highest iModbusEnd is kept, so a float at 9-10 gives a register
                                // total of 10. Each is cast to ushort.
                                usHighestBitRegisterConnection = (ushort)conn.iModbusStart;
                            }
                        }
                        else
                        {
                            if(conn.iModbusEnd > usTotalRegisters)
                            {
                                usTotalRegisters = (ushort)conn.iModbusEnd;
                            }
                        }
                    }
                }
            }
            byte byFirstByte = 0;
            byte bySecondByte = 0;
            // Two zero bytes sit between the command byte and the connection count.
            alProgramData.Add((byte)0);
            alProgramData.Add((byte)0);
            seperateUI16IntoTwoBytes(usTotalConnections, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            seperateUI16IntoTwoBytes(usHighestBitRegisterConnection, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            seperateUI16IntoTwoBytes(usTotalRegisters, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            // Timers, filters, ramps and counters follow as two-byte fields, in this order.
            seperateUI16IntoTwoBytes(inputLeaf.iTimers, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            seperateUI16IntoTwoBytes(inputLeaf.iFilters, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            seperateUI16IntoTwoBytes(inputLeaf.iRamps, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            seperateUI16IntoTwoBytes(inputLeaf.iCounters, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            connectionProgramDetails cpdCounterHighSpeed = new connectionProgramDetails();
            connectionProgramDetails cpdCounterQuadratureInputB = new connectionProgramDetails();
            connectionProgramDetails cpdCounterStepperOut = new connectionProgramDetails();
            connectionProgramDetails cpdCounterStepperDirection = new connectionProgramDetails();
            connectionProgramDetails cpdCounterStepperOut2 = new connectionProgramDetails();
            connectionProgramDetails cpdCounterStepperDirection2 = new connectionProgramDetails();
            connectionProgramDetails cpdCounterStepperOut3 = new connectionProgramDetails();
            connectionProgramDetails cpdCounterStepperDirection3 = new connectionProgramDetails();
            {
                ESub myS = dictESubs[inputLeaf.ioButton.sESub];
                // A two-byte flag: 1 if the sub's high-speed counter type is anything but none,
                // otherwise 0.
                if(myS.myMotionComboBoxes.counterType != setupMotionComboBoxes.HighSpeedCounterType.none)
                {
                    seperateUI16IntoTwoBytes((ushort)1, ref byFirstByte, ref bySecondByte);
                    alProgramData.Add(byFirstByte);
                    alProgramData.Add(bySecondByte);
                }
                else
                {
                    seperateUI16IntoTwoBytes((ushort)0, ref byFirstByte, ref bySecondByte);
                    alProgramData.Add(byFirstByte);
                    alProgramData.Add(bySecondByte);
                }                
            }
            // Finds the tag for each motor-control pin role and takes its details from myST.dict.
            // The key must exist there or the indexer throws. If several tags have the same role,
            // the one visited last in the dictionary wins.
            foreach (var kvp in linkS.myF2.dictTagsSoftwareLocal.dict)
            {
                if (kvp.Value.myMotorControlPinType == motorControlPinType.pulsedInput ||
                    kvp.Value.myMotorControlPinType == motorControlPinType.quadratureInputA)
                {
                    cpdCounterHighSpeed = myST.dict[kvp.Key];
                }
                else if (kvp.Value.myMotorControlPinType == motorControlPinType.quadratureInputB)
                {
                    cpdCounterQuadratureInputB = myST.dict[kvp.Key];
                }
                else if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperOut)
                {
                    cpdCounterStepperOut = myST.dict[kvp.Key];
                }
                else if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperDirection)
                {
                    cpdCounterStepperDirection = myST.dict[kvp.Key];
                }
                else if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperOut2)
                {
                    cpdCounterStepperOut2 = myST.dict[kvp.Key];
                }
                else if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperDirection2)
                {
                    cpdCounterStepperDirection2 = myST.dict[kvp.Key];
                }
                else if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperOut3)
                {
                    cpdCounterStepperOut3 = myST.dict[kvp.Key];
                }
                else if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperDirection3)
                {
                    cpdCounterStepperDirection3 = myST.dict[kvp.Key];
                }
            }
            // The stepper count is the highest numbered stepper output found, not the number
            // found. For example, only stepperOut3 present gives 3.
            ushort usNumStepperCounters = 0;
            if (cpdCounterStepperOut.mask != (ushort)0xFFFF)
            {
                usNumStepperCounters = 1;
            }
            if (cpdCounterStepperOut2.mask != (ushort)0xFFFF)
            {
                usNumStepperCounters = 2;
            }
            if (cpdCounterStepperOut3.mask != (ushort)0xFFFF)
            {
                usNumStepperCounters = 3;
            }
            // A mask of 0xFFFF is treated as no pin assigned. In that case 0xFFFF is sent in place
            // of the index.
            if (cpdCounterHighSpeed.mask != (ushort)0xFFFF)
            {
                seperateUI16IntoTwoBytes(cpdCounterHighSpeed.IndexWithinDataType, ref byFirstByte, ref bySecondByte);
            }
            else
            {
                seperateUI16IntoTwoBytes(0xFFFF, ref byFirstByte, ref bySecondByte);
            }    
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            if (cpdCounterQuadratureInputB.mask != (ushort)0xFFFF)
            {
                seperateUI16IntoTwoBytes(cpdCounterQuadratureInputB.IndexWithinDataType, ref byFirstByte, ref bySecondByte);
            }
            else
            {
                seperateUI16IntoTwoBytes(0xFFFF, ref byFirstByte, ref bySecondByte);
            }
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            seperateUI16IntoTwoBytes(usNumStepperCounters, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            if (cpdCounterStepperOut.mask != (ushort)0xFFFF)
            {
                seperateUI16IntoTwoBytes(cpdCounterStepperOut.IndexWithinDataType, ref byFirstByte, ref bySecondByte);
            }
            else
            {
                seperateUI16IntoTwoBytes(0xFFFF, ref byFirstByte, ref bySecondByte);
            }
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            if (cpdCounterStepperDirection.mask != (ushort)0xFFFF)
            {
                seperateUI16IntoTwoBytes(cpdCounterStepperDirection.IndexWithinDataType, ref byFirstByte, ref bySecondByte);
            }
            else
            {
                seperateUI16IntoTwoBytes(0xFFFF, ref byFirstByte, ref bySecondByte);
            }
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            // Next come the PID count, then the rung count cast to ushort.
            seperateUI16IntoTwoBytes(inputLeaf.iPIDs, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            seperateUI16IntoTwoBytes((ushort)iTotalRungs, ref byFirstByte, ref bySecondByte);
            alProgramData.Add(byFirstByte);
            alProgramData.Add(bySecondByte);
            {
                int iTotalSubroutineNodes = 0;
                // Counts the linked subs of every non-project SubWithTagKeys. The project file's
                // own entry is not counted.
                for (int i = 0; i < alSWTKs.Count; i++)
                {
                    SubWithTagKeys curST = (SubWithTagKeys)alSWTKs[i];
                    if (!curST.bIsProjectFile)
                    {
                        for (int j = 0; j < curST.alLinkedSubs.Count; j++)
                        {
                            iTotalSubroutineNodes++;
                        }
                    }
                } 
                seperateUI16IntoTwoBytes((ushort)iTotalSubroutineNodes, ref byFirstByte, ref bySecondByte);
                alProgramData.Add(byFirstByte);
                alProgramData.Add(bySecondByte);
            }            
            {
                // Adds up the object instances of the same non-project entries.
                int iTotalSubroutines = 0;
                for (int i = 0; i < alSWTKs.Count; i++)
                {
                    SubWithTagKeys curST = (SubWithTagKeys)alSWTKs[i];
                    if (!curST.bIsProjectFile)
                    {
                        iTotalSubroutines += curST.iObjectInstances;
                    }
                }
                seperateUI16IntoTwoBytes((ushort)iTotalSubroutines, ref byFirstByte, ref bySecondByte);
                alProgramData.Add(byFirstByte);
                alProgramData.Add(bySecondByte);                
            }                
            {
                ushort usTableNumber = 0;
                // The returned length is the byte count before the Modbus ID field, header
                // included, plus one.
                DataLength = alProgramData.Count + 1;
                // The Modbus ID field takes one of three forms. An empty address sends 0 and 1. A
                // number that fits in a ushort is sent as its value. Any other text is treated as
                // a tag reference.
                if (string.Compare(linkS.myF2.eModbusIDNumber.sAddress, "") == 0)
                {
                    alProgramData.Add((byte)0);
                    alProgramData.Add((byte)1);
                }
                else
                {
                    if (ushort.TryParse(linkS.myF2.eModbusIDNumber.sAddress, out usTableNumber))
                    {
                        seperateUI16IntoTwoBytes(usTableNumber, ref byFirstByte, ref bySecondByte);
                        alProgramData.Add(byFirstByte);
                        alProgramData.Add(bySecondByte);
                    }
                    else
                    {
                        ArrayList alReference = new ArrayList();
                        Solve.addTypeIndexMaskSingle(ref alReference, linkS.myF2.eModbusIDNumber, linkS.myF2.dictTagsSoftwareLocal, myST.dict, true, 0, false, false, false, true);
                        // For a tag reference, the first two bytes from addTypeIndexMaskSingle are
                        // sent, with bit 7 of the first one set. This marks the field as a
                        // reference rather than a literal number.
                        byte byForSimplicity = (byte)((byte)alReference[0] | (1 << 7));
                        byte byForIndex = (byte)alReference[1];
                        alProgramData.Add(byForSimplicity);
                        alProgramData.Add(byForIndex);
                    }                
                }
                // The outputs and directions for steppers 2 and 3 come after the Modbus ID, apart
                // from stepper 1's pins earlier in the message.
                if (cpdCounterStepperOut2.mask != (ushort)0xFFFF)
                {
                    seperateUI16IntoTwoBytes(cpdCounterStepperOut2.IndexWithinDataType, ref byFirstByte, ref bySecondByte);
                }
                else
                {
                    seperateUI16IntoTwoBytes(0xFFFF, ref byFirstByte, ref bySecondByte);
                }
                alProgramData.Add(byFirstByte);
                alProgramData.Add(bySecondByte);
                if (cpdCounterStepperDirection2.mask != (ushort)0xFFFF)
                {
                    seperateUI16IntoTwoBytes(cpdCounterStepperDirection2.IndexWithinDataType, ref byFirstByte, ref bySecondByte);
                }
                else
                {
                    seperateUI16IntoTwoBytes(0xFFFF, ref byFirstByte, ref bySecondByte);
                }
                alProgramData.Add(byFirstByte);
                alProgramData.Add(bySecondByte);
                if (cpdCounterStepperOut3.mask != (ushort)0xFFFF)
                {
                    seperateUI16IntoTwoBytes(cpdCounterStepperOut3.IndexWithinDataType, ref byFirstByte, ref bySecondByte);
                }
                else
                {
                    seperateUI16IntoTwoBytes(0xFFFF, ref byFirstByte, ref bySecondByte);
                }
                alProgramData.Add(byFirstByte);
                alProgramData.Add(bySecondByte);
                if (cpdCounterStepperDirection3.mask != (ushort)0xFFFF)
                {
                    seperateUI16IntoTwoBytes(cpdCounterStepperDirection3.IndexWithinDataType, ref byFirstByte, ref bySecondByte);
                }
                else
                {
                    seperateUI16IntoTwoBytes(0xFFFF, ref byFirstByte, ref bySecondByte);
                }
                alProgramData.Add(byFirstByte);
                alProgramData.Add(bySecondByte);
                alPathsToSendOut.Add(alProgramData);  
            }            
            return DataLength;
        }        
        /// <summary>
        /// Sends one 0xA7 message for each remote connection in ladderProject. Each message holds a
        /// 1-based association number, the IPv4 address, the two-byte uiDataCurrent and
        /// uiLinkActive values, and the number of bit values the link carries.
        /// </summary>
        private void messageRemoteDeviceIPAddress(ArrayList alPathsToSendOut)
        {
            for (int i = 0; i < ladderProject.dictTagsSoftwareLocal.alRemoteConnections.Count; i++)
            {
                ArrayList alSetup = new ArrayList();
                byte byNextByte = 0;
                setupSendHeader(alSetup, false, -1, 0, 0);
                byNextByte = (byte)0xA7;
                alSetup.Add(byNextByte);
                remoteConnection curRC = (remoteConnection)ladderProject.dictTagsSoftwareLocal.alRemoteConnections[i];
                // Side effect: stores the zero-based index on the connection object, while the
                // message carries i+1. For example, the third connection is stored as 2 and sent
                // as 3. The cast to byte wraps after 256 connections.
                curRC.byRemoteAssociationNumber = (byte)i;
                alSetup.Add((byte)(i + 1));
                byte[] byIP = new byte[4];
                byIP = curRC.ipRemoteAddress.GetAddressBytes();
                alSetup.Add(byIP[3]);
                alSetup.Add(byIP[2]);
                alSetup.Add(byIP[1]);
                alSetup.Add(byIP[0]);
                byte byFirstByte = 0;
                byte bySecondByte = 0;
                seperateUI16IntoTwoBytes(curRC.uiDataCurrent, ref byFirstByte, ref bySecondByte);
                alSetup.Add(byFirstByte);
                alSetup.Add(bySecondByte);
                seperateUI16IntoTwoBytes(curRC.uiLinkActive, ref byFirstByte, ref bySecondByte);
                alSetup.Add(byFirstByte);
                alSetup.Add(bySecondByte);
                {
                    // Only local elements of bit type count. A single bit adds one, and a whole
                    // declared array adds its iArraySize. For example, one bit plus an 8-element
                    // bit array gives 9.
                    ushort usRelevantTotal = 0;
                    for (int j = 0; j < curRC.alRemoteAddressConnections.Count; j++)
                    {
                        remoteAddressConnection curRAC = (remoteAddressConnection)curRC.alRemoteAddressConnections[j];
                        if (Element.getDataTypeAddress(curRAC.localElement, ladderProject.dictTagsSoftwareLocal) == dataTypes._bit)
                        {
                            if (!Element.isWholeArray(ladderProject.dictTagsSoftwareLocal, curRAC.localElement))
                            {
                                usRelevantTotal++;
                            }
                            else // a fully declared array is counted like its a long list
                            {
                                usRelevantTotal += (ushort)ladderProject.dictTagsSoftwareLocal.GetConn(curRAC.localElement.sAddress).iArraySize;
                            }
                        }
                    }
                    seperateUI16IntoTwoBytes((ushort)usRelevantTotal, ref byFirstByte, ref bySecondByte);
                }                
                alSetup.Add(byFirstByte);
                alSetup.Add(bySecondByte);
                alPathsToSendOut.Add(alSetup);
            }
        }
        private void messageRemoteDataAssociation(ArrayList alPathsToSendOut, int iModuleNumberForRouting)
        {            
        }
        private SubTraverseStatus subroutineTraverse(Leaf myLeaf, SubNode inputNode)
        {
            SubTraverseStatus stsReturn = new SubTraverseStatus();
            return stsReturn;
        }
        /// <summary>
        /// Recomputes, for every cell in alInputCells, how many cells point at it through cellYes
        /// or cellNo, and which one did so last. It also flags cells reached from a contact or
        /// compare cell. The method is quadratic in the cell count.
        /// </summary>
        private void updateLinksToCells(ArrayList alInputCells)
        {
            // Resets the counts first, so running the method again does not add to old totals.
            // bLinkedFromDecision is not reset here; it is only ever set to true.
            for (int i = 0; i < alInputCells.Count; i++)
            {
                cell curCell = (cell)alInputCells[i];
                curCell.iLinkedFrom = -1;
                curCell.iLinksToThisCell = 0;
            }
            for (int j = 0; j < alInputCells.Count; j++)
            {
                cell curCell = (cell)alInputCells[j];
                cell NextYesCell = curCell.cellYes;
                cell NexiNoCell = curCell.cellNo;
                // Targets are matched by row and column, not by reference. Any cell at the
                // target's position counts as the target.
                for (int i = 0; i < alInputCells.Count; i++)
                {
                    cell testCell = (cell)alInputCells[i];
                    if ((NextYesCell != null) && 
                        (NextYesCell.iRow == testCell.iRow) && 
                        (NextYesCell.iColumn == testCell.iColumn))
                    {
                        // Marks the target when its source is a contact or compare cell, the cell
                        // types that branch with cellYes and cellNo.
                        if (cell.typeCheck(curCell.CellType, cell.typesDrawing.contact) ||
                            cell.typeCheck(curCell.CellType, cell.typesDrawing.compare))
                        {
                            testCell.bLinkedFromDecision = true;
                        }
                        testCell.iLinksToThisCell++;
                        // iLinkedFrom keeps the index of the last source found. For example, if
                        // cells 0 and 1 both point at C, C gets a count of 2 and iLinkedFrom 1. A
                        // cell whose yes and no branches both point at C adds 2 by itself.
                        testCell.iLinkedFrom = j;
                    }
                    if ((NexiNoCell != null) && 
                        (NexiNoCell.iRow == testCell.iRow) && 
                        (NexiNoCell.iColumn == testCell.iColumn))
                    {
                        if (cell.typeCheck(curCell.CellType, cell.typesDrawing.contact) ||
                            cell.typeCheck(curCell.CellType, cell.typesDrawing.compare))
                        {
                            testCell.bLinkedFromDecision = true;
                        }
                        testCell.iLinksToThisCell++;
                        testCell.iLinkedFrom = j;
                    }
                }
            }
        }
    }
}
