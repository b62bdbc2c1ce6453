/*
 * Holds everything one program window knows and edits: its cells, wires, per-rung comments and
 * breakpoints, undo steps, the state of placing, selecting and wiring, mouse tracking, debug-view
 * data, and the events it raises for Form1. The window places a filled-in cell by replacing the
 * chosen blank or appending, then refreshes the grid, records an undo step and updates warnings on
 * the parent form. Static checks turn a rung-relative row into a page row with getRealRow and test
 * it against a drawingPage's row and column window. A tag rename is carried through the input
 * parameters, the Modbus ID and every cell's elements. RuntimeInfo links a window to the parent's
 * ESub entries by matching window Text against each SubWithTagKeys' linked subs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using Microsoft.Win32;
using System.Collections;
using System.Windows.Input;
using System.Windows;


namespace Renrorio
{
    public partial class Form2 : Form
    {
        #region the program
        /// <summary>
        /// The Form1 this window belongs to; createCell passes it to
        /// Warning.updateWarningsAndUsedBits, and RuntimeInfo reads its dictESubs and alLadders
        /// through it.
        /// </summary>
        public Form1 myParentForm;
        /// <summary>
        /// Decides behaviour in several places: adjustNumOfVisiableColumns and the wire added by
        /// createCell apply only to LadderLogic, and isOnPageCell passes the type to the cell size
        /// lookups.
        /// </summary>
        public Form2.ProjectType myType = Form2.ProjectType.LadderLogic;
        public bool bIsProject = false;                 // the project's own program (rungs end in noop, never in return)
        public bool bIsEmbeddedSub = false;             // the program of an extra unit (.violes, .viofes)
        public bool bNewProject = false;                // true while the program has no file yet (save then asks for one)

        /// <summary>
        /// Every cell of the program, boxed as cell objects; createCell replaces an entry by index
        /// or appends, and updateTagName walks all of them.
        /// </summary>
        public ArrayList alCells = new ArrayList();
        public ArrayList alWires = new ArrayList();
        public ArrayList alComments = new ArrayList();          // one Comment per rung
        public ArrayList alRowsInRungs = new ArrayList();       // rows of each rung
        public ArrayList alCoilColumn = new ArrayList();        // column of each rung's output cell
        public ArrayList alBreakPoints = new ArrayList();       // one bool per rung
        public ArrayList alConnNameChanges = new ArrayList();
        public dictionaryConnections dictTagsSoftwareLocal = new dictionaryConnections();
        public configureInputsData myConfigInputsData = new configureInputsData();
        public Element eModbusIDNumber = new Element();
        public Form2 linkF2Parent = null;                       // the sub whose tags this linked sub shares
        public ArrayList alLinkedF2s = new ArrayList();         // the linked subs that share this sub's tags
        public ArrayList alTempDataLogList = new ArrayList();   // data log names read from the file

        public ArrayList alHistory = new ArrayList();           // undo steps (History)
        public int iCellHistory = 0;                            // steps in alHistory up to the current one
        #endregion

        #region layout
        /// <summary>
        /// The rows and columns shown, as a drawingPage with rowFrom, rowsWide, columnFrom and
        /// columnsWide, the fields the isOnPage checks compare against.
        /// </summary>
        public drawingPage myDrawingPage = new drawingPage();
        public int iVisiableColumns = 0;
        public int iTotalRowCount = 0;
        /// <summary>
        /// Passed to getRealRow with alRowsInRungs and alComments whenever a rung-relative row is
        /// turned into a page row.
        /// </summary>
        public int iSubInputParameterCellsHigh = 0;
        public int iFlowRungsTotal = 0;
        public int iVScrollValue = 0;
        public int iHScrollValue = 0;
        public int iRefreshCount = 0;
        public ValidTypes vtAll = new ValidTypes();
        #endregion

        #region placing, selecting and wiring
        public cell unplacedCell = new cell();
        public Wire unplacedWire = new Wire();
        public int iWireAboveUnplacedCell = -1;
        public int iBlankCellToReplace = -1;                    // index of the cell that a cell being placed replaces
        public bool bUnplacedCellValid = false;
        public bool bForceDrawUnplacedCell = false;
        public bool bPlacingCell = false;
        public bool bPopupOK = false;                           // set by a cell's dialog when it closes with OK
        public cell cellClipboard = null;
        public cell cellDrawnLastPass = new cell();
        public cell cellAddRowColumnLocation = new cell();

        public cell cellSelected = new cell();
        public cell cellSelectedForFind = new cell();
        public int iSelectedCell = -1;
        public int iCellHoveringOver = -1;
        public cell.types cellHoveringOver = cell.types.none;
        public ArrayList alFindSortedFindObjects = new ArrayList();
        public int iHighliteCommentRung = -1;

        public Wire wireSelected = new Wire();
        public int iWireSelected = -1;
        public Wire tempWire = new Wire();
        public int iTempWire = -1;
        public int iWireLeft;
        public int iWireRight;
        public int iWireRowTop;
        public int iWireRowBottom;
        public ArrayList alSelectedHorizontalWires = new ArrayList();
        public cell cellWirePoint = new cell();
        public cell cellWireExtension = new cell();
        public bool bWirePointValid = false;
        public bool bWireExtensionValid = false;
        public Form2.direction directionWireExtension;
        public int iXWireOld;
        public int iYWireOld;

        public cell cellConnecting = null;                      // flowchart cell a connection is drawn from
        public cell.direction directionConnectingFrom = cell.direction.none;
        public cell.direction directionHover = cell.direction.none;
        #endregion

        #region mouse
        public int iX;
        public int iY;
        public int iXDown;
        public int iYDown;
        public int iXCoordOld;
        public int iYCoordOld;
        public int iLastRung;
        public bool bMouseDown = false;
        public bool bMouseInsideForm = false;
        public bool bFirstMoveSinceDown = false;
        public bool bCellMoving = false;
        public bool bRightClickJustDone = false;
        public bool bForceCoordUpdate = false;
        public bool bMouseOverCommentLastScan = false;
        public bool bWasInsideProgramSettingsLastTime = false;
        public bool bBeyondRowRange = false;
        public bool bGoLeft = false;
        public bool bGoRight = false;
        public bool bGoUp = false;
        public bool bGoDown = false;
        public hoverOver hoverValues = new hoverOver();

        public Form2.CommentBoxResult myCommentBoxResult = Form2.CommentBoxResult.none;  // set by CommentBox
        public string sCommentBoxResult = "";
        #endregion

        #region debugging
        public RuntimeInfo myRuntimeInfo = new RuntimeInfo();
        public ArrayList alElements = new ArrayList();
        public ArrayList alElementsRunning = new ArrayList();
        public ArrayList alCellsVisiable = new ArrayList();     // the cells drawn last, whose values are read while running
        public int iRungStoppedAtLocal = -1;
        public bool bDebugListChanged = false;
        public DateTime myStartTime;
        public int iUnitWidthSmall = 17;                        // a unit's icon in the debug bar, with its hover margin
        public int iUnitWidthLarge = 23;                        // the selected unit's icon
        /// <summary>
        /// Both font sizes are in pixels (GraphicsUnit.Pixel), not points.
        /// </summary>
        public System.Drawing.Font myPenSmall = new System.Drawing.Font("Tahoma", 15, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
        public System.Drawing.Font myPenBig = new System.Drawing.Font("Tahoma", 24, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
        #endregion

        #region closing
        public bool bShown = false;
        public bool bForceClose = false;                        // close instead of only hiding a sub's window
        public bool bPreventCancelOptionOnClosing = false;
        public bool bCloseWithoutOpening = false;               // closed to make way for a save over its file
        public string sNameNoDirectory = "";
        #endregion

        #region events that Form1 handles
        public event projectClosingDelegate cj;
        public event projectClosedDelegate ck;
        public event mouseClickDelegate cl;                     // a cell was placed or the placing given up
        public event wireExtentionDelegate cm;                  // rightWire set cellWirePoint to extend a wire from
        public event breakPointsNeedASendinDelegate cn;
        public event anotherClickDelegate co;                   // mouse down: this window is now ladderWithFocus
        public event subInputsUpdateDelegate cp;                // the input parameters were edited
        public event delegateChangedDeviceOrObject cq;
        #endregion

        /// <summary> The ladder index sendElements gives the watch list; Form1.processReceivedReadData reads
        /// the replies that carry it into alElementsWatchList. </summary>
        public static class MessageAction
        {
            public const int breakpoint = 255;
        }

        /// <summary>
        /// The window of the program in file sFullPath, which inputForm1 shows as an MDI child.
        /// </summary>
        public Form2(Form1 inputForm1, string sFullPath, Form2.ProjectType inputType, bool bInputIsProject, bool bInputIsEmbeddedSub)
        {
            // The type and the two flags are stored before InitializeComponent and the setup calls
            // that follow.
            myParentForm = inputForm1;
            myType = inputType;
            bIsProject = bInputIsProject;
            bIsEmbeddedSub = bInputIsEmbeddedSub;

            InitializeComponent();

            setValidTypes();
            // The title is the full path, and RuntimeInfo finds a window's linked subs by
            // comparing this Text, so two windows with the same text count as the same sub.
            Text = sFullPath;
            adjustFormSize(false);
        }

        /// <summary>
        /// Lays the rungs out over iVisiableColumns columns (the window's, or the printed page's when bForPrinter):
        /// each rung's output cell moves to the right edge, and the main row's blank cells are added or removed
        /// to reach it.
        /// </summary>
        public void adjustNumOfVisiableColumns(bool bForPrinter)
        {
            // Other project types keep their layout; only ladder rungs have output cells pushed to
            // a column.
            if (myType == ProjectType.LadderLogic)
            {
                // Output cells move first, so the blank-adding and blank-trimming steps on the
                // main row work against the columns just set.
                adjustCoilPositions(bForPrinter);
                addBlankHorizonalsToMainRow();
                removeExcessBlankHorizonalsFromMainRow();
            }
        }

        /// <summary>
        /// Places a copy of inputCell, the unplaced cell that a dialog has filled in, in place of the cell that
        /// getCellOccupied chose (iBlankCellToReplace), or else as a new cell. A contact or compare also gets the
        /// wire drawn above it. The copy becomes the selected cell and nothing is left to place.
        /// </summary>
        public void createCell(cell inputCell)
        {
            // newCell, not inputCell, goes into alCells and becomes cellSelected; inputCell stays
            // the unplaced cell that clearUnplacedCellValues resets below.
            cell newCell = cell.transferDataOnly(inputCell);
            newCell.bPlaced = true;

            // The index must still point into alCells; -1 or an index past the end goes to the
            // append branch. Example: with 10 cells, an index of 10 appends.
            if (iBlankCellToReplace > -1 && iBlankCellToReplace < alCells.Count)
            {
                alCells[iBlankCellToReplace] = newCell;
            }
            else
            {
                addCellTo_alCellsWithCheck(newCell);
            }

            // Only contacts and compares get a wire, and only in ladder logic; coils and other
            // outputs are placed without one.
            if (myType == ProjectType.LadderLogic &&
                (cell.typeCheck(newCell.CellType, cell.typesDrawing.contact) || cell.typeCheck(newCell.CellType, cell.typesDrawing.compare)))
            {
                addWire();
            }

            // The new cell is selected before the unplaced values are cleared, so the selection
            // never points at the cleared cell.
            cellSelected = newCell;
            clearUnplacedCellValues();

            // Runs after the cell and wire are in, so the grid refresh and the undo step recorded
            // by historyAdd both come after the placement; warnings are updated last for the whole
            // parent form.
            gridChangeOccured();
            historyAdd();
            Warning.updateWarningsAndUsedBits(myParentForm);
        }

        /// <summary>
        /// True when any part of inputCell is in the rows and columns that inputPage shows.
        /// </summary>
        public static bool isOnPageCell(cell inputCell, drawingPage inputPage, ArrayList alRowsInRungs, ArrayList alComments,
            int iSubInputParameterCellsHigh, Form2.ProjectType myType)
        {
            // The page row also counts the rows that come before the cell's rung, so cells of
            // different rungs can be compared against one page window.
            int iRow = getRealRow(inputCell.iRung, inputCell.iRow, alRowsInRungs, alComments, iSubInputParameterCellsHigh);

            int iCellsHigh = cell.getCellsHigh(myType, inputCell);
            // A height or width override of 0 or more replaces the size that the cell type gives.
            if (inputCell.iCellHeightOverride > -1)
            {
                iCellsHigh = inputCell.iCellHeightOverride;
            }
            int iCellsWide = cell.getCellsWide(myType, inputCell);
            if (inputCell.iCellsWideOverride > -1)
            {
                iCellsWide = inputCell.iCellsWideOverride;
            }
            // Keeps the size at least 1. Example: with a height of 0, a cell at row 11 and rowFrom
            // 10 gives 11 + 0 - 1 = 10, which is not above 10, so the cell would be left off a
            // page that shows row 11.
            if (iCellsHigh < 1)
            {
                iCellsHigh = 1; // a cell whose height is not known yet
            }
            if (iCellsWide < 1)
            {
                iCellsWide = 1;
            }

            // The lower edge must be strictly past rowFrom and the top no later than rowFrom +
            // rowsWide; columns work the same way. Example: rowFrom 10, rowsWide 20: a one-high
            // cell at row 10 is off, row 11 and row 30 are on, row 31 is off; a three-high cell at
            // row 9 reaches row 11 and is on.
            return iRow + iCellsHigh - 1 > inputPage.rowFrom && iRow <= inputPage.rowFrom + inputPage.rowsWide &&
                inputCell.iColumn + iCellsWide - 1 > inputPage.columnFrom && inputCell.iColumn <= inputPage.columnFrom + inputPage.columnsWide;
        }

        /// <summary>
        /// True when the row of a rung's comment (iRow 0) or of its comment button (iRow 1) is on inputPage.
        /// </summary>
        public static bool isOnPageComment(cell inputCell, drawingPage inputPage, ArrayList alRowsInRungs, ArrayList alComments,
            int iSubInputParameterCellsHigh, Form2.ProjectType myType)
        {
            // The row is computed the same way as for cells.
            int iRow = getRealRow(inputCell.iRung, inputCell.iRow, alRowsInRungs, alComments, iSubInputParameterCellsHigh);

            // Same row window as isOnPageCell for a one-high cell: with rowFrom 10 and rowsWide
            // 20, rows 11 to 30 are on the page.
            return iRow > inputPage.rowFrom && iRow <= inputPage.rowFrom + inputPage.rowsWide;
        }

        /// <summary>
        /// A wire joins the middle of its row to the middle of the next. Returns its row when some of it is on
        /// inputPage (rowFrom: only its lower half; rowFrom + rowsWide: only its upper half), else -1.
        /// </summary>
        public static int isOnPageWire(Wire inputWire, drawingPage inputPage, ArrayList alRowsInRungs, ArrayList alComments,
            int iSubInputParameterCellsHigh)
        {
            // Unlike cells, a wire at rowFrom itself still counts, since the lower half of that
            // wire reaches into the page.
            int iRow = getRealRow(inputWire.iRung, inputWire.iRow, alRowsInRungs, alComments, iSubInputParameterCellsHigh);

            // Example: rowFrom 10, rowsWide 20: rows 10 to 30 return the row, and rows 9 or 31
            // return -1. The returned row is already the page row, so the caller need not compute
            // it again.
            if (iRow >= inputPage.rowFrom && iRow <= inputPage.rowFrom + inputPage.rowsWide)
            {
                return iRow;
            }
            return -1;
        }

        /// <summary>
        /// Renames tag sFrom to sTo in every element of the program: the input parameters, the Modbus ID and
        /// the elements of each cell.
        /// </summary>
        public void updateTagName(string sFrom, string sTo)
        {
            // Elements outside the cells are renamed first: the input parameters, then the Modbus
            // ID element.
            myConfigInputsData.updateTagName(sFrom, sTo);
            updateTagNames(sFrom, sTo, eModbusIDNumber);

            for (int i = 0; i < alCells.Count; i++)
            {
                cell myCell = (cell)alCells[i];
                // Cells whose type has no case here, such as blanks and wires, have no elements
                // and are left as they are.
                switch (myCell.CellType)
                {
                    case cell.types.NC:
                    case cell.types.NO:
                    case cell.types.Rise:
                    case cell.types.Fall:
                    case cell.types.coilOut:
                    case cell.types.coilSet:
                    case cell.types.coilReset:
                    case cell.types.coil:
                        // Each cast relies on specific holding the data class that matches
                        // CellType; a mismatch throws InvalidCastException. Contacts and simple
                        // coils keep a single address element.
                        updateTagNames(sFrom, sTo, ((ConnectionSingle)myCell.specific).eAddress1);
                        break;
                    case cell.types.Less:
                    case cell.types.Greater:
                    case cell.types.LessEqual:
                    case cell.types.GreaterEqual:
                    case cell.types.Equal:
                    case cell.types.NotEqual:
                        ConnectionDouble myDouble = (ConnectionDouble)myCell.specific;
                        // Compares keep two addresses, and both are renamed.
                        updateTagNames(sFrom, sTo, myDouble.eAddress1, myDouble.eAddress2);
                        break;
                    case cell.types.TimerCompare:
                        ((TimerCompareData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilCopy:
                        ((CopyData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilCounter:
                        ((counterDataRemix)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilDrum:
                        ((DrumData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilDataLog:
                        DataLogToolData myDataLog = (DataLogToolData)myCell.specific;
                        // The data log's fixed elements are renamed first, then each element of
                        // its alElements list.
                        updateTagNames(sFrom, sTo, myDataLog.eRecordNumber, myDataLog.eReadyBit, myDataLog.eErrorBit, myDataLog.eYear, myDataLog.eMonth,
                            myDataLog.eDay, myDataLog.eHour, myDataLog.eMinute, myDataLog.eSecond, myDataLog.eWeekDay);
                        // ArrayList.ToArray(typeof(Element)) throws InvalidCastException if any
                        // item in the list is not an Element.
                        updateTagNames(sFrom, sTo, (Element[])myDataLog.alElements.ToArray(typeof(Element)));
                        break;
                    case cell.types.coilCalc:
                        ((CalcData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilScale:
                        ((ScaleData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilSerialComm:
                        SerialData mySerial = (SerialData)myCell.specific;
                        // Serial comm elements are listed here one by one rather than through a
                        // method on SerialData.
                        updateTagNames(sFrom, sTo, mySerial.eSendArray, mySerial.eSendNumberOfBytes, mySerial.eSendDoneBit, mySerial.eReceiveBytesRX,
                            mySerial.eReceiveArray, mySerial.eReceiveMinBreak, mySerial.eReceiveStartChar, mySerial.eReceiveAvailableBit);
                        break;
                    case cell.types.coilStatistics:
                        ((StatisticsData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilShiftRotate:
                        ((shiftRotateData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilTimer:
                        ((TimerData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilSubroutine:
                        ((SubOutData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilRamp:
                        ((rampData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.coilPID:
                        PIDData myPID = (PIDData)myCell.specific;
                        // All PID key elements, including limits, gains and reset value, are
                        // renamed here.
                        updateTagNames(sFrom, sTo, myPID.eKeyProcessVariable, myPID.eKeySetPoint, myPID.eKeyOutput, myPID.eKeyOutputMin, myPID.eKeyOutputMax,
                            myPID.eKeyInputMin, myPID.eKeyInputMax, myPID.eKeyProportional, myPID.eKeyIntegral, myPID.eKeyDerivative, myPID.eKeyResetValue);
                        break;
                    case cell.types.coilFilter:
                        ((FilterData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                    case cell.types.motionIn:
                        MotionInData myMotionIn = (MotionInData)myCell.specific;
                        updateTagNames(sFrom, sTo, myMotionIn.eCountValue, myMotionIn.ePulsedInput, myMotionIn.eQuadInputA, myMotionIn.eQuadInputB);
                        break;
                    case cell.types.motionOut:
                        MotionOutData myMotionOut = (MotionOutData)myCell.specific;
                        // Every motion-out element, including the transition input, location and
                        // detected bit, is renamed.
                        updateTagNames(sFrom, sTo, myMotionOut.eStepperOutPin, myMotionOut.eDirection, myMotionOut.eStepperLocation, myMotionOut.eMoveTo,
                            myMotionOut.eAcceleration, myMotionOut.eSoftStart, myMotionOut.eTransitionDigitalInput, myMotionOut.eTransitionLocation,
                            myMotionOut.eTransitionDetectedBit);
                        break;
                    case cell.types.PWM:
                        ((PWMData)myCell.specific).updateTagName(sFrom, sTo);
                        break;
                }
            }
        }

        /// <summary>
        /// Passes each element to Element.ElementTagNameChange in turn; an empty list does nothing.
        /// </summary>
        private static void updateTagNames(string sFrom, string sTo, params Element[] inputElements)
        {
            for (int i = 0; i < inputElements.Length; i++)
            {
                Element.ElementTagNameChange(inputElements[i], sFrom, sTo);
            }
        }
    }

    /// <summary>
    /// Ties a local element to a remote one together with a remote fail bit element.
    /// </summary>
    public class remoteAddressConnection
    {
        public Element localElement = new Element();
        public Element remoteElement = new Element();
        public Element remoteFailBit = new Element();

        /// <summary>
        /// Builds a new connection whose three elements each come from Element.transferDataOnly, so
        /// the result holds new Element objects rather than the input's.
        /// </summary>
        public static remoteAddressConnection transferDataOnly(remoteAddressConnection input)
        {
            remoteAddressConnection output = new remoteAddressConnection();

            output.localElement = Element.transferDataOnly(input.localElement);
            output.remoteElement = Element.transferDataOnly(input.remoteElement);
            output.remoteFailBit = Element.transferDataOnly(input.remoteFailBit);

            return output;
        }
    }

    /// <summary>
    /// Plain data for a module: its name and id, its ports, and a set of capacity limits; nothing
    /// here keeps Ports and the alPorts list in step.
    /// </summary>
    public class ModuleGeneralDef
    {
        public string ModuleName = "";
        public ushort ModuleId;
        public byte Ports;
        public System.Collections.ArrayList alPorts = new System.Collections.ArrayList();
        public ushort SoftwareVersion;
        public uint MaxCode;
        public uint MaxBlock; 
        public ushort MaxTags; 
        public ushort MaxGlobalBits; 
        public ushort MaxGlobalU8s; 
        public ushort MaxGlobalU16s; 
        public ushort MaxGlobalS16s; 
        public ushort MaxGlobalS32s; 
        public ushort MaxGlobalFloats; 
        public ushort MaxSubs;
        public ushort MaxSubLevels;
        public ushort MaxSubDataBlocks;
        public ushort MaxSubDataSize;
        public ushort MaxTimers;
        public ushort MaxFilters;
        public ushort MaxRamps;
        public ushort MaxPIDs;
    }

    /// <summary>
    /// Options gathered for adding a sub, with defaults of a new data set, type Object and bAddSub
    /// false; the class has no behaviour of its own.
    /// </summary>
    public class SubAdd
    {
        public string sDestination = "";
        public bool bNewSub = false;
        public bool bNewDataSet = true;
        public Form2.ProjectType myType = Form2.ProjectType.Object;
        public System.IO.FileInfo fileExistingDataSet = null;
        public System.IO.FileInfo fileExistingSub = null;
        public System.Collections.ArrayList alLinkedSubs = new System.Collections.ArrayList();
        public System.Collections.ArrayList alMissingSubs = new System.Collections.ArrayList();
        public bool bAddSub = false;
    }

    /// <summary>
    /// Debug-time data for one window: which leaf and running object are hovered or selected, and
    /// the ESub keys and leaf indexes attached to the window, which updateAttachedESubsAndLeafs
    /// rebuilds.
    /// </summary>
    public class RuntimeInfo
    {
        public int iLeafHover = -1;
        public int iLeafSelected = -1;
        public int iDebugRunningObjectHover = -1;
        public System.Collections.ArrayList alAttachedESubs = new System.Collections.ArrayList();
        public System.Collections.ArrayList alAttachedLeafs = new System.Collections.ArrayList();

        /// <summary>
        /// Checks every ESub whose connected leaf indexes include iLeafIndex and returns its first
        /// SubWithTagKeys that has a linked sub with the same window Text as inF2; null when none
        /// matches. With more than one matching ESub, the result depends on the dictionary's
        /// enumeration order.
        /// </summary>
        public SubWithTagKeys getSWTKFromLeafIndex(Form2 inF2, int iLeafIndex)
        {
            foreach (KeyValuePair<string, ESub> kvp in inF2.myParentForm.dictESubs)
            {
                ESub myESub = kvp.Value;

                for (int i = 0; i < myESub.alConnectedLeafIndexes.Count; i++)
                {
                    int myLeafIndex = (int)myESub.alConnectedLeafIndexes[i];

                    if (iLeafIndex == myLeafIndex)
                    {
                        for (int k = 0; k < myESub.alSWTKs.Count; k++)
                        {
                            SubWithTagKeys mySWTK = (SubWithTagKeys)myESub.alSWTKs[k];

                            for (int m = 0; m < mySWTK.alLinkedSubs.Count; m++)
                            {
                                linkedSub mylink = (linkedSub)mySWTK.alLinkedSubs[m];

                                // string.Compare is case-sensitive here, so texts differing only
                                // in case do not match.
                                if (string.Compare(mylink.myF2.Text, inF2.Text) == 0)
                                {
                                    return mySWTK;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks the ESub up by key and, without any leaf check, returns its first SubWithTagKeys
        /// linked to a window with inF2's Text, or null.
        /// </summary>
        public SubWithTagKeys getSWTKFromESub(Form2 inF2, string sESub)
        {

            ESub myESub = (ESub)inF2.myParentForm.dictESubs[sESub];

            for (int i = 0; i < myESub.alSWTKs.Count; i++)
            {
                SubWithTagKeys mySWTK = (SubWithTagKeys)myESub.alSWTKs[i];

                for (int k = 0; k < mySWTK.alLinkedSubs.Count; k++)
                {
                    linkedSub myCl = (linkedSub)mySWTK.alLinkedSubs[k];

                    if (string.Compare(myCl.myF2.Text, inF2.Text) == 0)
                    {
                        return mySWTK;
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Returns the SubWithTagKeys, linked to inF2, of the first ESub that contains the selected
        /// leaf; when no leaf is selected yet, it first selects one, so calling it can change
        /// iLeafSelected.
        /// </summary>
        public SubWithTagKeys getSelectedSWTK(Form2 inF2)
        {
            if (iLeafSelected == -1 && inF2.myRuntimeInfo.alAttachedLeafs.Count > 0)
            {
                // Takes the first attached leaf; updateAttachedESubsAndLeafs sorts that list, so
                // this is the lowest leaf index.
                iLeafSelected = (int)inF2.myRuntimeInfo.alAttachedLeafs[0];
            }

            foreach (KeyValuePair<string, ESub> kvp in inF2.myParentForm.dictESubs)
            {
                ESub myESub = kvp.Value;

                Boolean bIsThisOurESub = false;

                for (int i = 0; i < myESub.alConnectedLeafIndexes.Count; i++)
                {
                    int myLeafIndex = (int)myESub.alConnectedLeafIndexes[i];

                    if (iLeafSelected == myLeafIndex)
                    {
                        bIsThisOurESub = true;
                        // One matching leaf is enough to mark this ESub; the remaining indexes are
                        // not checked.
                        break;
                    }
                }

                if (bIsThisOurESub)
                {
                    for (int k = 0; k < myESub.alSWTKs.Count; k++)
                    {
                        SubWithTagKeys mySWTK = (SubWithTagKeys)myESub.alSWTKs[k];

                        for (int m = 0; m < mySWTK.alLinkedSubs.Count; m++)
                        {
                            linkedSub mylink = (linkedSub)mySWTK.alLinkedSubs[m];

                            if (string.Compare(mylink.myF2.Text, inF2.Text) == 0)
                            {
                                return mySWTK;
                            }
                        }
                    }
                }
            }
            return null;
        }

        // for setting initial objects
        public static void updateAttachedESubsAndLeafs(Boolean bAssignInitialObject, Form1 inF1)
        {
            // For every ladder window, the attached lists are cleared and rebuilt from dictESubs,
            // so entries from an earlier call never remain.
            for (int i = 0; i < inF1.alLadders.Count; i++)
            {
                Form2 myF2 = (Form2)inF1.alLadders[i];

                myF2.myRuntimeInfo.alAttachedESubs.Clear();
                myF2.myRuntimeInfo.alAttachedLeafs.Clear();

                foreach (KeyValuePair<string, ESub> kvp in inF1.dictESubs)
                {
                    ESub myESub = kvp.Value;

                    for (int j = 0; j < myESub.alSWTKs.Count; j++)
                    {
                        SubWithTagKeys mySWTK = (SubWithTagKeys)myESub.alSWTKs[j];

                        for (int k = 0; k < mySWTK.alLinkedSubs.Count; k++)
                        {
                            linkedSub myCl = (linkedSub)mySWTK.alLinkedSubs[k];

                            if (string.Compare(myCl.myF2.Text, myF2.Text) == 0)
                            {
                                // No duplicate check on this list: an ESub key is added once for
                                // each matching linked sub, so it can appear more than once.
                                myF2.myRuntimeInfo.alAttachedESubs.Add(kvp.Key); // add to the eSub list that should be incrememnted

                                // add lead indexes attached to this sub into the list that will be used to check if out of range
                                for (int m = 0; m < myESub.alConnectedLeafIndexes.Count; m++)
                                {
                                    int iLeafIndex = (int)myESub.alConnectedLeafIndexes[m];

                                    // Leaf indexes are added only once, even when several ESubs or
                                    // linked subs share them.
                                    if (!myF2.myRuntimeInfo.alAttachedLeafs.Contains(iLeafIndex))
                                    {
                                        myF2.myRuntimeInfo.alAttachedLeafs.Add(iLeafIndex);
                                    }
                                }

                                // With bAssignInitialObject false, the running objects already
                                // chosen are left as they are.
                                if (bAssignInitialObject)
                                {
                                    if (myF2.bIsProject)
                                    {
                                        mySWTK.iDebugRunningObject = 0; // assign it the project
                                    }
                                    else
                                    {
                                        mySWTK.iDebugRunningObject = 1; // assign it the first object added into the project
                                    }
                                }
                            }
                        }
                        // Applies to every SubWithTagKeys of every ESub, linked to this window or
                        // not; only -1 is changed, so later passes leave it at 1.
                        if (mySWTK.iObjectInstances == -1) { mySWTK.iObjectInstances = 1; }
                    }
                }
                // The sorted order is what getSelectedSWTK relies on when it picks the first leaf.
                myF2.myRuntimeInfo.alAttachedLeafs.Sort();
            }
        }
    }

    /// <summary>
    /// The elements of the program's input parameters.
    /// </summary>
    public class configureInputsData
    {
        public System.Collections.ArrayList alElements = new System.Collections.ArrayList();

        /// <summary>
        /// Renames the tag in each element through Element.ElementTagNameChange.
        /// </summary>
        public void updateTagName(string sFrom, string sTo)
        {
            for (int i = 0; i < alElements.Count; i++)
            {
                Element.ElementTagNameChange((Element)alElements[i], sFrom, sTo);
            }
        }

        /// <summary>
        /// Offers each element to Element.addElementToListIfNotADuplicate, which decides against
        /// inputDictConns whether it joins alInput; alInput is passed by ref, so that call can
        /// replace the list itself.
        /// </summary>
        public static void addElements(configureInputsData mySpecific, ref System.Collections.ArrayList alInput, dictionaryConnections inputDictConns)
        {
            for (int i = 0; i < mySpecific.alElements.Count; i++)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, (Element)mySpecific.alElements[i], inputDictConns);
            }
        }
    }
}
