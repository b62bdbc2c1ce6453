/*
 * Represents one placed element of a ladder or flowchart program as a cell: its grid position, its
 * type, yes/no links to the next cells with their exit and entry directions, size overrides, and a
 * type-specific data object. transferDataOnly builds a detached copy of a cell. It copies the
 * plain fields, copies linked cells one level deep, and branches on CellType to rebuild the
 * matching data class element by element. typeCheck sorts each cell type into a drawing category,
 * and the copy logic relies on that sorting. getCellsHigh and getCellsWide turn a type and a
 * project mode into a grid footprint, and CompareTo orders cells by rung, then column.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Renrorio
{
    /// <summary>
    /// Implements the non-generic IComparable, so ArrayList.Sort or Array.Sort can order cells
    /// through CompareTo. All fields are public and have no properties, so a changed default shows
    /// up in every new cell. That includes each copy transferDataOnly builds before it overwrites
    /// the fields it carries over.
    /// </summary>
    public class cell : IComparable
    {

        /// <summary>
        /// Starts as none. getCellsHigh skips the height override for none and then finds no entry
        /// in the ladder table, so it returns -1 for ladder and 1 for flowchart. getCellsWide
        /// returns 1 for none in both modes.
        /// </summary>
        public types CellType = types.none;
        public int iRung;
        public int iRow;
        public int iColumn;
        public bool bOneShot;
        public bool bPlaced;
        /// <summary>
        /// Starts at -1 until set, and transferDataOnly carries the value to copies unchanged.
        /// </summary>
        public int iCodeSize = -1;
        public string sDescription = "";
        /// <summary>
        /// transferDataOnly casts this object to the class that CellType calls for, such as
        /// ConnectionSingle for an NO contact or PIDData for coilPID. It must therefore hold
        /// exactly that class, or copying throws InvalidCastException. For types that have no
        /// branch in the copy switch, the copy gets null here whatever the source holds.
        /// </summary>
        public object specific; //Element, ConnectionSingle, ConnectionDouble, CompareData, FilterData, PIDData, etc...  Add the logic in the generate section to generate its code.

        /// <summary>
        /// Not carried over by transferDataOnly, and neither is bError below, so every copy starts
        /// with both flags false.
        /// </summary>
        public bool bDrawn = false;

        //For Ladder error checking
        public bool bError = false;

        /// <summary>
        /// Outgoing links to the next cell on the yes and no branches. transferDataOnly copies them
        /// only one level deep, so copying the first cell of a chain does not clone the whole
        /// chain.
        /// </summary>
        public cell cellYes;
        public cell cellNo;
        /// <summary>
        /// A value of 0 or less means no override. getCellsHigh uses a positive height only when
        /// CellType is not none, while getCellsWide uses a positive width for any type. Both return
        /// early, so an override also beats the flowchart table. For example, a coilScale with a
        /// height override of 2 reports 2 rather than 3 (ladder) or 9 (flowchart).
        /// </summary>
        public int iCellHeightOverride = -1;
        public int iCellsWideOverride = -1;

        //need to know how many cells link TO this cell,
        public int iLinksToThisCell;
        /// <summary>
        /// transferDataOnly does not carry this flag, iLinkedFrom, bOnRowHeader, bOnColumnHeader,
        /// the two loop flags or alParentIndexes to copies. A copy starts with their defaults, so
        /// anything that needs them on a copy has to set them again.
        /// </summary>
        public bool bLinkedFromDecision; //Set as part of the validate process (track back from all ends)
        //need to know what exit direction the link should be made from.

        public direction directionYesFrom;
        public direction directionNoFrom;
        public direction directionYesTo;
        public direction directionNoTo;

        public bool bOnRowHeader;
        public bool bOnColumnHeader;
        public int iLinkedFrom = -1;

        /// <summary>
        /// Starts at -1. Unlike the other sorting state, transferDataOnly copies it, together with
        /// iLinksToThisCell.
        /// </summary>
        public int iSortedIndex = -1;
        public bool bLinkYesCausesLoop;
        public bool bLinkNoCausesLoop;

        //sorting
        public ArrayList alParentIndexes = new ArrayList();

        /// <summary>
        /// Orders cells by iRung, then by iColumn when the rungs tie; iRow plays no part. Two cells
        /// on the same rung and column therefore compare equal even if they sit on different rows.
        /// Example: (rung 1, column 5) sorts before (rung 2, column 0), and (rung 1, column 1)
        /// sorts before (rung 1, column 3).
        /// </summary>
        public int CompareTo(object obj)
        {
            // The argument must be a cell. Any other type throws InvalidCastException here, and a
            // null argument throws NullReferenceException when iRung is read on the next line.
            cell otherCell = (cell)obj;

            //Sort order:  From the bottom. 
            int iReturn = iRung.CompareTo(otherCell.iRung);
            // Column only breaks ties, so a lower rung always sorts first, whatever the columns
            // are.
            if (iReturn == 0)
            {
                iReturn = iColumn.CompareTo(otherCell.iColumn);        //Column
            }

            return iReturn;
        }

        /// <summary>
        /// NC is pinned to 1 and each later member counts up from it, so coilOut is 12 and PWM is
        /// 50, while none sits apart at -1. Inserting or reordering a member changes the number of
        /// every member after it.
        /// </summary>
        public enum types
        {
            none = -1,
            NC = 1,
            NO,
            Rise,
            Fall,
            Less,
            Greater,
            LessEqual,
            GreaterEqual,
            Equal,
            NotEqual,
            /// <summary>
            /// Classed as a compare by typeCheck but given its own TimerCompareData in
            /// transferDataOnly.
            /// </summary>
            TimerCompare,           //Continuously looks at a timer value and tests it against a key data.  *On every scan* - but the timer only updates every 50ms 
            coilOut,
            coilSet,
            coilReturn,
            coilReset,
            coilTimer,
            coilCounter,
            coilDataLog,
            coilDrum,
            coilCalc,
            coilSerialComm,
            coilShiftRotate,
            coilCopy,
            coilSubroutine,
            coilLoop,
            coilLoopBreak,
            coilNext,
            coilFilter,
            coilRamp,
            coilPID,
            coilScale,
            coilStatistics,
            coilDatabase,           //not implemented
            coilEmail,              //not implemented
            coilNetwork,            //not implemented
            function,
            contact,
            coil,
            blankHorizontal,
            rightExtension,
            wirePoint,              //stubbed in, to work out the logic.
            wireExtension,          //stubbed in, to work out the logic.
            wireRouter,
            comment,
            flowComment,
            start,
            noop,
            motionIn,
            motionOut,
            PWM
        }

        /// <summary>
        /// Coarse categories that typeCheck maps each types member onto. blankHorizontal is 1 and
        /// the others count up from it. No types member is mapped to rightExtension in typeCheck,
        /// so typeCheck returns false for that category whatever type it is given.
        /// </summary>
        public enum typesDrawing
        {
            blankHorizontal = 1,
            contact,
            compare,
            rightExtension,
            coil,
            function,
            noop,
            comment
        }

        /// <summary>
        /// none is the first member and so the default value, 0. Every direction field of a new
        /// cell holds none until it is set.
        /// </summary>
        public enum direction {none, up, right, down, left};


        /// <summary>
        /// Matches only the exact lowercase names. Any other string, such as "Up" or "", falls
        /// through the switch and yields none. A null string also matches no case, so it yields
        /// none without throwing.
        /// </summary>
        public static direction stringToDirection(string inputString)
        {
            switch (inputString)
            {
                case "up":
                    return direction.up;
                case "right":
                    return direction.right;
                case "down":
                    return direction.down;
                case "left":
                    return direction.left;            
            }

            return direction.none;
        }


        /// <summary>
        /// Maps each named direction to itself and anything else to none. That includes none itself
        /// and any out-of-range value cast into the enum, such as (direction)9, so a copy never
        /// holds an undefined direction.
        /// </summary>
        public static direction transferDirectionOnly(direction inputDir)
        {
            switch (inputDir)
            {
                case direction.up:
                    return direction.up;
                case direction.right:
                    return direction.right;
                case direction.down:
                    return direction.down;
                case direction.left:
                    return direction.left;
                default:
                    return direction.none;
            }
        }

        /// <summary>
        /// Copies with recursion allowed. The copy's cellYes and cellNo therefore become copies of
        /// the source's linked cells, themselves copied without further links.
        /// </summary>
        public static cell transferDataOnly(cell inputCell)
        {
            return transferDataOnly(inputCell, false); //default to false
        }


        //User can copy, paste, undo, redo, copy
        //This function allows ladder data to be manipulated without confusing the memory space
        public static cell transferDataOnly(cell inputCell, bool bPreventRecursive)
        {
            // Builds a new cell and copies into it the position, type, description, size
            // overrides, code size, sort index and incoming-link count. When bPreventRecursive is
            // false it also copies the four directions and the linked cells, copying the linked
            // cells with the flag set to true, which stops after one level. Example: if A links to
            // B and B links to C, the copy of A links to a copy of B whose cellYes is null and
            // whose directions are none. The copy never points at the source's linked cells.
            cell tempCell = new cell();

            tempCell.bOneShot = inputCell.bOneShot;
            tempCell.CellType = inputCell.CellType;
            tempCell.iColumn = inputCell.iColumn;
            tempCell.iRow = inputCell.iRow;
            tempCell.iRung = inputCell.iRung;
            tempCell.sDescription = inputCell.sDescription;
            tempCell.iCellHeightOverride = inputCell.iCellHeightOverride;
            tempCell.iCellsWideOverride = inputCell.iCellsWideOverride;
            tempCell.iCodeSize = inputCell.iCodeSize;
            tempCell.iSortedIndex = inputCell.iSortedIndex;
            tempCell.iLinksToThisCell = inputCell.iLinksToThisCell;

            // The nested call passes true, so the linked copies skip this block and keep null
            // links and none directions.
            if (bPreventRecursive == false)
            {
                tempCell.directionYesFrom = transferDirectionOnly(inputCell.directionYesFrom);
                tempCell.directionNoFrom = transferDirectionOnly(inputCell.directionNoFrom);
                tempCell.directionYesTo = transferDirectionOnly(inputCell.directionYesTo);
                tempCell.directionNoTo = transferDirectionOnly(inputCell.directionNoTo);

                // A null link stays null in the copy, because the default of the new cell is never
                // overwritten.
                if (inputCell.cellYes != null)
                {
                    tempCell.cellYes = transferDataOnly(inputCell.cellYes, true);
                }
                if (inputCell.cellNo != null)
                {
                    tempCell.cellNo = transferDataOnly(inputCell.cellNo, true);
                }
            }

            // Only raises the flag. Since a new cell starts at false, the result matches a plain
            // copy of bPlaced.
            if (inputCell.bPlaced == true)
            {
                tempCell.bPlaced = true;
            }
            
            // With a null specific the copy keeps null and no type branching happens. Otherwise
            // each branch below assumes specific holds the class that matches CellType.
            if (inputCell.specific != null)
            {
                // Contacts (NC, NO, Rise, Fall) and the coils typeCheck puts in the coil category
                // (coilOut, coilSet, coilReset, coil) all share ConnectionSingle. Its two elements
                // are copied through Element.transferDataOnly.
                if (cell.typeCheck(inputCell.CellType, cell.typesDrawing.contact) || cell.typeCheck(inputCell.CellType, cell.typesDrawing.coil))
                {
                    tempCell.specific = new ConnectionSingle();
                    ((ConnectionSingle)tempCell.specific).eAddress1 = Element.transferDataOnly(((ConnectionSingle)inputCell.specific).eAddress1);
                    ((ConnectionSingle)tempCell.specific).eAutoPreviousValue = Element.transferDataOnly(((ConnectionSingle)inputCell.specific).eAutoPreviousValue);
                }
                else if (inputCell.CellType == types.TimerCompare)
                {
                    // This branch has to come before the compare test below. typeCheck places
                    // TimerCompare in the compare category, so testing compare first would cast
                    // its TimerCompareData to ConnectionDouble and throw.
                    tempCell.specific = new TimerCompareData();
                    ((TimerCompareData)tempCell.specific).eKeyDuration = Element.transferDataOnly(((TimerCompareData)inputCell.specific).eKeyDuration);
                    ((TimerCompareData)tempCell.specific).eKeyTimerValue = Element.transferDataOnly(((TimerCompareData)inputCell.specific).eKeyTimerValue);
                    ((TimerCompareData)tempCell.specific).timeUnit = Units.transferTimeUnitsOnly(((TimerCompareData)inputCell.specific).timeUnit);
                    // Any compare type other than GreaterOrEqual is stored as Less, so the copy
                    // only ever holds one of those two values.
                    if (((TimerCompareData)inputCell.specific).timerCompareType == TimerCompareData.compareType.GreaterOrEqual)
                    {
                        ((TimerCompareData)tempCell.specific).timerCompareType = TimerCompareData.compareType.GreaterOrEqual;
                    }
                    else
                    {
                        ((TimerCompareData)tempCell.specific).timerCompareType = TimerCompareData.compareType.Less;
                    }
                }
                else if (cell.typeCheck(inputCell.CellType, cell.typesDrawing.compare))
                {
                    // The remaining compare types, Less through NotEqual, hold two operand
                    // elements, and both are copied.
                    tempCell.specific = new ConnectionDouble();
                    ((ConnectionDouble)tempCell.specific).eAddress1 = Element.transferDataOnly(((ConnectionDouble)inputCell.specific).eAddress1);
                    ((ConnectionDouble)tempCell.specific).eAddress2 = Element.transferDataOnly(((ConnectionDouble)inputCell.specific).eAddress2);
                }
                else
                {
                    // Every other type is matched here. Types with no case, such as coilReturn,
                    // coilLoopBreak, coilNext, wireRouter, start, noop and comment, leave the
                    // copy's specific null even when the source has one.
                    switch(inputCell.CellType)
                    {
                        case types.coilDataLog:			//6.42
                            {
                                // sLog must be non-null, because ToString is called on it. On a
                                // string, ToString hands back the same immutable text.
                                DataLogToolData old = (DataLogToolData)inputCell.specific;
                                tempCell.specific = new DataLogToolData();
                                ((DataLogToolData)tempCell.specific).sLog = old.sLog.ToString();
                                // A tool type that matches none of the three cases leaves whatever
                                // the DataLogToolData constructor set.
                                switch (old.myDataLogToolType)
                                {
                                    case DataLogToolData.dataLogToolType.write:
                                        ((DataLogToolData)tempCell.specific).myDataLogToolType = DataLogToolData.dataLogToolType.write;
                                        break;
                                    case DataLogToolData.dataLogToolType.readRequest:
                                        ((DataLogToolData)tempCell.specific).myDataLogToolType = DataLogToolData.dataLogToolType.readRequest;
                                        break;
                                    case DataLogToolData.dataLogToolType.transfer:
                                        ((DataLogToolData)tempCell.specific).myDataLogToolType = DataLogToolData.dataLogToolType.transfer;
                                        break;
                                }
                                ((DataLogToolData)tempCell.specific).eRecordNumber = Element.transferDataOnly(old.eRecordNumber);
                                ((DataLogToolData)tempCell.specific).eReadyBit = Element.transferDataOnly(old.eReadyBit);
                                ((DataLogToolData)tempCell.specific).eErrorBit = Element.transferDataOnly(old.eErrorBit);
                                ((DataLogToolData)tempCell.specific).eYear = Element.transferDataOnly(old.eYear);
                                ((DataLogToolData)tempCell.specific).eMonth = Element.transferDataOnly(old.eMonth);
                                ((DataLogToolData)tempCell.specific).eDay = Element.transferDataOnly(old.eDay);
                                ((DataLogToolData)tempCell.specific).eHour = Element.transferDataOnly(old.eHour);
                                ((DataLogToolData)tempCell.specific).eMinute = Element.transferDataOnly(old.eMinute);
                                ((DataLogToolData)tempCell.specific).eSecond = Element.transferDataOnly(old.eSecond);
                                ((DataLogToolData)tempCell.specific).eWeekDay = Element.transferDataOnly(old.eWeekDay);
                                // The logged elements are copied one at a time and appended in the
                                // same order to the list the new DataLogToolData provides.
                                for (int i = 0; i < old.alElements.Count; i++)
                                {
                                    ((DataLogToolData)tempCell.specific).alElements.Add(Element.transferDataOnly((Element)old.alElements[i]));
                                }

                            }   //end case dataLog
                            break;
                        case types.coilFilter:	
                            FilterData oldFD = (FilterData)inputCell.specific;
                            tempCell.specific = new FilterData();
                            // Stop mode copies only the output key. Any other mode is stored as
                            // start and copies the weight, input, output, sample interval and time
                            // unit. Fields that the chosen mode does not use keep their
                            // constructor defaults in the copy.
                            if (oldFD.mode == FilterData.FilterMode.stop)
                            {
                                ((FilterData)tempCell.specific).mode = FilterData.FilterMode.stop;
                                ((FilterData)tempCell.specific).eKeyOutput = Element.transferDataOnly(oldFD.eKeyOutput);
                            }
                            else
                            {
                                ((FilterData)tempCell.specific).mode = FilterData.FilterMode.start;
                                ((FilterData)tempCell.specific).iWeight = oldFD.iWeight;
                                ((FilterData)tempCell.specific).eKeyInput = Element.transferDataOnly(oldFD.eKeyInput);
                                ((FilterData)tempCell.specific).eKeyOutput = Element.transferDataOnly(oldFD.eKeyOutput);
                                ((FilterData)tempCell.specific).eKeyTimeBetweenSamples = Element.transferDataOnly(oldFD.eKeyTimeBetweenSamples);
                                ((FilterData)tempCell.specific).timeUnit = Units.transferTimeUnitsOnly(oldFD.timeUnit);
                            }                            
                            break;
                        case types.coilLoop:
                            // Copies the loop number directly and copies both automatic elements
                            // through Element.transferDataOnly.
                            tempCell.specific = new LoopData();
                            ((LoopData)tempCell.specific).iLoop = ((LoopData)inputCell.specific).iLoop;
                            ((LoopData)tempCell.specific).eAutoLoopActiveFlag = Element.transferDataOnly(((LoopData)inputCell.specific).eAutoLoopActiveFlag);
                            ((LoopData)tempCell.specific).eAutoLoopNumber = Element.transferDataOnly(((LoopData)inputCell.specific).eAutoLoopNumber);
                            break;
                        case types.flowComment:
                            // The unformatted and formatted text and the eight arrow flags are
                            // copied. Both text strings must be non-null, because ToString is
                            // called on them.
                            tempCell.specific = new NoteData();
                            ((NoteData)tempCell.specific).sTextUnformatted = ((NoteData)inputCell.specific).sTextUnformatted.ToString();
                            ((NoteData)tempCell.specific).sText = ((NoteData)inputCell.specific).sText.ToString();
                            ((NoteData)tempCell.specific).bDown = ((NoteData)inputCell.specific).bDown;
                            ((NoteData)tempCell.specific).bLeft = ((NoteData)inputCell.specific).bLeft;
                            ((NoteData)tempCell.specific).bLeftDown = ((NoteData)inputCell.specific).bLeftDown;
                            ((NoteData)tempCell.specific).bLeftUp = ((NoteData)inputCell.specific).bLeftUp;
                            ((NoteData)tempCell.specific).bRight = ((NoteData)inputCell.specific).bRight;
                            ((NoteData)tempCell.specific).bRightDown = ((NoteData)inputCell.specific).bRightDown;
                            ((NoteData)tempCell.specific).bRightUp = ((NoteData)inputCell.specific).bRightUp;
                            ((NoteData)tempCell.specific).bUp = ((NoteData)inputCell.specific).bUp;
                            break;                            
                        case types.coilRamp:
                            // Four elements are copied through Element.transferDataOnly, and the
                            // ramp type goes through rampData's own helper.
                            tempCell.specific = new rampData();
                            ((rampData)tempCell.specific).eAccelerationRate = Element.transferDataOnly(((rampData)inputCell.specific).eAccelerationRate);
                            ((rampData)tempCell.specific).eRampTo = Element.transferDataOnly(((rampData)inputCell.specific).eRampTo);
                            ((rampData)tempCell.specific).eOutput = Element.transferDataOnly(((rampData)inputCell.specific).eOutput);
                            ((rampData)tempCell.specific).myRampType = rampData.transferRampTypeDataOnly(((rampData)inputCell.specific).myRampType);
                            ((rampData)tempCell.specific).eSoftStartLength = Element.transferDataOnly(((rampData)inputCell.specific).eSoftStartLength);
                            break;
                        case types.coilStatistics:
                            // The four result elements are copied first. The input list then keeps
                            // its order, one copied element per entry.
                            tempCell.specific = new StatisticsData();
                            ((StatisticsData)tempCell.specific).eAverage = Element.transferDataOnly(((StatisticsData)inputCell.specific).eAverage);
                            ((StatisticsData)tempCell.specific).eMinimum = Element.transferDataOnly(((StatisticsData)inputCell.specific).eMinimum);
                            ((StatisticsData)tempCell.specific).eMaximum = Element.transferDataOnly(((StatisticsData)inputCell.specific).eMaximum);
                            ((StatisticsData)tempCell.specific).eMedian = Element.transferDataOnly(((StatisticsData)inputCell.specific).eMedian);
                            for (int i = 0; i < ((StatisticsData)inputCell.specific).alInputElements.Count; i++)
                            {
                                Element tempE = Element.transferDataOnly((Element)((StatisticsData)inputCell.specific).alInputElements[i]);
                                ((StatisticsData)tempCell.specific).alInputElements.Add(tempE);
                            }
                            ((StatisticsData)tempCell.specific).eAutoLastState = Element.transferDataOnly(((StatisticsData)inputCell.specific).eAutoLastState);
                            // Any statistics type other than single is stored as multiple.
                            if (((StatisticsData)inputCell.specific).myType == StatisticsData.Type.single)
                            {
                                ((StatisticsData)tempCell.specific).myType = StatisticsData.Type.single;
                            }
                            else
                            {
                                ((StatisticsData)tempCell.specific).myType = StatisticsData.Type.multiple;
                            }
                            break;
                        case types.coilCalc:
                            tempCell.specific = new CalcData();
                            ((CalcData)tempCell.specific).eStoreIn = Element.transferDataOnly(((CalcData)inputCell.specific).eStoreIn);
                            // Math elements are copied in their original order, since the
                            // calculation is stored as this ordered list.
                            for (int i = 0; i < ((CalcData)inputCell.specific).alElementMath.Count; i++)
                            {
                                Element tempElement = new Element();
                                tempElement = Element.transferDataOnly((Element)((CalcData)inputCell.specific).alElementMath[i]);
                                ((CalcData)tempCell.specific).alElementMath.Add(tempElement);
                            }
                            break;
                        case types.coilScale:
                            tempCell.specific = new ScaleData();
                            ((ScaleData)tempCell.specific).eInput = Element.transferDataOnly(((ScaleData)inputCell.specific).eInput);
                            ((ScaleData)tempCell.specific).eOutput = Element.transferDataOnly(((ScaleData)inputCell.specific).eOutput);                            
                            // The loop runs over the count of the input list and reads the output
                            // list at the same index, so the output list must be at least as long.
                            // With 4 inputs and 4 outputs the copy gets 4 matched pairs. With 4
                            // inputs and 3 outputs, the fourth pass throws
                            // ArgumentOutOfRangeException. Any outputs beyond the input count are
                            // not copied.
                            for (int i = 0; i < ((ScaleData)inputCell.specific).alElementInputValues.Count; i++)
                            {
                                ((ScaleData)tempCell.specific).alElementInputValues.Add(Element.transferDataOnly((Element)((ScaleData)inputCell.specific).alElementInputValues[i]));
                                ((ScaleData)tempCell.specific).alElementOutputValues.Add(Element.transferDataOnly((Element)((ScaleData)inputCell.specific).alElementOutputValues[i]));
                            }
                            break;
                        case types.coilCopy:
                            tempCell.specific = new CopyData();
                            // Sources and destinations are copied in separate loops, so the two
                            // lists may have different lengths.
                            for (int i = 0; i < ((CopyData)inputCell.specific).alElementSource.Count; i++)
                            {
                                Element tempElement = Element.transferDataOnly((Element)((CopyData)inputCell.specific).alElementSource[i]);
                                ((CopyData)tempCell.specific).alElementSource.Add(tempElement);
                            }
                            for (int i = 0; i < ((CopyData)inputCell.specific).alElementDestination.Count; i++)
                            {
                                Element tempElement = Element.transferDataOnly((Element)((CopyData)inputCell.specific).alElementDestination[i]);
                                ((CopyData)tempCell.specific).alElementDestination.Add(tempElement);
                            }
                            // A copy type that matches none of these cases leaves the CopyData
                            // default.
                            switch(((CopyData)inputCell.specific).myType)
                            {
                                case CopyData.copyType.none:
                                    ((CopyData)tempCell.specific).myType = CopyData.copyType.none;
                                    break;
                                case CopyData.copyType.pack:
                                    ((CopyData)tempCell.specific).myType = CopyData.copyType.pack;
                                    break;
                                case CopyData.copyType.standard:
                                    ((CopyData)tempCell.specific).myType = CopyData.copyType.standard;
                                    break;
                                case CopyData.copyType.unpack:
                                    ((CopyData)tempCell.specific).myType = CopyData.copyType.unpack;
                                    break;
                            }
                            break;
                        case types.coilCounter:
        					// The count direction goes through counterDataRemix's own helper, and
        					// both elements go through Element.transferDataOnly.
        					tempCell.specific = new counterDataRemix();
				            ((counterDataRemix)tempCell.specific).direction = counterDataRemix.transferDirectionDataOnly(((counterDataRemix)inputCell.specific).direction);
				            ((counterDataRemix)tempCell.specific).eCounter = Element.transferDataOnly(((counterDataRemix)inputCell.specific).eCounter);
				            ((counterDataRemix)tempCell.specific).eBitCausesCount = Element.transferDataOnly(((counterDataRemix)inputCell.specific).eBitCausesCount);
				            // Sets the edge-trigger flag explicitly on both paths, so it always
				            // equals the source value.
				            if(((counterDataRemix)inputCell.specific).bRisingEdgeTrigger == true)
				            {
					            ((counterDataRemix)tempCell.specific).bRisingEdgeTrigger = true;
				            }
				            else
				            {
					            ((counterDataRemix)tempCell.specific).bRisingEdgeTrigger = false;
				            }

                            break;
                        case types.coilTimer:	//12  6.42
				            // Every date and time key is copied whether the cell is in timer or
				            // clock mode.
				            tempCell.specific = new TimerData();
                            ((TimerData)tempCell.specific).eKeyTimer = Element.transferDataOnly(((TimerData)inputCell.specific).eKeyTimer);
                            ((TimerData)tempCell.specific).eYear = Element.transferDataOnly(((TimerData)inputCell.specific).eYear);
                            ((TimerData)tempCell.specific).eMonth = Element.transferDataOnly(((TimerData)inputCell.specific).eMonth);
                            ((TimerData)tempCell.specific).eDay = Element.transferDataOnly(((TimerData)inputCell.specific).eDay);
                            ((TimerData)tempCell.specific).eHour = Element.transferDataOnly(((TimerData)inputCell.specific).eHour);
                            ((TimerData)tempCell.specific).eMinute = Element.transferDataOnly(((TimerData)inputCell.specific).eMinute);
                            ((TimerData)tempCell.specific).eSecond = Element.transferDataOnly(((TimerData)inputCell.specific).eSecond);
                            ((TimerData)tempCell.specific).eDayOfWeek = Element.transferDataOnly(((TimerData)inputCell.specific).eDayOfWeek);
				
                            // A command outside Start, Pause and Reset leaves the TimerData
                            // default.
                            switch(((TimerData)inputCell.specific).myTimerCommand)
                            {
                                case TimerData.TimerCommand.Start:
                                    ((TimerData)tempCell.specific).myTimerCommand = TimerData.TimerCommand.Start;
                                    break;
                                case TimerData.TimerCommand.Pause:
                                    ((TimerData)tempCell.specific).myTimerCommand = TimerData.TimerCommand.Pause;
                                    break;
                                case TimerData.TimerCommand.Reset:
                                    ((TimerData)tempCell.specific).myTimerCommand = TimerData.TimerCommand.Reset;
                                    break;
                            }

                            // Any type other than Timer is stored as Clock.
                            if (((TimerData)inputCell.specific).myType == TimerData.Type.Timer)		
                            {
                                ((TimerData)tempCell.specific).myType = TimerData.Type.Timer;
                            }
                            else
                            {
                                ((TimerData)tempCell.specific).myType = TimerData.Type.Clock;
                            }

                            // Any mode other than Read is stored as Set.
                            if (((TimerData)inputCell.specific).myReadOrSet == TimerData.ReadOrSet.Read)	
                            {
                                ((TimerData)tempCell.specific).myReadOrSet = TimerData.ReadOrSet.Read;
                            }
                            else
                            {
                                ((TimerData)tempCell.specific).myReadOrSet = TimerData.ReadOrSet.Set;
                            }
                        break;

                        case types.coilPID:
                            // bFreezeBias and iSampleRate are assigned directly. Every key element
                            // goes through Element.transferDataOnly, and the PID type goes through
                            // PIDData's own helper.
                            tempCell.specific = new PIDData();

                            ((PIDData)tempCell.specific).bFreezeBias = ((PIDData)inputCell.specific).bFreezeBias;
                            ((PIDData)tempCell.specific).iSampleRate = ((PIDData)inputCell.specific).iSampleRate;
                            ((PIDData)tempCell.specific).eKeyDerivative = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyDerivative);
                            ((PIDData)tempCell.specific).eKeyInputMax = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyInputMax);
                            ((PIDData)tempCell.specific).eKeyInputMin = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyInputMin);
                            ((PIDData)tempCell.specific).eKeyIntegral = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyIntegral);
                            ((PIDData)tempCell.specific).eKeyOutput = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyOutput);
                            ((PIDData)tempCell.specific).eKeyOutputMax = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyOutputMax);
                            ((PIDData)tempCell.specific).eKeyOutputMin = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyOutputMin);
                            ((PIDData)tempCell.specific).eKeyResetValue = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyResetValue);
                            ((PIDData)tempCell.specific).eKeyProcessVariable = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyProcessVariable);
                            ((PIDData)tempCell.specific).eKeyProportional = Element.transferDataOnly(((PIDData)inputCell.specific).eKeyProportional);
                            ((PIDData)tempCell.specific).eKeySetPoint = Element.transferDataOnly(((PIDData)inputCell.specific).eKeySetPoint);
                            ((PIDData)tempCell.specific).myPIDType = PIDData.transferPIDTypeDataOnly(((PIDData)inputCell.specific).myPIDType);
                            ((PIDData)tempCell.specific).eAutoKeyTimer = Element.transferDataOnly(((PIDData)inputCell.specific).eAutoKeyTimer);
                            break;

                        case types.coilSerialComm:
                            tempCell.specific = new SerialData();
                            ((SerialData)tempCell.specific).sSerialPort = ((SerialData)inputCell.specific).sSerialPort.ToString();
                            // Send copies only the send-side elements. Any other message type is
                            // stored as Receive and copies only the receive-side elements, so the
                            // unused side stays at its constructor defaults.
                            if (((SerialData)inputCell.specific).mySerialMsgType == SerialData.SerialMessageType.Send)
                            {
                                ((SerialData)tempCell.specific).mySerialMsgType = SerialData.SerialMessageType.Send;
                                ((SerialData)tempCell.specific).eSendArray = Element.transferDataOnly(((SerialData)inputCell.specific).eSendArray);
                                ((SerialData)tempCell.specific).eSendDoneBit = Element.transferDataOnly(((SerialData)inputCell.specific).eSendDoneBit);
                                ((SerialData)tempCell.specific).eSendNumberOfBytes = Element.transferDataOnly(((SerialData)inputCell.specific).eSendNumberOfBytes);
                            }
                            else
                            {
                                ((SerialData)tempCell.specific).mySerialMsgType = SerialData.SerialMessageType.Receive;
                                ((SerialData)tempCell.specific).eReceiveBytesRX = Element.transferDataOnly(((SerialData)inputCell.specific).eReceiveBytesRX);
                                ((SerialData)tempCell.specific).eReceiveArray = Element.transferDataOnly(((SerialData)inputCell.specific).eReceiveArray);
                                ((SerialData)tempCell.specific).eReceiveAvailableBit = Element.transferDataOnly(((SerialData)inputCell.specific).eReceiveAvailableBit);
                                ((SerialData)tempCell.specific).eReceiveMinBreak = Element.transferDataOnly(((SerialData)inputCell.specific).eReceiveMinBreak);
                                ((SerialData)tempCell.specific).eReceiveStartChar = Element.transferDataOnly(((SerialData)inputCell.specific).eReceiveStartChar);
                            }
                            break;

                        case types.coilShiftRotate:
                            // The input bit, bit count and output elements are copied, and the
                            // type, direction and sign flag follow.
                            tempCell.specific = new shiftRotateData();
                            ((shiftRotateData)tempCell.specific).eInputBit = Element.transferDataOnly(((shiftRotateData)inputCell.specific).eInputBit);
                            ((shiftRotateData)tempCell.specific).eNumberOfBits = Element.transferDataOnly(((shiftRotateData)inputCell.specific).eNumberOfBits);
                            ((shiftRotateData)tempCell.specific).eOutput = Element.transferDataOnly(((shiftRotateData)inputCell.specific).eOutput);
                            // A shift/rotate type or direction outside the two listed cases leaves
                            // the shiftRotateData default.
                            switch (((shiftRotateData)inputCell.specific).mySRType)
                            {
                                case shiftRotateData.ShiftRotateType.Shift:
                                    ((shiftRotateData)tempCell.specific).mySRType = shiftRotateData.ShiftRotateType.Shift;
                                    break;
                                case shiftRotateData.ShiftRotateType.Rotate:
                                    ((shiftRotateData)tempCell.specific).mySRType = shiftRotateData.ShiftRotateType.Rotate;
                                    break;
                            }

                            switch (((shiftRotateData)inputCell.specific).myDirection)
                            {
                                case shiftRotateData.Direction.Left:
                                    ((shiftRotateData)tempCell.specific).myDirection = shiftRotateData.Direction.Left;
                                    break;
                                case shiftRotateData.Direction.Right:
                                    ((shiftRotateData)tempCell.specific).myDirection = shiftRotateData.Direction.Right;
                                    break;
                            }
                            if (((shiftRotateData)inputCell.specific).bExcludeSignBit == true)
                            {
                                ((shiftRotateData)tempCell.specific).bExcludeSignBit = true;
                            }
                            else
                            {
                                ((shiftRotateData)tempCell.specific).bExcludeSignBit = false;
                            }
                            break;
                        case types.coilSubroutine:
                            // sFileNameShort and sEmbeddedDevice must be non-null, because
                            // ToString is called on each of them.
                            tempCell.specific = new SubOutData();
                            ((SubOutData)tempCell.specific).eKeyDataSetNumber = Element.transferDataOnly(((SubOutData)inputCell.specific).eKeyDataSetNumber);
                            ((SubOutData)tempCell.specific).sFileNameShort = ((SubOutData)inputCell.specific).sFileNameShort.ToString();
                            ((SubOutData)tempCell.specific).sEmbeddedDevice = ((SubOutData)inputCell.specific).sEmbeddedDevice.ToString();

                            //sanity check.  Should be the same length.  Catch it if not.
                            int iLen = ((SubOutData)inputCell.specific).alElementKeys.Count;
                            // Copies only as many key pairs as the shorter of the two lists holds.
                            // For example, with 4 keys and 3 sub-keys, 3 pairs are copied and the
                            // fourth key is dropped from the copy.
                            if (((SubOutData)inputCell.specific).alElementSubKeys.Count < iLen)
                            {
                                iLen = ((SubOutData)inputCell.specific).alElementSubKeys.Count;
                            }
                            for (int i = 0; i < iLen; i++)
                            {
                                ((SubOutData)tempCell.specific).alElementKeys.Add(Element.transferDataOnly((Element)((SubOutData)inputCell.specific).alElementKeys[i]));
                                ((SubOutData)tempCell.specific).alElementSubKeys.Add(Element.transferDataOnly((Element)((SubOutData)inputCell.specific).alElementSubKeys[i]));
                                // The pass-by-reference flag list is read at the same index, so it
                                // must hold at least iLen entries, each a boxed bool. The copy
                                // stores a plain true or false for each pair.
                                if ((bool)((SubOutData)inputCell.specific).alIsPassedByRefOrFromEmbedded[i] == true)
                                {
                                    ((SubOutData)tempCell.specific).alIsPassedByRefOrFromEmbedded.Add(true);
                                }
                                else
                                {
                                    ((SubOutData)tempCell.specific).alIsPassedByRefOrFromEmbedded.Add(false);
                                }
                            }
                            // Each loop cell is copied with the one-argument transferDataOnly, so
                            // its own yes/no links are copied one level deep as well.
                            for (int i = 0; i < ((SubOutData)inputCell.specific).alLoopsInsideOf.Count; i++)
                            {
                                ((SubOutData)tempCell.specific).alLoopsInsideOf.Add(transferDataOnly((cell)((SubOutData)inputCell.specific).alLoopsInsideOf[i]));
                            }
                            ((SubOutData)tempCell.specific).iSubDataNumber = ((SubOutData)inputCell.specific).iSubDataNumber;
                            // Sets the embedded flag explicitly on both paths, matching the source
                            // value.
                            if (((SubOutData)inputCell.specific).bIsEmbeddedSub == true)
                            {
                                ((SubOutData)tempCell.specific).bIsEmbeddedSub = true;
                            }
                            else
                            {
                                ((SubOutData)tempCell.specific).bIsEmbeddedSub = false;
                            }
                            break;

                        case types.coilDrum:
                            // The valid-column entries are added as they are, without going
                            // through any copy helper.
                            tempCell.specific = new DrumData();
                            //copy over all data columns
                            for (int i = 0; i < ((DrumData)inputCell.specific).alColumnsValid.Count; i++)
                            {
                                ((DrumData)tempCell.specific).alColumnsValid.Add(((DrumData)inputCell.specific).alColumnsValid[i]);
                            }                            
                            //Input data tagPickers.  Its easier to just copy the whole thing at once.
                            for (int i = 0; i < ((DrumData)inputCell.specific).alElementInputs.Count; i++)
                            {
                                ((DrumData)tempCell.specific).alElementInputs.Add(Element.transferDataOnly((Element)((DrumData)inputCell.specific).alElementInputs[i]));
                            }
                            for (int i = 0; i < ((DrumData)inputCell.specific).alElementOutputs.Count; i++)
                            {
                                ((DrumData)tempCell.specific).alElementOutputs.Add(Element.transferDataOnly((Element)((DrumData)inputCell.specific).alElementOutputs[i]));
                            }
                            // Each row gets a new ArrayList holding the same entries. Adding cells
                            // to or removing cells from a copied row therefore leaves the source
                            // row as it was.
                            for (int i = 0; i < ((DrumData)inputCell.specific).alRows.Count; i++)
                            {
                                ArrayList alRowCopy = new ArrayList();
                                for (int j = 0; j < ((ArrayList)((DrumData)inputCell.specific).alRows[i]).Count; j++)
                                {
                                    alRowCopy.Add(((ArrayList)((DrumData)inputCell.specific).alRows[i])[j]);
                                }
                                ((DrumData)tempCell.specific).alRows.Add(alRowCopy);
                            }
                            for (int i = 0; i < ((DrumData)inputCell.specific).alRowsValid.Count; i++)
                            {
                                ((DrumData)tempCell.specific).alRowsValid.Add(((DrumData)inputCell.specific).alRowsValid[i]);
                            }
                            // Copies exactly 16 flags, whatever the length of the source list. The
                            // source must hold at least 16 entries, and the copy's list gets 16
                            // entries appended.
                            for (int i = 0; i < 16; i++)
                            {
                                ((DrumData)tempCell.specific).alBoolIsEventNotTime.Add((Boolean)((DrumData)inputCell.specific).alBoolIsEventNotTime[i]);
                            }
                            ((DrumData)tempCell.specific).eKeyLoopCount = Element.transferDataOnly(((DrumData)inputCell.specific).eKeyLoopCount);
                            ((DrumData)tempCell.specific).eKeyCompletionBit = Element.transferDataOnly(((DrumData)inputCell.specific).eKeyCompletionBit);
                            ((DrumData)tempCell.specific).eKeyCurrentStep = Element.transferDataOnly(((DrumData)inputCell.specific).eKeyCurrentStep);
                            ((DrumData)tempCell.specific).eKeyAutoCurrentOutputPattern = Element.transferDataOnly(((DrumData)inputCell.specific).eKeyAutoCurrentOutputPattern);
                            ((DrumData)tempCell.specific).eKeyAutoLastStep = Element.transferDataOnly(((DrumData)inputCell.specific).eKeyAutoLastStep);
                            // A null timer-value key is skipped, leaving the DrumData default in
                            // the copy. The other key elements are copied without that check.
                            if (((DrumData)inputCell.specific).eKeyTimerValue != null)
                            {
                                ((DrumData)tempCell.specific).eKeyTimerValue = Element.transferDataOnly(((DrumData)inputCell.specific).eKeyTimerValue);
                            }
                            ((DrumData)tempCell.specific).timeUnit = ((DrumData)inputCell.specific).timeUnit;
                            ((DrumData)tempCell.specific).bContinuousMode = ((DrumData)inputCell.specific).bContinuousMode;
                            break;

                        case types.motionIn:
                            // The action and the cause to count go through MotionInData's helpers,
                            // and the count value goes through Element.transferDataOnly.
                            tempCell.specific = new MotionInData();
                            ((MotionInData)tempCell.specific).myAction = MotionInData.transferMotionInActionDataOnly(((MotionInData)inputCell.specific).myAction);
                            ((MotionInData)tempCell.specific).eCountValue = Element.transferDataOnly(((MotionInData)inputCell.specific).eCountValue);
                            ((MotionInData)tempCell.specific).myCauseToCount = MotionInData.transferMotionInCauseseToCountDataOnly(((MotionInData)inputCell.specific).myCauseToCount);
                            break;

                        case types.motionOut:
                            // Three flags and the motor number are assigned directly, and every
                            // element goes through Element.transferDataOnly.
                            tempCell.specific = new MotionOutData();
                            ((MotionOutData)tempCell.specific).bStart = ((MotionOutData)inputCell.specific).bStart;
                            ((MotionOutData)tempCell.specific).bStoreLocationOfTransition = ((MotionOutData)inputCell.specific).bStoreLocationOfTransition;
                            ((MotionOutData)tempCell.specific).bRisingEdgeTrigger = ((MotionOutData)inputCell.specific).bRisingEdgeTrigger;
                            ((MotionOutData)tempCell.specific).eStepperLocation = Element.transferDataOnly(((MotionOutData)inputCell.specific).eStepperLocation);
                            ((MotionOutData)tempCell.specific).eMoveTo = Element.transferDataOnly(((MotionOutData)inputCell.specific).eMoveTo);
                            ((MotionOutData)tempCell.specific).eAcceleration = Element.transferDataOnly(((MotionOutData)inputCell.specific).eAcceleration);
                            ((MotionOutData)tempCell.specific).eSoftStart = Element.transferDataOnly(((MotionOutData)inputCell.specific).eSoftStart);
                            ((MotionOutData)tempCell.specific).eTransitionDigitalInput = Element.transferDataOnly(((MotionOutData)inputCell.specific).eTransitionDigitalInput);
                            ((MotionOutData)tempCell.specific).eTransitionLocation = Element.transferDataOnly(((MotionOutData)inputCell.specific).eTransitionLocation);
                            ((MotionOutData)tempCell.specific).eTransitionDetectedBit = Element.transferDataOnly(((MotionOutData)inputCell.specific).eTransitionDetectedBit);
                            ((MotionOutData)tempCell.specific).iMotorNumber = ((MotionOutData)inputCell.specific).iMotorNumber;
                            break;

                        case types.PWM:
                            // The four timing and output elements are copied, then the continuous
                            // flag, then the PWM type through PWMData's own helper.
                            tempCell.specific = new PWMData();
                            ((PWMData)tempCell.specific).eOnTime = Element.transferDataOnly(((PWMData)inputCell.specific).eOnTime);
                            ((PWMData)tempCell.specific).eNumOfPulses = Element.transferDataOnly(((PWMData)inputCell.specific).eNumOfPulses);
                            ((PWMData)tempCell.specific).eOutput = Element.transferDataOnly(((PWMData)inputCell.specific).eOutput);
                            ((PWMData)tempCell.specific).ePeriod = Element.transferDataOnly(((PWMData)inputCell.specific).ePeriod);
                            if (((PWMData)inputCell.specific).bContinuous == true)
                            {
                                ((PWMData)tempCell.specific).bContinuous = true;
                            }
                            else
                            {
                                ((PWMData)tempCell.specific).bContinuous = false;
                            }
                            ((PWMData)tempCell.specific).myPWMType = PWMData.transferPWMTypeDataOnly(((PWMData)inputCell.specific).myPWMType);
                            break;
                    }	//end switch

                }
            }	//end specific check

            // The copy is returned even when no branch matched specific. In that case only the
            // cell-level fields are filled in.
            return tempCell;
        }


        /* Check to see if all the tag boxes are valid on the screen */
        public static bool validateFunction(ArrayList alTPInput)
        {

            // Starts true and is cleared by any invalid picker. The loop keeps going after a
            // failure, so getTagValid runs on every picker. An empty list returns true.
            bool bReturn = true;

            for (int i = 0; i < alTPInput.Count; i++)
            {
                // Each entry must be a tagPicker, or this cast throws.
                bool bValid = ((tagPicker)alTPInput[i]).getTagValid();
                if (!bValid)
                {
                    bReturn = false;
                }
            }
            return bReturn;
        }

        /* Drumsequencer needs slightly different checking routine than the rest. */
        public static bool validateFunctionDrumHorizontal(ArrayList alTPInput)
        {

            // Same rule as validateFunction, with each entry cast to tagPickerDrumHorizontal and
            // checked through its tagPicker1. An empty list returns true, and every picker is
            // checked even after a failure.
            bool bReturn = true;

            for (int i = 0; i < alTPInput.Count; i++)
            {
                bool bValid = ((tagPickerDrumHorizontal)alTPInput[i]).tagPicker1.getTagValid();
                if (!bValid)
                {
                    bReturn = false;
                }
            }
            return bReturn;
        }


        //4.6
        public static int getCellsHigh(Form2.ProjectType myType, cell inputCell)
        {
            // -1 is returned for any type that neither table below assigns a height.
            int iReturn = -1;

            // The override is ignored for none, so a blank cell always takes its height from the
            // tables.
            if (inputCell.CellType != types.none)
            {
                if (inputCell.iCellHeightOverride > 0)
                {
                    return inputCell.iCellHeightOverride;
                }
            }

            // Ladder heights run from 1 to 4 rows, for example 2 for coilPID and 4 for coilDrum.
            // none, function, contact, rightExtension, wirePoint, wireExtension, flowComment,
            // coilDatabase, coilEmail and coilNetwork are not listed and stay -1.
            switch (inputCell.CellType)
            {
                case types.NC:
                case types.NO:
                case types.Rise:
                case types.Fall:
                case types.Less:
                case types.Greater:
                case types.LessEqual:
                case types.GreaterEqual:
                case types.Equal:
                case types.NotEqual:
                case types.TimerCompare:
                case types.coilOut:
                case types.coilSet:
                case types.coilReturn:
                case types.coilReset:
                case types.coilTimer:
                case types.coilCounter:
                case types.coilSerialComm:
                case types.coilShiftRotate:
                case types.coilLoop:
                case types.coilLoopBreak:
                case types.coilNext:
                case types.coilFilter:
                case types.coilStatistics:
                case types.coil:
                case types.blankHorizontal:
                case types.wireRouter:
                case types.comment:
                case types.start:
                case types.noop:
                case types.motionIn:
                case types.motionOut:
                case types.PWM:
                    iReturn = 1;
                    break;
                case types.coilCalc:
                case types.coilSubroutine:
                case types.coilRamp:
                case types.coilPID:
                    iReturn = 2;
                    break;
                case types.coilDataLog:
                case types.coilCopy:
                case types.coilScale:
                    iReturn = 3;
                    break;
                case types.coilDrum:
                    iReturn = 4;
                    break;
            }

            // In flowchart mode this table replaces the ladder value for each type it lists. For
            // example, coilPID goes from 2 to 7, coilScale from 3 to 9, and flowComment from -1 to
            // 3. Types missing from both tables still return -1.
            if (myType == Form2.ProjectType.FlowChart)
            {
                switch (inputCell.CellType)
                {

                    //default to 1 high.
                    case types.none:
                    case types.wireRouter:
                        iReturn = 1;
                        break;
                    

                    case types.NC:
                    case types.NO:
                    case types.Rise:
                    case types.Fall:
                    case types.Less:
                    case types.Greater:
                    case types.LessEqual:
                    case types.GreaterEqual:
                    case types.Equal:
                    case types.NotEqual:
                    case types.TimerCompare:
                    case types.coilOut:
                    case types.coilSet:
                    case types.coilReturn:
                    case types.coilReset:
                    case types.coilTimer:
                    case types.coilCounter:
                    case types.coilDataLog:
                    case types.coilCalc:
                    case types.coilSerialComm:
                    case types.coilShiftRotate:
                    case types.coilCopy:
                    case types.coilSubroutine:
                    case types.coilLoop:
                    case types.coilLoopBreak:
                    case types.coilNext:
                    case types.coilFilter:
                    case types.coilRamp:
                    case types.coilStatistics:
                    case types.coil:
                    case types.blankHorizontal:
                    case types.comment:
                    case types.flowComment:
                    case types.start:
                    case types.noop:
                    case types.motionIn:
                    case types.motionOut:
                    case types.PWM:
                        iReturn = 3;
                        break;
                    case types.coilDrum:
                    case types.coilPID:
                        iReturn = 7;
                        break;
                    case types.coilScale:
                        iReturn = 9;
                        break;
                }
            }
            return iReturn;
        }

        //4.7
        public static int getCellsWide(Form2.ProjectType myType, cell inputCell)
        {
            // -1 is returned for any type that neither table below assigns a width.
            int iReturn = -1;

            //4.10
            if (inputCell.iCellsWideOverride > 0)
            {
                // Unlike getCellsHigh, a positive width override applies even to a cell of type
                // none.
                return inputCell.iCellsWideOverride;
            }

            // Ladder widths are 1, 2, 3 (coilPID) or 4 (comment). flowComment, function, contact,
            // rightExtension, wirePoint, wireExtension, coilDatabase, coilEmail and coilNetwork
            // are not listed and stay -1.
            switch (inputCell.CellType)
            {
                //Default to 1?
                case types.none:
                    iReturn = 1;
                    break;

                case types.NC:
                case types.NO:
                case types.Rise:
                case types.Fall:
                case types.Less:
                case types.Greater:
                case types.LessEqual:
                case types.GreaterEqual:
                case types.Equal:
                case types.NotEqual:
                case types.TimerCompare:
                case types.coilOut:
                case types.coilSet:
                case types.coilReturn:
                case types.coilReset:
                case types.coilTimer:
                case types.coilLoop:
                case types.coilLoopBreak:
                case types.coilNext:
                case types.coil:
                case types.blankHorizontal:
                case types.wireRouter:
                case types.start:
                case types.noop:
                    iReturn = 1;
                    break;
                case types.coilCounter:
                case types.coilDataLog:
                case types.coilDrum:
                case types.coilCalc:
                case types.coilSerialComm:
                case types.coilShiftRotate:
                case types.coilCopy:
                case types.coilSubroutine:
                case types.coilFilter:
                case types.coilRamp:
                case types.coilScale:
                case types.coilStatistics:
                case types.motionIn:
                case types.motionOut:
                case types.PWM:
                    iReturn = 2;
                    break;

                case types.coilPID:
                    iReturn = 3;
                    break;

                //4 cells wide when showing the text.
                case types.comment:
                    iReturn = 4;
                    break;
            }


            //FC Rules
            if (myType == Form2.ProjectType.FlowChart)
            {
                // In flowchart mode this table replaces the ladder width for each type it lists.
                // For example, a comment goes from 4 to 12, coilPID from 3 to 9, coilTimer from 1
                // to 3, and coilCalc from 2 to 7.
                switch (inputCell.CellType)
                {
                    //default to 1 wide.
                    //Every cell was set to the LD.  
                    //Fix these same as the LD cells.
                    case types.none:
                    case types.wireRouter:
                        iReturn = 1;
                        break;

                    //UP
                    //E=contact
                    //<   {0}   >
                    case types.coilOut:    
                    case types.coilSet:
                    case types.coilReturn:
                    case types.coilReset:
                    case types.coilLoop:
                    case types.coilLoopBreak:
                    case types.coilNext:
                    case types.coil:
                    case types.blankHorizontal:
                    case types.start:
                    case types.noop:
                        iReturn = 3;
                        break;

                    //{<   E1 - E2 > }
                    //< {   E1 - E2 } >
                    case types.NC:
                    case types.NO:
                    case types.Rise:
                    case types.Fall:
                    case types.Less:
                    case types.Greater:
                    case types.LessEqual:
                    case types.GreaterEqual:
                    case types.Equal:
                    case types.NotEqual:
                    case types.TimerCompare:
                    case types.coilTimer:

                    case types.flowComment:
                        iReturn = 3;
                        break;

                    //{<   E1, E2, E3 > }
                    //< {   E1, E2, E3} >
                    case types.coilCounter:
                    case types.coilDataLog:
                    case types.coilDrum:
                    case types.coilSerialComm: 
                    case types.coilCopy:
                    case types.coilRamp: 

                    case types.motionIn:
                    case types.motionOut:
                    case types.PWM:
                        iReturn = 5;
                        break;

                    //<   {   E1, E2, E3 }   >
                    case types.coilCalc:
                    case types.coilShiftRotate:
                    case types.coilSubroutine:
                    case types.coilFilter:
                    case types.coilScale: 
                    case types.coilStatistics:
                        iReturn = 7;
                        break;

                    case types.coilPID:
                        iReturn = 9;
                        break;

                    //Flow comment
                    //< {   #comment tag     } >
                    //< {   #comment           
                    //      other stuff        } >
                    case types.comment:
                        iReturn = 12;
                        break;
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Puts each types member into one drawing category and returns true only when that
        /// category equals drawingType. For example, typeCheck(coilSet, coil) is true but
        /// typeCheck(coilSet, function) is false. Types with no case, such as none, comment,
        /// function or contact, return false for every category.
        /// </summary>
        public static bool typeCheck(types type, typesDrawing drawingType)
        {
            switch (type)
            {
                case types.blankHorizontal:
                    if (drawingType == typesDrawing.blankHorizontal)
                    {
                        return true;
                    }
                    break;
                case types.NC:
                case types.NO:
                case types.Rise:
                case types.Fall:
                    if (drawingType == typesDrawing.contact)
                    {
                        return true;
                    }
                    break;
                case types.Less:
                case types.Greater:
                case types.LessEqual:
                case types.GreaterEqual:
                case types.Equal:
                case types.NotEqual:
                case types.TimerCompare:
                    if (drawingType == typesDrawing.compare)
                    {
                        return true;
                    }
                    break;
                case types.coilOut:
                case types.coilSet:
                case types.coilReset:
                case types.coil:
                    if (drawingType == typesDrawing.coil)
                    {
                        return true;
                    }
                    break;
                // coilReturn belongs to the function category, not coil, so transferDataOnly does
                // not treat its data as ConnectionSingle.
                case types.coilReturn:
                case types.coilTimer:
                case types.coilCounter:
                case types.coilDataLog:
                case types.coilDrum:
                case types.coilCalc:
                case types.coilSerialComm:
                case types.coilShiftRotate:
                case types.coilCopy:
                case types.coilSubroutine:
                case types.coilLoop:
                case types.coilLoopBreak:
                case types.coilNext:
                case types.coilFilter:
                case types.coilRamp:
                case types.coilPID:
                case types.coilScale:
                case types.coilStatistics:
                case types.coilDatabase: //not implemented
                case types.coilEmail: //not implemented
                case types.coilNetwork: //not implemented
                case types.wireRouter:
                case types.start:
                case types.motionIn:
                case types.motionOut:
                case types.PWM:
                    if (drawingType == typesDrawing.function)
                    {
                        return true;
                    }
                    break;
                case types.noop:
                    if (drawingType == typesDrawing.noop)
                    {
                        return true;
                    }
                    break;
                case types.flowComment:
                    if (drawingType == typesDrawing.comment)
                    {
                        return true;
                    }
                    break;
            }

            // Reached when the type has no case or its category differs from drawingType.
            return false;
        }
    }
}
