/*
 * Builds the project's error and warning list and shows it in the errors grid.
 * updateWarningsAndUsedBits is the entry point. It first recomputes which tags are used and clears
 * alWarnings. It then adds warnings for contacts that a rung's solve leaves unreached and element
 * errors, and resets every cell's bError flag. Next it runs the no-coil, wire-router, loop and
 * motion, and subroutine checks, which append errors and set bError again. Last, writeWarnings
 * copies alWarnings into dtErrorsWarnings, filtered by the two toolbar buttons, and resizes those
 * buttons to fit their counts.
 */
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Renrorio
{
    /*
     * A warning is a project level Error
     */
    public class Warning
    {
        /// <summary>
        /// Severity decides both the icon and which toolbar button filters the row in
        /// writeWarnings.
        /// </summary>
        public enum type
        {
            warning = 1,
            error = 2
        };

        /// <summary>
        /// Starts as an empty cell, so a warning with no real cell has no specific data, and
        /// writeWarnings then leaves its location columns empty.
        /// </summary>
        public cell myCell = new cell();
        public Form2 myF2;
        public Warning.type myType;
        public string sError = "";

        /// <summary>
        /// Rebuilds the table on every call. count advances for every warning, shown or filtered,
        /// so Number keeps its place in the full list. With warnings [error, warning, error] and
        /// only Errors checked, the rows are numbered 1 and 3. The counts on both buttons always
        /// cover every warning.
        /// </summary>
        public static void writeWarnings(Form1 inputForm1, ToolStripButton buttonErrors, ToolStripButton buttonWarnings)
        {
            inputForm1.dtErrorsWarnings.Clear();
            int countWarning = 0;
            int countError = 0;
            int count = 1;
            for (int i = 0; i < inputForm1.alWarnings.Count; i++)
            {
                Warning a = (Warning)inputForm1.alWarnings[i];
                // The File column shows only the name part of the form's Text, which is treated as
                // a path.
                FileInfo thisFileInfo = new FileInfo(a.myF2.Text);
                Image iSymbol = Properties.Resources.yeildSmallBMP;

                if (a.myType == Warning.type.error)
                {
                    iSymbol = Properties.Resources.stopSmallBMP;
                    countError++;
                }
                else
                {
                    countWarning++;
                }

                if ((a.myType == Warning.type.error && buttonErrors.Checked) ||
                     (a.myType == Warning.type.warning && buttonWarnings.Checked))
                {
                    DataRow newRow = inputForm1.dtErrorsWarnings.NewRow();
                    newRow["Symbol"] = iSymbol;
                    newRow["Number"] = count;
                    newRow["Description"] = a.sError;
                    newRow["File"] = thisFileInfo.Name;
                    // Location columns are filled only for cells that carry specific data or are
                    // wire routers or no-ops; other rows keep just symbol, number, description and
                    // file.
                    if ((a.myCell.specific != null) || (a.myCell.CellType == cell.types.wireRouter) || (a.myCell.CellType == cell.types.noop))
                    {
                        // Form2.getRealRow converts rung and row into the displayed row, taking
                        // comments, rung heights and the subroutine input area into account.
                        newRow["RealRow"] = Form2.getRealRow(a.myCell.iRung, a.myCell.iRow, a.myF2.alRowsInRungs,
                            a.myF2.alComments, a.myF2.iSubInputParameterCellsHigh);
                        newRow["ColumnAlpha"] = drawingMain.colNumberToString(a.myCell.iColumn - 1);
                        newRow["Row"] = a.myCell.iRow;
                        newRow["Rung"] = a.myCell.iRung;
                        newRow["Column"] = a.myCell.iColumn;
                    }
                    inputForm1.dtErrorsWarnings.Rows.Add(newRow);
                }
                count++;
            }

            // A throwaway form gives a Graphics object for MeasureString; both are disposed at the
            // end.
            System.Windows.Forms.Form dummy_form = new System.Windows.Forms.Form();
            System.Drawing.Graphics dummy_graphics = dummy_form.CreateGraphics();

            buttonErrors.Text = countError.ToString() + " Errors";
           
            // The new width is 13 plus the icon width plus the measured text width, and the height
            // is kept.
            buttonErrors.Size = new System.Drawing.Size(
                13 + buttonErrors.Image.Width + (int)dummy_graphics.MeasureString(buttonErrors.Text,
                buttonErrors.Font).Width, buttonErrors.Size.Height);
            
            buttonWarnings.Text = countWarning.ToString() + " Warnings";
            buttonWarnings.Size = new System.Drawing.Size(13 
                + buttonWarnings.Image.Width + 
                (int)dummy_graphics.MeasureString(buttonWarnings.Text, buttonWarnings.Font).Width,
                buttonWarnings.Size.Height);
            dummy_graphics.Dispose();
            dummy_form.Dispose();
        }

        /// <summary>
        /// Checks flowchart forms only. The break stops the scan at the first wire router whose
        /// cellYes is null, so each form reports at most one such error.
        /// </summary>
        public static void updateWireRouterErrors(Form1 inputForm1)
        {
            for (int i = 0; i < inputForm1.alLadders.Count; i++)
            {
                Renrorio.Form2 thisForm = (Renrorio.Form2)inputForm1.alLadders[i];
                if (thisForm.myType == Renrorio.Form2.ProjectType.FlowChart)
                {
                    for (int ii = 0; ii < thisForm.alCells.Count; ii++)
                    {
                        Renrorio.cell thisCell = (Renrorio.cell)thisForm.alCells[ii];
                        if (thisCell.CellType == Renrorio.cell.types.wireRouter)
                        {
                            if (thisCell.cellYes == null)
                            {
                                Warning me = new Warning();
                                me.myCell = thisCell;
                                me.myF2 = thisForm;
                                me.myType = Warning.type.error;
                                me.sError = "Wire Router's ouput is unconnected.";
                                inputForm1.alWarnings.Add(me);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks ladder-logic forms only. The first pass collects, without duplicates, each rung
        /// number that holds a contact or compare cell. The second pass flags every no-op cell that
        /// sits on one of those rungs.
        /// </summary>
        public static void updateNoCoilErrors(Form1 inputForm1)
        {
            for (int i = 0; i < inputForm1.alLadders.Count; i++)
            {
                Renrorio.Form2 thisForm = (Renrorio.Form2)inputForm1.alLadders[i];
                ArrayList alRungHasOutput = new ArrayList();
                if (thisForm.myType == Renrorio.Form2.ProjectType.LadderLogic)
                {
                    for (int ii = 0; ii < thisForm.alCells.Count; ii++)
                    {
                        Renrorio.cell thisCell = (Renrorio.cell)thisForm.alCells[ii];
                        if (cell.typeCheck(thisCell.CellType, cell.typesDrawing.contact) ||
                            cell.typeCheck(thisCell.CellType, cell.typesDrawing.compare))
                        {
                            bool bAlreadyThere = false;
                            for (int iii = 0; iii < alRungHasOutput.Count; iii++)
                            {
                                if ((int)alRungHasOutput[iii] == thisCell.iRung)
                                {
                                    bAlreadyThere = true;
                                    break;
                                }
                            }
                            if (!bAlreadyThere)
                                alRungHasOutput.Add(thisCell.iRung);
                        }
                    }
                    for (int ii = 0; ii < thisForm.alCells.Count; ii++)
                    {
                        Renrorio.cell thisCell = (Renrorio.cell)thisForm.alCells[ii];
                        if (thisCell.CellType == Renrorio.cell.types.noop)
                        {
                            for (int iii = 0; iii < alRungHasOutput.Count; iii++)
                            {
                                if ((int)alRungHasOutput[iii] == thisCell.iRung)
                                {
                                    Warning me = new Warning();
                                    me.myCell = thisCell;
                                    me.myF2 = thisForm;
                                    me.myType = Warning.type.error;
                                    me.sError = "Rung needs a Coil or Function.";
                                    inputForm1.alWarnings.Add(me);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }  

        /// <summary>
        /// For each form, walks cells in list order and counts Loop against Next, and also checks
        /// motion-in and motion-out cells against the attached modules. Errors are gathered per
        /// form in the local alWarnings first, so a later Next can clear an earlier Loop's error;
        /// only what is still set at the end becomes a project warning.
        /// </summary>
        public static void updateLoopErrors(Form1 inputForm1)
        {
            for (int i = 0; i < inputForm1.alLadders.Count; i++)
            {
                Renrorio.Form2 thisForm = (Renrorio.Form2)inputForm1.alLadders[i];
                int iLoopCount = 0;
                ArrayList alWarnings = new ArrayList();
                for (int ii = 0; ii < thisForm.alCells.Count; ii++)
                {
                    Renrorio.cell thisCell = (Renrorio.cell)thisForm.alCells[ii];
                    if (thisCell.CellType == Renrorio.cell.types.coilLoop ||
                        thisCell.CellType == Renrorio.cell.types.coilNext ||
                        thisCell.CellType == Renrorio.cell.types.motionIn ||
                        thisCell.CellType == Renrorio.cell.types.motionOut)
                    {
                        warningCell newWarning = new warningCell();
                        newWarning.myCell = thisCell;

                        // A negative count from an unmatched Next is reset to 1, so an earlier
                        // stray Next does not absorb this Loop. Each Loop starts flagged until a
                        // Next clears it.
                        if (thisCell.CellType == Renrorio.cell.types.coilLoop)
                        {
                            if (iLoopCount < 0)
                                iLoopCount = 1;
                            else
                                iLoopCount++;
                            newWarning.myError = Renrorio.loopNextCountErrors.LoopWithoutMatchingNext;
                        }
                        else if (thisCell.CellType == cell.types.motionIn)
                        {
                            // The cast assumes the cell's specific data is a MotionInData.
                            Renrorio.MotionInData mi = (Renrorio.MotionInData)thisCell.specific;
                            Renrorio.setupMotionComboBoxes.HighSpeedCounterType currentType =
                                Renrorio.setupMotionComboBoxes.HighSpeedCounterType.none;
                            bool bDifferent = false;

                            ArrayList alDigitalTypes = new ArrayList();
                            // currentType ends as the counter type of the last attached module.
                            // With no attached modules it stays none, so any counting action
                            // reports that pulse input is missing.
                            for (int iA = 0; iA < thisForm.myRuntimeInfo.alAttachedESubs.Count; iA++)
                            {
                                string str = (string)thisForm.myRuntimeInfo.alAttachedESubs[iA];
                                ESub a = (ESub)thisForm.myParentForm.dictESubs[str];
                                currentType = a.myMotionComboBoxes.counterType;
                                alDigitalTypes.Add(a.myMotionComboBoxes.counterType);
                            }
                            // bDifferent is set when any attached module's counter type differs
                            // from the last one, for example pulsed, quadrature, pulsed.
                            for (int iA = 0; iA < alDigitalTypes.Count; iA++)
                            {
                                if (currentType != (setupMotionComboBoxes.HighSpeedCounterType)alDigitalTypes[iA])
                                {
                                    bDifferent = true;
                                }
                            }
                            if (bDifferent)
                            {
                                newWarning.myError = Renrorio.loopNextCountErrors.MotionInInconsistent;
                            }
                            else if ((mi.myAction == Renrorio.MotionInData.MotionInAction.CountUp) ||
                               (mi.myAction == Renrorio.MotionInData.MotionInAction.CountDown) ||
                               (mi.myAction == Renrorio.MotionInData.MotionInAction.PulseStop))
                            {
                                if (currentType != Renrorio.setupMotionComboBoxes.HighSpeedCounterType.pulsed)
                                    newWarning.myError = Renrorio.loopNextCountErrors.MotionInPulseDoesntExist;
                            }
                            else if (((mi.myAction == Renrorio.MotionInData.MotionInAction.QuadratureStart) ||
                               (mi.myAction == Renrorio.MotionInData.MotionInAction.QuadratureStop)) &&
                               (currentType != Renrorio.setupMotionComboBoxes.HighSpeedCounterType.quadrature))
                                newWarning.myError = Renrorio.loopNextCountErrors.MotionInQuadratureDoesntExist;
                        }
                        else if (thisCell.CellType == cell.types.motionOut)
                        {
                            Renrorio.MotionOutData mi = (Renrorio.MotionOutData)thisCell.specific;
                            bool bPulseTrainIsThere = false;
                            bool bFrequencyIsThere = false;
                            bool bSoftPWMisThere = false;
                            bool bIsInconsistent = false;
                            // The helper reports through its ref flags; inconsistency takes
                            // precedence, and otherwise an error is raised only when none of the
                            // three output kinds is present.
                            Renrorio.MotionOut.MotionOutConsistantAndEnabled(thisForm.myRuntimeInfo, ref bIsInconsistent,
                                ref bPulseTrainIsThere, ref bFrequencyIsThere, ref bSoftPWMisThere, thisForm.myParentForm);
                            if(bIsInconsistent)
                                newWarning.myError = Renrorio.loopNextCountErrors.MotionOutInconsistent;
                            else if(!bPulseTrainIsThere && !bFrequencyIsThere && !bSoftPWMisThere)
                                newWarning.myError = Renrorio.loopNextCountErrors.MotionOutPulseOutDoesntExist;
                        }
                        else if (thisCell.CellType == Renrorio.cell.types.coilNext)
                        {
                            // With two Loops and then one Next, the count is 2. The Next is fine,
                            // and the backward scan clears the most recent Loop error, leaving the
                            // first Loop flagged and the count at 1.
                            if (iLoopCount > 0)
                            {
                                newWarning.myError = Renrorio.loopNextCountErrors.NoError;

                                for (int iii = alWarnings.Count - 1; iii >= 0; iii--)
                                {
                                    warningCell iter = (warningCell)alWarnings[iii];
                                    if (iter.myError == loopNextCountErrors.LoopWithoutMatchingNext)
                                    {
                                        iter.myError = loopNextCountErrors.NoError;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // The count still decrements below, so it goes to -1 here.
                                newWarning.myError = Renrorio.loopNextCountErrors.NextNotPreceededByLoop;
                            }
                            iLoopCount--;
                        }
                        // A motion cell whose checks passed never had myError assigned and holds
                        // 0, so both that and NoError are kept out of the list.
                        if (newWarning.myError != loopNextCountErrors.NoError &&
                            (int)newWarning.myError != 0)
                        {
                            alWarnings.Add(newWarning);
                        }

                        // Applies to Loop, Next and motion cells on ladder forms. Every other
                        // contact or compare cell on the same rung is flagged, but only Loop and
                        // Next set a message, so for motion cells the empty sError check below
                        // stops the warning.
                        if (thisForm.myType == Renrorio.Form2.ProjectType.LadderLogic)
                        {
                            for (int iii = 0; iii < thisForm.alCells.Count; iii++)
                            {
                                Renrorio.cell thisCell2 = (Renrorio.cell)thisForm.alCells[iii];
                                if (thisCell2.iRung == thisCell.iRung)
                                {
                                    if (thisCell2.iRow != thisCell.iRow ||
                                        thisCell2.iColumn != thisCell.iColumn)
                                    {
                                        if (Renrorio.cell.typeCheck(thisCell2.CellType, Renrorio.cell.typesDrawing.contact) ||
                                            Renrorio.cell.typeCheck(thisCell2.CellType, Renrorio.cell.typesDrawing.compare))
                                        {
                                            Renrorio.Warning wng = new Warning();
                                            wng.myCell = thisCell2;
                                            wng.myF2 = thisForm;
                                            wng.myType = Warning.type.error;

                                            if (thisCell.CellType == Renrorio.cell.types.coilLoop)
                                            {
                                                wng.sError =
                                                    "Can't place contacts or comparisons in front of Loop Statements";
                                            }
                                            else if (thisCell.CellType == Renrorio.cell.types.coilNext)
                                            {
                                                wng.sError =
                                                    "Can't place contacts or comparisons in front of Next Statements";
                                            }

                                            if (string.Compare(wng.sError, "") != 0)
                                            {
                                                thisCell2.bError = true;
                                                inputForm1.alWarnings.Add(wng);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Maps each remaining error code to its message and marks the cell. Only Loop or
                // Next errors on the same form can be cleared, since alWarnings is rebuilt for
                // each form.
                for (int ii = 0; ii < alWarnings.Count; ii++)
                {
                    Renrorio.warningCell thisWarning = (Renrorio.warningCell)alWarnings[ii];
                    if (thisWarning.myError != loopNextCountErrors.NoError)
                    {
                        thisWarning.myCell.bError = true;
                        Renrorio.Warning a = new Warning();
                        a.myCell = thisWarning.myCell;
                        a.myF2 = thisForm;
                        a.myType = Renrorio.Warning.type.error;
                        if (thisWarning.myError == loopNextCountErrors.LoopWithoutMatchingNext)
                        {
                            a.sError = "Loop missing it's matching next statement";
                        }
                        else if (thisWarning.myError == loopNextCountErrors.NextNotPreceededByLoop)
                        {
                            a.sError = "Next isn't preceeded by a loop";
                        }
                        else if (thisWarning.myError == Renrorio.loopNextCountErrors.MotionInPulseDoesntExist)
                        {
                            a.sError = "Module(s) not currently setup for Pulse Input";
                        }
                        else if (thisWarning.myError == Renrorio.loopNextCountErrors.MotionInQuadratureDoesntExist)
                        {
                            a.sError = "Module(s) not currently setup for Quadrature Input";
                        }
                        else if (thisWarning.myError == Renrorio.loopNextCountErrors.MotionInInconsistent)
                        {
                            a.sError = "Several Branches use this subroutine. Their Motion In types are inconsistent.";
                        }
                        else if (thisWarning.myError == Renrorio.loopNextCountErrors.MotionOutPulseOutDoesntExist)
                        {
                            a.sError = "Module(s) not currently setup for Pulsed Output";
                        }
                        else if (thisWarning.myError == Renrorio.loopNextCountErrors.MotionOutInconsistent)
                        {
                            a.sError = "Several Branches use this subroutine. Their Motion Out types are inconsistent.";
                        }
                        inputForm1.alWarnings.Add(a);
                    }
                }
            }
        }

        /// <summary>
        /// Looks for every subroutine coil's target file by name among all open forms, using an
        /// exact case-sensitive match on the file name part. When an embedded device is named, it
        /// also requires that the device appears among the branches reachable from the form's first
        /// attached leaf.
        /// </summary>
        public static void updateSubDoesntExistErrors(Form1 inputForm1)
        {
            for (int i = 0; i < inputForm1.alLadders.Count; i++)
            {
                Renrorio.Form2 thisForm = (Renrorio.Form2)inputForm1.alLadders[i];
                for (int ii = 0; ii < thisForm.alCells.Count; ii++)
                {
                    Renrorio.cell thisCell = (Renrorio.cell)thisForm.alCells[ii];
                    if (thisCell.CellType == Renrorio.cell.types.coilSubroutine)
                    {
                        Renrorio.SubOutData subOutData = (Renrorio.SubOutData)thisCell.specific;
                        bool bFileFound = false;
                        for (int iii = 0; iii < inputForm1.alLadders.Count; iii++)
                        {
                            Renrorio.Form2 thisForm2 = (Renrorio.Form2)inputForm1.alLadders[iii];
                            FileInfo fi = new FileInfo(thisForm2.Text);
                            if (string.Compare(fi.Name, subOutData.sFileNameShort) == 0)
                                bFileFound = true;
                        }
                        if (bFileFound == false)
                        {
                            thisCell.bError = true;
                            Renrorio.Warning newWarning = new Warning();
                            newWarning.myCell = thisCell;
                            newWarning.myType = Renrorio.Warning.type.error;
                            newWarning.myF2 = thisForm;
                            newWarning.sError = "Subroutine " + subOutData.sFileNameShort + " doesn't exist in the project folder";
                            inputForm1.alWarnings.Add(newWarning);
                        }

                        if(string.Compare(subOutData.sEmbeddedDevice,"") != 0)
                        {
                            // Takes the leaf at index 0 of alAttachedLeafs, so the form is
                            // expected to have at least one attached leaf here.
                            Leaf leaf = (Leaf)thisForm.myParentForm.alLeafs[(int)thisForm.myRuntimeInfo.alAttachedLeafs[0]];
                            ArrayList alDevices = new ArrayList();
                            SubOutGrid.getAllRelativeBranches(subOutData.sFileNameShort, leaf, "", alDevices, inputForm1);
                            bool bAnyMatch = false;
                            for (int index = 0; index < alDevices.Count; index++)
                            {
                                if (string.Compare((string)alDevices[index], subOutData.sEmbeddedDevice) == 0)
                                { bAnyMatch = true; break; }
                            }
                            if(bAnyMatch == false)
                            {
                                Warning newWarning = new Warning();
                                newWarning.myCell = thisCell;
                                newWarning.myType = Renrorio.Warning.type.error;
                                newWarning.myF2 = thisForm;
                                thisCell.bError = true;
                                newWarning.sError = "Subroutine Branch Path doesn't exist anymore";
                                inputForm1.alWarnings.Add(newWarning);
                            }
                            else
                            {
                                // When the branch path matches, the cell's flag reflects only
                                // whether the file was found.
                                thisCell.bError = !bFileFound;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The order matters. Used flags are cleared and rebuilt before cells are checked, and
        /// alWarnings is cleared before any check appends. Every cell's bError is reset before the
        /// four named checks so their flags start from false, and the table is written only after
        /// all checks have run.
        /// </summary>
        public static void updateWarningsAndUsedBits(Form1 inputForm1)
        {
            for (int i = 0; i < inputForm1.alLadders.Count; i++)
            {
                Renrorio.Form2 thisForm = (Renrorio.Form2)inputForm1.alLadders[i];
                foreach (var entry in thisForm.dictTagsSoftwareLocal.dict)
                {
                    entry.Value.bUsedInCell = false;
                    entry.Value.bUsedInRemoteDef = false;
                }
       
                // Remote connections set their own used bits on the cleared flags.
                for (int ii = 0; ii < thisForm.dictTagsSoftwareLocal.alRemoteConnections.Count; ii++)
                {
                    Renrorio.remoteConnection thisRemoteConnection =
                        (Renrorio.remoteConnection)thisForm.dictTagsSoftwareLocal.alRemoteConnections[ii];

                    Renrorio.Addresses.adjustUsedBitsInRemoteConnection(ref thisForm.dictTagsSoftwareLocal, thisRemoteConnection);
                }

                for (int ii = 0; ii < thisForm.myConfigInputsData.alElements.Count; ii++)
                {
                    Renrorio.Element e = (Renrorio.Element)thisForm.myConfigInputsData.alElements[ii];

                    // Marks whole-array config inputs as passed by reference once, and refreshes
                    // the subroutine data only when the flag actually changes.
                    if (Renrorio.Element.isWholeArray(thisForm.dictTagsSoftwareLocal, e) &&
                        thisForm.dictTagsSoftwareLocal.dict.ContainsKey(e.sAddress) &&
                        !thisForm.dictTagsSoftwareLocal.dict[e.sAddress].bPassedByRef)
                    {
                        thisForm.dictTagsSoftwareLocal.dict[e.sAddress].bPassedByRef = true;
                        inputForm1.updateLadderSubData(thisForm, true);
                    }
                }
            }

            inputForm1.alWarnings.Clear();
            for (int i = 0; i < inputForm1.alLadders.Count; i++)
            {
                //check for errors
                Renrorio.Form2 thisForm = (Renrorio.Form2)inputForm1.alLadders[i];
                // Rung numbers run from 1 to alRowsInRungs.Count - 1.
                for (int iRung = 1; iRung <= thisForm.alRowsInRungs.Count-1; iRung++)
                {
                    Renrorio.Output outTemp = Renrorio.Solve.solve(thisForm.alCells,
                            thisForm.alWires, iRung, false, 1, thisForm);

                    ArrayList alReferencedCells = new ArrayList();
                    ArrayList alCellsThatShouldBeConnected = new ArrayList();

                    // Cells that the solved rung output reaches count as connected; every contact
                    // or compare on the rung that the output does not reach is reported as
                    // something that can be optimized out.
                    Solve.OutputTypeToArrayList(alCellsThatShouldBeConnected, outTemp);
                    for (int ii = 0; ii < thisForm.alCells.Count; ii++)
                    {
                        if (Renrorio.cell.typeCheck(((Renrorio.cell)thisForm.alCells[ii]).CellType,
                            Renrorio.cell.typesDrawing.contact) ||
                            Renrorio.cell.typeCheck(((Renrorio.cell)thisForm.alCells[ii]).CellType,
                            Renrorio.cell.typesDrawing.compare))
                        {
                            if (((Renrorio.cell)thisForm.alCells[ii]).iRung == iRung)
                            {
                                alReferencedCells.Add(Renrorio.cell.transferDataOnly(((Renrorio.cell)thisForm.alCells[ii])));
                            }
                        }
                    }

                    // Iterates backward so that RemoveAt does not shift unvisited entries;
                    // matching uses row and column only, because the rung is already fixed.
                    for (int ii = alReferencedCells.Count - 1; ii >= 0; ii--)
                    {
                        for (int iii = 0; iii < alCellsThatShouldBeConnected.Count; iii++)
                        {
                            if (((Renrorio.cell)alCellsThatShouldBeConnected[iii]).iRow == ((Renrorio.cell)alReferencedCells[ii]).iRow &&
                                ((Renrorio.cell)alCellsThatShouldBeConnected[iii]).iColumn == ((Renrorio.cell)alReferencedCells[ii]).iColumn)
                            {
                                alReferencedCells.RemoveAt(ii);
                                break;
                            }
                        }
                    }

                    for (int ii = 0; ii < alReferencedCells.Count; ii++)
                    {
                        Renrorio.Warning evv = new Warning();
                        evv.myCell = (Renrorio.cell)alReferencedCells[ii];
                        evv.myType = Renrorio.Warning.type.warning;
                        evv.myF2 = thisForm;
                        evv.sError = "Cell can be optimized out. Determine if it should be deleted or replaced with wire";
                        inputForm1.alWarnings.Add(evv);
                    }
                }

                // Element checks run on a copy of the tag dictionary, and only bUsedInCell is
                // copied back. A tag missing from the form's dictionary is marked used in the
                // project-level dictionary instead, and only when it was used.
                Renrorio.dictionaryConnections dictTemp = Renrorio.connection.transferDictConnsDataOnly(thisForm.dictTagsSoftwareLocal);
                Renrorio.ElementValidChecks.checkAllCellsForElementErrors(thisForm.alCells, ref dictTemp, ref inputForm1.alWarnings, thisForm);
                foreach (var entry in dictTemp.dict)
                {
                    if (thisForm.dictTagsSoftwareLocal.dict.ContainsKey(entry.Key))
                    {
                        thisForm.dictTagsSoftwareLocal.dict[entry.Key].bUsedInCell = entry.Value.bUsedInCell;
                    }
                    else
                    {
                        if (thisForm.myParentForm.ladderProject.dictTagsSoftwareLocal.dict.ContainsKey(entry.Key) &&
                            entry.Value.bUsedInCell)
                        {
                            thisForm.myParentForm.ladderProject.dictTagsSoftwareLocal.dict[entry.Key].bUsedInCell = true;
                        }
                    }
                }
            }

            for (int i = 0; i < inputForm1.alLadders.Count; i++)
            {
                Renrorio.Form2 thisForm = (Renrorio.Form2)inputForm1.alLadders[i];
                for (int ii = 0; ii < thisForm.alCells.Count; ii++)
                {
                    Renrorio.cell thisCell = (Renrorio.cell)thisForm.alCells[ii];
                    thisCell.bError = false;
                }
            }
            Warning.updateNoCoilErrors(inputForm1);
            Warning.updateWireRouterErrors(inputForm1);
            Warning.updateLoopErrors(inputForm1);
            Warning.updateSubDoesntExistErrors(inputForm1);

            Warning.writeWarnings(inputForm1, inputForm1.buttonErrors, inputForm1.buttonWarnings);

            // Memory bounds are checked only when at least one ladder is open.
            if (inputForm1.alLadders.Count > 0)
            {
                inputForm1.myMemoryBounds.checkBounds(inputForm1.alLeafs, inputForm1);
            }
        }
    }
}
