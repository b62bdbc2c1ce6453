/*
 * Turns a drawn ladder rung into logic, then into a flat list of bytes. solve walks the grid of
 * cells and wires depth-first from node row 1, column 1. At each node availableNextMove finds the
 * open exits, solveEleminateTakenOption pushes a snapshot with the chosen exit removed, and
 * solvePickDirection moves the walker. When the walker is stuck, takeNextPath resumes from the
 * latest snapshot that still has an exit. Routes that reach an end become lists of crossed
 * conditions; simplifyPaths prunes them and groupOneOffs factors them into a nested And/Or Output
 * tree. printLoop, printContactDataFlow and solveInsertCoil then append bytecode to a caller-owned
 * ArrayList, encoding each operand through addTypeIndexMaskSingle/Double and getConnectionData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace Renrorio
{

    /// <summary>
    /// A Solve instance is one step of the grid walk: the node it stands on, the side it came from,
    /// the cells beside it and the exits still to try. solve keeps a stack of these as snapshots.
    /// Every other member is a static helper that either simplifies the collected routes or writes
    /// cells out as bytes.
    /// </summary>
    class Solve
    {
        /// <summary>
        /// Names the side the walker arrived from, not where it is heading. Moving down sets up,
        /// moving left sets right, moving up sets down and moving right sets left.
        /// availableNextMove reads it so that the exit leading straight back is never offered.
        /// Values start at 1, and the field below is initialised to left.
        /// </summary>
        public enum directionFrom { down = 1, left = 2, up = 3, right = 4 };

        /// <summary>
        /// These are the exits still open from myLocation, set by availableNextMove.
        /// solveEleminateTakenOption and solvePickDirection both read them in the fixed priority
        /// down, left, up, right. The first true flag in that order is the exit taken now, and any
        /// later true flags stay pending in the stored snapshot for backtracking.
        /// </summary>
        public bool bTakeDown = false;
        public bool bTakeLeft = false;
        public bool bTakeUp = false;
        public bool bTakeRight = false;
        /// <summary>
        /// These are the cells availableNextMove found immediately left and right of the node. When
        /// the walk moves across one of them, solvePickDirection copies it into cellJustCrossed.
        /// </summary>
        cell cellLeft = new cell();
        cell cellRight = new cell();
        /// <summary>
        /// Holds the cell crossed on the move into the current node. It is reset to a fresh cell
        /// before every move, so vertical moves leave it empty. Snapshots carry it, and addPathToAL
        /// gathers it from each snapshot to form the list of conditions along a route.
        /// </summary>
        cell cellJustCrossed = new cell();
        /// <summary>
        /// Starts as left so that, at the rung's first node, availableNextMove never looks for a
        /// cell on the left.
        /// </summary>
        public Solve.directionFrom myDirectionFrom = Solve.directionFrom.left;
        /// <summary>
        /// Holds the node the walker stands on. Nodes sit between cell columns: the cell whose
        /// iColumn equals the node's column lies to its right, and the cell at column minus one
        /// lies to its left. Example: at node column 3, moving right crosses the cell in column 3
        /// and lands on node column 4.
        /// </summary>
        public Location myLocation = new Location();

        #region Union data types

        /// <summary>
        /// Overlays every integer view and four single bytes on the same storage, so writing i32
        /// and then reading byte1 and byte2 splits a value without shifting. Callers write byte2
        /// first and then byte1, which gives the low 16 bits high byte first on a little-endian
        /// machine. Example: i32 = 0x1234 is written as 0x12, then 0x34; -1 is written as FF FF.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
        public struct dataUnion
        {

            [System.Runtime.InteropServices.FieldOffset(0)]
            public ushort ui16;

            [System.Runtime.InteropServices.FieldOffset(0)]
            public short i16;

            [System.Runtime.InteropServices.FieldOffset(0)]
            public Int32 i32;

            [System.Runtime.InteropServices.FieldOffset(0)]
            public UInt32 ui32;

            /// <summary>
            /// Each byteN sits at offset N-1, while the short, ushort, int and uint views all start
            /// at offset 0. byte1 and byte2 are therefore the two bytes of ui16.
            /// </summary>
            [System.Runtime.InteropServices.FieldOffset(0)]
            public byte byte1;

            [System.Runtime.InteropServices.FieldOffset(1)]
            public byte byte2;

            [System.Runtime.InteropServices.FieldOffset(2)]
            public byte byte3;

            [System.Runtime.InteropServices.FieldOffset(3)]
            public byte byte4;
        }

        #endregion


        /// Solves an entire mainLadderProgram
        /// 
        public static Output solve(ArrayList alCells, ArrayList alWires, int currentRung, bool bForOutput, int iConnectionToSolve, Form2 inputForm2)
        {

            //varibles to pass into other functions
            ArrayList alMasterContactSolve = new ArrayList();
            // alMasterContactSolve, declared above, is the walk's stack of node snapshots in
            // visiting order. alAllValidPaths receives one list of crossed condition cells for
            // each route that reached an end. Both lists belong to this call, and only the
            // simplified Output leaves it.
            ArrayList alAllValidPaths = new ArrayList();


            //variables to go through ladder
            Solve solve = new Solve();
            // The walk starts at node row 1, column 1 of the requested rung, as if it had just
            // arrived from the left, so the first exits tried are right, down and up.
            solve.myDirectionFrom = Solve.directionFrom.left;
            solve.myLocation.iRow = 1;
            solve.myLocation.iColumn = 1;
            solve.myLocation.iRung = currentRung;

            DateTime dtStart = DateTime.Now;
            int iCount = 0;
            // Each pass handles one node: find its exits, possibly record a finished route,
            // backtrack when stuck, push a snapshot with the chosen exit removed, and move. The
            // loop has no condition; its only way out is the return after takeNextPath finds
            // nothing left.
            while (true)
            {
                iCount++;

                // see where the wires are connecting
                bool bLastPortAneded = availableNextMove(alMasterContactSolve, solve, alCells, alWires, iConnectionToSolve, inputForm2);


                // For the AND-condition connection type, availableNextMove reports an end when the
                // cell it probes holds a coil, function or noop. The live walker object itself,
                // not a copy, is pushed before the route is recorded, so the cell crossed into
                // this node is part of the route. A snapshot of the node is still pushed further
                // down.
                if (iConnectionToSolve == (int)Form1.ladderConnectionTypes.typeAndCond)
                {
                    if (bLastPortAneded)
                    {
                        alMasterContactSolve.Add(solve);
                        Solve.addPathToAL(alMasterContactSolve, alAllValidPaths);
                    }
                }

                // No exit is open here, so the walk rewinds. takeNextPath loads the most recent
                // snapshot that still has an exit into solve and trims the stack, and the steps
                // below then take that restored exit. When no snapshot has an exit left, the
                // collected routes are simplified and returned.
                if (solve.bTakeDown == false && solve.bTakeLeft == false && solve.bTakeRight == false && solve.bTakeUp == false)
                {
                    if (takeNextPath(solve, alMasterContactSolve) == false)
                    {
                        // simplifyPaths changes alAllValidPaths in place before building the tree.
                        return simplifyPaths(alAllValidPaths);
                    }
                }
                else if (solve.bTakeRight == true)
                {
                    // For the other connection types, bLastPortAneded signals that the cell to the
                    // right is a coil, function or noop. The route is recorded from the snapshots
                    // already on the stack, before this node's own snapshot is pushed and before
                    // that cell is crossed. When the right exit is refused as already visited,
                    // nothing is recorded.
                    if (bLastPortAneded)
                    {
                        addPathToAL(alMasterContactSolve, alAllValidPaths);
                    }
                }

                // eliminate the chosen port
                Solve newInputContactSolve = Solve.solveEleminateTakenOption(solve);

                // add location data to list
                alMasterContactSolve.Add(newInputContactSolve);


                // choose a port to be accessed
                solve = Solve.solvePickDirection(solve);

            }
        }


        /// Sets up myContactSolve data for next itteration of solve program
        public static Solve solvePickDirection(Solve myContactSolve)
        {
            // Moves the walker one node along the first open exit in the order down, left, up,
            // right. This is the same order solveEleminateTakenOption used to drop that exit from
            // the snapshot, so the pending flags and the move agree. The object is changed in
            // place. cellJustCrossed is cleared first, so vertical moves and moves over blank
            // horizontal cells leave it empty, and addPathToAL skips it.
            myContactSolve.cellJustCrossed = new cell();

            // Only one exit is used per call, even when several flags are set. The others are
            // already pending in the snapshot pushed just before this call.
            if (myContactSolve.bTakeDown == true)
            {
                // Moving down increases the row. The walker now arrived from above, so the
                // direction becomes up, and availableNextMove will not offer the way back.
                myContactSolve.myLocation.iRow++;
                myContactSolve.myDirectionFrom = Solve.directionFrom.up;
            }
            else if (myContactSolve.bTakeLeft == true)
            {

                // Only a non-blank cell is recorded as crossed. Moving left decreases the column:
                // from node column 4, the cell in column 3 is crossed and the walker lands on node
                // column 3.
                if (myContactSolve.cellLeft.CellType != cell.types.blankHorizontal)
                {
                    myContactSolve.cellJustCrossed = myContactSolve.cellLeft;
                    
                }
                myContactSolve.myLocation.iColumn--;
                // The walker arrived from the right, so the right exit will not be offered at the
                // new node.
                myContactSolve.myDirectionFrom = Solve.directionFrom.right;

            }
            else if (myContactSolve.bTakeUp == true)
            {
                // Moving up decreases the row and sets the arrival side to down, which blocks the
                // down exit at the next node.
                myContactSolve.myLocation.iRow--;
                myContactSolve.myDirectionFrom = Solve.directionFrom.down;

            }
            else if (myContactSolve.bTakeRight == true)
            {
                // Moving right crosses the cell whose column equals the node's column, then
                // increments the column. Example: from node column 2, the walker crosses the cell
                // in column 2 and lands on node column 3.
                if (myContactSolve.cellRight.CellType != cell.types.blankHorizontal)
                {
                    myContactSolve.cellJustCrossed = myContactSolve.cellRight;

                    
                }
                myContactSolve.myLocation.iColumn++;
                myContactSolve.myDirectionFrom = Solve.directionFrom.left;

            }

            // Returns the same object it received, so the caller's reference and the result are
            // the same walker.
            return myContactSolve;
        }


        /// Eliminates the taken port so solve knows which way to procede
        public static Solve solveEleminateTakenOption(Solve myContactSolve)
        {
            // Builds a new snapshot of the node that holds only the exits not taken now. The first
            // true flag in the order down, left, up, right is the exit being taken and stays
            // false; every later true flag is copied. Example: with left and right open, the
            // snapshot keeps only right while solvePickDirection moves left. With no flag set, the
            // snapshot has none either.
            Boolean bTakeHasOccured = false;
            Solve outputContactSolve = new Solve();

            // bTakeHasOccured records that a higher-priority exit was already found. Down is never
            // copied, because it is always first whenever it is set.
            if (myContactSolve.bTakeDown == true)
            {
                bTakeHasOccured = true;
            }
            if (myContactSolve.bTakeLeft == true)
            {
                if (bTakeHasOccured == true)
                {
                    outputContactSolve.bTakeLeft = true;
                }
                else
                {
                    bTakeHasOccured = true;
                }
            }
            if (myContactSolve.bTakeUp == true)
            {
                if (bTakeHasOccured == true)
                {
                    outputContactSolve.bTakeUp = true;
                }
                else
                {
                    bTakeHasOccured = true;
                }
            }
            // Right is last in priority, so it is kept pending only when some other exit was also
            // open.
            if (myContactSolve.bTakeRight == true)
            {
                if (bTakeHasOccured == true)
                {
                    outputContactSolve.bTakeRight = true;
                }
            }
            // Cells are copied with transferDataOnly, and the location fields are copied one by
            // one into the snapshot's own Location. The snapshot therefore keeps the pre-move
            // position after solvePickDirection updates the live walker.
            outputContactSolve.cellJustCrossed = cell.transferDataOnly(myContactSolve.cellJustCrossed);
            outputContactSolve.cellLeft = cell.transferDataOnly(myContactSolve.cellLeft);
            outputContactSolve.cellRight = cell.transferDataOnly(myContactSolve.cellRight);
            outputContactSolve.myDirectionFrom = myContactSolve.myDirectionFrom;
            outputContactSolve.myLocation.iColumn = myContactSolve.myLocation.iColumn;
            outputContactSolve.myLocation.iRow = myContactSolve.myLocation.iRow;
            outputContactSolve.myLocation.iRung = myContactSolve.myLocation.iRung;

            return outputContactSolve;
        }


        /// Inserts a coil into the als[Main]
        public static void solveInsertCoil(ArrayList alMain, cell cellOut, dictionaryConnections inputdictConns, SubWithTagKeys inputSWTK, int iDrumNumber, ref int iFilterCount, ArrayList alLoopNextMap, Form1 inputForm1, bool bGlobal, Leaf inputLeaf, linkedSub inputLinkedSub, StreamWriter logFile, int iSubInputParameterCellsHigh, bool bEnableLogFile)
        {
            // This overload passes false for bFlowNeedsToSpecifyNextBlock and 0 for uiYes.
            solveInsertCoil(alMain, cellOut, inputdictConns, inputSWTK, iDrumNumber, ref iFilterCount, alLoopNextMap, inputForm1, false, 0, bGlobal, inputLeaf, inputLinkedSub, logFile, iSubInputParameterCellsHigh, bEnableLogFile);
        }


        /// <summary>
        /// Appends one output cell's bytecode to alMain in two parts. The first switch writes a
        /// two-byte header: a type byte and an extended byte chosen from the cell type and its
        /// settings. The second switch writes the operands, mostly through addTypeIndexMaskSingle
        /// and addTypeIndexMaskDouble. A cell type absent from the first switch gets no header.
        /// Calc cells get one header per math operation inside the second switch.
        /// </summary>
        public static void solveInsertCoil(ArrayList alMain, cell cellOut, dictionaryConnections inputdictConns, SubWithTagKeys inputSWTK, int iDrumNumber, ref int iFilterCount, ArrayList alLoopNextMap, Form1 inputForm1, bool bFlowNeedsToSpecifyNextBlock, UInt16 uiYes, bool bGlobal, Leaf inputLeaf, linkedSub inputLinkedSub, StreamWriter logFile, int iSubInputParameterCellsHigh, bool bEnableLogFile)
        {
            // Both header bytes start at 0 on each call, so flags ORed into the extended byte, as
            // the statistics case does, build up from zero.
            byte byU8_Type = 0;
            byte byU8_ExtendedType = 0;
            bool bInsertConnection = false;
            connection conn = new connection();

            // The label comes from the cell's column minus one, not from its row, through
            // drawingMain.colNumberToString.
            string sRow = drawingMain.colNumberToString(cellOut.iColumn - 1);


           
            if (bEnableLogFile)
            {
                // The log line holds the column label, the row shifted by
                // iSubInputParameterCellsHigh, and the sorted index as four lowercase hex digits.
                // Example: row 2 with an offset of 3 is logged as 5, and index 26 is logged as
                // (001a).
                logFile.WriteLine(sRow + "," + (iSubInputParameterCellsHigh + cellOut.iRow).ToString() + " (" + cellOut.iSortedIndex.ToString("x4") + ")");
            }
            
                



            

            // Calc cells skip the header here because one calc can produce several operations, and
            // each one writes its own header in the second switch.
            if (cellOut.CellType != cell.types.coilCalc)
            {
                switch (cellOut.CellType)
                {
                    case cell.types.coilOut:
                        // coilOut, coilSet and coilReset share type 128 and differ only in the
                        // extended byte: 0, 1 and 2.
                        byU8_Type = 128; byU8_ExtendedType = 0;
                        bInsertConnection = true;
                        break;

                    case cell.types.coilSet:
                        byU8_Type = 128; byU8_ExtendedType = 1;
                        bInsertConnection = true;
                        break;

                    case cell.types.coilReset:
                        byU8_Type = 128; byU8_ExtendedType = 2;
                        bInsertConnection = true;
                        break;

                    case cell.types.coilSubroutine:

                        // The specific payload is cast according to the cell type, here and in
                        // every other case. A payload of another class throws
                        // InvalidCastException.
                        SubOutData outSubData = (SubOutData)cellOut.specific;

                        // Embedded and ordinary subroutine calls get different header pairs, and
                        // the operand section below writes a different layout for each kind.
                        if (outSubData.bIsEmbeddedSub)
                        {
                            byU8_Type = 0xED;
                            byU8_ExtendedType = 0;
                        }
                        else
                        {
                            byU8_Type = 0xEF;
                            byU8_ExtendedType = 0x0F;
                        }

                        bInsertConnection = true;
                        break;


                    case cell.types.noop:
                        // noop gets a header and no operands, because the second switch has no
                        // case for it.
                        byU8_Type = 0xFE;
                        byU8_ExtendedType = 0;
                        bInsertConnection = true;
                        break;

                    // Return shares type 0xEF with the ordinary subroutine call and is told apart
                    // by extended byte 0x0E instead of 0x0F. Loop, next and break likewise share
                    // 0xEE with extended bytes 0, 1 and 2.
                    case cell.types.coilReturn:
                        byU8_Type = 0xEF;
                        byU8_ExtendedType = 0x0E;
                        bInsertConnection = true;
                        break;

                    case cell.types.coilLoop:
                        byU8_Type = 0xEE;
                        byU8_ExtendedType = 0;
                        bInsertConnection = true;
                        break;

                    case cell.types.coilNext:
                        byU8_Type = 0xEE;
                        byU8_ExtendedType = 1;
                        bInsertConnection = true;
                        break;

                    case cell.types.coilDataLog:
                        byU8_Type = 0xa4;
                        DataLogToolData myDataLogData = (DataLogToolData)cellOut.specific;
                        // The tool type is compared by its raw value 0 here and again in the
                        // operand section. readRequest gives 2 and transfer gives 3, and any other
                        // value leaves the extended byte at 0.
                        if ((int)myDataLogData.myDataLogToolType == 0)
                        {
                            byU8_ExtendedType = 0x1;
                        }
                        else if (myDataLogData.myDataLogToolType == DataLogToolData.dataLogToolType.readRequest)
                        {
                            byU8_ExtendedType = 0x2;
                        }
                        else if (myDataLogData.myDataLogToolType == DataLogToolData.dataLogToolType.transfer)
                        {
                            byU8_ExtendedType = 0x3;

                        }


                        bInsertConnection = true;
                        break;

                    case cell.types.coilLoopBreak:
                        byU8_Type = 0xEE;
                        byU8_ExtendedType = 2;
                        bInsertConnection = true;
                        break;

                    case cell.types.coilScale:
                        // Scale always uses extended byte 0. Its layout is defined entirely by the
                        // operands.
                        byU8_Type = 0x98;
                        byU8_ExtendedType = 0;
                        bInsertConnection = true;
                        break;

                    case cell.types.coilSerialComm:
                        byU8_Type = 0xA2;
                        SerialData mySerialData = (SerialData)cellOut.specific;
                        // Send gives 1. A receive gives 2 without a start character and 3 with
                        // one, which matches the receive operands below: they append
                        // eReceiveStartChar only when its address is set.
                        if (mySerialData.mySerialMsgType == SerialData.SerialMessageType.Send)
                        {
                            byU8_ExtendedType = 0x1;
                        }
                        else if (string.Compare(mySerialData.eReceiveStartChar.sAddress, "") == 0)
                        {
                            byU8_ExtendedType = 0x2;
                        }
                        else
                        {
                            byU8_ExtendedType = 0x3;
                        }
                        bInsertConnection = true;
                        break;

                    case cell.types.coilFilter:
                        byU8_Type = 0x96;
                        FilterData myFilterData = (FilterData)cellOut.specific;
                        // Stop mode gives 0x08 whatever the time unit. Otherwise the units ms,
                        // sec, min, hr and day map to 1 through 5, and any other unit leaves 0.
                        if (myFilterData.mode == FilterData.FilterMode.stop)
                        {
                            byU8_ExtendedType = 0x8;
                        }
                        else
                        {
                            switch (((FilterData)cellOut.specific).timeUnit)
                            {
                                case Units.TimeUnits.ms:
                                    byU8_ExtendedType = 0x1;
                                    break;
                                case Units.TimeUnits.sec:
                                    byU8_ExtendedType = 0x2;
                                    break;
                                case Units.TimeUnits.min:
                                    byU8_ExtendedType = 0x3;
                                    break;
                                case Units.TimeUnits.hr:
                                    byU8_ExtendedType = 0x4;
                                    break;
                                case Units.TimeUnits.day:
                                    byU8_ExtendedType = 0x5;
                                    break;
                            }
                        }
                        bInsertConnection = true;
                        break;

                    case cell.types.coilRamp:
                        byU8_Type = 0xA0;  // 0xA0 is auto.

                        rampData myRampData = (rampData)cellOut.specific;
                        bool bSoftStart = false;
                        // Bit 0x01 marks a soft-start length and bit 0x08 a stop ramp, so a stop
                        // ramp with a soft-start length gives 0x09. The ramp operands below apply
                        // the same empty-address test before writing the length.
                        if (string.Compare(myRampData.eSoftStartLength.sAddress, "") != 0)
                        {
                            bSoftStart = true;
                        }

                        if (bSoftStart)
                        {
                            byU8_ExtendedType = 0x1;
                        }
                        else
                        {
                            byU8_ExtendedType = 0x0;
                        }


                        if (myRampData.myRampType == rampData.rampTypes.Stop)
                        {
                            byU8_ExtendedType = (byte)(byU8_ExtendedType | 0x8);
                        }

                        bInsertConnection = true;
                        break;

                    case cell.types.coilDrum:
                        DrumData myDrumData = (DrumData)cellOut.specific;
                        //0x83  drum
                        byU8_Type = 0x83;
                        //exended type for drumtime
                        switch (myDrumData.timeUnit)
                        {
                            case Units.TimeUnits.ms:
                                byU8_ExtendedType = 0x31;
                                break;
                            case Units.TimeUnits.sec:
                                byU8_ExtendedType = 0x32;
                                break;
                            case Units.TimeUnits.min:
                                byU8_ExtendedType = 0x33;
                                break;
                            case Units.TimeUnits.hr:
                                byU8_ExtendedType = 0x34;
                                break;
                            case Units.TimeUnits.day:
                                byU8_ExtendedType = 0x35;
                                break;
                        }

                        bInsertConnection = true;
                        break;

                    case cell.types.coilCopy:
                        CopyData myCopyData = (CopyData)cellOut.specific;
                        byU8_Type = 0x92;
                        // Copy modes standard, pack and unpack give 0, 1 and 2. The timer reset
                        // further down also uses type 0x92 with extended byte 0.
                        switch (myCopyData.myType)
                        {
                            case CopyData.copyType.standard:
                                byU8_ExtendedType = 0;
                                break;
                            case CopyData.copyType.pack:
                                byU8_ExtendedType = 1;
                                break;
                            case CopyData.copyType.unpack:
                                byU8_ExtendedType = 2;
                                break;
                        }

                        bInsertConnection = true;
                        break;

                    case cell.types.PWM:
                        PWMData myPWMData = (PWMData)cellOut.specific;
                        byU8_Type = 0x85;
                        // Start gives 1 for a fixed pulse count and 3 when continuous, set period
                        // gives 8 and stop gives 2. The start operands below add a pulse count
                        // only in the non-continuous case.
                        switch (myPWMData.myPWMType)
                        {
                            case PWMData.PWMType.SetPeriod:
                                byU8_ExtendedType = 8;
                                break;
                            case PWMData.PWMType.Start:
                                if (myPWMData.bContinuous)
                                {
                                    byU8_ExtendedType = 3;
                                }
                                else
                                {
                                    byU8_ExtendedType = 1;
                                }
                                break;
                            case PWMData.PWMType.Stop:
                                byU8_ExtendedType = 2;
                                break;

                        }


                        bInsertConnection = true;
                        break;

                    case cell.types.coilShiftRotate:
                        byU8_Type = 0x93;
                        shiftRotateData mySRData = (shiftRotateData)cellOut.specific;

                        // The eight combinations encode as: rotate adds 4, left adds 1, and
                        // excluding the sign bit adds 2. Example: rotate left excluding the sign
                        // bit is 4 + 1 + 2 = 7, and shift right keeping it is 0.
                        if (mySRData.mySRType == shiftRotateData.ShiftRotateType.Shift && mySRData.myDirection == shiftRotateData.Direction.Right && mySRData.bExcludeSignBit == false)
                        {
                            byU8_ExtendedType = 0;
                        }
                        else if (mySRData.mySRType == shiftRotateData.ShiftRotateType.Shift && mySRData.myDirection == shiftRotateData.Direction.Left && mySRData.bExcludeSignBit == false)
                        {
                            byU8_ExtendedType = 1;
                        }
                        else if (mySRData.mySRType == shiftRotateData.ShiftRotateType.Shift && mySRData.myDirection == shiftRotateData.Direction.Right && mySRData.bExcludeSignBit == true)
                        {
                            byU8_ExtendedType = 2;
                        }
                        else if (mySRData.mySRType == shiftRotateData.ShiftRotateType.Shift && mySRData.myDirection == shiftRotateData.Direction.Left && mySRData.bExcludeSignBit == true)
                        {
                            byU8_ExtendedType = 3;
                        }
                        else if (mySRData.mySRType == shiftRotateData.ShiftRotateType.Rotate && mySRData.myDirection == shiftRotateData.Direction.Right && mySRData.bExcludeSignBit == false)
                        {
                            byU8_ExtendedType = 4;
                        }
                        else if (mySRData.mySRType == shiftRotateData.ShiftRotateType.Rotate && mySRData.myDirection == shiftRotateData.Direction.Left && mySRData.bExcludeSignBit == false)
                        {
                            byU8_ExtendedType = 5;
                        }
                        else if (mySRData.mySRType == shiftRotateData.ShiftRotateType.Rotate && mySRData.myDirection == shiftRotateData.Direction.Right && mySRData.bExcludeSignBit == true)
                        {
                            byU8_ExtendedType = 6;
                        }
                        else if (mySRData.mySRType == shiftRotateData.ShiftRotateType.Rotate && mySRData.myDirection == shiftRotateData.Direction.Left && mySRData.bExcludeSignBit == true)
                        {
                            byU8_ExtendedType = 7;
                        }

                        bInsertConnection = true;
                        break;

                    case cell.types.coilCounter:
                        counterDataRemix myCounterData = (counterDataRemix)cellOut.specific;

                        byU8_Type = 0x82;

                        // Up gives 1 or 2 and down gives 3 or 4, the lower value of each pair when
                        // the count triggers on a rising edge; stop gives 0x0F. Any other
                        // direction leaves 0. The operands below omit the count bit and the
                        // counter for stop.
                        if (myCounterData.direction == counterDataRemix.counterDirection.Up)
                        {
                            if (myCounterData.bRisingEdgeTrigger)
                            {
                                byU8_ExtendedType = 0x01;
                            }
                            else
                            {
                                byU8_ExtendedType = 0x02;
                            }
                        }
                        else if (myCounterData.direction == counterDataRemix.counterDirection.Down)
                        {
                            if (myCounterData.bRisingEdgeTrigger)
                            {
                                byU8_ExtendedType = 0x03;
                            }
                            else
                            {
                                byU8_ExtendedType = 0x04;
                            }
                        }
                        else if (myCounterData.direction == counterDataRemix.counterDirection.Stop)
                        {
                            byU8_ExtendedType = 0x0F;
                        }


                        bInsertConnection = true;
                        break;

                    case cell.types.coilStatistics:
                        byU8_Type = 0x97;
                        StatisticsData statData = (StatisticsData)cellOut.specific;
                        // The extended byte is a mask of which optional results are present. In
                        // single mode, 0x01 is minimum and 0x02 is maximum. Otherwise each present
                        // result also sets 0x10, with 0x01 minimum, 0x02 maximum, 0x04 average and
                        // 0x08 median, so all four give 0x1F and none gives 0. The operand section
                        // writes the present results in the same order with the same blank tests.
                        if (statData.myType == StatisticsData.Type.single)
                        {
                            if (!Element.getIsBlank(statData.eMinimum)) byU8_ExtendedType |= 0x01;
                            if (!Element.getIsBlank(statData.eMaximum)) byU8_ExtendedType |= 0x02;
                        }
                        else
                        {
                            if (!Element.getIsBlank(statData.eMinimum)) byU8_ExtendedType |= 0x11;
                            if (!Element.getIsBlank(statData.eMaximum)) byU8_ExtendedType |= 0x12;
                            if (!Element.getIsBlank(statData.eAverage)) byU8_ExtendedType |= 0x14;
                            if (!Element.getIsBlank(statData.eMedian)) byU8_ExtendedType |= 0x18;
                        }
                        bInsertConnection = true;
                        break;

                    case cell.types.coilPID:
                        PIDData myPIDData = (PIDData)cellOut.specific;
                        // The PID commands start/continue, pause and reset give 1, 2 and 3. The
                        // operand section writes a different amount for each.
                        byU8_Type = 0x99;
                        switch (myPIDData.myPIDType)
                        {
                            case PIDData.PIDType.startContinue:
                                byU8_ExtendedType = 0x1;
                                break;
                            case PIDData.PIDType.Pause:
                                byU8_ExtendedType = 0x2;
                                break;
                            case PIDData.PIDType.Reset:
                                byU8_ExtendedType = 0x3;
                                break;
                        }


                        bInsertConnection = true;
                        break;

                    case cell.types.motionOut:
                        byU8_Type = 0x84;
                        MotionOutData MOData = (MotionOutData)cellOut.specific;
                        // Motor numbers 2 and 3 replace the type byte with 134 and 135. Any other
                        // motor number keeps 0x84.
                        if (MOData.iMotorNumber == 2)
                        {
                            byU8_Type = 134;
                        }
                        else if (MOData.iMotorNumber == 3)
                        {
                            byU8_Type = 135;
                        }

                        // A motion that is not started gives 0x0F. Otherwise the value is 1
                        // without soft start and 2 with it. Storing the transition location raises
                        // this to 3 or 4 on a rising edge and 5 or 6 otherwise, the odd value
                        // without soft start and the even one with it. The start operands below
                        // add the soft start and the three transition elements under the same
                        // tests.
                        if (MOData.bStart == false)
                        {
                            byU8_ExtendedType = 0x0F;
                        }
                        else if (string.Compare(MOData.eSoftStart.sAddress, "") == 0)
                        {
                            if (MOData.bStoreLocationOfTransition)
                            {
                                if (MOData.bRisingEdgeTrigger)
                                {
                                    byU8_ExtendedType = 3;
                                }
                                else
                                {
                                    byU8_ExtendedType = 5;
                                }
                            }
                            else
                            {
                                byU8_ExtendedType = 0x01;
                            }
                        }
                        else
                        {
                            if (MOData.bStoreLocationOfTransition)
                            {
                                if (MOData.bRisingEdgeTrigger)
                                {
                                    byU8_ExtendedType = 4;
                                }
                                else
                                {
                                    byU8_ExtendedType = 6;
                                }
                            }
                            else
                            {
                                byU8_ExtendedType = 0x02;
                            }
                        }

                        bInsertConnection = true;
                        break;

                    case cell.types.motionIn:
                        byU8_Type = 0x82;
                        MotionInData MIData = (MotionInData)cellOut.specific;
                        // Counting actions use 0x11 to 0x14, up before down, with the rising-edge
                        // cause before the other. Pulse stop gives 0x1F, quadrature start 0x21 and
                        // quadrature stop 0x2F. Only count up, count down and quadrature start get
                        // a count-value operand below.
                        if (MIData.myAction == MotionInData.MotionInAction.CountUp)
                        {
                            if (MIData.myCauseToCount == MotionInData.MotionInCauseseToCount.RisingEdge)
                            {
                                byU8_ExtendedType = 0x11;
                            }
                            else
                            {
                                byU8_ExtendedType = 0x12;
                            }
                        }
                        else if (MIData.myAction == MotionInData.MotionInAction.CountDown)
                        {
                            if (MIData.myCauseToCount == MotionInData.MotionInCauseseToCount.RisingEdge)
                            {
                                byU8_ExtendedType = 0x13;
                            }
                            else
                            {
                                byU8_ExtendedType = 0x14;
                            }
                        }
                        else if (MIData.myAction == MotionInData.MotionInAction.PulseStop)
                        {
                            byU8_ExtendedType = 0x1F;
                        }
                        else if (MIData.myAction == MotionInData.MotionInAction.QuadratureStart)
                        {
                            byU8_ExtendedType = 0x21;
                        }
                        else if (MIData.myAction == MotionInData.MotionInAction.QuadratureStop)
                        {
                            byU8_ExtendedType = 0x2F;
                        }

                        bInsertConnection = true;
                        break;

                    case cell.types.coilTimer:
                        TimerData timerData = (TimerData)cellOut.specific;
                        // Timer reset is written as type 0x92 with extended byte 0, and its
                        // operands below follow the standard copy layout with a single pair. Start
                        // and pause use 0x81 with 1 and 2. A clock cell uses 0xA3, with 1 for set
                        // and 2 for read.
                        if (timerData.myType == TimerData.Type.Timer)
                        {
                            switch (timerData.myTimerCommand)
                            {
                                case TimerData.TimerCommand.Reset:
                                    byU8_Type = 0x92;
                                    byU8_ExtendedType = 0x00;
                                    break;
                                case TimerData.TimerCommand.Start:
                                    byU8_Type = 0x81;
                                    byU8_ExtendedType = 0x01;
                                    break;
                                case TimerData.TimerCommand.Pause:
                                    byU8_Type = 0x81;
                                    byU8_ExtendedType = 0x02;
                                    break;
                            }
                        }
                        else if (timerData.myType == TimerData.Type.Clock)
                        {
                            byU8_Type = 0xa3;
                            if (timerData.myReadOrSet == TimerData.ReadOrSet.Set)
                            {
                                byU8_ExtendedType = 0x1;
                            }
                            else if (timerData.myReadOrSet == TimerData.ReadOrSet.Read)
                            {
                                byU8_ExtendedType = 0x2;
                            }

                        }

                        bInsertConnection = true;
                        break;

                }

                // The flags are ORed after the switch, so they apply to every header type: 0x80
                // when bFlowNeedsToSpecifyNextBlock is set and 0x40 when bLinkYesCausesLoop is
                // set. Example: a rising-edge up counter with both flags gives 0x01 | 0x80 | 0x40
                // = 0xC1. The type byte is written first, then the extended byte.
                if (bInsertConnection)
                {
                    if (bFlowNeedsToSpecifyNextBlock)
                    {
                        byU8_ExtendedType = (byte)(byU8_ExtendedType | 0x80);
                    }
                    if (cellOut.bLinkYesCausesLoop)
                    {
                        byU8_ExtendedType = (byte)(byU8_ExtendedType | 0x40);
                    }

                    alMain.Add(byU8_Type);
                    alMain.Add(byU8_ExtendedType);
                }
            }





            // This second pass writes the operands that follow the header. Cell types with no case
            // here, such as noop and return, end after the header.
            switch (cellOut.CellType)
            {
                case cell.types.coilOut:
                case cell.types.coilSet:
                case cell.types.coilReset:
                    inputdictConns.GetConn(((ConnectionSingle)cellOut.specific).eAddress1.sAddress);
                    // A coil's single operand is its address, written with the type byte first and
                    // 0 as the paired byte.
                    addTypeIndexMaskSingle(ref alMain, ((ConnectionSingle)cellOut.specific).eAddress1, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    break;

                case cell.types.coilSubroutine:

                    SubOutData outData = (SubOutData)cellOut.specific;
                    // duSub splits numbers into two bytes. iSubNumber, iDataBase and
                    // iObjectInstances start at -1, meaning not yet found.
                    dataUnion duSub = new dataUnion();
                    int iSubNumber = -1;
                    int iDataBase = -1;
                    int iObjectInstances = -1;
                    SubWithTagKeys myFoundESub = null;

                    // The sub's form is fetched by joining the project file's directory with
                    // sFileNameShort.
                    System.IO.FileInfo fInfo = new System.IO.FileInfo(inputForm1.ladderProject.Text);
                    Form2 f2Sub = inputForm1.getOpenFile(fInfo.Directory + "\\" + outData.sFileNameShort.ToString());

                    ArrayList alSWTKs = null;
                    Form2 f2CurrentSub = null;

                    // For an embedded call, the search looks at the other leaves, skipping this
                    // one, whose ioButton names an embedded sub. In each, it checks the
                    // project-file SWTKs for a linked sub whose form file name equals
                    // sFileNameShort, keeping its sub number, data base, instance count and form.
                    // Each loop level breaks once iSubNumber is non-negative, so the first match
                    // in leaf, SWTK, linked-sub order wins.
                    if (outData.bIsEmbeddedSub)
                    {

                        //find match of sESub and subnumber
                        for (int j1 = 0; j1 < inputForm1.alLeafs.Count; j1++)
                        {
                            Leaf myLeaf = (Leaf)inputForm1.alLeafs[j1];
                            if (j1 != inputLeaf.iIndex)
                            {
                                if (myLeaf.ioButton != null)
                                {
                                    if (string.Compare(myLeaf.ioButton.sESub, "") != 0)
                                    {
                                        // dictESubs is indexed by the leaf's embedded-sub name.
                                        // Every SWTK in it is visited, but only project files are
                                        // searched.
                                        alSWTKs = inputForm1.dictESubs[myLeaf.ioButton.sESub].alSWTKs;
                                        for (int j2 = 0; j2 < alSWTKs.Count; j2++)
                                        {
                                            SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTKs[j2];
                                            if (mySWTK.bIsProjectFile)
                                            {
                                                for (int j3 = 0; j3 < mySWTK.alLinkedSubs.Count; j3++)
                                                {
                                                    linkedSub myLinked = (linkedSub)mySWTK.alLinkedSubs[j3];
                                                    System.IO.FileInfo myFinfo = new FileInfo(myLinked.myF2.Text);
                                                    if (string.Compare(myFinfo.Name, outData.sFileNameShort) == 0)
                                                    {
                                                        myFoundESub = mySWTK;
                                                        iObjectInstances = mySWTK.iObjectInstances;
                                                        iDataBase = mySWTK.iSubDataBase;
                                                        iSubNumber = myLinked.iSubNumber;
                                                        f2CurrentSub = myLinked.myF2;
                                                        break;
                                                    }
                                                }
                                                if (iSubNumber > -1)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        if (iSubNumber > -1)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }


                        //this is for the send embedded data

                        int iEmbeddedDevice = 0;
                        // Maps the embedded device path string to a number from 1 to 14. A string
                        // not listed here leaves 0.
                        switch (outData.sEmbeddedDevice)
                        {
                            case "»1":
                                iEmbeddedDevice = 1;
                                break;
                            case "»2":
                                iEmbeddedDevice = 2;
                                break;
                            case "»1»1":
                                iEmbeddedDevice = 3;
                                break;
                            case "»1»2":
                                iEmbeddedDevice = 4;
                                break;
                            case "»2»1":
                                iEmbeddedDevice = 5;
                                break;
                            case "»2»2":
                                iEmbeddedDevice = 6;
                                break;
                            case "»1»1»1":
                                iEmbeddedDevice = 7;
                                break;
                            case "»1»1»2":
                                iEmbeddedDevice = 8;
                                break;
                            case "»1»2»1":
                                iEmbeddedDevice = 9;
                                break;
                            case "»1»2»2":
                                iEmbeddedDevice = 10;
                                break;
                            case "»2»1»1":
                                iEmbeddedDevice = 11;
                                break;
                            case "»2»1»2":
                                iEmbeddedDevice = 12;
                                break;
                            case "»2»2»1":
                                iEmbeddedDevice = 13;
                                break;
                            case "»2»2»2":
                                iEmbeddedDevice = 14;
                                break;
                        }

                        // The embedded call's fixed part is the device number, two 0xFFFF words
                        // and the parameter count, each written high byte first from dataUnion.
                        // Example: device 3 with two parameters writes 00 03 FF FF FF FF 00 02.
                        duSub.i32 = iEmbeddedDevice;
                        alMain.Add(duSub.byte2);
                        alMain.Add(duSub.byte1);
                        duSub.i32 = 0xFFFF;
                        alMain.Add(duSub.byte2);
                        alMain.Add(duSub.byte1);
                        duSub.i32 = 0xFFFF;
                        alMain.Add(duSub.byte2);
                        alMain.Add(duSub.byte1);
                        duSub.i32 = (ushort)outData.alElementKeys.Count;
                        alMain.Add(duSub.byte2);
                        alMain.Add(duSub.byte1);
                        // These are per-type slot counters, all starting at 0x60. Parameters whose
                        // local tag is not from embedded data draw from the first set and the rest
                        // from the Local set, so within each set every data type numbers its
                        // parameters 0x60, 0x61 and so on in order. Example: ui16, bit, ui16 get
                        // 0x60, 0x60, 0x61. An unlisted data type keeps 0xFF.
                        byte bBitIndex = 0x60;
                        byte bU8Index = 0x60;
                        byte bU16Index = 0x60;
                        byte b16Index = 0x60;
                        byte b32Index = 0x60;
                        byte bFloatIndex = 0x60;
                        byte bBitIndexLocal = 0x60;
                        byte bU8IndexLocal = 0x60;
                        byte bU16IndexLocal = 0x60;
                        byte b16IndexLocal = 0x60;
                        byte b32IndexLocal = 0x60;
                        byte bFloatIndexLocal = 0x60;
                        

                        for (int i = 0; i < outData.alElementKeys.Count; i++)
                        {
                            // alElementSubKeys[i] names the parameter inside the sub and
                            // alElementKeys[i] the caller's value. Both lists are read at the same
                            // index, so they need equal length. The local tag is resolved in
                            // f2CurrentSub, the form found by the search above.
                            Element eLocal = (Element)outData.alElementSubKeys[i];
                            Element eRemote = (Element)outData.alElementKeys[i];
                            connection myConn = f2CurrentSub.dictTagsSoftwareLocal.GetConn(eLocal.sAddress);
                            byte bIndex = 0xFF;


                            // bFromEmbedded on the sub's local tag selects both the counter set
                            // and the byte order of the operand written.
                            if (!myConn.bFromEmbedded)
                            {
                                switch (myConn.dataType)
                                {
                                    case dataTypes._bit:
                                        bIndex = bBitIndex;
                                        bBitIndex += 1;
                                        break;
                                    case dataTypes._ui8:
                                        bIndex = bU8Index;
                                        bU8Index += 1;
                                        break;
                                    case dataTypes._ui16:
                                        bIndex = bU16Index;
                                        bU16Index += 1;
                                        break;
                                    case dataTypes._i16:
                                        bIndex = b16Index;
                                        b16Index += 1;
                                        break;
                                    case dataTypes._i32:
                                        bIndex = b32Index;
                                        b32Index += 1;
                                        break;
                                    case dataTypes._float:
                                        bIndex = bFloatIndex;
                                        bFloatIndex += 1;
                                        break;
                                }

                                // The caller's element is written with its type byte first and the
                                // slot number as the paired byte.
                                addTypeIndexMaskSingle(ref alMain, eRemote, inputdictConns, inputSWTK.dict, true, bIndex, true, false, false, bGlobal);
                            }
                            else
                            {
                                byte bIndexLocal = 0xFF;
                                switch (myConn.dataType)
                                {
                                    case dataTypes._bit:
                                        bIndexLocal = bBitIndexLocal;
                                        bBitIndexLocal += 1;
                                        break;
                                    case dataTypes._ui8:
                                        bIndexLocal = bU8IndexLocal;
                                        bU8IndexLocal += 1;
                                        break;
                                    case dataTypes._ui16:
                                        bIndexLocal = bU16IndexLocal;
                                        bU16IndexLocal += 1;
                                        break;
                                    case dataTypes._i16:
                                        bIndexLocal = b16IndexLocal;
                                        b16IndexLocal += 1;
                                        break;
                                    case dataTypes._i32:
                                        bIndexLocal = b32IndexLocal;
                                        b32IndexLocal += 1;
                                        break;
                                    case dataTypes._float:
                                        bIndexLocal = bFloatIndexLocal;
                                        bFloatIndexLocal += 1;
                                        break;
                                }
                                // For parameters from embedded data, the slot number comes first
                                // and the type byte second, because bTypeGoesInHighByte is false.
                                addTypeIndexMaskSingle(ref alMain, eRemote, inputdictConns, inputSWTK.dict, false, bIndexLocal, true, false, false, bGlobal);
                            }
                        }

                    }
                    else  //Not Embedded Sub
                    {
                        // For an ordinary call, this leaf's SWTKs are searched for a linked sub
                        // whose form file name matches, taking its sub number, data base and
                        // object instances. The search stops at the first match.
                        alSWTKs = inputForm1.dictESubs[inputLeaf.ioButton.sESub].alSWTKs;
                        for (int j1 = 0; j1 < alSWTKs.Count; j1++)
                        {
                            SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTKs[j1];
                            for (int j2 = 0; j2 < mySWTK.alLinkedSubs.Count; j2++)
                            {
                                linkedSub myLinked = (linkedSub)mySWTK.alLinkedSubs[j2];
                                System.IO.FileInfo myFinfo = new FileInfo(myLinked.myF2.Text);
                                if (string.Compare(myFinfo.Name, outData.sFileNameShort) == 0)
                                {
                                    iObjectInstances = mySWTK.iObjectInstances;
                                    iDataBase = mySWTK.iSubDataBase;
                                    iSubNumber = myLinked.iSubNumber;
                                    break;
                                }
                            }
                            if (iSubNumber > -1)
                            {
                                break;
                            }
                        }

                        // A second search finds the SWTK that owns the already opened sub form,
                        // comparing full form Text. Its tag details and project-file flag are
                        // needed to encode the parameter pairs below.
                        for (int j1 = 0; j1 < alSWTKs.Count; j1++)
                        {
                            SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTKs[j1];
                            for (int j2 = 0; j2 < mySWTK.alLinkedSubs.Count; j2++)
                            {
                                linkedSub myLinked = (linkedSub)mySWTK.alLinkedSubs[j2];
                                if (string.Compare(myLinked.myF2.Text, f2Sub.Text) == 0)
                                {
                                    myFoundESub = mySWTK;
                                    break;
                                }
                            }
                            if (myFoundESub != null)
                            {
                                break;
                            }
                        }

                        // Three words follow, each high byte first: sub number, data base and
                        // instances. A value never found stays -1 and is written as FF FF.
                        duSub.i32 = iSubNumber;
                        alMain.Add(duSub.byte2);
                        alMain.Add(duSub.byte1);
                        duSub.i32 = iDataBase;
                        alMain.Add(duSub.byte2);
                        alMain.Add(duSub.byte1);
                        duSub.i32 = iObjectInstances;
                        alMain.Add(duSub.byte2);
                        alMain.Add(duSub.byte1);
                        //subroutine write
                        if (string.Compare(outData.eKeyDataSetNumber.sAddress, "") == 0)
                        {
                            // With no data-set element, a literal ui8 1 is written in its place,
                            // so this operand is always present.
                            Element myElementNum = new Element();
                            myElementNum.dtAddress = dataTypes._ui8;
                            myElementNum.sAddress = "1";
                            addTypeIndexMaskSingle(ref alMain, myElementNum, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }
                        else
                        {
                            addTypeIndexMaskSingle(ref alMain, outData.eKeyDataSetNumber, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }

                        // Next come the parameter count and then each caller key paired with its
                        // sub key. The caller key is resolved in the caller's tags and details,
                        // and the sub key in the sub form's local tags and the owning SWTK's
                        // details. Each side takes its own global flag from bIsProjectFile.
                        duSub.i32 = outData.alElementKeys.Count;
                        alMain.Add(duSub.byte2);
                        alMain.Add(duSub.byte1);

                        for (int i = 0; i < outData.alElementKeys.Count; i++)
                        {
                            addTypeIndexMaskDouble(ref alMain, (Element)outData.alElementKeys[i], (Element)outData.alElementSubKeys[i], inputdictConns, f2Sub.dictTagsSoftwareLocal, inputSWTK.dict, myFoundESub.dict, false, inputSWTK.bIsProjectFile, myFoundESub.bIsProjectFile);
                        }
                    }




                    break;

                case cell.types.coilDataLog:

                    // The search finds the embedded-sub entry that lists this leaf, then the
                    // position k of the tool's log name among that entry's data log names. That
                    // position is written as 00 k. Only the first match is used, and without a
                    // match nothing follows the header.
                    DataLogToolData myDataLogData = (DataLogToolData)cellOut.specific;
                    bool bDataLogMatchFound = false;

                    for (int i = 0; i < inputForm1.subEntriesWithEmbedded1.alSubWithEmbeds.Count; i++)
                    {
                        SubWithEmbed mySWE = (SubWithEmbed)inputForm1.subEntriesWithEmbedded1.alSubWithEmbeds[i];
                        for (int j = 0; j < mySWE.alLeafsWithSameESub.Count; j++)
                        {
                            Leaf myLeaf = (Leaf)mySWE.alLeafsWithSameESub[j];
                            // Leaves are matched by iIndex, not by object identity.
                            if (inputLeaf.iIndex == myLeaf.iIndex)
                            {
                                for (int k = 0; k < mySWE.alDataLogNamesAssociated.Count; k++)
                                {
                                    if (string.Compare((string)mySWE.alDataLogNamesAssociated[k], myDataLogData.sLog) == 0)
                                    {
                                        bDataLogMatchFound = true;
                                        // k is cast to a byte, so positions above 255 wrap around.
                                        alMain.Add((byte)0);
                                        alMain.Add((byte)k);

                                        // Enable, raw type 0, writes record number, ready bit,
                                        // error bit and then every logged element. Read request
                                        // writes only the first three.
                                        if ((int)myDataLogData.myDataLogToolType == 0)
                                        {
                                            //enable
                                            addTypeIndexMaskSingle(ref alMain, myDataLogData.eRecordNumber, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                            addTypeIndexMaskSingle(ref alMain, myDataLogData.eReadyBit, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                            addTypeIndexMaskSingle(ref alMain, myDataLogData.eErrorBit, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);


                                            for (int iEle = 0; iEle < myDataLogData.alElements.Count; iEle++)
                                            {
                                                Element.getDataTypeAddress((Element)myDataLogData.alElements[iEle], inputdictConns);
                                                addTypeIndexMaskSingle(ref alMain, (Element)myDataLogData.alElements[iEle], inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                            }
                                        }
                                        else if (myDataLogData.myDataLogToolType == DataLogToolData.dataLogToolType.readRequest)
                                        {

                                            addTypeIndexMaskSingle(ref alMain, myDataLogData.eRecordNumber, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                            addTypeIndexMaskSingle(ref alMain, myDataLogData.eReadyBit, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                            addTypeIndexMaskSingle(ref alMain, myDataLogData.eErrorBit, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                                        }
                                        else if (myDataLogData.myDataLogToolType == DataLogToolData.dataLogToolType.transfer)
                                        {
                                            // Transfer reads the log's own settings by name to
                                            // learn whether date and time are included.
                                            DataLogData myDataLogData2 = (DataLogData)inputForm1.subEntriesWithEmbedded1.dictDataLogData[myDataLogData.sLog];

                                            // This builds a mask with one bit for each date/time
                                            // element that has an address: second 1, minute 2,
                                            // hour 4, day 8, month 16, year 32, weekday 64.
                                            // Example: second and hour set give 5. When the log
                                            // excludes date and time, the mask is 0 and no
                                            // date/time operands follow.
                                            byte byDateTimeMask = 0;
                                            if (myDataLogData2.bIncludeDataTime)
                                            {
                                                if(string.Compare(myDataLogData.eSecond.sAddress, "") != 0)
                                                {
                                                    byDateTimeMask++;
                                                }
                                                if (string.Compare(myDataLogData.eMinute.sAddress, "") != 0)
                                                {
                                                    byDateTimeMask += 2;
                                                }
                                                if (string.Compare(myDataLogData.eHour.sAddress, "") != 0)
                                                {
                                                    byDateTimeMask += 4;
                                                }
                                                if (string.Compare(myDataLogData.eDay.sAddress, "") != 0)
                                                {
                                                    byDateTimeMask += 8;
                                                }
                                                if (string.Compare(myDataLogData.eMonth.sAddress, "") != 0)
                                                {
                                                    byDateTimeMask += 16;
                                                }
                                                if (string.Compare(myDataLogData.eYear.sAddress, "") != 0)
                                                {
                                                    byDateTimeMask += 32;
                                                }
                                                if (string.Compare(myDataLogData.eWeekDay.sAddress, "") != 0)
                                                {
                                                    byDateTimeMask += 64;
                                                }
                                            }
                                            // The mask is written as the word 00 mask.
                                            alMain.Add((byte)0x00);
                                            alMain.Add(byDateTimeMask);

                                            // The date/time operands follow in the same order as
                                            // the mask bits, second first and weekday last, each
                                            // only when set.
                                            if (myDataLogData2.bIncludeDataTime)
                                            {
                                                if (string.Compare(myDataLogData.eSecond.sAddress, "") != 0)
                                                {
                                                    addTypeIndexMaskSingle(ref alMain, myDataLogData.eSecond, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                                }
                                                if (string.Compare(myDataLogData.eMinute.sAddress, "") != 0)
                                                {
                                                    addTypeIndexMaskSingle(ref alMain, myDataLogData.eMinute, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                                }
                                                if (string.Compare(myDataLogData.eHour.sAddress, "") != 0)
                                                {
                                                    addTypeIndexMaskSingle(ref alMain, myDataLogData.eHour, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                                }
                                                if (string.Compare(myDataLogData.eDay.sAddress, "") != 0)
                                                {
                                                    addTypeIndexMaskSingle(ref alMain, myDataLogData.eDay, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                                }
                                                if (string.Compare(myDataLogData.eMonth.sAddress, "") != 0)
                                                {
                                                    addTypeIndexMaskSingle(ref alMain, myDataLogData.eMonth, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                                }
                                                if (string.Compare(myDataLogData.eYear.sAddress, "") != 0)
                                                {
                                                    addTypeIndexMaskSingle(ref alMain, myDataLogData.eYear, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                                }
                                                if (string.Compare(myDataLogData.eWeekDay.sAddress, "") != 0)
                                                {
                                                    addTypeIndexMaskSingle(ref alMain, myDataLogData.eWeekDay, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                                }
                                            }

                                            // Every logged element follows last.
                                            for (int l = 0; l < myDataLogData.alElements.Count; l++)
                                            {
                                                addTypeIndexMaskSingle(ref alMain, (Element)myDataLogData.alElements[l], inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                            }



                                        }
                                        // Only the first matching log name is used. The two checks
                                        // below then leave the leaf loop and the entry loop.
                                        break;
                                        

                                    }
                                }
                                if (bDataLogMatchFound)
                                {
                                    break;
                                }
                            }
                        }
                        if (bDataLogMatchFound)
                        {
                            break;
                        }
                    }
                    break;

                case cell.types.coilPID:
                    PIDData myPIDData = (PIDData)cellOut.specific;
                    dataUnion ew = new dataUnion();
                    // Two pointer indexes are looked up with the PID output key: one for coilPID,
                    // written now, and one for coilTimer, written only for pause and start.
                    ew.i32 = pointerData.getPtrIndex(inputSWTK, cell.types.coilPID, myPIDData.eKeyOutput);
                    alMain.Add(ew.byte2);
                    alMain.Add(ew.byte1);

                    dataUnion ew2 = new dataUnion();
                    ew2.i32 = pointerData.getPtrIndex(inputSWTK, cell.types.coilTimer, myPIDData.eKeyOutput);

                    switch (myPIDData.myPIDType)
                    {
                        case PIDData.PIDType.Reset:
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyResetValue, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            break;

                        case PIDData.PIDType.Pause:
                            alMain.Add(ew2.byte2);
                            alMain.Add(ew2.byte1);
                            break;

                        case PIDData.PIDType.startContinue:
                            alMain.Add(ew2.byte2);
                            alMain.Add(ew2.byte1);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eAutoKeyTimer, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);


                            dataUnion uiTvSampleRate = new dataUnion();
                            ushort uiSampleRate = 0;
                            // The sample-rate word carries bFreezeBias in bit 15 (32768) and the
                            // rate in the bits below it. The rate is added rather than masked, so
                            // a rate of 32768 or more overlaps that bit. Example: a frozen bias
                            // with rate 100 gives 0x8064, written 80 64.
                            ushort uiTV = 32768;

                            if (myPIDData.bFreezeBias)
                            {
                                uiSampleRate = (ushort)(uiSampleRate | uiTV);
                            }

                            uiSampleRate = (ushort)(uiSampleRate + (ushort)myPIDData.iSampleRate);
                            uiTvSampleRate.i32 = uiSampleRate;
                            alMain.Add(uiTvSampleRate.byte2);
                            alMain.Add(uiTvSampleRate.byte1);

                            // The ten PID operands follow in a fixed order: process variable,
                            // output, set point, output min and max, input min and max, then the
                            // proportional, integral and derivative gains.
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyProcessVariable, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyOutput, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeySetPoint, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyOutputMin, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyOutputMax, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyInputMin, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyInputMax, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyProportional, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyIntegral, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPIDData.eKeyDerivative, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                            break;
                    }

                    break;

                case cell.types.coilLoop:
                    LoopData myLoopData = (LoopData)cellOut.specific;

                    // The map entry whose loop rung equals this cell's rung minus one supplies the
                    // distance to its next, counted inclusively. Example: loop at 4 and next at 9
                    // give 9 - 4 + 1 = 6, written 00 06. If no entry matches, no distance word is
                    // written.
                    for (int i = 0; i < alLoopNextMap.Count; i++)
                    {
                        loopNextMap myLNM = (loopNextMap)alLoopNextMap[i];
                        if (myLNM.iRungLoop == cellOut.iRung - 1)
                        {
                            int iSpaces = myLNM.iRungNext - myLNM.iRungLoop + 1;

                            byte bySpacesHigh = 0;
                            byte bySpacesLow = 0;
                            // The distance is split into two bytes named high and low and written
                            // in that order.
                            Form1.seperateI16IntoTwoBytes((Int16)iSpaces, ref bySpacesHigh, ref bySpacesLow);

                            alMain.Add(bySpacesHigh);
                            alMain.Add(bySpacesLow);
                            break;
                        }
                    }

                    // The loop count is a literal ui16 built from iLoop. It is paired with the
                    // auto loop number in one double operand, after the active-flag operand.
                    Element eLoopCount = new Element();
                    eLoopCount.sAddress = myLoopData.iLoop.ToString();
                    eLoopCount.dtAddress = dataTypes._ui16;

                    addTypeIndexMaskSingle(ref alMain, myLoopData.eAutoLoopActiveFlag, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    addTypeIndexMaskDouble(ref alMain, eLoopCount, myLoopData.eAutoLoopNumber, inputdictConns, inputSWTK.dict, false, bGlobal);

                    break;


                case cell.types.coilNext:
                    for (int i = 0; i < alLoopNextMap.Count; i++)
                    {
                        loopNextMap myLNMNext = (loopNextMap)alLoopNextMap[i];
                        // Next measures back to its loop without the +1 that loop uses. Example:
                        // next at 9 and loop at 4 give 5.
                        if (myLNMNext.iRungNext == cellOut.iRung - 1)
                        {
                            int iSpaces = myLNMNext.iRungNext - myLNMNext.iRungLoop;

                            byte bySpacesHigh = 0;
                            byte bySpacesLow = 0;
                            Form1.seperateI16IntoTwoBytes((Int16)iSpaces, ref bySpacesHigh, ref bySpacesLow);

                            alMain.Add(bySpacesHigh);
                            alMain.Add(bySpacesLow);

                            break;
                        }
                    }

                    break;

                case cell.types.coilLoopBreak:
                    // Finds the nearest next after the break among entries whose next rung lies
                    // past this cell's rung minus one; the distance is that next rung minus (rung
                    // - 2). Example: a cell at rung 7 with nexts at 9 and 12 gives 9 - 5 = 4 and
                    // takes that entry's element. With no later next, 99999999 is kept and the
                    // Int16 cast keeps only its low 16 bits, while the element stays blank.
                    int iSpacesToNext = 99999999;
                    Element eScreach_register = new Element();
                    for (int i = 0; i < alLoopNextMap.Count; i++)
                    {
                        loopNextMap myLNMBreak = (loopNextMap)alLoopNextMap[i];
                        if (myLNMBreak.iRungNext > cellOut.iRung - 1)
                        {
                            if (iSpacesToNext > (myLNMBreak.iRungNext - (cellOut.iRung - 2)))
                            {
                                iSpacesToNext = myLNMBreak.iRungNext - (cellOut.iRung - 2);
                                eScreach_register = Element.transferDataOnly(myLNMBreak.myElement);
                            }
                        }
                    }

                    // The break's register operand comes first, then the distance word.
                    addTypeIndexMaskSingle(ref alMain, eScreach_register, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                    byte bySpacesToNextHigh = 0; byte bySpacesToNextLow = 0;
                    Form1.seperateI16IntoTwoBytes((Int16)iSpacesToNext, ref bySpacesToNextHigh, ref bySpacesToNextLow);

                    alMain.Add(bySpacesToNextHigh);
                    alMain.Add(bySpacesToNextLow);
                    break;

                case cell.types.coilScale:
                    ScaleData myScaleData = (ScaleData)cellOut.specific;
                    // Scale writes the input/output pair, then the count of non-empty breakpoints
                    // as a literal i16 without type bytes, then each breakpoint pair. scaleHelper
                    // keeps only points whose input address is set, so the count and the pairs
                    // agree. The input and output value lists are read at the same index.
                    addTypeIndexMaskDouble(ref alMain, myScaleData.eInput, myScaleData.eOutput, inputdictConns, inputSWTK.dict, false, bGlobal);

                    int iScaleValid = 0;

                    ArrayList alTempInput = new ArrayList();
                    ArrayList alTempOutput = new ArrayList();
                    for (int i = 0; i < myScaleData.alElementInputValues.Count; i++)
                    {
                        iScaleValid = scaleHelper((Element)myScaleData.alElementInputValues[i], (Element)myScaleData.alElementOutputValues[i], iScaleValid, ref alTempInput, ref alTempOutput);
                    }

                    Element eScaleValid = new Element();
                    eScaleValid.sAddress = ((Int16)iScaleValid).ToString();
                    eScaleValid.dtAddress = dataTypes._i16;
                    addTypeIndexMaskSingle(ref alMain, eScaleValid, inputdictConns, inputSWTK.dict, true, 0, false, false, false, bGlobal);

                    Element.getDataTypeAddress(myScaleData.eInput, inputdictConns);
                    Element.getDataTypeAddress(myScaleData.eOutput, inputdictConns);

                    for (int i = 0; i < alTempInput.Count; i++)
                    {
                        addTypeIndexMaskDouble(ref alMain, (Element)alTempInput[i], (Element)alTempOutput[i], inputdictConns, inputSWTK.dict, true, bGlobal);

                    }

                    break;

                case cell.types.coilFilter:
                    FilterData myFilterData = (FilterData)cellOut.specific;

                    dataUnion uh = new dataUnion();
                    // The filter's pointer index is looked up with the output element. Stop mode
                    // writes only this word.
                    uh.i32 = pointerData.getPtrIndex(inputSWTK, cell.types.coilFilter, myFilterData.eKeyOutput);
                    alMain.Add(uh.byte2);
                    alMain.Add(uh.byte1);

                    if (myFilterData.mode == FilterData.FilterMode.start)
                    {
                        // The weight is written as a 16-bit word, high byte first.
                        uh.i32 = myFilterData.iWeight;
                        alMain.Add(uh.byte2);
                        alMain.Add(uh.byte1);
                        // Start mode then writes the time between samples, followed by input and
                        // output as one double operand.
                        addTypeIndexMaskSingle(ref alMain, myFilterData.eKeyTimeBetweenSamples, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskDouble(ref alMain, myFilterData.eKeyInput, myFilterData.eKeyOutput, inputdictConns, inputSWTK.dict, false, bGlobal);
                    }
                    break;

                case cell.types.coilRamp:
                    rampData myRampData = (rampData)cellOut.specific;

                    dataUnion eu = new dataUnion();
                    // The ramp's pointer is looked up with the output element. A stop ramp writes
                    // only the pointer; ramp mode adds target and output, acceleration, and the
                    // soft-start length when set.
                    eu.i32 = pointerData.getPtrIndex(inputSWTK, cell.types.coilRamp, myRampData.eOutput);
                    alMain.Add(eu.byte2);
                    alMain.Add(eu.byte1);

                    if (myRampData.myRampType == rampData.rampTypes.Ramp)
                    {
                        addTypeIndexMaskDouble(ref alMain, myRampData.eRampTo, myRampData.eOutput, inputdictConns, inputSWTK.dict, false, bGlobal);

                        bool bSoftStart = false;

                        if (string.Compare(myRampData.eSoftStartLength.sAddress, "") != 0)
                        {
                            bSoftStart = true;
                        }

                        addTypeIndexMaskSingle(ref alMain, myRampData.eAccelerationRate, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                        if (bSoftStart)
                        {
                            addTypeIndexMaskSingle(ref alMain, myRampData.eSoftStartLength, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }
                    }
                    break;

                case cell.types.coilDrum:
                    DrumData myDrumData = (DrumData)cellOut.specific;
                    //add the number of outputs and number of inputs
                    byte byOutputs = 0;
                    ArrayList alOutputConnectionString = new ArrayList();



                    // Only non-null, non-blank outputs and inputs are counted for the two count
                    // bytes.
                    for (int i = 0; i < myDrumData.alElementOutputs.Count; i++)
                    {

                        if (((Element)myDrumData.alElementOutputs[i]) != null && Element.getIsBlank((Element)myDrumData.alElementOutputs[i]) == false)
                        {
                            byOutputs++;
                            alOutputConnectionString.Add(((Element)myDrumData.alElementOutputs[i]).ToString());
                        }
                    }


                    byte byInputs = 0;
                    ArrayList alInputConnectionString = new ArrayList();

                    for (int i = 0; i < myDrumData.alElementInputs.Count; i++)
                    {
                        if (((Element)myDrumData.alElementInputs[i]) != null && Element.getIsBlank((Element)myDrumData.alElementInputs[i]) == false)
                        {
                            byInputs++;
                            alInputConnectionString.Add(myDrumData.alElementInputs[i].ToString());
                        }
                    }

                    // The counts are written as two single bytes, outputs first.
                    alMain.Add(byOutputs);
                    alMain.Add(byInputs);

                    // Continuous mode writes FF FF, otherwise 00 01. The completion-bit operand at
                    // the end is written only in the non-continuous case.
                    if (myDrumData.bContinuousMode == true)
                    {
                        alMain.Add((byte)0xFF);
                        alMain.Add((byte)0xFF);
                    }
                    else
                    {
                        alMain.Add((byte)0x00);
                        alMain.Add((byte)0x01);
                    }


                    bool bNeedTimer = false;

                    // A timer is needed when any of the first alRows.Count inputs is not a bit.
                    // The timer pointer, looked up with the current-step element, and the timer
                    // value are then written; otherwise FF FF is written.
                    for (int i = 0; i < myDrumData.alRows.Count; i++)
                    {
                        if (Element.getDataTypeAddress((Element)myDrumData.alElementInputs[i], inputdictConns) != dataTypes._bit)
                        {
                            bNeedTimer = true;
                            break;
                        }
                    }



                    //check for timer need
                    if (bNeedTimer)
                    {
                        dataUnion uiTimerNumber = new dataUnion();
                        uiTimerNumber.i32 = pointerData.getPtrIndex(inputSWTK, cell.types.coilTimer, myDrumData.eKeyCurrentStep);
                        alMain.Add(uiTimerNumber.byte2);
                        alMain.Add(uiTimerNumber.byte1);

                        addTypeIndexMaskSingle(ref alMain, myDrumData.eKeyTimerValue, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                    }
                    else
                    {
                        alMain.Add((byte)0xFF);
                        alMain.Add((byte)0xFF);
                    }


                    // Four state elements follow in a fixed order: current step, last step,
                    // current output pattern and loop count.
                    addTypeIndexMaskSingle(ref alMain, myDrumData.eKeyCurrentStep, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    addTypeIndexMaskSingle(ref alMain, myDrumData.eKeyAutoLastStep, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    addTypeIndexMaskSingle(ref alMain, myDrumData.eKeyAutoCurrentOutputPattern, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    addTypeIndexMaskSingle(ref alMain, myDrumData.eKeyLoopCount, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);


                    //add the patterns
                    int iStep = 0;

                    // Each row becomes a 16-bit output pattern in which every set cell adds 2 to
                    // the power of its bit position. The position counts only valid columns, and
                    // iCounter advances after the test. Example: the row true,false,true with all
                    // columns valid gives bits 0 and 2 = 5; with column 1 invalid and false it
                    // gives bits 0 and 1 = 3. Only valid rows are written, each as its input and
                    // then its pattern.
                    for (int byRow = 0; byRow < myDrumData.alRows.Count; byRow++)
                    {
                        ArrayList alRow = (ArrayList)myDrumData.alRows[byRow];
                        ushort usLocalPattern = 0;

                        int iCounter = 0;

                        for (int byCol = 0; byCol < alRow.Count; byCol++)
                        {
                            if ((bool)alRow[byCol] == true)
                            {
                                usLocalPattern = (ushort)(usLocalPattern + (ushort)Math.Pow(2, iCounter));
                            }

                            if ((bool)myDrumData.alColumnsValid[byCol] == true)
                            {
                                iCounter++;

                            }

                        }

                        if ((bool)myDrumData.alRowsValid[byRow] == true)
                        {
                            byte byU16hibyteIndex = 0;
                            byte byU16lowbyteIndex = 0;

                            addTypeIndexMaskSingle(ref alMain, (Element)myDrumData.alElementInputs[byRow], inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                            // The pattern is cast to short only to split it into two bytes; its
                            // bits are unchanged.
                            Form1.seperateI16IntoTwoBytes((short)usLocalPattern, ref byU16hibyteIndex, ref byU16lowbyteIndex);
                            alMain.Add(byU16hibyteIndex);
                            alMain.Add(byU16lowbyteIndex);

                            iStep++;
                        }
                    }

                    // One output element follows for each valid column, in column order, which is
                    // the bit order used by the patterns.
                    for (int iCol = 0; iCol < myDrumData.alElementOutputs.Count; iCol++)
                    {
                        if ((bool)myDrumData.alColumnsValid[iCol] == true)
                        {
                            addTypeIndexMaskSingle(ref alMain, (Element)myDrumData.alElementOutputs[iCol], inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        
                        
                        }
                    }
                    
                    if (myDrumData.bContinuousMode == false)
                    {
                        addTypeIndexMaskSingle(ref alMain, myDrumData.eKeyCompletionBit, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    }

                    break;

                case cell.types.coilCopy:
                    CopyData myCopyData = (CopyData)cellOut.specific;

                    ArrayList alFrom = new ArrayList();
                    ArrayList alTo = new ArrayList();
                    ArrayList alIndex = new ArrayList();

                    // getCopyNumberOfElements fills the source, destination and position lists and
                    // returns the count, which is written as 00 n.
                    byte byE = getCopyNumberOfElements(myCopyData, alFrom, alTo, alIndex);
                    alMain.Add((byte)0x00);
                    alMain.Add(byE); //number of elements


                    // Standard copies pair sources with destinations by list position. Pack writes
                    // the destination and then each source, with its original slot as the paired
                    // byte. Unpack writes the source with its type byte second, then each
                    // destination with its slot. Example: pack sources in slots 0 and 3 are
                    // written with paired bytes 0 and 3.
                    if (myCopyData.myType == CopyData.copyType.standard)
                    {
                        for (int i = 0; i < alFrom.Count; i++)
                        {
                            addTypeIndexMaskDouble(ref alMain, (Element)alFrom[i], (Element)alTo[i], inputdictConns, inputSWTK.dict, false, bGlobal);
                        }
                    }
                    else if (myCopyData.myType == CopyData.copyType.pack)
                    {
                        addTypeIndexMaskSingle(ref alMain, (Element)myCopyData.alElementDestination[0], inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        for (int i = 0; i < alFrom.Count; i++)
                        {
                            addTypeIndexMaskSingle(ref alMain, (Element)alFrom[i], inputdictConns, inputSWTK.dict, true, (byte)alIndex[i], true, false, false, bGlobal);
                        }
                    }
                    else if (myCopyData.myType == CopyData.copyType.unpack)
                    {
                        addTypeIndexMaskSingle(ref alMain, (Element)myCopyData.alElementSource[0], inputdictConns, inputSWTK.dict, false, 0, true, false, false, bGlobal);
                        for (int i = 0; i < alTo.Count; i++)
                        {
                            addTypeIndexMaskSingle(ref alMain, (Element)alTo[i], inputdictConns, inputSWTK.dict, true, (byte)alIndex[i], true, false, false, bGlobal);
                        }
                    }




                    break;

                case cell.types.coilCalc:
                    bool bIsWithinTempRegisterLimit = true;
                    // solveMath splits the expression into operations. Each is written with header
                    // 0x91 and an operator code, then operands one and two as a double, then the
                    // result.
                    ArrayList alMath = solveMath((CalcData)cellOut.specific, inputdictConns, ref bIsWithinTempRegisterLimit);
                    for (int i = 0; i < alMath.Count; i++)
                    {
                        MathOperation myOp = (MathOperation)alMath[i];
                        // The operators plus through xor map to 0 to 6, and compliment maps to
                        // 0x0F.
                        byU8_Type = 0x91;

                        switch (myOp.myOperation)
                        {
                            case MathOperation.operation.plus:
                                byU8_ExtendedType = 0x0;
                                break;
                            case MathOperation.operation.minus:
                                byU8_ExtendedType = 0x1;
                                break;
                            case MathOperation.operation.multiply:
                                byU8_ExtendedType = 0x2;
                                break;
                            case MathOperation.operation.divide:
                                byU8_ExtendedType = 0x3;
                                break;
                            case MathOperation.operation.and:
                                byU8_ExtendedType = 0x4;
                                break;
                            case MathOperation.operation.or:
                                byU8_ExtendedType = 0x5;
                                break;
                            case MathOperation.operation.xor:
                                byU8_ExtendedType = 0x6;
                                break;
                            case MathOperation.operation.compliment:
                                byU8_ExtendedType = 0x0F;
                                break;
                        }

                        // 0x80 is set on the last operation, and on every operation when
                        // bFlowNeedsToSpecifyNextBlock is set. 0x40 and 0x20 follow the yes and no
                        // loop links. Example: plus, multiply, minus with no flags give extended
                        // bytes 0x00, 0x02, 0x81.
                        if (bFlowNeedsToSpecifyNextBlock || i == (alMath.Count - 1)) byU8_ExtendedType = (byte)(byU8_ExtendedType | 0x80);
                        if (cellOut.bLinkYesCausesLoop) byU8_ExtendedType = (byte)(byU8_ExtendedType | 0x40);
                        if (cellOut.bLinkNoCausesLoop) byU8_ExtendedType = (byte)(byU8_ExtendedType | 0x20);

                        alMain.Add(byU8_Type);
                        alMain.Add(byU8_ExtendedType);

                        addTypeIndexMaskDouble(ref alMain, myOp.eConn1, myOp.eConn2, inputdictConns, inputSWTK.dict, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, myOp.eConnResult, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    }
                    break;

                case cell.types.coilShiftRotate:
                    shiftRotateData myShiftRotateData = (shiftRotateData)cellOut.specific;
                    // Output and bit count form one double operand. Only a shift adds the
                    // input-bit operand.
                    addTypeIndexMaskDouble(ref alMain, myShiftRotateData.eOutput, myShiftRotateData.eNumberOfBits, inputdictConns, inputSWTK.dict, false, bGlobal);
                    if (myShiftRotateData.mySRType == shiftRotateData.ShiftRotateType.Shift)
                    {
                        addTypeIndexMaskSingle(ref alMain, myShiftRotateData.eInputBit, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    }

                    break;

                case cell.types.coilCounter:
                    counterDataRemix myCounterData = (counterDataRemix)cellOut.specific;

                    dataUnion tj = new dataUnion();
                    // The counter's pointer is looked up with the counter element. Stop writes
                    // only this word.
                    tj.i32 = pointerData.getPtrIndex(inputSWTK, cell.types.coilCounter, myCounterData.eCounter);
                    alMain.Add(tj.byte2);
                    alMain.Add(tj.byte1);

                    if (myCounterData.direction != counterDataRemix.counterDirection.Stop)
                    {
                        addTypeIndexMaskSingle(ref alMain, myCounterData.eBitCausesCount, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, myCounterData.eCounter, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    }


                    break;

                case cell.types.coilSerialComm:
                    SerialData mySerialData = (SerialData)cellOut.specific;

                    ArrayList alSubPorts = new ArrayList();

                    // Collects the sub-port names of every RS232 and RS485 configuration on this
                    // leaf, in port and configuration order.
                    for (int i = 0; i < inputLeaf.ioButton.alPorts.Count; i++)
                    {
                        port myLocalPort = (port)inputLeaf.ioButton.alPorts[i];
                        if (myLocalPort.PortType == port.portTypes.RS232 || myLocalPort.PortType == port.portTypes.RS485)
                        {
                            for (int j = 0; j < myLocalPort.alConfigs.Count; j++)
                            {
                                serialSetupData mySetupData = (serialSetupData)myLocalPort.alConfigs[j];
                                alSubPorts.Add(mySetupData.sSubPort);
                            }
                        }
                    }


                    byte byPort = 0;
                    // The loop does not break, so the last index whose name equals sSerialPort
                    // wins. With no match the port stays 0.
                    for (int i = 0; i < alSubPorts.Count; i++)
                    {
                        if (string.Compare((string)alSubPorts[i], mySerialData.sSerialPort) == 0)
                        {
                            byPort = (byte)i;
                        }
                    }

                    // Both kinds write the data array, then 00 and the port index, then their own
                    // fields. The receive start character is written only when set, matching the
                    // header values 2 and 3.
                    if (mySerialData.mySerialMsgType == SerialData.SerialMessageType.Send)
                    {
                        addTypeIndexMaskSingle(ref alMain, mySerialData.eSendArray, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        alMain.Add((byte)0x00);
                        alMain.Add(byPort);
                        addTypeIndexMaskSingle(ref alMain, mySerialData.eSendNumberOfBytes, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, mySerialData.eSendDoneBit, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                    }
                    else
                    {
                        addTypeIndexMaskSingle(ref alMain, mySerialData.eReceiveArray, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        alMain.Add((byte)0x00);
                        alMain.Add(byPort);
                        addTypeIndexMaskSingle(ref alMain, mySerialData.eReceiveMinBreak, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, mySerialData.eReceiveAvailableBit, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, mySerialData.eReceiveBytesRX, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        if (string.Compare(mySerialData.eReceiveStartChar.sAddress, "") != 0)
                        {
                            addTypeIndexMaskSingle(ref alMain, mySerialData.eReceiveStartChar, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }
                    }


                    break;

                case cell.types.coilStatistics:
                    StatisticsData myStatData = (StatisticsData)cellOut.specific;
                    // Single mode starts with the auto last-state element without type bytes and
                    // ends with the first input only. Multi mode writes the present results, the
                    // input count as a word, then every input. Present results use the same blank
                    // tests and order as the header mask.
                    if (myStatData.myType == StatisticsData.Type.single)
                    {
                        addTypeIndexMaskSingle(ref alMain, myStatData.eAutoLastState, inputdictConns, inputSWTK.dict, true, 0, false, false, false, bGlobal);
                        if (!Element.getIsBlank(myStatData.eMinimum))
                        {
                            addTypeIndexMaskSingle(ref alMain, myStatData.eMinimum, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }

                        if (!Element.getIsBlank(myStatData.eMaximum))
                        {
                            addTypeIndexMaskSingle(ref alMain, myStatData.eMaximum, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }
                        // Single mode reads only alInputElements[0].
                        addTypeIndexMaskSingle(ref alMain, (Element)myStatData.alInputElements[0], inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    }
                    else
                    {
                        if (!Element.getIsBlank(myStatData.eMinimum))
                        {
                            addTypeIndexMaskSingle(ref alMain, myStatData.eMinimum, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }

                        if (!Element.getIsBlank(myStatData.eMaximum))
                        {
                            addTypeIndexMaskSingle(ref alMain, myStatData.eMaximum, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }

                        if (!Element.getIsBlank(myStatData.eAverage))
                        {
                            addTypeIndexMaskSingle(ref alMain, myStatData.eAverage, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }

                        if (!Element.getIsBlank(myStatData.eMedian))
                        {
                            addTypeIndexMaskSingle(ref alMain, myStatData.eMedian, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }

                        UInt16 uiInput = 0;
                        // The loop counts up to alInputElements.Count, and the result is written
                        // high byte first.
                        for (int i = 0; i < myStatData.alInputElements.Count; i++)
                        {
                            uiInput++;
                        }

                        byte u8_1 = 0; byte u8_2 = 0;
                        Form1.seperateI16IntoTwoBytes((Int16)uiInput, ref u8_1, ref u8_2);
                        alMain.Add(u8_1);
                        alMain.Add(u8_2);

                        for (int i = 0; i < myStatData.alInputElements.Count; i++)
                        {
                            addTypeIndexMaskSingle(ref alMain, (Element)myStatData.alInputElements[i], inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }
                    }
                    break;


                case cell.types.motionOut:
                    MotionOutData motionOutData = (MotionOutData)cellOut.specific;
                    if (motionOutData.bStart)
                    {

                        Element eStepPin = new Element();
                        Element eDirPin = new Element();

                        //find the logical pin
                        foreach (var kvp in inputdictConns.dict)
                        {
                            if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperOut)
                            {
                                eStepPin.sAddress = kvp.Key;
                            }
                            else if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperDirection)
                            {
                                eDirPin.sAddress = kvp.Key;
                            }
                        }

                        // Move target, stepper location and acceleration are always written. The
                        // soft start and the transition group are written only under the same
                        // tests that chose the header value.
                        addTypeIndexMaskSingle(ref alMain, motionOutData.eMoveTo, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, motionOutData.eStepperLocation, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, motionOutData.eAcceleration, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        if (string.Compare(motionOutData.eSoftStart.sAddress, "") != 0)
                        {
                            addTypeIndexMaskSingle(ref alMain, motionOutData.eSoftStart, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }

                        if (motionOutData.bStoreLocationOfTransition == true)
                        {
                            addTypeIndexMaskSingle(ref alMain, motionOutData.eTransitionDigitalInput, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, motionOutData.eTransitionLocation, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, motionOutData.eTransitionDetectedBit, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }
                    }
                    break;

                case cell.types.motionIn:
                    MotionInData motionInData = (MotionInData)cellOut.specific;
                    if (motionInData.myAction == MotionInData.MotionInAction.CountUp
                        || motionInData.myAction == MotionInData.MotionInAction.CountDown
                        || motionInData.myAction == MotionInData.MotionInAction.QuadratureStart)
                    {
                        addTypeIndexMaskSingle(ref alMain, motionInData.eCountValue, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                    }
                    break;

                case cell.types.PWM:
                    PWMData myPWMData = (PWMData)cellOut.specific;
                    switch (myPWMData.myPWMType)
                    {
                        case PWMData.PWMType.SetPeriod:
                            addTypeIndexMaskSingle(ref alMain, myPWMData.ePeriod, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            break;
                        case PWMData.PWMType.Start:
                            addTypeIndexMaskSingle(ref alMain, myPWMData.eOutput, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            addTypeIndexMaskSingle(ref alMain, myPWMData.eOnTime, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            if (myPWMData.bContinuous == false)
                            {
                                // A non-continuous start without a pulse-count element writes a
                                // literal ui16 1 instead.
                                if (string.Compare(myPWMData.eNumOfPulses.sAddress, "") == 0)
                                {
                                    Element junk = new Element();
                                    junk.dtAddress = dataTypes._ui16;
                                    junk.sAddress = "1";
                                    addTypeIndexMaskSingle(ref alMain, junk, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                }
                                else
                                {
                                    addTypeIndexMaskSingle(ref alMain, myPWMData.eNumOfPulses, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                                }
                            }
                            break;
                        case PWMData.PWMType.Stop:
                            addTypeIndexMaskSingle(ref alMain, myPWMData.eOutput, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                            break;
                    }
                    break;


                case cell.types.coilTimer:
                    TimerData timerData = (TimerData)cellOut.specific;

                    if (timerData.myType == TimerData.Type.Timer)
                    {
                        dataUnion jd = new dataUnion();
                        // The timer pointer is looked up for every command but written only by
                        // start and pause.
                        jd.i32 = pointerData.getPtrIndex(inputSWTK, cell.types.coilTimer, timerData.eKeyTimer);
                        switch (timerData.myTimerCommand)
                        {
                            case TimerData.TimerCommand.Reset:

                                Element junk = new Element();
                                junk.dtAddress = dataTypes._i32;
                                junk.sAddress = "0";

                                // Reset follows the copy layout: 00 01 for one pair, then a
                                // literal i32 0 as the source and the timer as the destination.
                                alMain.Add((byte)0x00);
                                alMain.Add((byte)0x01);

                                addTypeIndexMaskDouble(ref alMain, junk, timerData.eKeyTimer, inputdictConns, inputSWTK.dict, false, bGlobal);

                                break;
                            case TimerData.TimerCommand.Start:
                                alMain.Add(jd.byte2);
                                alMain.Add(jd.byte1);
                                // Start writes the timer pointer, then the timer element.
                                addTypeIndexMaskSingle(ref alMain, timerData.eKeyTimer, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                                break;
                            case TimerData.TimerCommand.Pause:
                                alMain.Add(jd.byte2);
                                alMain.Add(jd.byte1);

                                break;
                        }


                    }
                    else if (timerData.myType == TimerData.Type.Clock)
                    {
                        // Clock operands run from year to second, and only a read adds the day of
                        // week.
                        addTypeIndexMaskSingle(ref alMain, timerData.eYear, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, timerData.eMonth, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, timerData.eDay, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, timerData.eHour, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, timerData.eMinute, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        addTypeIndexMaskSingle(ref alMain, timerData.eSecond, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                        if (timerData.myReadOrSet == TimerData.ReadOrSet.Read)
                        {
                            addTypeIndexMaskSingle(ref alMain, timerData.eDayOfWeek, inputdictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// Keeps a breakpoint only when its input address is non-empty. It then appends input and
        /// output to the two lists together and returns the running count plus one. An empty input
        /// returns the count unchanged. Whether the output is empty is not checked.
        /// </summary>
        private static int scaleHelper(Element eInput, Element eOutput, int iInput, ref ArrayList alInputs, ref ArrayList alOutputs)
        {

            int iReturnValue = iInput;

            if (string.Compare(eInput.sAddress, "") != 0)
            {
                iReturnValue += 1;
                alInputs.Add(eInput);
                alOutputs.Add(eOutput);
            }

            return iReturnValue;

        }


        private static void addTypeIndexMaskSingleForSubFunction(ref ArrayList alMain, string sConn, connection conn1, dictionaryConnections inputDictConn, Dictionary<string, connectionProgramDetails> dictConnProgramDetails, bool bTypeGoesInHighByte, byte byOtherTypeByte, bool bIncludeTypeByte, bool bGlobal)
        {
            
        }


        #region addTypeIndexMaskSingle_RemoteDataVersion

        /// <summary>
        /// Writes one operand in a fixed five-byte form: type byte, index word and mask word. Bit
        /// tags and whole arrays are adjusted below. A non-empty index on elementRemote, parsed by
        /// getIndexAsInt, overwrites the mask word for types whose low nibble is 1 or 6.
        /// </summary>
        public static void addTypeIndexMaskSingle_RemoteDataVersion(ref ArrayList alMain, Element element1, Element elementRemote, dictionaryConnections inputDictConn, Dictionary<string, connectionProgramDetails> dictConnProgramDetails, bool bTypeGoesInHighByte, byte byOtherTypeByte, bool bIncludeTypeByte, bool bFixedLengthMessage, bool bGlobal)
        {
            //if the element is not in the dictionary of connections this means that it is an immediate
            byte byType = 0;
            byte byIndexO = 0;
            byte byIndexTO = 0;
            byte byIndexFO = 0;
            byte byIndexFThO = 0;
            byte byIndexSE = 0;
            byte byIndexET = 0;

            getConnectionData(element1, inputDictConn, dictConnProgramDetails, ref byType, ref byIndexO, ref byIndexTO, ref byIndexFO, ref byIndexFThO, ref byIndexSE, ref byIndexET, bGlobal);

            // if the element is an array and a whole array we need to know
            if (Element.isWholeArray(inputDictConn, element1))
            {
                // A whole array keeps the high nibble of its type and gets 2 in the low nibble.
                // Example: 0x21 becomes 0x22.
                byType = (byte)((byte)(byType & 240) + (byte)2);
            }

            // The type byte is written alone, with no paired byte.
            alMain.Add(byType);

            if ((byType & 15) == 1)
            {
                // Only the exact type value 1 is converted. The word index times 16, plus the bit
                // number getIndexFromMask derives from the mask, becomes one bit index, and the
                // mask is cleared. Example: index 3 with a mask giving bit 5 becomes 53, written
                // 00 35.
                if (byType == 1)  // the element has a variable mask
                {
                    UInt16 u16_Index = (UInt16)(byIndexO * 256 + byIndexTO);
                    UInt16 u16_Mask = (UInt16)(byIndexFO * 256 + byIndexFThO);
                    byte u8_indexFromMask = Element.getIndexFromMask(u16_Mask);
                    UInt16 u16_IndexCalc = (UInt16)((u16_Index * 16) + u8_indexFromMask);
                    Form1.seperateUI16IntoTwoBytes(u16_IndexCalc, ref byIndexO, ref byIndexTO);
                    byIndexFO = 0;
                    byIndexFThO = 0;
                }

                // account for remoteData in contact coil
                if (string.Compare(elementRemote.sIndex, "") != 0)
                {
                    // A remote index overwrites the mask word. It is read as decimal, or as hex
                    // after 0x, and is 0 when it cannot be parsed.
                    UInt16 temp = Solve.getIndexAsInt(elementRemote.sIndex);
                    Form1.seperateUI16IntoTwoBytes(temp, ref byIndexFO, ref byIndexFThO);
                }

            }
            else if ((byType & 15) == 6)
            {
                // element is not in dictDataTags because it is an immediate with a variable offset
                // cast the immediate string as a ui16 (account for hex and not hex too)
                // send it back from this function as high and low bytes to fill the 4th and 5th byte in the cell structure
                // account for remote data in contact coil
                if (string.Compare(elementRemote.sIndex, "") != 0)
                {
                    UInt16 temp = Solve.getIndexAsInt(elementRemote.sIndex);
                    Form1.seperateUI16IntoTwoBytes(temp, ref byIndexFO, ref byIndexFThO);
                }
            }
            else if ((byType & 15) == 2)
            {
                // For whole arrays, the mask word carries the array-size bytes that
                // getConnectionData produced.
                byIndexFO = byIndexSE;  // transfer array Mask High
                byIndexFThO = byIndexET;  // transfer array Mask Low
            }

            // All four bytes are written whatever the type.
            alMain.Add(byIndexO);
            alMain.Add(byIndexTO);
            alMain.Add(byIndexFO);
            alMain.Add(byIndexFThO);



        }

        #endregion


        /// <summary>
        /// Parses an index string as an unsigned 16-bit value: hex after a leading lowercase 0x,
        /// decimal otherwise. TryParse leaves 0 on failure or overflow. Examples: "0x1A" gives 26,
        /// "12" gives 12, and "70000" or "A" give 0.
        /// </summary>
        private static UInt16 getIndexAsInt(string sIndex)
        {
            UInt16 calc = 0;
            // The en-US number format is used only for the hex parse.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
            if (bStripHexPrefix(ref sIndex))
            {
                UInt16.TryParse(sIndex, System.Globalization.NumberStyles.HexNumber, culture.NumberFormat, out calc);
            }
            else
            {
                UInt16.TryParse(sIndex, out calc);
            }
            return calc;
        }


        #region  getTypeIndexMaskSingleSize

        public static void getTypeIndexMaskSingleSize()
        {


        }


        #endregion


        #region addTypeIndexMaskSingle

        /// <summary>
        /// Writes one operand. getConnectionDataExtraWordsNeeded decides how many words follow the
        /// index word (0, 1 or 2), and getConnectionData fills the bytes; the two must agree for
        /// the stream to stay aligned. The normal form is the optional pair of type bytes, the
        /// index word, then the mask/high word and the array-size word as needed, or both when
        /// bFixedLengthMessage is set. The Modbus form is always three bytes.
        /// </summary>
        public static void addTypeIndexMaskSingle(ref ArrayList alMain, Element element1, dictionaryConnections inputDictConn, Dictionary<string, connectionProgramDetails> dictConnProgramDetails, bool bTypeGoesInHighByte, byte byOtherTypeByte, bool bIncludeTypeByte, bool bFixedLengthMessage, bool bForModbusData, bool bGlobal)
        {
            byte byType = 0;
            byte byIndexO = 0;
            byte byIndexTO = 0;
            byte byIndexFO = 0;
            byte byIndexFThO = 0;
            byte byIndexSE = 0;
            byte byIndexET = 0;

            int iExtraWordsNeeded = getConnectionDataExtraWordsNeeded(element1, inputDictConn);

            getConnectionData(element1, inputDictConn, dictConnProgramDetails, ref byType, ref byIndexO, ref byIndexTO, ref byIndexFO, ref byIndexFThO, ref byIndexSE, ref byIndexET, bGlobal);

            // Modbus form: a bit tag becomes one bit index, word index times 16 plus the bit
            // number from the mask, while other types keep the word index. Then come the type
            // byte, the index high byte with bit 7 set when the tag is remotely writable, and the
            // index low byte. Example: bit 3 of word 2 gives 35, written 00 23, or 80 23 when
            // writable. The element is read from inputDictConn.dict by its address.
            if (bForModbusData)
            {
                UInt16 u16_Index = (UInt16)(byIndexO * 256 + byIndexTO);
                UInt16 u16_Mask = (UInt16)(byIndexFO * 256 + byIndexFThO);
                byte u8_indexFromMask = Element.getIndexFromMask(u16_Mask);
                UInt16 u16_IndexCalc = (UInt16)((u16_Index * 16) + u8_indexFromMask);
                if (Element.getDataTypeAddress(element1, inputDictConn) != dataTypes._bit)
                {
                    u16_IndexCalc = u16_Index;
                }
                Form1.seperateUI16IntoTwoBytes(u16_IndexCalc, ref byIndexO, ref byIndexTO);
                alMain.Add(byType);
                if (inputDictConn.dict[element1.sAddress].bRemoteWritable)
                {
                    byIndexO = (byte)(byIndexO | 128);
                }
                alMain.Add(byIndexO);
                alMain.Add(byIndexTO);
            }
            else
            {
                // Callers pass false here for the previous value of edge contacts, the scale point
                // count and the statistics last state.
                if (bIncludeTypeByte)
                {
                    if (bTypeGoesInHighByte)
                    {
                        alMain.Add(byType);
                        alMain.Add(byOtherTypeByte);
                    }
                    else
                    {
                        alMain.Add(byOtherTypeByte);
                        alMain.Add(byType);
                    }
                }

                alMain.Add(byIndexO);
                alMain.Add(byIndexTO);

                // Example lengths with type bytes: an unindexed ui16 register is 4 bytes; an
                // unindexed bit, with its mask word, is 6; an indexed register or a whole array
                // not by reference is 8; an i32 immediate is 6.
                if (iExtraWordsNeeded >= 1 || bFixedLengthMessage)
                {
                    alMain.Add(byIndexFO);
                    alMain.Add(byIndexFThO);
                }
                if (iExtraWordsNeeded == 2 || bFixedLengthMessage)
                {
                    alMain.Add(byIndexSE);
                    alMain.Add(byIndexET);
                }
            }
        }


        #endregion


        #region addTypeIndexMaskDouble

        /// <summary>
        /// Writes two operands under one header: both type bytes first, then element1's index word
        /// and extra words, then element2's. Each element uses its own connection dictionary,
        /// details dictionary and global flag, which lets the sub-call pairs resolve one side in
        /// the sub's tags. Example: an unindexed ui16 register and an i32 immediate give 2 + 2 + 2
        /// + 2 = 8 bytes.
        /// </summary>
        private static void addTypeIndexMaskDouble(ref ArrayList alMain, Element element1, Element element2, dictionaryConnections inputDictConn1, dictionaryConnections inputDictConn2, Dictionary<string, connectionProgramDetails> dictConnProgramDetails1, Dictionary<string, connectionProgramDetails> dictConnProgramDetails2, bool bForceImmediateType, bool bGlobal1, bool bGlobal2)
        {
            byte byType = 0;
            byte byIndexO = 0;
            byte byIndexTO = 0;
            byte byIndexFO = 0;
            byte byIndexFThO = 0;
            byte byIndexSE = 0;
            byte byIndexET = 0;

            int iExtraWordsNeeded1 = getConnectionDataExtraWordsNeeded(element1, inputDictConn1);
            int iExtraWordsNeeded2 = getConnectionDataExtraWordsNeeded(element2, inputDictConn2);

            getConnectionData(element1, inputDictConn1, dictConnProgramDetails1, ref byType, ref byIndexO, ref byIndexTO, ref byIndexFO, ref byIndexFThO, ref byIndexSE, ref byIndexET, bGlobal1);

            byte byType2 = 0;
            byte byIndexO2 = 0;
            byte byIndexTO2 = 0;
            byte byIndexFO2 = 0;
            byte byIndexFThO2 = 0;
            byte byIndexFFO2 = 0;
            byte byIndexSE2 = 0;

            // For element2, the mask bytes land in byIndexFO2/byIndexFThO2 and the array-size
            // bytes in byIndexFFO2/byIndexSE2, which are written for its second extra word.
            getConnectionData(element2, inputDictConn2, dictConnProgramDetails2, ref byType2, ref byIndexO2, ref byIndexTO2, ref byIndexFO2, ref byIndexFThO2, ref byIndexFFO2, ref byIndexSE2, bGlobal2);
            
            //normal data
            alMain.Add(byType);
            alMain.Add(byType2);

            alMain.Add(byIndexO);
            alMain.Add(byIndexTO);
            if (iExtraWordsNeeded1 >= 1)
            {
                alMain.Add(byIndexFO);
                alMain.Add(byIndexFThO);
            }
            if (iExtraWordsNeeded1 == 2)
            {
                alMain.Add(byIndexSE);
                alMain.Add(byIndexET);
            }

            alMain.Add(byIndexO2);
            alMain.Add(byIndexTO2);
            if (iExtraWordsNeeded2 >= 1)
            {
                alMain.Add(byIndexFO2);
                alMain.Add(byIndexFThO2);
            }
            if (iExtraWordsNeeded2 == 2)
            {
                alMain.Add(byIndexFFO2);
                alMain.Add(byIndexSE2);
            }
        }
        #endregion


        #region addTypeIndexMaskDouble

        /// <summary>
        /// Uses the same dictionaries and global flag for both elements.
        /// </summary>
        private static void addTypeIndexMaskDouble(ref ArrayList alMain, Element element1, Element element2, dictionaryConnections inputDictConn, Dictionary<string, connectionProgramDetails> dictConnProgramDetails, bool bForceImmediateType, bool bGlobal)
        {
            addTypeIndexMaskDouble(ref alMain, element1, element2, inputDictConn, inputDictConn, dictConnProgramDetails, dictConnProgramDetails, bForceImmediateType, bGlobal, bGlobal);
        }
        #endregion


        #region getConnectionDataExtraWordsNeeded

        /// <summary>
        /// Returns how many words follow an operand's index word, mirroring what getConnectionData
        /// fills. For tags: a whole array not by reference gives 2; a whole array by reference that
        /// is an array gives 0; a by-reference array element gives 1; input, output and register
        /// tags give 1 for an unindexed bit not by reference, 2 when indexed, and 0 otherwise. For
        /// immediates, i32 and float give 1 and all others 0.
        /// </summary>
        public static int getConnectionDataExtraWordsNeeded(Element eInput, dictionaryConnections inputDictConns)
        {

            if (inputDictConns.dict.ContainsKey(eInput.sAddress))
            {
                connection myConnection = inputDictConns.GetConn(eInput.sAddress);
                if (Element.isWholeArray(inputDictConns, eInput) && myConnection.bPassedByRef == false)
                {
                    return 2;
                }
                else if (Element.isWholeArray(inputDictConns, eInput) && myConnection.bPassedByRef == true && myConnection.bIsArray == true)
                {
                    return 0;
                }
                else if (myConnection.bPassedByRef == true && myConnection.bIsArray == true)
                {
                    return 1;
                }
                else if (myConnection.dataSource == dataSources.input || myConnection.dataSource == dataSources.output || myConnection.dataSource == dataSources.register)
                {
                    if (string.Compare(eInput.sIndex, "") == 0)
                    {
                        if (myConnection.dataType == dataTypes._bit && myConnection.bPassedByRef == false)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return 2;
                    }
                }
            }
            else
            {
                switch (Element.getDataTypeAddress(eInput, inputDictConns))
                {
                    case dataTypes._float:
                    case dataTypes._i32:
                        return 1;
                }
            }
            return 0;
        }
        #endregion


        #region getConnectionData

        /// <summary>
        /// Fills the type byte and up to three words for one element. An address present in both
        /// the connection and details dictionaries is a tag: its type comes from
        /// convertDataTypeToT_Type and its words from its program index, mask, array size or index
        /// tag, with bits 15 and 14 of the index words set or cleared below. Anything else is an
        /// immediate: its data type goes into the type's high nibble and the parsed literal into
        /// the words.
        /// </summary>
        private static void getConnectionData(Element eInput, dictionaryConnections inputDictConns, Dictionary<string, connectionProgramDetails> dictConnProgramDetails, ref byte byType, ref byte byIndexOrImmediateLowUpper, ref byte byIndexOrImmediateLowLower, ref byte byMaskOrImmediateHighUpper, ref byte byMaskOrImmediateHighLower, ref byte byArraySizeUpper, ref byte byArraySizeLower, bool bGlobal)
        {
            //if the element is not in the dictionary of connections this means that it is an immediate
            if (inputDictConns.dict.ContainsKey(eInput.sAddress) && dictConnProgramDetails.ContainsKey(eInput.sAddress))
            {
                byType = connection.convertDataTypeToT_Type(eInput, inputDictConns, bGlobal);

                connection myConnection = inputDictConns.GetConn(eInput.sAddress);
                connectionProgramDetails myProgramDetails = dictConnProgramDetails[eInput.sAddress];
                if (Element.isWholeArray(inputDictConns, eInput))
                {
                    // A whole array passed by reference gets bits 15 and 14 cleared (& 0x3FFF) and
                    // sets only the index word. A whole array not by reference sets the index, a
                    // zero mask word and the array size.
                    if (myConnection.bPassedByRef == true)
                    {
                        myProgramDetails.index = (ushort)(myProgramDetails.index & (ushort)16383);  // bit 15 and 16
                        Form1.seperateUI16IntoTwoBytes(myProgramDetails.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                    }
                    else
                    {
                        Form1.seperateUI16IntoTwoBytes(myProgramDetails.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                        Form1.seperateUI16IntoTwoBytes(0, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                        Form1.seperateI16IntoTwoBytes((short)myConnection.iArraySize, ref byArraySizeUpper, ref byArraySizeLower);
                    }
                    return;
                }
                else
                {
                    if (myConnection.bPassedByRef == true)
                    {
                        // For a by-reference array element, bit 15 (0x8000) is set on the array's
                        // index. A tag used as the index also sets bit 14 (0x4000) and puts the
                        // index tag's own word in the mask word, with bit 15 set and bit 14
                        // following its by-reference state. A literal index clears bit 14 and is
                        // parsed into the mask word. Example: index 0x0010 with literal "3" gives
                        // 0x8010 and mask 0x0003.
                        if (myConnection.bIsArray == true) // when this is true this is a subset of the array
                        {
                            myProgramDetails.index = (ushort)(myProgramDetails.index | (ushort)32768);  // bit 15
                            if (inputDictConns.dict.ContainsKey(eInput.sIndex))
                            {
                                myProgramDetails.index = (ushort)(myProgramDetails.index | (ushort)16384); // bit 16

                                connectionProgramDetails myIndexProgramDetails = dictConnProgramDetails[eInput.sIndex];
                                connection myIndexConnection = inputDictConns.GetConn(eInput.sIndex);

                                myIndexProgramDetails.index = (ushort)(myIndexProgramDetails.index | (ushort)32768);  // bit 15

                                if (myIndexConnection.bPassedByRef == true)
                                {
                                    myIndexProgramDetails.index = (ushort)(myIndexProgramDetails.index | (ushort)16384);  // bit 16
                                }
                                else
                                {
                                    myIndexProgramDetails.index = (ushort)(myIndexProgramDetails.index & (ushort)49151);  // bit 15 and 16
                                }

                                Form1.seperateUI16IntoTwoBytes(myIndexProgramDetails.index, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }
                            else
                            {
                                myProgramDetails.index = (ushort)(myProgramDetails.index & (ushort)49151);  // bit 15 and 16

                                UInt16 calc = 0;
                                calc = getIndexAsInt(eInput.sIndex);

                                Form1.seperateUI16IntoTwoBytes(calc, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }

                        }
                        else
                        {
                            // A by-reference scalar has bit 15 cleared (& 0x7FFF).
                            myProgramDetails.index = (ushort)(myProgramDetails.index & (ushort)32767);  // bit 16

                        }
                        Form1.seperateUI16IntoTwoBytes(myProgramDetails.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                        return;
                    }
                    else if (myConnection.dataSource == dataSources.input || myConnection.dataSource == dataSources.output || myConnection.dataSource == dataSources.register)
                    {
                        // Unindexed input, output and register tags clear bit 15. Bits also put
                        // their program mask in the mask word, which accounts for their one extra
                        // word.
                        if (string.Compare(eInput.sIndex, "") == 0)
                        {
                            myProgramDetails.index = (ushort)(myProgramDetails.index & (ushort)32767);  // bit 16
                            Form1.seperateUI16IntoTwoBytes(myProgramDetails.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                            if (myConnection.dataType == dataTypes._bit)
                            {
                                Form1.seperateUI16IntoTwoBytes(myProgramDetails.mask, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }
                            
                        }
                        else
                        {
                            // An indexed tag writes the index and array-size words. The mask word
                            // takes either the index tag's word, with bit 15 cleared for global
                            // and set otherwise and bit 14 following its by-reference state, or
                            // the parsed literal. Example: literal "0x0A" gives mask 00 0A.
                            Form1.seperateUI16IntoTwoBytes(myProgramDetails.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                            Form1.seperateI16IntoTwoBytes((short)myConnection.iArraySize, ref byArraySizeUpper, ref byArraySizeLower);
                            if (inputDictConns.dict.ContainsKey(eInput.sIndex))
                            {
                               
                                connection myIndexConnection = inputDictConns.GetConn(eInput.sIndex);
                                connectionProgramDetails myIndexProgramDetails = dictConnProgramDetails[eInput.sIndex];
                                if (bGlobal)
                                {
                                    myIndexProgramDetails.index = (ushort)(myIndexProgramDetails.index & (ushort)32767);  // bit 16
                                }
                                else
                                {
                                    myIndexProgramDetails.index = (ushort)(myIndexProgramDetails.index | (ushort)32768);  // bit 16
                                }


                                if (myIndexConnection.bPassedByRef == true)
                                {
                                    myIndexProgramDetails.index = (ushort)(myIndexProgramDetails.index | (ushort)16384);  // bit 16
                                }
                                else
                                {
                                    myIndexProgramDetails.index = (ushort)(myIndexProgramDetails.index & (ushort)49151);  // bit 15 and 16
                                }
                                Form1.seperateUI16IntoTwoBytes(myIndexProgramDetails.index, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }
                            else
                            {
                                UInt16 calc = 0;
                                calc = getIndexAsInt(eInput.sIndex);
                                Form1.seperateUI16IntoTwoBytes(calc, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                            }



                            return;
                        }
                    }
                    else
                    {
                        // Any other data source gets only the index word.
                        Form1.seperateUI16IntoTwoBytes(myProgramDetails.index, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                        return;
                    }
                }


            }
            else
            {
                // An immediate's type byte comes from its data type: bit 0x00, ui8 0x10, ui16
                // 0x20, i16 0x30, i32 0x40, float 0x50. Any other type leaves the incoming byType.
                float fCalc = 0;
                Int16 byEm = 0;
                UInt16 uiCalc = 0;
                Int32 i32Calc = 0;
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
                dataTypes dt = Element.getDataTypeAddress(eInput, inputDictConns);

                switch (dt)
                {
                    case dataTypes._bit:
                        byType = 0x00;
                        break;

                    case dataTypes._ui8:
                        byType = 0x10;
                        break;

                    case dataTypes._ui16:
                        byType = 0x20;
                        break;

                    case dataTypes._i16:
                        byType = 0x30;
                        break;

                    case dataTypes._i32:
                        byType = 0x40;
                        break;

                    case dataTypes._float:
                        byType = 0x50;
                        break;
                }


                // bit, i16 and ui8 literals are parsed as Int16 into the index word, so hex
                // "0xFFFF" gives -1, written FF FF. A failed parse writes 0. bStripHexPrefix
                // removes the prefix through a ref to eInput.sAddress.
                switch (Element.getDataTypeAddress(eInput, inputDictConns))
                {
                    case dataTypes._bit:
                    case dataTypes._i16:
                    case dataTypes._ui8:
                        if (bStripHexPrefix(ref eInput.sAddress))
                        {
                            Int16.TryParse(eInput.sAddress, System.Globalization.NumberStyles.HexNumber, culture.NumberFormat, out byEm);
                        }
                        else
                        {
                            Int16.TryParse(eInput.sAddress, out byEm);
                        }
                        Form1.seperateI16IntoTwoBytes(byEm, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                        break;
                    case dataTypes._ui16:
                        if (bStripHexPrefix(ref eInput.sAddress))
                        {
                            UInt16.TryParse(eInput.sAddress, System.Globalization.NumberStyles.HexNumber, culture.NumberFormat, out uiCalc);
                        }
                        else
                        {
                            UInt16.TryParse(eInput.sAddress, out uiCalc);
                        }
                        Form1.seperateUI16IntoTwoBytes(uiCalc, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower);
                        break;
                    // An i32 fills all four bytes, index word and mask word, which is why it needs
                    // one extra word.
                    case dataTypes._i32:
                        if (bStripHexPrefix(ref eInput.sAddress))
                        {
                            Int32.TryParse(eInput.sAddress, System.Globalization.NumberStyles.HexNumber, culture.NumberFormat, out i32Calc);
                        }
                        else
                        {
                            Int32.TryParse(eInput.sAddress, out i32Calc);
                        }
                        Form1.seperateI32IntoFourBytes(i32Calc, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                        break;

                    case dataTypes._float:
                        // Floats go through Convert.ToSingle with the current culture and no hex
                        // handling. A non-numeric string throws FormatException.
                        fCalc = Convert.ToSingle(eInput.sAddress);
                        Form1.seperateFloatIntoFourBytes(fCalc, ref byIndexOrImmediateLowUpper, ref byIndexOrImmediateLowLower, ref byMaskOrImmediateHighUpper, ref byMaskOrImmediateHighLower);
                        break;
                }
            }
        }

        #endregion


        /// <summary>
        /// Returns true and drops the first two characters only when the string is longer than two
        /// characters and starts with lowercase "0x". "0x" alone, "0X1F" and "1F" are left as they
        /// are and return false. The argument is passed by ref, so the caller's variable or field
        /// is rewritten.
        /// </summary>
        private static bool bStripHexPrefix(ref string sInput)
        {
            if (sInput.Length > 2)
            {
                char[] cInput = sInput.ToCharArray();
                string sPrefix = cInput[0].ToString() + cInput[1].ToString();
                if (string.Compare(sPrefix, "0x") == 0)
                {
                    sInput = sInput.Remove(0, 2);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        #region getCopyNumberOfElements

        /// <summary>
        /// Returns how many non-blank elements the copy moves, and fills the lists. Standard: each
        /// non-blank source goes to alFrom with its slot in alIndex, and each non-blank destination
        /// goes to alTo, but only sources are counted. Pack counts sources and unpack counts
        /// destinations. The byte count wraps past 255.
        /// </summary>
        public static byte getCopyNumberOfElements(CopyData inputCopyData, ArrayList alFrom, ArrayList alTo, ArrayList alIndex)
        {
            byte byByte = 0;
            if (inputCopyData.myType == CopyData.copyType.standard)
            {
                byte byByte2 = 0;
                for (int i = 0; i < inputCopyData.alElementSource.Count; i++)
                {
                    copyIncrementByteIfElementExists((Element)inputCopyData.alElementSource[i], ref byByte, alFrom, i, alIndex);
                    // Destination slots go to a separate new list, so alIndex stays aligned with
                    // alFrom.
                    copyIncrementByteIfElementExists((Element)inputCopyData.alElementDestination[i], ref byByte2, alTo, i, new ArrayList());
                }
            }
            else if (inputCopyData.myType == CopyData.copyType.pack)
            {
                for (int i = 0; i < inputCopyData.alElementSource.Count; i++)
                {
                    copyIncrementByteIfElementExists((Element)inputCopyData.alElementSource[i], ref byByte, alFrom, i, alIndex);
                }
            }
            else if (inputCopyData.myType == CopyData.copyType.unpack)
            {
                for (int i = 0; i < inputCopyData.alElementDestination.Count; i++)
                {
                    copyIncrementByteIfElementExists((Element)inputCopyData.alElementDestination[i], ref byByte, alTo, i, alIndex);
                }
            }

            return byByte;
        }

        /// <summary>
        /// Blank elements are skipped. A kept element adds 1 to the count, joins alInput, and has
        /// its slot iIndex, as a byte, added to alIndex.
        /// </summary>
        public static void copyIncrementByteIfElementExists(Element eInput, ref byte byteInput, ArrayList alInput, int iIndex, ArrayList alIndex)
        {
            if (Element.getIsBlank(eInput) == false)
            {
                byteInput = (byte)(byteInput + 1);
                alInput.Add(eInput);
                alIndex.Add((byte)iIndex);
            }
        }
        #endregion


        #region solveMath

        /// <summary>
        /// Turns a calc cell's expression into a list of MathOperation steps, working on a cleaned
        /// copy so myCalcData is left as it is. If getNextOperation clears
        /// bIsWithinTempRegisterLimit, the operations gathered so far are returned with the flag
        /// false.
        /// </summary>
        public static ArrayList solveMath(CalcData myCalcData, dictionaryConnections inputdictConns, ref bool bIsWithinTempRegisterLimit)
        {
            ArrayList alMath = new ArrayList();

            //make a new copy of the data that will be manipulated and delete all the lundies in the calcdata
            CalcData localCalcData = MathOperation.calcDataTransferDataOnlyAndEleminateBlanks(myCalcData);

            //now that a copy has been made work on that
            //eleminate any blanks since this messes up the math math
            MathOperation.removeBlanks(localCalcData, inputdictConns);

            //fold in indexes so parens aren't required to imply operation of order
            MathOperation.foldIndexsIntoElements(localCalcData, inputdictConns);

            for (int iTemp = 0; iTemp < 6; iTemp++)
            {
                // The six VE_TempI32_n and six VE_TempFloat_n temporaries are marked unused before
                // each calc is solved.
                inputdictConns.GetConn("VE_TempI32_" + iTemp.ToString()).bUsedInCell = false;
                inputdictConns.GetConn("VE_TempFloat_" + iTemp.ToString()).bUsedInCell = false;
            }

            //for math operations add a dummy to the expression
            if (localCalcData.alElementMath.Count == 1)
            {
                // A lone term X becomes 0 + X, so at least one operation is produced. Example: A
                // alone yields one plus operation of 0 and A.
                Element addOperation = new Element();
                addOperation.sAddress = "+";
                addOperation.dtAddress = dataTypes._symbol;
                localCalcData.alElementMath.Insert(0, addOperation);

                Element zeroElement = new Element();
                zeroElement.sAddress = "0";
                zeroElement.dtAddress = dataTypes._i32;
                localCalcData.alElementMath.Insert(0, zeroElement);
            }


            //parens and simplifications for trivial math
            while (localCalcData.alElementMath.Count > 1)
            {
                //eleminate excess parens
                MathOperation.removeExcessParens(localCalcData, inputdictConns);

                // removeExcessParens may already have reduced the list to one element, which is
                // why the count is tested again.
                MathOperation myMathOperation = new MathOperation();
                if (localCalcData.alElementMath.Count > 1)
                {
                    // A leading minus gets a 0 in front, so -A + B is solved as 0 - A + B.
                    if (string.Compare(((Element)localCalcData.alElementMath[0]).sAddress, "-") == 0)
                    {
                        //add a zero at the begining
                        Element zeroElement = new Element();
                        zeroElement.sAddress = "0";
                        zeroElement.dtAddress = dataTypes._i32;
                        localCalcData.alElementMath.Insert(0, zeroElement);
                    }
                    myMathOperation = MathOperation.getNextOperation(localCalcData, inputdictConns, ref bIsWithinTempRegisterLimit);
                    // The loop runs until the expression has shrunk to a single element.
                    if (bIsWithinTempRegisterLimit == false)
                    {
                        return alMath;
                    }
                    alMath.Add(myMathOperation);
                }
            }
            return alMath;
        }
        #endregion


        #region cellCompareValue
        /// <summary>
        /// Decides whether two cells test the same condition, comparing the fields that define it
        /// rather than their position. The types must match exactly. Contacts compare address and
        /// index. Timer compares compare duration, timer value (address and index), compare kind
        /// and unit. Other compares compare both operands. Any other cell type returns false.
        /// </summary>
        public static bool cellCompareValue(cell cell1, cell cell2)
        {
            if (cell1.CellType == cell2.CellType)
            {
                if (cell.typeCheck(cell1.CellType, cell.typesDrawing.contact) == true)
                {
                    if (string.Compare(((ConnectionSingle)cell1.specific).eAddress1.sAddress, ((ConnectionSingle)cell2.specific).eAddress1.sAddress) == 0)
                    {
                        if (string.Compare(((ConnectionSingle)cell1.specific).eAddress1.sIndex, ((ConnectionSingle)cell2.specific).eAddress1.sIndex) == 0)
                        {
                            return true;
                        }
                    }
                }

                else if (cell.typeCheck(cell1.CellType, cell.typesDrawing.compare) == true)
                {
                    if (cell1.CellType == cell.types.TimerCompare)
                    {
                        if (string.Compare(((TimerCompareData)cell1.specific).eKeyDuration.sAddress, ((TimerCompareData)cell2.specific).eKeyDuration.sAddress) == 0)
                        {
                            if (string.Compare(((TimerCompareData)cell1.specific).eKeyDuration.sIndex, ((TimerCompareData)cell2.specific).eKeyDuration.sIndex) == 0)
                            {
                                if (string.Compare(((TimerCompareData)cell1.specific).eKeyTimerValue.sAddress, ((TimerCompareData)cell2.specific).eKeyTimerValue.sAddress) == 0)
                                {
                                    if (string.Compare(((TimerCompareData)cell1.specific).eKeyTimerValue.sIndex, ((TimerCompareData)cell2.specific).eKeyTimerValue.sIndex) == 0)
                                    {
                                        if (((TimerCompareData)cell1.specific).timerCompareType == ((TimerCompareData)cell2.specific).timerCompareType)
                                        {
                                            if (((TimerCompareData)cell1.specific).timeUnit == ((TimerCompareData)cell2.specific).timeUnit)
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (string.Compare(((ConnectionDouble)cell1.specific).eAddress1.sAddress, ((ConnectionDouble)cell2.specific).eAddress1.sAddress) == 0)
                        {
                            if (string.Compare(((ConnectionDouble)cell1.specific).eAddress1.sIndex, ((ConnectionDouble)cell2.specific).eAddress1.sIndex) == 0)
                            {
                                if (string.Compare(((ConnectionDouble)cell1.specific).eAddress2.sAddress, ((ConnectionDouble)cell2.specific).eAddress2.sAddress) == 0)
                                {
                                    if (string.Compare(((ConnectionDouble)cell1.specific).eAddress2.sIndex, ((ConnectionDouble)cell2.specific).eAddress2.sIndex) == 0)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region eleminateDuplicates

        /// <summary>
        /// Removes repeated conditions inside each path and keeps the earliest. Example: A, B, A
        /// becomes A, B. Different paths are not compared with each other here.
        /// </summary>
        public static void eleminateDuplicates(ArrayList alAllValidPaths)
        {
            // The inner index j runs from the end, so RemoveAt(j) never shifts an item that is
            // still to be checked.
            for (int i = alAllValidPaths.Count - 1; i >= 0; i--)
            {
                ArrayList alOne = (ArrayList)alAllValidPaths[i];
                for (int j = alOne.Count - 1; j >= 0; j--)
                {
                    cell cellTestOne = (cell)alOne[j];
                    // k scans only earlier positions, so the first occurrence is the one kept.
                    for (int k = j - 1; k >= 0; k--)
                    {
                        cell cellTestTwo = (cell)alOne[k];
                        if (cellCompareValue(cellTestOne, cellTestTwo) == true)
                        {
                            alOne.RemoveAt(j);
                            break;
                        }
                    }
                }

            }
        }
        #endregion

        #region eleminateSubsets

        /// <summary>
        /// Removes every path j that contains each condition of some other path i, since i already
        /// holds whenever j does. Example: paths A and A,B leave only A. An empty path removes
        /// every other path. Of two equal paths, only one survives.
        /// </summary>
        public static void eleminateSubsets(ArrayList alAllValidPaths)
        {

            for (int i = alAllValidPaths.Count - 1; i >= 0; i--)
            {
                ArrayList alOne = (ArrayList)alAllValidPaths[i];
                for (int j = alAllValidPaths.Count - 1; j >= 0; j--)
                {
                    if (i != j)
                    {
                        ArrayList alTwo = (ArrayList)alAllValidPaths[j];

                        // bEleminated starts true and is cleared as soon as a condition of path i
                        // is missing from path j.
                        bool bEleminated = true;
                        for (int k = 0; k < alOne.Count; k++)
                        {
                            bool oneInTwo = false;
                            cell cellOne = (cell)alOne[k];
                            for (int l = 0; l < alTwo.Count; l++)
                            {
                                cell cellTwo = (cell)alTwo[l];
                                oneInTwo = cellCompareValue(cellOne, cellTwo);
                                if (oneInTwo == true)
                                {
                                    break;
                                }
                            }
                            if (oneInTwo == false)
                            {
                                bEleminated = false;
                                break;
                            }
                        }
                        if (bEleminated)
                        {
                            alAllValidPaths.RemoveAt(j);
                        }
                    }
                }
                // Clamps i after removals so it stays within the shrunken list.
                if (i > alAllValidPaths.Count)
                {
                    i = alAllValidPaths.Count;
                }
            }
        }

        #endregion

        #region groupOneOffs
        /// <summary>
        /// Builds the logic tree from the surviving paths. Each path becomes an And of its cells
        /// under one top Output. While more than one entry remains, the two sharing the most
        /// conditions are merged. Single-child wrappers are then peeled off. Example: A,B and A,C
        /// become And(A, Or(B, C)). With no paths, an empty Output is returned.
        /// </summary>
        public static Output groupOneOffs(ArrayList alAllValidPaths)
        {
            Output outputTotal = new Output();

            //prepare connections for looping
            for (int i = 0; i < alAllValidPaths.Count; i++)
            {
                ArrayList alInternal = (ArrayList)alAllValidPaths[i];
                Output o = new Output();
                o.myAndOr = Output.AndOr.And;
                for (int j = 0; j < alInternal.Count; j++)
                {
                    o.myAL.Add(alInternal[j]);
                }
                outputTotal.myAL.Add(o);
            }


            int iFirstMostCommon = 0;
            int iSecondMostCommon = 0;

            // Each merge replaces two entries with one, so the loop ends after Count - 1 merges.
            while (outputTotal.myAL.Count > 1)
            {
                countMostCommonOutputs(outputTotal, out iFirstMostCommon, out iSecondMostCommon);
                combineSimilar(iFirstMostCommon, iSecondMostCommon, outputTotal);
            }

            //eleminate unessesary nodes, *very important actually
            for (; ; )
            {
                // Peels the top while it holds exactly one child that is itself an Output, so a
                // top And(X) becomes X. A single cell child stays wrapped.
                if (outputTotal.myAL.Count > 0)
                {
                    Type typeO = outputTotal.myAL[0].GetType();
                    if (outputTotal.myAL.Count == 1 && string.Compare(typeO.Name, "Output") == 0)
                    {
                        outputTotal = (Output)outputTotal.myAL[0];
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }

            return outputTotal;
        }
        #endregion

        #region combineSimilar
        /// <summary>
        /// Merges entries iFirst and iSecond of myOutput into one new entry appended at the end.
        /// Conditions common to both move into newOutput, which then becomes an And, and the
        /// remainders of each side are joined under an Or. Example: And(A,B) and And(A,C) give
        /// And(A, Or(B, C)). With nothing in common, newOutput stays an Or holding Or(first,
        /// second). The result is false in every case.
        /// </summary>
        public static bool combineSimilar(int iFirst, int iSecond, Output myOutput)
        {
            Output newOutput = new Output();
            newOutput.myAndOr = Output.AndOr.Or;


            // On a match both items are removed, and first is decremented so the item that moved
            // into its index is not skipped.
            for (int first = 0; first < ((Output)myOutput.myAL[iFirst]).myAL.Count; first++)
            {
                bool bFoundASimilarity = false;
                int iLocal = 0;
                // Each item of the first side pairs with at most one item of the second side: the
                // first equal one found.
                for (int second = 0; second < ((Output)myOutput.myAL[iSecond]).myAL.Count; second++)
                {
                    if (isSameOutput(((Output)myOutput.myAL[iFirst]).myAL[first], ((Output)myOutput.myAL[iSecond]).myAL[second]))
                    {
                        newOutput.myAndOr = Output.AndOr.And;
                        newOutput.myAL.Add(((Output)myOutput.myAL[iFirst]).myAL[first]);
                        iLocal = second;
                        bFoundASimilarity = true;
                        break;
                    }
                }
                if (bFoundASimilarity)
                {
                    ((Output)myOutput.myAL[iSecond]).myAL.RemoveAt(iLocal);
                    ((Output)myOutput.myAL[iFirst]).myAL.RemoveAt(first);
                    first--;
                }
            }

            bool bSpecialCaseOutputToExempt = false;
            Output localOutput = new Output();

            // Special case: a side left with one child that is an Or absorbs the other side. A
            // single remaining item from the other side is added into that Or, which then goes
            // into newOutput. Several remaining items are wrapped in an And, and that And is what
            // is added.
            if (((Output)myOutput.myAL[iFirst]).myAL.Count == 1)
            {
                Type typeL = ((Output)myOutput.myAL[iFirst]).myAL[0].GetType();
                if (string.Compare("Output", typeL.Name) == 0)
                {
                    localOutput = (Output)((Output)myOutput.myAL[iFirst]).myAL[0];
                    if (localOutput.myAndOr == Output.AndOr.Or)
                    {
                        bSpecialCaseOutputToExempt = true;
                        if (((Output)myOutput.myAL[iSecond]).myAL.Count == 1)
                        {
                            ((Output)((Output)myOutput.myAL[iFirst]).myAL[0]).myAL.Add(((Output)myOutput.myAL[iSecond]).myAL[0]);
                            newOutput.myAL.Add(((Output)myOutput.myAL[iFirst]).myAL[0]);
                        }
                        else
                        {
                            Output localOutput2 = new Output();
                            localOutput2.myAndOr = Output.AndOr.And;
                            for (int i = 0; i < ((Output)myOutput.myAL[iSecond]).myAL.Count; i++)
                            {
                                localOutput2.myAL.Add(((Output)myOutput.myAL[iSecond]).myAL[i]);
                            }
                            newOutput.myAL.Add(localOutput2);
                        }
                    }
                }
            }

            // The same test with the roles swapped, applied only when the first side's special
            // case did not fire.
            if (bSpecialCaseOutputToExempt == false && ((Output)myOutput.myAL[iSecond]).myAL.Count == 1)
            {
                Type typeL = ((Output)myOutput.myAL[iSecond]).myAL[0].GetType();
                if (string.Compare("Output", typeL.Name) == 0)
                {
                    localOutput = (Output)((Output)myOutput.myAL[iSecond]).myAL[0];
                    if (localOutput.myAndOr == Output.AndOr.Or)
                    {
                        bSpecialCaseOutputToExempt = true;
                        if (((Output)myOutput.myAL[iFirst]).myAL.Count == 1)
                        {
                            ((Output)((Output)myOutput.myAL[iSecond]).myAL[0]).myAL.Add(((Output)myOutput.myAL[iFirst]).myAL[0]);
                            newOutput.myAL.Add(((Output)myOutput.myAL[iSecond]).myAL[0]);
                        }
                        else
                        {
                            Output localOutput2 = new Output();
                            localOutput2.myAndOr = Output.AndOr.And;
                            for (int i = 0; i < ((Output)myOutput.myAL[iFirst]).myAL.Count; i++)
                            {
                                localOutput2.myAL.Add(((Output)myOutput.myAL[iFirst]).myAL[i]);
                            }
                            newOutput.myAL.Add(localOutput2);
                        }
                    }
                }
            }

            // General case: each side goes into the Or either as its single remaining item or as
            // an And of its items.
            if (bSpecialCaseOutputToExempt == false)
            {
                Output localOutput2 = new Output();
                localOutput2.myAndOr = Output.AndOr.Or;
                if (((Output)myOutput.myAL[iFirst]).myAL.Count == 1)
                {
                    localOutput2.myAL.Add(((Output)myOutput.myAL[iFirst]).myAL[0]);
                }
                else
                {
                    Output localOutput3 = new Output();
                    localOutput3.myAndOr = Output.AndOr.And;
                    for (int i = 0; i < ((Output)myOutput.myAL[iFirst]).myAL.Count; i++)
                    {
                        localOutput3.myAL.Add(((Output)myOutput.myAL[iFirst]).myAL[i]);
                    }
                    localOutput2.myAL.Add(localOutput3);
                }

                if (((Output)myOutput.myAL[iSecond]).myAL.Count == 1)
                {
                    localOutput2.myAL.Add(((Output)myOutput.myAL[iSecond]).myAL[0]);
                }
                else
                {
                    Output localOutput3 = new Output();
                    localOutput3.myAndOr = Output.AndOr.And;
                    for (int i = 0; i < ((Output)myOutput.myAL[iSecond]).myAL.Count; i++)
                    {
                        localOutput3.myAL.Add(((Output)myOutput.myAL[iSecond]).myAL[i]);
                    }
                    localOutput2.myAL.Add(localOutput3);
                }

                newOutput.myAL.Add(localOutput2);
            }

            // Removing iFirst shifts later items down, so iSecond is decremented when it lay after
            // iFirst. Example: first 1 and second 3 remove index 1, then index 2.
            myOutput.myAL.RemoveAt(iFirst);

            if (iFirst < iSecond)
            {
                iSecond--;
            }
            myOutput.myAL.RemoveAt(iSecond);
            myOutput.myAL.Add(newOutput);

            return false;
        }
        #endregion

        #region countMostCommonOutputs
        /// <summary>
        /// Finds the pair of entries sharing the most items, counting every matching item pair with
        /// isSameOutput. Pairs are tried in i, j order and only a strictly higher count replaces
        /// the best, so ties keep the earliest. Example: [A,B], [A,C], [D] choose 0 and 1 with
        /// count 1. Returns the best count.
        /// </summary>
        public static int countMostCommonOutputs(Output myOutput, out int iFirst, out int iSecond)
        {
            iFirst = -1;
            iSecond = -1;
            int iReturnValue = 0;
            for (int i = 0; i < myOutput.myAL.Count; i++)
            {
                for (int j = 0; j < myOutput.myAL.Count; j++)
                {
                    if (i != j)
                    {
                        int iDuplicates = 0;
                        for (int k = 0; k < ((Output)myOutput.myAL[i]).myAL.Count; k++)
                        {
                            for (int l = 0; l < ((Output)myOutput.myAL[j]).myAL.Count; l++)
                            {
                                if (isSameOutput(((Output)myOutput.myAL[j]).myAL[l], ((Output)myOutput.myAL[i]).myAL[k]))
                                {
                                    iDuplicates++;
                                }
                            }
                        }
                        if (iDuplicates > iReturnValue)
                        {
                            iFirst = i;
                            iSecond = j;
                            iReturnValue = iDuplicates;
                        }
                    }
                }
            }

            // With no sharing at all, the last two entries are chosen.
            if (iFirst == -1)
            {
                iFirst = myOutput.myAL.Count - 2;
                iSecond = myOutput.myAL.Count - 1;
            }
            return iReturnValue;
        }
        #endregion

        #region isSameOutput
        /// <summary>
        /// Structural equality for tree nodes. Types are compared by class name. Cells go to
        /// cellCompareValue. Outputs need the same And/Or kind and the same child count, and each
        /// child of the first must equal some child of the second, recursively, so child order is
        /// ignored. Objects of differing types are unequal.
        /// </summary>
        public static bool isSameOutput(Object input1, Object input2)
        {
            Type typeOne = input1.GetType();
            Type typeTwo = input2.GetType();

            if (string.Compare(typeOne.Name, typeTwo.Name) == 0)
            {
                if (string.Compare(typeOne.Name, "cell") == 0)
                {
                    if (cellCompareValue((cell)input1, (cell)input2) == true)
                    {
                        return true;
                    }
                }
                else
                {
                    Output myOutput1 = (Output)input1;
                    Output myOutput2 = (Output)input2;
                    if (myOutput1.myAndOr == myOutput2.myAndOr)
                    {
                        if (myOutput1.myAL.Count == myOutput2.myAL.Count)
                        {
                            for (int j = 0; j < myOutput1.myAL.Count; j++)
                            {
                                bool bFound = false;
                                for (int k = 0; k < myOutput2.myAL.Count; k++)
                                {
                                    if (Solve.isSameOutput(myOutput1.myAL[j], myOutput2.myAL[k]))
                                    {
                                        bFound = true;
                                        break;
                                    }
                                }
                                if (bFound == false)
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        #region findAllMatching
        /// <summary>
        /// Collects paths that equal alMatching plus exactly one extra condition and removes them
        /// from alAllValidPaths. Their extra conditions go into an Or, and And(alMatching...,
        /// Or(extras)) is appended to myOutput, which is set to And. Paths are scanned from the
        /// end, so the Or lists them in reverse. Example: matching A with paths A,B / A,C / D,E
        /// leaves D,E and adds And(A, Or(C, B)).
        /// </summary>
        public static void findAllMatching(ArrayList alMatching, ArrayList alAllValidPaths, ArrayList alExportPS, Output myOutput)
        {
            ArrayList alPathConditionals = new ArrayList();
            ArrayList alInternalMatchingArray = new ArrayList();

            for (int i = alAllValidPaths.Count - 1; i >= 0; i--)
            {
                ArrayList alMain = (ArrayList)alAllValidPaths[i];
                ArrayList alLocal = new ArrayList();
                for (int j = 0; j < alMain.Count; j++)
                {
                    // Works on copies, so removing matched cells leaves the stored path intact.
                    alLocal.Add(cell.transferDataOnly((cell)alMain[j]));
                }

                // Only paths exactly one condition longer than alMatching are candidates.
                if ((alMatching.Count + 1) == alLocal.Count)
                {
                    bool bFound = false;
                    for (int j = 0; j < alMatching.Count; j++)
                    {
                        cell cMainCell = (cell)alMatching[j];
                        bFound = false;
                        // Each matching cell removes one equal cell from the copy, so a repeated
                        // condition must appear as often in the path.
                        for (int k = 0; k < alLocal.Count; k++)
                        {
                            cell cSearchCell = (cell)alLocal[k];
                            if (cellCompareValue(cMainCell, cSearchCell))
                            {
                                bFound = true;
                                alLocal.RemoveAt(k);
                                break;
                            }
                        }
                        if (bFound == false)
                        {
                            break;
                        }
                    }

                    // With nothing to match, every single-condition path qualifies.
                    if (alMatching.Count == 0)
                    {
                        bFound = true;
                    }
                    if (bFound)
                    {
                        // After the matches are removed, the copy holds one cell: the extra
                        // condition. alMatching itself becomes the And's list and gets the Or
                        // appended.
                        alPathConditionals.Add(cell.transferDataOnly((cell)alLocal[0]));
                        alAllValidPaths.RemoveAt(i);
                    }
                }
            }

            Output insertOutput = new Output();
            Output newOutput = new Output();
            insertOutput.myAndOr = Output.AndOr.And;
            newOutput.myAndOr = Output.AndOr.Or;
            newOutput.myAL = alPathConditionals;

            insertOutput.myAL = alMatching;
            insertOutput.myAL.Add(newOutput);

            myOutput.myAndOr = Output.AndOr.And;
            myOutput.myAL.Add(insertOutput);
        }
        #endregion

        #region printContactDataFlow
        /// <summary>
        /// Writes one condition cell in flow form. It writes a kind byte (0x00 contact, 0x12 timer
        /// compare, 0x13 other compare) and a code byte with 0x80 always set plus 0x40 and 0x20 for
        /// the yes and no loop links. Then come the operands and the yes and no targets as two
        /// words. Other cell types write nothing. Example: a normally open contact whose yes link
        /// loops writes 00 C1, its address, then the two targets.
        /// </summary>
        public static void printContactDataFlow(ArrayList alMain, cell inputCell, dictionaryConnections inputDictConns, Dictionary<string, connectionProgramDetails> dictConnProgramDetails, ushort uiYes, ushort uiNo, bool bGlobal, StreamWriter logFile, bool bEnableLogFile)	/* filled out all types */
        {



            if (cell.typeCheck(inputCell.CellType, cell.typesDrawing.contact) || inputCell.CellType == cell.types.TimerCompare || cell.typeCheck(inputCell.CellType, cell.typesDrawing.compare))
            {

                if (cell.typeCheck(inputCell.CellType, cell.typesDrawing.contact))
                {
                    alMain.Add((byte)0x00);
                }
                else if (inputCell.CellType == cell.types.TimerCompare)
                {
                    alMain.Add((byte)0x12);
                }
                else if (cell.typeCheck(inputCell.CellType, cell.typesDrawing.compare))
                {
                    alMain.Add((byte)0x13);
                }

                // Code values: NO 1, NC 2, rise 3, fall 4; less 0, greater 1, less-equal 2,
                // greater-equal 3, equal 4, not equal 5. A timer compare gives 0 for less and 3
                // otherwise.
                byte byData = 0x00;
                switch (inputCell.CellType)
                {
                    case cell.types.NO:
                        byData = (byte)0x01;
                        break;
                    case cell.types.NC:
                        byData = (byte)0x02;
                        break;
                    case cell.types.Rise:
                        byData = (byte)0x03;
                        break;
                    case cell.types.Fall:
                        byData = (byte)0x04;
                        break;
                    case cell.types.Less:
                        byData = (byte)0x00;
                        break;
                    case cell.types.Greater:
                        byData = (byte)0x01;
                        break;
                    case cell.types.LessEqual:
                        byData = (byte)0x02;
                        break;
                    case cell.types.GreaterEqual:
                        byData = (byte)0x03;
                        break;
                    case cell.types.Equal:
                        byData = (byte)0x04;
                        break;
                    case cell.types.NotEqual:
                        byData = (byte)0x05;
                        break;
                    case cell.types.TimerCompare:
                        TimerCompareData myTimerCompare = (TimerCompareData)inputCell.specific;
                        if (myTimerCompare.timerCompareType == TimerCompareData.compareType.Less)
                        {
                            byData = (byte)0x00;
                        }
                        else
                        {
                            byData = (byte)0x03;
                        }
                        break;




                }
                // Bit 0x80 is set for every cell written here. printLoop writes the same codes
                // without it.
                byData = (byte)(byData | 128);

                if (inputCell.bLinkYesCausesLoop)
                {
                    byData = (byte)(byData | (byte)64);
                }
                if (inputCell.bLinkNoCausesLoop)
                {
                    byData = (byte)(byData | (byte)32);
                }

                alMain.Add(byData);


                if (cell.typeCheck(inputCell.CellType, cell.typesDrawing.contact))
                {
                    connection conn0 = inputDictConns.GetConn(((ConnectionSingle)inputCell.specific).eAddress1.sAddress);
                    addTypeIndexMaskSingle(ref alMain, ((ConnectionSingle)inputCell.specific).eAddress1, inputDictConns, dictConnProgramDetails, true, 0, true, false, false, bGlobal);

                    // Edge contacts add the stored previous value, without type bytes.
                    if (inputCell.CellType == cell.types.Rise || inputCell.CellType == cell.types.Fall)
                    {
                        addTypeIndexMaskSingle(ref alMain, ((ConnectionSingle)inputCell.specific).eAutoPreviousValue, inputDictConns, dictConnProgramDetails, true, 0, false, false, false, bGlobal);
                    }
                }

                else if (inputCell.CellType == cell.types.TimerCompare)
                {
                    TimerCompareData myCompareTimerData = (TimerCompareData)inputCell.specific;
                    // A timer compare writes 00, a unit byte from 1 to 5 for ms to day, then timer
                    // value and duration as one double operand.
                    alMain.Add((byte)0x00);

                    switch (myCompareTimerData.timeUnit)
                    {
                        case Units.TimeUnits.ms:
                            alMain.Add((byte)0x01);
                            break;
                        case Units.TimeUnits.sec:
                            alMain.Add((byte)0x02);
                            break;
                        case Units.TimeUnits.min:
                            alMain.Add((byte)0x03);
                            break;
                        case Units.TimeUnits.hr:
                            alMain.Add((byte)0x04);
                            break;
                        case Units.TimeUnits.day:
                            alMain.Add((byte)0x05);
                            break;
                    }
                    addTypeIndexMaskDouble(ref alMain, myCompareTimerData.eKeyTimerValue, myCompareTimerData.eKeyDuration, inputDictConns, dictConnProgramDetails, false, bGlobal);
                }

                else if (cell.typeCheck(inputCell.CellType, cell.typesDrawing.compare))

                {

                    addTypeIndexMaskDouble(ref alMain, ((ConnectionDouble)inputCell.specific).eAddress1, ((ConnectionDouble)inputCell.specific).eAddress2, inputDictConns, dictConnProgramDetails, false, bGlobal);

                }


                byte byUpper = 0;
                byte byLower = 0;

                // The yes target comes first, then the no target, each split into upper and lower
                // bytes.
                Form1.seperateUI16IntoTwoBytes(uiYes, ref byUpper, ref byLower);
                alMain.Add(byUpper);
                alMain.Add(byLower);
                Form1.seperateUI16IntoTwoBytes(uiNo, ref byUpper, ref byLower);
                alMain.Add(byUpper);
                alMain.Add(byLower);
            }
        }
        #endregion

        #region printLoop
        /// <summary>
        /// Writes the Output tree recursively in nested form. A call that is not first brackets its
        /// content with 14 01 and 14 03. In an Or, 14 02 precedes every item after the first, and
        /// 14 04 is written Count - 1 times at the end; an And writes its items in sequence.
        /// Example: a top-level Or(A, B) writes A, 14 02, B, 14 04. The return value is an empty
        /// string.
        /// </summary>
        public static string printLoop(ArrayList alMain, bool bFirstIndex, Output myOutput, dictionaryConnections inputDictConns, SubWithTagKeys inputSWTK, bool bGlobal, StreamWriter logFile, bool bEnableLogFile)
        {

            // Marks where this level starts, for the log dumps.
            int iStartOfAL = alMain.Count;

            if (bFirstIndex == false)
            {
                alMain.Add((byte)0x14);
                alMain.Add((byte)0x01);
            }
            for (int i = 0; i < myOutput.myAL.Count; i++)
            {
                if (myOutput.myAndOr == Output.AndOr.Or)
                {
                    if (i > 0)
                    {
                        alMain.Add((byte)0x14);
                        alMain.Add((byte)0x02);
                    }
                }

                Type myType = myOutput.myAL[i].GetType();
                if (string.Compare(myType.Name, "cell") == 0)
                {
                    string sCalc = "";
                    byte tb = 0x00;
                    byte byData = 0x00;
                    if (cell.typeCheck(((cell)myOutput.myAL[i]).CellType, cell.typesDrawing.contact))
                    {

                        sCalc = ((ConnectionSingle)((cell)myOutput.myAL[i]).specific).eAddress1.sAddress;

                        connection conn0 = inputDictConns.GetConn(((ConnectionSingle)((cell)myOutput.myAL[i]).specific).eAddress1.sAddress);
                        switch (((cell)myOutput.myAL[i]).CellType)
                        {
                            case cell.types.NO:
                                byData = (byte)0x01;
                                break;
                            case cell.types.NC:
                                byData = (byte)0x02;
                                break;
                            case cell.types.Rise:
                                byData = (byte)0x03;
                                break;
                            case cell.types.Fall:
                                byData = (byte)0x04;
                                break;
                        }
                        tb = (byte)(tb | 0x0);
                        alMain.Add(tb);

                        alMain.Add(byData);

                        addTypeIndexMaskSingle(ref alMain, ((ConnectionSingle)((cell)myOutput.myAL[i]).specific).eAddress1, inputDictConns, inputSWTK.dict, true, 0, true, false, false, bGlobal);

                        if (((cell)myOutput.myAL[i]).CellType == cell.types.Rise || ((cell)myOutput.myAL[i]).CellType == cell.types.Fall)
                        {
                            addTypeIndexMaskSingle(ref alMain, ((ConnectionSingle)((cell)myOutput.myAL[i]).specific).eAutoPreviousValue, inputDictConns, inputSWTK.dict, true, 0, false, false, false, bGlobal);
                        }
                    }
                    // tb is set to 0x13 for compares, and the TimerCompare case switches it to
                    // 0x12. That case is reached only when typeCheck counts a TimerCompare as a
                    // compare.
                    tb = 0x13;
                    if (cell.typeCheck(((cell)myOutput.myAL[i]).CellType, cell.typesDrawing.compare))
                    {
                        switch (((cell)myOutput.myAL[i]).CellType)
                        {
                            case cell.types.Less:
                                byData = (byte)0x00;
                                break;
                            case cell.types.Greater:
                                byData = (byte)0x01;
                                break;
                            case cell.types.LessEqual:
                                byData = (byte)0x02;
                                break;
                            case cell.types.GreaterEqual:
                                byData = (byte)0x03;
                                break;
                            case cell.types.Equal:
                                byData = (byte)0x04;
                                break;
                            case cell.types.NotEqual:
                                byData = (byte)0x05;
                                break;
                            case cell.types.TimerCompare:
                                tb = 0x12;
                                TimerCompareData myTimerCompare = (TimerCompareData)((cell)myOutput.myAL[i]).specific;
                                if (myTimerCompare.timerCompareType == TimerCompareData.compareType.Less)
                                {
                                    byData = (byte)0x00;
                                }
                                else
                                {
                                    byData = (byte)0x03;
                                }
                                break;
                        }




                        alMain.Add(tb);
                        alMain.Add(byData);

                        if (((cell)myOutput.myAL[i]).CellType == cell.types.TimerCompare)
                        {
                            TimerCompareData myCompareTimerData = (TimerCompareData)((cell)myOutput.myAL[i]).specific;
                            alMain.Add((byte)0x00);

                            switch (myCompareTimerData.timeUnit)
                            {
                                case Units.TimeUnits.ms:
                                    alMain.Add((byte)0x01);
                                    break;
                                case Units.TimeUnits.sec:
                                    alMain.Add((byte)0x02);
                                    break;
                                case Units.TimeUnits.min:
                                    alMain.Add((byte)0x03);
                                    break;
                                case Units.TimeUnits.hr:
                                    alMain.Add((byte)0x04);
                                    break;
                                case Units.TimeUnits.day:
                                    alMain.Add((byte)0x05);
                                    break;
                            }
                            addTypeIndexMaskDouble(ref alMain, myCompareTimerData.eKeyTimerValue, myCompareTimerData.eKeyDuration, inputDictConns, inputSWTK.dict, false, bGlobal);
                        }

                        else
                        {
                            addTypeIndexMaskDouble(ref alMain, ((ConnectionDouble)((cell)myOutput.myAL[i]).specific).eAddress1, ((ConnectionDouble)((cell)myOutput.myAL[i]).specific).eAddress2, inputDictConns, inputSWTK.dict, false, bGlobal);
                        }
                    }

                }
                else if (string.Compare(myType.Name, "Output") == 0)
                {
                    // Only the first child is written without its own 14 01 / 14 03 bracket, and
                    // the bytes so far are logged before recursing.
                    bool bSetFirstIndex = false;
                    if (i == 0)
                    {
                        bSetFirstIndex = true;
                    }
                    printRung(logFile, iStartOfAL, alMain, bEnableLogFile);
                    printLoop(alMain, bSetFirstIndex, (Output)myOutput.myAL[i], inputDictConns, inputSWTK, bGlobal, logFile, bEnableLogFile);
                }
            }

            // Each Or item after the first is closed by one 14 04.
            if (myOutput.myAndOr == Output.AndOr.Or)
            {
                for (int i = 1; i < myOutput.myAL.Count; i++)
                {
                    alMain.Add((byte)0x14);
                    alMain.Add((byte)0x04);
                }
            }

            if (bFirstIndex == false)
            {
                alMain.Add((byte)0x14);
                alMain.Add((byte)0x03);
            }

            // After the closing bytes, this whole level, nested children included, is logged from
            // its start.
            printRung(logFile, iStartOfAL, alMain, bEnableLogFile);

            return "";
        }
        #endregion


        #region printRung
        /// <summary>
        /// Logs the bytes from iALMainAtStart to the end as hex, two bytes per line after five
        /// spaces, with a shorter last line when the count is odd. Example: five bytes print as
        /// lines of 2, 2 and 1 byte. A lone single byte is never printed, because the first index
        /// never flushes. The loop runs even when logging is off; only the write is skipped.
        /// </summary>
        public static void printRung(StreamWriter logFile, int iALMainAtStart, ArrayList alRungToAdd, bool bEnableLogFile)
        {
            string sWrite = "     "; // 5 spaces
            for (int i = iALMainAtStart; i < alRungToAdd.Count; i++)
            {
                // Each entry is unboxed as a byte, so alMain may hold only bytes; any other boxed
                // type throws InvalidCastException.
                byte[] myByte = { (byte)alRungToAdd[i] };
                sWrite += BitConverter.ToString(myByte);

                if (i == alRungToAdd.Count - 1 || (((i - iALMainAtStart + 1) % 2) == 0))
                {
                    if (i != iALMainAtStart)
                    {
                        if (bEnableLogFile)
                        {
                            logFile.WriteLine(sWrite);
                        }
                        
                        
                        sWrite = "     ";
                    }
                }

            }



        }

        #endregion

        #region OutputTypeToArrayList
        /// <summary>
        /// Flattens an Output tree into alMain, depth first and left to right. Only the cells are
        /// kept; the And/Or structure is dropped.
        /// </summary>
        public static void OutputTypeToArrayList(ArrayList alMain, Output myOutput)
        {
            for (int i = 0; i < myOutput.myAL.Count; i++)
            {
                Type myType = myOutput.myAL[i].GetType();
                if (string.Compare(myType.Name, "cell") == 0)
                {
                    alMain.Add(myOutput.myAL[i]);
                }
                else if (string.Compare(myType.Name, "Output") == 0)
                {
                    OutputTypeToArrayList(alMain, (Output)myOutput.myAL[i]);
                }
            }
        }
        #endregion

        /// <summary>
        /// Order matters: duplicates are removed inside paths before subsets are compared, and the
        /// grouping then builds the tree. Example: A,B,A and A,C,B reduce to A,B, because A,C,B
        /// contains it, and the result is And(A, B).
        /// </summary>
        public static Output simplifyPaths(ArrayList alAllValidPaths)
        {
            eleminateDuplicates(alAllValidPaths);
            eleminateSubsets(alAllValidPaths);

            return Solve.groupOneOffs(alAllValidPaths);
        }

        /// <summary>
        /// Turns the snapshot stack into one path: the cellJustCrossed of each snapshot in order,
        /// keeping only contacts, compares, coils and functions. Empty cells left by vertical moves
        /// are skipped. The path is added even when empty, and an empty path then removes every
        /// other path in eleminateSubsets.
        /// </summary>
        public static void addPathToAL(ArrayList alMasterContactSolve, ArrayList alAllValidPaths)
        {
            ArrayList alLocal = new ArrayList();
            for (int i = 0; i < alMasterContactSolve.Count; i++)
            {
                if (cell.typeCheck(((Solve)alMasterContactSolve[i]).cellJustCrossed.CellType, cell.typesDrawing.contact) ||
                    cell.typeCheck(((Solve)alMasterContactSolve[i]).cellJustCrossed.CellType, cell.typesDrawing.compare) ||
                    cell.typeCheck(((Solve)alMasterContactSolve[i]).cellJustCrossed.CellType, cell.typesDrawing.coil) ||
                    cell.typeCheck(((Solve)alMasterContactSolve[i]).cellJustCrossed.CellType, cell.typesDrawing.function))
                {
                    alLocal.Add(((Solve)alMasterContactSolve[i]).cellJustCrossed);
                }
            }

            alAllValidPaths.Add(alLocal);

        }


        /// <summary>
        /// Backtracks to the most recent snapshot that has any exit still open. Its exits, cells,
        /// direction and location are copied into myContactSolve, and that snapshot and everything
        /// after it are removed. Example: a stack S0 (right pending), S1, S2 restores S0 and leaves
        /// the stack empty. Returns false, changing nothing, when no snapshot has an exit.
        /// </summary>
        public static bool takeNextPath(Solve myContactSolve, ArrayList alMasterContactSolve)
        {
            int iLast = -1;
            //check to see if there are any more options left
            for (int i = alMasterContactSolve.Count - 1; i >= 0; i--)
            {
                if (((Solve)alMasterContactSolve[i]).bTakeDown == true ||
                    ((Solve)alMasterContactSolve[i]).bTakeLeft == true ||
                    ((Solve)alMasterContactSolve[i]).bTakeRight == true ||
                    ((Solve)alMasterContactSolve[i]).bTakeUp == true)
                {
                    iLast = i;
                    break;
                }
            }

            if (iLast > -1)
            {
                myContactSolve.bTakeDown = ((Solve)alMasterContactSolve[iLast]).bTakeDown;
                myContactSolve.bTakeLeft = ((Solve)alMasterContactSolve[iLast]).bTakeLeft;
                myContactSolve.bTakeRight = ((Solve)alMasterContactSolve[iLast]).bTakeRight;
                myContactSolve.bTakeUp = ((Solve)alMasterContactSolve[iLast]).bTakeUp;
                myContactSolve.cellJustCrossed = cell.transferDataOnly(((Solve)alMasterContactSolve[iLast]).cellJustCrossed);
                myContactSolve.cellLeft = cell.transferDataOnly(((Solve)alMasterContactSolve[iLast]).cellLeft);
                myContactSolve.cellRight = cell.transferDataOnly(((Solve)alMasterContactSolve[iLast]).cellRight);
                myContactSolve.myDirectionFrom = ((Solve)alMasterContactSolve[iLast]).myDirectionFrom;
                myContactSolve.myLocation.iColumn = ((Solve)alMasterContactSolve[iLast]).myLocation.iColumn;
                myContactSolve.myLocation.iRow = ((Solve)alMasterContactSolve[iLast]).myLocation.iRow;
                myContactSolve.myLocation.iRung = ((Solve)alMasterContactSolve[iLast]).myLocation.iRung;


                //remove everything down the chain because its a dead end
                for (int i = alMasterContactSolve.Count - 1; i >= iLast; i--)
                {
                    // The removal includes the restored snapshot itself. The caller then pushes a
                    // new one that lacks the exit it is about to take.
                    alMasterContactSolve.RemoveAt(i);
                }

                return true;
            }
            else
            {
                return false;
            }


        }


        /// <summary>
        /// Sets the four exit flags for the node and reports whether the walk reached an end. An
        /// exit is never offered back toward myDirectionFrom, and an exit whose destination node
        /// already has a snapshot on the stack is refused, which stops the walk from circling.
        /// Cells give left and right exits; vertical wires give up and down exits.
        /// </summary>
        public static bool availableNextMove(ArrayList alMasterContactSolve, Solve inputContactSolve, ArrayList alCells, ArrayList alWires, int iConnectionToSolve, Form2 inputForm2)
        {
            // The flags are cleared first, so only exits found in this call are set.
            inputContactSolve.bTakeDown = false;
            inputContactSolve.bTakeLeft = false;
            inputContactSolve.bTakeRight = false;
            inputContactSolve.bTakeUp = false;

            //do an early check to find if a Rung is an OR statement
            Boolean bLastPortAneded = false;

            if (iConnectionToSolve == (int)Form1.ladderConnectionTypes.typeAndCond)
            {
                // AND-condition end test: the cell at getCellIndex(rung, row - 1, column + 1) is
                // fetched, and a coil, function or noop there marks an end. An end skips the cell
                // scan below, so only wire exits remain.
                int iIndex = inputForm2.getCellIndex(inputContactSolve.myLocation.iRung, inputContactSolve.myLocation.iRow - 1, inputContactSolve.myLocation.iColumn + 1);
                if (iIndex != -1)
                {
                    cell tempCell = (cell)alCells[iIndex];
                    if (cell.typeCheck(tempCell.CellType, cell.typesDrawing.coil) || cell.typeCheck(tempCell.CellType, cell.typesDrawing.function) || cell.typeCheck(tempCell.CellType, cell.typesDrawing.noop))
                    {
                        bLastPortAneded = true;
                    }
                }
            }

            if (bLastPortAneded == false)
            {

                //step through each of the cells to find the next option
                for (int i = 0; i < alCells.Count; i++)
                {
                    Boolean bFound = false;
                    cell cellOut = (cell)alCells[i];
                    if (cellOut.iRung == inputContactSolve.myLocation.iRung)
                    {
                        // Left exit: a cell in this row at column - 1, unless the walker came from
                        // the left or the node at column - 1 is already on the stack.
                        if (inputContactSolve.myDirectionFrom != Solve.directionFrom.left)
                        {
                            if (cellOut.iRow == inputContactSolve.myLocation.iRow)
                            {
                                if (cellOut.iColumn == ((inputContactSolve.myLocation.iColumn) - 1))
                                {
                                    // The visited test compares only the row, rung and column of
                                    // the stored snapshots.
                                    for (int j = 0; j < alMasterContactSolve.Count; j++)
                                    {
                                        if (((Solve)alMasterContactSolve[j]).myLocation.iRow == inputContactSolve.myLocation.iRow)
                                        {
                                            if (((Solve)alMasterContactSolve[j]).myLocation.iRung == inputContactSolve.myLocation.iRung)
                                            {
                                                if (((Solve)alMasterContactSolve[j]).myLocation.iColumn == ((inputContactSolve.myLocation.iColumn) - 1))
                                                {
                                                    bFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (bFound == false)
                                    {
                                        inputContactSolve.bTakeLeft = true;
                                        inputContactSolve.cellLeft = cellOut;
                                    }
                                }
                            }
                        }
                        // Right exit: a cell in this row at the node's own column, unless the
                        // walker came from the right or the node at column + 1 is visited. bFound
                        // is shared with the left test, but one cell cannot sit in both columns.
                        if (inputContactSolve.myDirectionFrom != Solve.directionFrom.right)
                        {
                            if (cellOut.iRow == inputContactSolve.myLocation.iRow)
                            {
                                if (cellOut.iColumn == ((inputContactSolve.myLocation.iColumn)))
                                {
                                    for (int j = 0; j < alMasterContactSolve.Count; j++)
                                    {
                                        if (((Solve)alMasterContactSolve[j]).myLocation.iRow == inputContactSolve.myLocation.iRow)
                                        {
                                            if (((Solve)alMasterContactSolve[j]).myLocation.iRung == inputContactSolve.myLocation.iRung)
                                            {
                                                if (((Solve)alMasterContactSolve[j]).myLocation.iColumn == ((inputContactSolve.myLocation.iColumn) + 1))
                                                {
                                                    bFound = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (bFound == false)
                                    {
                                        inputContactSolve.bTakeRight = true;
                                        inputContactSolve.cellRight = cellOut;
                                    }
                                    // Post-condition end test: the cell to the right is a coil,
                                    // function or noop. The right exit is still set, and solve
                                    // records the route before crossing it.
                                    if (iConnectionToSolve == (int)Form1.ladderConnectionTypes.typePostCond)
                                    {
                                        if (cell.typeCheck(cellOut.CellType, cell.typesDrawing.coil) || cell.typeCheck(cellOut.CellType, cell.typesDrawing.function) || cell.typeCheck(cellOut.CellType, cell.typesDrawing.noop))
                                        {
                                            bLastPortAneded = true;

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Wires are scanned even after an end. A wire at row r and column c joins node (r, c +
            // 1) to node (r + 1, c + 1).
            for (int i = 0; i < alWires.Count; i++)
            {
                Boolean bFound = false;
                Wire wireTest = (Wire)alWires[i];
                if (wireTest.iRung == inputContactSolve.myLocation.iRung)
                {
                    // Down exit: a wire in this row at column - 1, unless the walker arrived from
                    // below or node (row + 1, column) is visited.
                    if (inputContactSolve.myDirectionFrom != Solve.directionFrom.down)
                    {
                        if (wireTest.iRow == inputContactSolve.myLocation.iRow)
                        {
                            if (wireTest.iColumn == ((inputContactSolve.myLocation.iColumn) - 1))
                            {
                                for (int j = 0; j < alMasterContactSolve.Count; j++)
                                {
                                    if (((Solve)alMasterContactSolve[j]).myLocation.iRow == inputContactSolve.myLocation.iRow + 1)
                                    {
                                        if (((Solve)alMasterContactSolve[j]).myLocation.iRung == inputContactSolve.myLocation.iRung)
                                        {
                                            if (((Solve)alMasterContactSolve[j]).myLocation.iColumn == ((inputContactSolve.myLocation.iColumn)))
                                            {
                                                bFound = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (bFound == false)
                                {
                                    inputContactSolve.bTakeDown = true;
                                }
                            }
                        }
                    }
                    // Up exit: a wire one row up at column - 1, unless the walker arrived from
                    // above or node (row - 1, column) is visited.
                    if (inputContactSolve.myDirectionFrom != Solve.directionFrom.up)
                    {
                        if (wireTest.iRow == inputContactSolve.myLocation.iRow - 1)
                        {
                            if (wireTest.iColumn == ((inputContactSolve.myLocation.iColumn) - 1))
                            {
                                for (int j = 0; j < alMasterContactSolve.Count; j++)
                                {
                                    if (((Solve)alMasterContactSolve[j]).myLocation.iRow == inputContactSolve.myLocation.iRow - 1)
                                    {
                                        if (((Solve)alMasterContactSolve[j]).myLocation.iRung == inputContactSolve.myLocation.iRung)
                                        {
                                            if (((Solve)alMasterContactSolve[j]).myLocation.iColumn == ((inputContactSolve.myLocation.iColumn)))
                                            {
                                                bFound = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (bFound == false)
                                {
                                    inputContactSolve.bTakeUp = true;
                                }
                            }
                        }
                    }
                }
            }

            // True means the end test chosen by iConnectionToSolve fired, and solve uses this to
            // decide whether to record a route.
            return bLastPortAneded;

        }
    }
}
