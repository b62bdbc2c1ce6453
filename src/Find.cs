/*
 * Provides a find dialog over the ladder editor windows reached through the parent Form1,
 * searching contacts, coils, function blocks and rung comments for the text typed in cbFind.
 * Releasing the mouse over the Next or Previous panel calls find. find first rebuilds each
 * ladder's alFindSortedFindObjects list through sortElements and getLowestCell, then uses
 * getCurrentCellIndex to locate the current selection in that list. It then scans onward from the
 * selection with searchCellsInLadder and findTextInCell, moves to the other open ladders when "All
 * Open Files" is chosen, and finally wraps around the focused ladder. A hit is shown by
 * adjustmentsAfterTextFound, which writes cellSelected, cellSelectedForFind and
 * iHighliteCommentRung on the owning ladder form. Find_Activated reads those same fields back
 * whenever the dialog is reactivated.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrorio.Properties;

namespace Renrorio
{


    /// <summary>
    /// Tool window that stays on top of the editor and works on the parent's ladder forms rather
    /// than holding its own copy of the program.
    /// </summary>
    public class Find : Form
    {
        /// <summary>
        /// Owning main form, kept so every search can reach ladderWithFocus and the alLadders list
        /// of open ladder forms at the moment a button is pressed.
        /// </summary>
        private Form1 parentForm1;


        private IContainer components;
        private GroupBox groupBox1;
        private Panel bnReplaceAll;
        private Panel bnReplace;
        private GroupBox groupBox3;
        private Label label2;
        private CheckBox cbMatchCase;
        private RadioButton rbCurrentFile;
        private RadioButton rbAllOpenFiles;
        public Panel bnNext;
        public Panel bnPrevious;
        private ComboBox cbFind;
        private ComboBox cbReplace;
        /// <summary>
        /// Replaced in the constructor with the result of transferDictConnsDataOnly on the
        /// project's local tag dictionary.
        /// </summary>
        private dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Type restrictions object, filled in once by defineValidTypes during construction.
        /// </summary>
        private ValidTypes vtMax = new ValidTypes();

        public Find(Form1 inputForm)
        {
            // Stored before InitializeComponent runs, so the parent reference is already set by
            // the time any form event can reach code that dereferences it.
            parentForm1 = inputForm;



            InitializeComponent();

            // Must be enabled before the two group boxes are given Color.Transparent below,
            // because WinForms rejects a transparent BackColor on a control that lacks this style.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            groupBox1.BackColor = Color.Transparent;
            groupBox3.BackColor = Color.Transparent;

            defineValidTypes();

            // Uses the tag dictionary of the ladder project that belongs to the form passed in,
            // read once at construction.
            dictTagsLocal = connection.transferDictConnsDataOnly(
                inputForm.ladderProject.dictTagsSoftwareLocal);

            // Puts the caret in the search box so the user can type immediately after the dialog
            // opens.
            ActiveControl = cbFind;

        }

        private void tpReplace_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            

        }


        /// <summary>
        /// Intercepts keys before the focused control sees them, so Escape closes the dialog even
        /// while the combo box has focus.
        /// </summary>
        protected override bool
        ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                Close();
                // Returning true marks Escape as handled; every other key is passed to the base
                // implementation unchanged.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tpFind_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }


        public void passInVariables(dictionaryConnections inputDictConns,
            ArrayList inputCells, ArrayList inputComments)
        {

        }

        /// <summary>
        /// Fixes the accepted data types for vtMax: all numeric and bit types and all data
        /// categories, arrays optional, no new tags.
        /// </summary>
        private void defineValidTypes()
        {
            vtMax.allowNewTags = false;
            vtMax.allowBit = true;
            vtMax.allowUI8 = true;
            vtMax.allowI16 = true;
            vtMax.allowUI16 = true;
            vtMax.allowI32 = true;
            vtMax.allowFloat = true;
            vtMax.allowedDataCategories = ValidTypes.dataCategories.all;
            vtMax.arraySetting = ValidTypes.arrayOptions.optional;
        }

        /// <summary>
        /// Repaints the form background with the shared upper-fade drawing, sized to the current
        /// client area.
        /// </summary>
        private void Find_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            drawingMain.drawFormUpperFade(g, ClientSize.Height, ClientSize.Width);

        }

        /// <summary>
        /// The three image variants follow one pattern across all four panel buttons: 1 is the
        /// resting image, 2 is hover, 3 is pressed.
        /// </summary>
        private void bnPrevious_MouseEnter(object sender, EventArgs e)
        {
            bnPrevious.BackgroundImage = Resources.FindButtonsPrevious2;
        }

        private void bnPrevious_MouseDown(object sender, MouseEventArgs e)
        {
            bnPrevious.BackgroundImage = Resources.FindButtonsPrevious3;
        }

        private void bnPrevious_MouseLeave(object sender, EventArgs e)
        {
            bnPrevious.BackgroundImage = Resources.FindButtonsPrevious1;
        }

        /// <summary>
        /// Mouse coordinates are relative to the panel, so the bounds test only runs a search when
        /// the button is released over it. Example: with a width of 93, a release at X = 100 counts
        /// as a drag off the panel and does nothing.
        /// </summary>
        private void bnPrevious_MouseUp(object sender, MouseEventArgs e)
        {
            bnPrevious.BackgroundImage = Resources.FindButtonsPrevious2;

            // Edges are inclusive, so a release exactly on X = Width still counts as inside.
            if (e.X >= 0 && e.X <= bnPrevious.Width && e.Y >= 0 && e.Y <= bnPrevious.Height)
            {
                find(findDirection.Previous);
            }

        }


        private void bnNext_MouseEnter(object sender, EventArgs e)
        {
            bnNext.BackgroundImage = Resources.FindButtonsNext2;
        }

        private void bnNext_MouseDown(object sender, MouseEventArgs e)
        {
            bnNext.BackgroundImage = Resources.FindButtonsNext3;

        }

        /// <summary>
        /// Same release-inside test as the Previous panel, but searches forward.
        /// </summary>
        private void bnNext_MouseUp(object sender, MouseEventArgs e)
        {
            bnNext.BackgroundImage = Resources.FindButtonsNext2;

            if (e.X >= 0 && e.X <= bnNext.Width && e.Y >= 0 && e.Y <= bnNext.Height)
            {
                find(findDirection.Next);
            }

        }

        private void bnNext_MouseLeave(object sender, EventArgs e)
        {
            bnNext.BackgroundImage = Resources.FindButtonsNext1;
        }

        private void bnReplace_MouseEnter(object sender, EventArgs e)
        {
            bnReplace.BackgroundImage = Resources.Replace2;
        }

        private void bnReplace_MouseDown(object sender, MouseEventArgs e)
        {
            bnReplace.BackgroundImage = Resources.Replace3;

        }

        /// <summary>
        /// Unlike Next and Previous, releasing this panel only restores the hover image; no search
        /// or replacement is run from it.
        /// </summary>
        private void bnReplace_MouseUp(object sender, MouseEventArgs e)
        {
            bnReplace.BackgroundImage = Resources.Replace2;

        }

        private void bnReplace_MouseLeave(object sender, EventArgs e)
        {
            bnReplace.BackgroundImage = Resources.Replace1;
        }

        private void bnReplaceAll_MouseEnter(object sender, EventArgs e)
        {
            bnReplaceAll.BackgroundImage = Resources.ReplaceAll2;
        }

        private void bnReplaceAll_MouseDown(object sender, MouseEventArgs e)
        {
            bnReplaceAll.BackgroundImage = Resources.ReplaceAll3;

        }

        /// <summary>
        /// Only swaps back to the hover image; nothing else happens on release.
        /// </summary>
        private void bnReplaceAll_MouseUp(object sender, MouseEventArgs e)
        {
            bnReplaceAll.BackgroundImage = Resources.ReplaceAll2;

        }

        private void bnReplaceAll_MouseLeave(object sender, EventArgs e)
        {
            bnReplaceAll.BackgroundImage = Resources.ReplaceAll1;
        }



        /// <summary>
        /// Rebuilds the alFindSortedFindObjects list in position order, either for the focused
        /// ladder alone or for every open ladder, depending on the Look In choice. Each call
        /// discards the previous list. If neither radio button is checked, nothing is rebuilt.
        /// </summary>
        private void sortElements()
        {
            if (rbCurrentFile.Checked)
            {
                // A fresh list is assigned on every search so that edits made since the last
                // search are picked up.
                parentForm1.ladderWithFocus.alFindSortedFindObjects = new ArrayList();
                ArrayList alUnSorted = new ArrayList();

                //build the unsorted list//
                for (int i = 0; i < parentForm1.ladderWithFocus.alCells.Count; i++)
                {
                    // Blank horizontal cells are left out, so plain wire segments can never be a
                    // match or a stopping position in the sorted order.
                    if (((cell)parentForm1.ladderWithFocus.alCells[i]).CellType != cell.types.blankHorizontal)
                    {
                        findObject objectToAdd = new findObject();
                        objectToAdd.myType = findObject.sortTypes.cell;
                        // The list stores the result of transferDataOnly and not the live cell,
                        // which is why adjustmentsAfterTextFound later looks the live cell up
                        // again by its rung, row and column.
                        objectToAdd.myObject = cell.transferDataOnly((cell)parentForm1.ladderWithFocus.alCells[i]);
                        alUnSorted.Add(objectToAdd);
                    }
                }

                for (int i = 0; i < parentForm1.ladderWithFocus.alComments.Count; i++)
                {
                    findObject objectToAdd = new findObject();
                    objectToAdd.myType = findObject.sortTypes.commentWithRungNumber;
                    commentWithRungNumber cwrn = new commentWithRungNumber();
                    // Rung numbers for comments are the list position plus one. Example: the
                    // comment at index 0 is tagged rung 1, and the comment at index 4 is tagged
                    // rung 5.
                    cwrn.iRungNumber = i + 1;
                    cwrn.myComment = (Comment)parentForm1.ladderWithFocus.alComments[i];
                    objectToAdd.myObject = cwrn;

                    alUnSorted.Add(objectToAdd);
                }

                // Selection sort: each call to getLowestCell removes exactly one item, so the loop
                // ends after Count calls and the output is in ascending rung, row, column order.
                while (alUnSorted.Count > 0)
                {
                    parentForm1.ladderWithFocus.alFindSortedFindObjects.Add(getLowestCell(alUnSorted));
                }
            }
            else if (rbAllOpenFiles.Checked)
            {
                // The focused ladder is in alLadders too, so in this mode its list is rebuilt
                // together with all the others.
                for (int iLadder = 0; iLadder < parentForm1.alLadders.Count; iLadder++)
                {
                    ((Form2)parentForm1.alLadders[iLadder]).alFindSortedFindObjects
                        = new ArrayList();

                    ArrayList alUnSorted = new ArrayList();

                    //build the unsorted list//
                    for (int i = 0
                        ; i < ((Form2)parentForm1.alLadders[iLadder]).alCells.Count
                        ; i++)
                    {
                        if (((cell)((Form2)parentForm1.alLadders[iLadder]).alCells[i]).CellType != cell.types.blankHorizontal)
                        {
                            findObject objectToAdd = new findObject();
                            objectToAdd.myType = findObject.sortTypes.cell;
                            objectToAdd.myObject = cell.transferDataOnly(
                                (cell)((Form2)parentForm1.alLadders[iLadder]).alCells[i]);
                            alUnSorted.Add(objectToAdd);
                        }
                    }

                    for (int i = 0
                        ; i < ((Form2)parentForm1.alLadders[iLadder]).alComments.Count
                        ; i++)
                    {
                        findObject objectToAdd = new findObject();
                        objectToAdd.myType = findObject.sortTypes.commentWithRungNumber;
                        commentWithRungNumber cwrn = new commentWithRungNumber();
                        cwrn.iRungNumber = i + 1;
                        cwrn.myComment =
                            (Comment)((Form2)parentForm1.alLadders[iLadder]).alComments[i];
                        objectToAdd.myObject = cwrn;

                        alUnSorted.Add(objectToAdd);
                    }

                    while (alUnSorted.Count > 0)
                    {
                        ((Form2)parentForm1.alLadders[iLadder]).alFindSortedFindObjects.Add(
                            getLowestCell(alUnSorted));

                    }

                }

            }
        }

        /// <summary>
        /// Finds, removes and returns the item with the smallest (rung, row, column) position. The
        /// input must hold at least one item because element 0 is read unconditionally.
        /// </summary>
        private object getLowestCell(ArrayList alInput)
        {
            int iIndexOfLowest = 0;
            findObject lowestObjected = (findObject)alInput[0];
            // consider 0 the lowest//

            int iLowestRung = 0;
            int iLowestRow = 0;
            int iLowestColumn = 0;

            // Comments carry only a rung number, so their row and column stay 0 and a comment
            // sorts ahead of any cell on the same rung whose row is above 0.
            if (lowestObjected.myType == findObject.sortTypes.cell)
            {
                cell lowestCell = (cell)lowestObjected.myObject;
                iLowestRung = lowestCell.iRung;
                iLowestRow = lowestCell.iRow;
                iLowestColumn = lowestCell.iColumn;
            }
            else
            {
                commentWithRungNumber com = (commentWithRungNumber)lowestObjected.myObject;
                iLowestRung = com.iRungNumber;
            }

            // Only a strictly smaller position replaces the current lowest, so on a tie the
            // earlier list entry wins. Because cells are added before comments, a cell at row 0,
            // column 0 stays ahead of the comment for its rung.
            for (int i = 1; i < alInput.Count; i++)
            {
                findObject currentObject = (findObject)alInput[i];
                int iCurrentRung = 0;
                int iCurrentRow = 0;
                int iCurrentColumn = 0;

                if (currentObject.myType == findObject.sortTypes.cell)
                {
                    cell currentCell = (cell)currentObject.myObject;
                    iCurrentRung = currentCell.iRung;
                    iCurrentRow = currentCell.iRow;
                    iCurrentColumn = currentCell.iColumn;
                }
                else
                {
                    commentWithRungNumber com = (commentWithRungNumber)currentObject.myObject;
                    iCurrentRung = com.iRungNumber;
                }

                //check to see if this cell is lower than the lowest cell//
                if (iCurrentRung < iLowestRung)
                {
                    //This cells is definitly a smaller location in the vertical//
                    iIndexOfLowest = i;
                    iLowestRung = iCurrentRung;
                    iLowestRow = iCurrentRow;
                    iLowestColumn = iCurrentColumn;
                }
                else if (iCurrentRung == iLowestRung)
                {
                    //This cell is a candidate to be the lowest//
                    if (iCurrentRow < iLowestRow)
                    {
                        iIndexOfLowest = i;
                        iLowestRung = iCurrentRung;
                        iLowestRow = iCurrentRow;
                        iLowestColumn = iCurrentColumn;
                    }
                    else if (iCurrentRow == iLowestRow)
                    {
                        //This cell is a candidate to the be the lowest//
                        if (iCurrentColumn < iLowestColumn)
                        {
                            iIndexOfLowest = i;
                            iLowestRung = iCurrentRung;
                            iLowestRow = iCurrentRow;
                            iLowestColumn = iCurrentColumn;
                        }
                    }
                }
            }

            // Returns the result of transferDataOnly on the chosen findObject, then removes the
            // original from the unsorted list so the caller's loop shrinks by one.
            findObject returnCell = findObject.transferDataOnly((findObject)alInput[iIndexOfLowest]);
            alInput.RemoveAt(iIndexOfLowest);

            return returnCell;
        }

        /// <summary>
        /// Direction of a search; it picks the loop direction in searchCellsInLadder and the index
        /// ranges used by find.
        /// </summary>
        public enum findDirection { Next = 0, Previous = 1 };
        /// <summary>
        /// Runs up to three search stages and stops at the first hit. Stage one runs from the
        /// current selection to the end (Next) or to the start (Previous) of the focused ladder.
        /// Stage two covers the whole of each other ladder, but only in All Open Files mode. Stage
        /// three wraps around to cover the rest of the focused ladder.
        /// </summary>
        private void find(findDirection myDirection)
        {

            string sFind = cbFind.Text;
            // An empty search box does nothing at all, with no message shown.
            if (string.Compare(sFind, "") != 0)
            {
                //sort//
                sortElements();

                //String compare returns 0 when the strings are the same//
                int iCurrentFoundIndex = getCurrentCellIndex(false);
                // Ladders are told apart by their window Text; this title is compared later to
                // skip the focused ladder in stage two and to find it again in stage three.
                string sCurrentForm = parentForm1.ladderWithFocus.Text;

                bool bFound = false;
                if (myDirection == findDirection.Next)
                {
                    //Start With the current Cell and Search in one direction//
                    bFound = searchCellsInLadder(parentForm1.ladderWithFocus,
                                                    iCurrentFoundIndex + 1,
                                                    parentForm1.ladderWithFocus.alFindSortedFindObjects.Count - 1,
                                                    myDirection);
                }
                else if (myDirection == findDirection.Previous)
                {
                    // With no selection the start index is -2, so this descending loop does not
                    // run and the search moves on to the later stages.
                    bFound = searchCellsInLadder(parentForm1.ladderWithFocus,
                                                    iCurrentFoundIndex - 1,
                                                    0,
                                                    myDirection);
                }

                // Other ladders are always visited in alLadders order, whatever the direction;
                // only the scan inside each ladder runs backwards for Previous.
                if (!bFound && rbAllOpenFiles.Checked)
                {
                    //Search all remaining files in one direction//
                    string sLadder;
                    for (int i = 0; i < parentForm1.alLadders.Count; i++)
                    {
                        sLadder = ((Form2)parentForm1.alLadders[i]).Text;
                        if (string.Compare(sCurrentForm, sLadder) != 0)
                        {
                            // Clears the selection on whichever form ladderWithFocus refers to at
                            // this moment, before focus is moved to ladder i.
                            parentForm1.ladderWithFocus.cellSelected = new cell();
                            ((Form2)parentForm1.alLadders[i]).Focus();
                            // Each other ladder is scanned in full: from 0 to Count-1 for Next, or
                            // from Count-1 down to 0 for Previous.
                            if (myDirection == findDirection.Next)
                            {
                                //start from the beggining of the ladder and search to the end//
                                bFound = searchCellsInLadder(((Form2)parentForm1.alLadders[i]), 0,
                                                            ((Form2)parentForm1.alLadders[i]).alFindSortedFindObjects.Count - 1,
                                                            myDirection);
                            }
                            else if (myDirection == findDirection.Previous)
                            {
                                bFound = searchCellsInLadder(((Form2)parentForm1.alLadders[i]),
                                    ((Form2)parentForm1.alLadders[i]).alFindSortedFindObjects.Count - 1,
                                    0, myDirection);
                            }
                            // Stops at the first ladder that contains a hit, so that ladder keeps
                            // both the focus and the selection.
                            if (bFound) break;

                        }

                    }

                }

                //Start with this ladder and search the remaining section///
                if (!bFound)
                {
                    string sLadder;
                    // Scans alLadders only to find the form whose Text matches the title saved at
                    // the start, then focuses it again before the wrap-around scan.
                    for (int i = 0; i < parentForm1.alLadders.Count; i++)
                    {
                        sLadder = ((Form2)parentForm1.alLadders[i]).Text;
                        if (string.Compare(sCurrentForm, sLadder) == 0)
                        {
                            parentForm1.ladderWithFocus.cellSelected = new cell();
                            ((Form2)parentForm1.alLadders[i]).Focus();

                            if (myDirection == findDirection.Next)
                            {
                                // The range ends at the current index and includes it, so if the
                                // current item is the only match it is found again. Example: with
                                // the selection at index 4, the wrap covers 0 to 4.
                                bFound = searchCellsInLadder(parentForm1.ladderWithFocus,
                                                        0, iCurrentFoundIndex, myDirection);
                            }
                            else if (myDirection == findDirection.Previous)
                            {
                                // Wraps from the end back down to the current index. Math.Max
                                // turns a -1 "no selection" into 0, so the whole ladder is
                                // covered. Example: with the selection at 4 of 10 items, the wrap
                                // covers 9 down to 4.
                                bFound = searchCellsInLadder(parentForm1.ladderWithFocus,
                                    parentForm1.ladderWithFocus.alFindSortedFindObjects.Count - 1,
                                    Math.Max(iCurrentFoundIndex, 0), myDirection);
                            }

                        }
                    }
                }

                if (!bFound)
                {
                    // Shown only after every stage has failed; the message quotes the exact text
                    // the user typed.
                    MessageBox.Show("'" + sFind + "'" + " not found");
                }

            }
        }

        /// <summary>
        /// Both bounds are inclusive. Next needs start &lt;= end and Previous needs start &gt;=
        /// end; a range in the wrong order checks nothing and returns false. The first hit is
        /// selected and shown before true is returned.
        /// </summary>
        private bool searchCellsInLadder(Form2 inputForm2, int iStartIndex, int iEndIndex,
            findDirection inputDirection)
        {

            if (inputDirection == findDirection.Next)
            {
                for (int z = iStartIndex; z <= iEndIndex; z++)
                {
                    if (findTextInCell(inputForm2, z))
                    {
                        adjustmentsAfterTextFound(inputForm2, z);
                        return true;
                    }
                }
            }
            else if (inputDirection == findDirection.Previous)
            {
                for (int z = iStartIndex; z >= iEndIndex; z--)
                {
                    if (findTextInCell(inputForm2, z))
                    {
                        adjustmentsAfterTextFound(inputForm2, z);
                        return true;
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// Shows the hit at position iIndex of the ladder's sorted list. Cell hits and comment hits
        /// each clear the other kind of highlight, so only one thing is marked at a time.
        /// </summary>
        private void adjustmentsAfterTextFound(Form2 inputForm2, int iIndex)
        {
            findObject fo = (findObject)inputForm2.alFindSortedFindObjects[iIndex];

            if (fo.myType == findObject.sortTypes.cell)
            {
                cell inputCell = (cell)fo.myObject;

                // Scrolls the ladder so the found position is visible before the selection
                // changes.
                inputForm2.makeSelectedCellVisableRemix(inputCell);

                // The sorted list holds the result of transferDataOnly, so the live cell is found
                // again in alCells by its rung, row and column and that live object becomes the
                // selection.
                int iIndexInListCell = inputForm2.getCellIndex(
                                     inputCell.iRung,
                                     inputCell.iRow,
                                     inputCell.iColumn);
                inputForm2.cellSelected = (cell)inputForm2.alCells[iIndexInListCell];

                // Kept separately so that Find_Activated can restore this selection when the
                // dialog is reactivated after the user clicks in the ladder.
                inputForm2.cellSelectedForFind = cell.transferDataOnly(inputForm2.cellSelected);

                

                // A value of -1 means no comment is highlighted; getCurrentCellIndex treats any
                // value above -1 as an active comment selection.
                inputForm2.iHighliteCommentRung = -1;

            }
            else
            {
                //This Must be comment//
                commentWithRungNumber cwrn = (commentWithRungNumber)fo.myObject;

                inputForm2.makeSelectedCommentVisiable(cwrn.iRungNumber);

                // The highlighted rung number is what getCurrentCellIndex compares against the
                // comment entries on the next search, so searching continues from this comment.
                inputForm2.iHighliteCommentRung = cwrn.iRungNumber;

                // Empty cells clear both cell selections, so no cell stays marked while a comment
                // is highlighted.
                inputForm2.cellSelected = new cell();
                inputForm2.cellSelectedForFind = new cell();
            }

            // Forces a repaint so the new selection or comment highlight appears at once.
            inputForm2.Refresh();
        }

        /// <summary>
        /// Reports whether the item at iIndex contains the search text. Comments are matched on
        /// their text. Cells are matched first on their description, then on the address fields
        /// that belong to their type. Cell types with no case below can match only through their
        /// description.
        /// </summary>
        private bool findTextInCell(Form2 inputForm2, int iIndex)
        {
            findObject fo = (findObject)inputForm2.alFindSortedFindObjects[iIndex];

            if (fo.myType == findObject.sortTypes.commentWithRungNumber)
            {
                Comment sourceComment = ((commentWithRungNumber)fo.myObject).myComment;
                string sFind = cbFind.Text;
                string myComment = sourceComment.sComment;

                // Case-insensitive matching lowers both sides with ToLower; with Match case
                // checked, the raw strings are compared.
                if (!cbMatchCase.Checked)
                {
                    sFind = sFind.ToLower();
                    myComment = myComment.ToLower();

                }

                if (myComment.Contains(sFind))
                {
                    return true;
                }
                return false;
            }
            else if (fo.myType == findObject.sortTypes.cell)
            {
                cell sourceCell = (cell)fo.myObject;

                // The description is checked for every cell type before the type-specific fields.
                if (textFoundInCellComment(sourceCell))
                {
                    return true;
                }

                switch (sourceCell.CellType)
                {
                    case cell.types.NC:
                    case cell.types.NO:
                    case cell.types.Rise:
                    case cell.types.Fall:
                    case cell.types.coilOut:
                    case cell.types.coilSet:
                    case cell.types.coilReset:
                        {
                            // Single-address types, which are contacts, edge detectors and plain
                            // coils, are matched on their one address.
                            if (textFoundInElement(((ConnectionSingle)sourceCell.specific).eAddress1))
                            {
                                return true;
                            }
                        }
                        break;
                    case cell.types.Less:
                    case cell.types.Greater:
                    case cell.types.LessEqual:
                    case cell.types.GreaterEqual:
                    case cell.types.Equal:
                    case cell.types.NotEqual:
                        {
                            // Comparison blocks match if either operand's address contains the
                            // text.
                            if (textFoundInElement(((ConnectionDouble)sourceCell.specific).eAddress1) ||
                                textFoundInElement(((ConnectionDouble)sourceCell.specific).eAddress2))
                            {
                                return true;
                            }
                        }
                        break;
                    case cell.types.coilCalc:
                        {
                            if (textFoundInElement(((CalcData)sourceCell.specific).eStoreIn))
                            {
                                return true;
                            }

                            string sFind = cbFind.Text;
                            if (!cbMatchCase.Checked)
                            {
                                sFind = sFind.ToLower();
                            }

                            // The text of all math elements is joined with no separator, so a
                            // match can span two neighbouring elements as well as fall inside one.
                            string sConctenatedTextFromCalc = "";
                            for (int i = 0; i < ((CalcData)sourceCell.specific).alElementMath.Count; i++)
                            {
                                sConctenatedTextFromCalc =
                                    sConctenatedTextFromCalc +
                                    Element.getText(
                                        ((Element)((CalcData)sourceCell.specific).alElementMath[i]),
                                        true,
                                        inputForm2.dictTagsSoftwareLocal);
                            }

                            if (!cbMatchCase.Checked)
                            {
                                sConctenatedTextFromCalc = sConctenatedTextFromCalc.ToLower();
                            }

                            if (sConctenatedTextFromCalc.Contains(sFind))
                            {
                                return true;
                            }

                        }
                        break;
                    case cell.types.coilCopy:
                        {
                            for (int i = 0; i < ((CopyData)sourceCell.specific).alElementSource.Count; i++)
                            {
                                // Copy blocks are matched on every source element and then every
                                // destination element.
                                if (textFoundInElement(
                                    (Element)((CopyData)sourceCell.specific).alElementSource[i]))
                                {
                                    return true;
                                }
                            }

                            for (int i = 0; i < ((CopyData)sourceCell.specific).alElementDestination.Count; i++)
                            {
                                if (textFoundInElement(
                                    (Element)((CopyData)sourceCell.specific).alElementDestination[i]))
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    case cell.types.coilCounter:
                        {
                            if (textFoundInElement(((counterDataRemix)sourceCell.specific).eBitCausesCount) ||
                                textFoundInElement(((counterDataRemix)sourceCell.specific).eCounter))
                            {
                                return true;
                            }
                        }
                        break;
                    case cell.types.coilDrum:
                        {
                            if (textFoundInElement(((DrumData)sourceCell.specific).eKeyCompletionBit) ||
                                textFoundInElement(((DrumData)sourceCell.specific).eKeyCurrentStep) ||
                                textFoundInElement(((DrumData)sourceCell.specific).eKeyLoopCount) ||
                                textFoundInElement(((DrumData)sourceCell.specific).eKeyTimerValue))
                            {
                                return true;
                            }

                            for (int i = 0; i < ((DrumData)sourceCell.specific).alElementInputs.Count; i++)
                            {
                                if (textFoundInElement(
                                    (Element)((DrumData)sourceCell.specific).alElementInputs[i]))
                                {
                                    return true;
                                }
                            }

                            for (int i = 0; i < ((DrumData)sourceCell.specific).alElementOutputs.Count; i++)
                            {
                                if (textFoundInElement(
                                    (Element)((DrumData)sourceCell.specific).alElementOutputs[i]))
                                {
                                    return true;
                                }
                            }

                        }
                        break;
                    case cell.types.coilFilter:
                        {
                            if (textFoundInElement(((FilterData)sourceCell.specific).eKeyInput) ||
                                textFoundInElement(((FilterData)sourceCell.specific).eKeyOutput) ||
                                textFoundInElement(((FilterData)sourceCell.specific).eKeyTimeBetweenSamples) ||
                                textMatchesInt(((FilterData)sourceCell.specific).iWeight))
                            {
                                return true;
                            }
                        }
                        break;
                    case cell.types.coilLoop:
                        {
                            if (textMatchesInt(((LoopData)sourceCell.specific).iLoop))
                            {
                                return true;
                            }
                        }
                        break;
                    case cell.types.coilPID:
                        {
                            if (textFoundInElement(((PIDData)sourceCell.specific).eKeyDerivative) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeyInputMax) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeyInputMin) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeyIntegral) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeyOutput) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeyOutputMax) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeyOutputMin) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeyProcessVariable) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeyProportional) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeySetPoint) ||
                                textFoundInElement(((PIDData)sourceCell.specific).eKeyResetValue) ||
                                textMatchesInt(((PIDData)sourceCell.specific).iSampleRate))
                            {
                                return true;
                            }
                        }
                        break;
                    case cell.types.coilRamp:
                        {
                            if (textFoundInElement(((rampData)sourceCell.specific).eAccelerationRate) ||
                                textFoundInElement(((rampData)sourceCell.specific).eRampTo) ||
                                textFoundInElement(((rampData)sourceCell.specific).eOutput) ||
                                textFoundInElement(((rampData)sourceCell.specific).eSoftStartLength))
                            {
                                return true;
                            }
                        }
                        break;
                    case cell.types.coilScale:
                        {
                            if (textFoundInElement(((ScaleData)sourceCell.specific).eInput) ||
                                textFoundInElement(((ScaleData)sourceCell.specific).eOutput))
                            {
                                return true;
                            }

                            for (int i = 0; i < ((ScaleData)sourceCell.specific).alElementInputValues.Count; i++)
                            {
                                if (textFoundInElement(
                                    (Element)((ScaleData)sourceCell.specific).alElementInputValues[i]))
                                {
                                    return true;
                                }
                            }

                            for (int i = 0; i < ((ScaleData)sourceCell.specific).alElementOutputValues.Count; i++)
                            {
                                if (textFoundInElement(
                                    (Element)((ScaleData)sourceCell.specific).alElementOutputValues[i]))
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    case cell.types.coilShiftRotate:
                        {
                            if (textFoundInElement(((shiftRotateData)sourceCell.specific).eInputBit) ||
                                textFoundInElement(((shiftRotateData)sourceCell.specific).eNumberOfBits) ||
                                textFoundInElement(((shiftRotateData)sourceCell.specific).eOutput))
                            {
                                return true;
                            }
                        }
                        break;
                    case cell.types.coilStatistics:
                        {
                            if (textFoundInElement(((StatisticsData)sourceCell.specific).eAverage) ||
                                textFoundInElement(((StatisticsData)sourceCell.specific).eMaximum) ||
                                textFoundInElement(((StatisticsData)sourceCell.specific).eMedian) ||
                                textFoundInElement(((StatisticsData)sourceCell.specific).eMinimum))
                            {
                                return true;
                            }

                            for (int i = 0; i < ((StatisticsData)sourceCell.specific).alInputElements.Count; i++)
                            {
                                if (textFoundInElement(
                                    (Element)((StatisticsData)sourceCell.specific).alInputElements[i]))
                                {
                                    return true;
                                }
                            }
                        }
                        break;
                    case cell.types.coilSubroutine:
                        {
                            for (int i = 0; i < ((SubOutData)sourceCell.specific).alElementKeys.Count; i++)
                            {
                                if (textFoundInElement(
                                    (Element)((SubOutData)sourceCell.specific).alElementKeys[i]))
                                {
                                    return true;
                                }
                            }

                            for (int i = 0; i < ((SubOutData)sourceCell.specific).alElementSubKeys.Count; i++)
                            {
                                if (textFoundInElement(
                                    (Element)((SubOutData)sourceCell.specific).alElementSubKeys[i]))
                                {
                                    return true;
                                }
                            }

                        }
                        break;
                    case cell.types.PWM:
                        {
                            PWMData pd = (PWMData)sourceCell.specific;
                            
                            // Only the fields used by the PWM block's current mode are searched.
                            // Example: in SetPeriod mode a match in eOnTime is not found.
                            if (pd.myPWMType == PWMData.PWMType.SetPeriod)
                            {
                                if (textFoundInElement(pd.ePeriod))
                                {
                                    return true;
                                }
                            }
                            else if (pd.myPWMType == PWMData.PWMType.Start)
                            {
                                if (textFoundInElement(pd.eOutput) ||
                                    textFoundInElement(pd.eOnTime) ||
                                    textFoundInElement(pd.eNumOfPulses))
                                {
                                    return true;
                                }
                            }
                            else if (pd.myPWMType == PWMData.PWMType.Stop)
                            {
                                if (textFoundInElement(pd.eOutput))
                                {
                                    return true;
                                }
                            }

                        }
                        break;
                    case cell.types.TimerCompare:
                        {
                            if (textFoundInElement(((TimerCompareData)sourceCell.specific).eKeyDuration) ||
                                textFoundInElement(((TimerCompareData)sourceCell.specific).eKeyTimerValue))
                            {
                                return true;
                            }
                        }
                        break;
                    case cell.types.coilTimer:
                        {
                            if (textFoundInElement(((TimerData)sourceCell.specific).eKeyTimer))
                            {
                                return true;
                            }
                        }
                        break;
                }
            }

            return false;
        }


        /// <summary>
        /// Matches the search text against the decimal form of the number with a plain substring
        /// test and no case folding. Example: the search "5" matches 15 and 250, and "-3" matches
        /// -30.
        /// </summary>
        private bool textMatchesInt(int iInput)
        {
            string sFind = cbFind.Text;
            string sInput = iInput.ToString();
            if (sInput.Contains(sFind))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches the text against an element's address. When sIndex is not empty the index is
        /// added in brackets, so a search can span the address and its index. Example: address
        /// "Tank" with index "3" is searched as "tank[3]", which the search "k[3" matches when
        /// Match case is off.
        /// </summary>
        private bool textFoundInElement(Element inputElement)
        {
            string sFind = cbFind.Text;
            string sInputElement = inputElement.sAddress;

            if (!cbMatchCase.Checked)
            {
                sFind = sFind.ToLower();
                sInputElement = sInputElement.ToLower();
            }

            if (String.Compare(inputElement.sIndex, "") != 0)
            {
                // The index is lowered separately because the address was already folded above,
                // before the brackets were added.
                sInputElement = sInputElement + "[" +
                    (cbMatchCase.Checked ? inputElement.sIndex : inputElement.sIndex.ToLower()) + "]";
            }

            if (sInputElement.Contains(sFind))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Matches the text against the cell's description, folding case unless Match case is
        /// checked.
        /// </summary>
        private bool textFoundInCellComment(cell inputCell)
        {
            string sFind = cbFind.Text;
            string sCellDescription = inputCell.sDescription;

            if (!cbMatchCase.Checked)
            {
                sFind = sFind.ToLower();
                sCellDescription = sCellDescription.ToLower();
                
            }

            if(sCellDescription.Contains(sFind))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the sorted-list position of the focused ladder's current selection, matching
        /// cells by rung, row and column and comments by rung number. Returns -1 when nothing
        /// matches, or Count + 1 when the argument is true. The search runs only if the selected
        /// cell is a contact, compare, coil or function, or if a comment rung is highlighted.
        /// </summary>
        private int getCurrentCellIndex(bool bPreviousPressed)
        {
            //The cell selected is supposed to be the same one in the alFindSortedFindObjects
            //list.
            if (cell.typeCheck(parentForm1.ladderWithFocus.cellSelected.CellType, cell.typesDrawing.contact) ||
                cell.typeCheck(parentForm1.ladderWithFocus.cellSelected.CellType, cell.typesDrawing.compare) ||
                cell.typeCheck(parentForm1.ladderWithFocus.cellSelected.CellType, cell.typesDrawing.coil) ||
                cell.typeCheck(parentForm1.ladderWithFocus.cellSelected.CellType, cell.typesDrawing.function) ||
                parentForm1.ladderWithFocus.iHighliteCommentRung > -1)
            {
                // The first entry that matches wins, so this position is where find begins its
                // first stage.
                for (int i = 0; i < parentForm1.ladderWithFocus.alFindSortedFindObjects.Count; i++)
                {
                    findObject fo = (findObject)parentForm1.ladderWithFocus.alFindSortedFindObjects[i];
                    if (fo.myType == findObject.sortTypes.cell)
                    {
                        cell myCell = (cell)fo.myObject;
                        if (parentForm1.ladderWithFocus.cellSelected.iRung == myCell.iRung &&
                            parentForm1.ladderWithFocus.cellSelected.iRow == myCell.iRow &&
                            parentForm1.ladderWithFocus.cellSelected.iColumn == myCell.iColumn)
                        {
                            return i;
                        }
                    }
                    else if (fo.myType == findObject.sortTypes.commentWithRungNumber)
                    {
                        commentWithRungNumber cwrn = (commentWithRungNumber)fo.myObject;
                        if (parentForm1.ladderWithFocus.iHighliteCommentRung == cwrn.iRungNumber)
                        {
                            return i;
                        }

                    }



                }
            }

            if (bPreviousPressed)
            {
                return parentForm1.ladderWithFocus.alFindSortedFindObjects.Count + 1;
            }

            return -1;
        }

        private void Find_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each time the dialog regains activation, the cell found last is put back as the ladder's
        /// selection. This keeps the hit marked even after the user has clicked elsewhere in the
        /// ladder, and the ladder is repainted to show it.
        /// </summary>
        private void Find_Activated(object sender, EventArgs e)
        {
            parentForm1.ladderWithFocus.cellSelected =
                cell.transferDataOnly(parentForm1.ladderWithFocus.cellSelectedForFind);
            parentForm1.ladderWithFocus.Refresh();
        }


        /// <summary>
        /// Standard WinForms disposal: the designer components container is disposed only on an
        /// explicit dispose, then the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the dialog layout and event wiring. The Replace group box starts hidden, "Current
        /// File" starts checked, and the form is a fixed, top-most tool window centred on its
        /// parent. Each panel button gets MouseDown, Enter, Leave and Up handlers, and the form
        /// gets its Activated, Paint and Enter handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bnReplaceAll = new System.Windows.Forms.Panel();
            this.bnReplace = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rbCurrentFile = new System.Windows.Forms.RadioButton();
            this.rbAllOpenFiles = new System.Windows.Forms.RadioButton();
            this.cbMatchCase = new System.Windows.Forms.CheckBox();
            this.bnNext = new System.Windows.Forms.Panel();
            this.bnPrevious = new System.Windows.Forms.Panel();
            this.cbFind = new System.Windows.Forms.ComboBox();
            this.cbReplace = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbReplace);
            this.groupBox1.Controls.Add(this.bnReplaceAll);
            this.groupBox1.Controls.Add(this.bnReplace);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(12, 195);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 94);
            this.groupBox1.TabIndex = 119;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Replace With (Optional)";
            this.groupBox1.Visible = false;
            // 
            // bnReplaceAll
            // 
            this.bnReplaceAll.BackgroundImage = global::Renrorio.Properties.Resources.ReplaceAll1;
            this.bnReplaceAll.Location = new System.Drawing.Point(134, 57);
            this.bnReplaceAll.Margin = new System.Windows.Forms.Padding(0);
            this.bnReplaceAll.Name = "bnReplaceAll";
            this.bnReplaceAll.Size = new System.Drawing.Size(95, 25);
            this.bnReplaceAll.TabIndex = 99;
            this.bnReplaceAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bnReplaceAll_MouseDown);
            this.bnReplaceAll.MouseEnter += new System.EventHandler(this.bnReplaceAll_MouseEnter);
            this.bnReplaceAll.MouseLeave += new System.EventHandler(this.bnReplaceAll_MouseLeave);
            this.bnReplaceAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bnReplaceAll_MouseUp);
            // 
            // bnReplace
            // 
            this.bnReplace.BackgroundImage = global::Renrorio.Properties.Resources.Replace1;
            this.bnReplace.Location = new System.Drawing.Point(24, 57);
            this.bnReplace.Margin = new System.Windows.Forms.Padding(0);
            this.bnReplace.Name = "bnReplace";
            this.bnReplace.Size = new System.Drawing.Size(95, 25);
            this.bnReplace.TabIndex = 98;
            this.bnReplace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bnReplace_MouseDown);
            this.bnReplace.MouseEnter += new System.EventHandler(this.bnReplace_MouseEnter);
            this.bnReplace.MouseLeave += new System.EventHandler(this.bnReplace_MouseLeave);
            this.bnReplace.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bnReplace_MouseUp);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbFind);
            this.groupBox3.Controls.Add(this.rbAllOpenFiles);
            this.groupBox3.Controls.Add(this.rbCurrentFile);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cbMatchCase);
            this.groupBox3.Controls.Add(this.bnNext);
            this.groupBox3.Controls.Add(this.bnPrevious);
            this.groupBox3.ForeColor = System.Drawing.Color.White;
            this.groupBox3.Location = new System.Drawing.Point(12, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(248, 177);
            this.groupBox3.TabIndex = 118;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Find What";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(7, 54);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 14);
            this.label2.TabIndex = 123;
            this.label2.Text = "Look In";
            // 
            // rbCurrentFile
            // 
            this.rbCurrentFile.AutoSize = true;
            this.rbCurrentFile.Checked = true;
            this.rbCurrentFile.ForeColor = System.Drawing.Color.White;
            this.rbCurrentFile.Location = new System.Drawing.Point(24, 67);
            this.rbCurrentFile.Margin = new System.Windows.Forms.Padding(0);
            this.rbCurrentFile.Name = "rbCurrentFile";
            this.rbCurrentFile.Size = new System.Drawing.Size(87, 18);
            this.rbCurrentFile.TabIndex = 121;
            this.rbCurrentFile.TabStop = true;
            this.rbCurrentFile.Text = "Current File";
            this.rbCurrentFile.UseVisualStyleBackColor = true;
            // 
            // rbAllOpenFiles
            // 
            this.rbAllOpenFiles.AutoSize = true;
            this.rbAllOpenFiles.ForeColor = System.Drawing.Color.White;
            this.rbAllOpenFiles.Location = new System.Drawing.Point(24, 85);
            this.rbAllOpenFiles.Margin = new System.Windows.Forms.Padding(0);
            this.rbAllOpenFiles.Name = "rbAllOpenFiles";
            this.rbAllOpenFiles.Size = new System.Drawing.Size(97, 18);
            this.rbAllOpenFiles.TabIndex = 122;
            this.rbAllOpenFiles.Text = "All Open Files";
            this.rbAllOpenFiles.UseVisualStyleBackColor = true;
            // 
            // cbMatchCase
            // 
            this.cbMatchCase.AutoSize = true;
            this.cbMatchCase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.cbMatchCase.ForeColor = System.Drawing.Color.White;
            this.cbMatchCase.Location = new System.Drawing.Point(10, 110);
            this.cbMatchCase.Margin = new System.Windows.Forms.Padding(0);
            this.cbMatchCase.Name = "cbMatchCase";
            this.cbMatchCase.Size = new System.Drawing.Size(87, 18);
            this.cbMatchCase.TabIndex = 120;
            this.cbMatchCase.Text = "Match case";
            this.cbMatchCase.UseVisualStyleBackColor = false;
            // 
            // bnNext
            // 
            this.bnNext.BackgroundImage = global::Renrorio.Properties.Resources.FindButtonsNext1;
            this.bnNext.Location = new System.Drawing.Point(136, 141);
            this.bnNext.Margin = new System.Windows.Forms.Padding(0);
            this.bnNext.Name = "bnNext";
            this.bnNext.Size = new System.Drawing.Size(93, 23);
            this.bnNext.TabIndex = 117;
            this.bnNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bnNext_MouseDown);
            this.bnNext.MouseEnter += new System.EventHandler(this.bnNext_MouseEnter);
            this.bnNext.MouseLeave += new System.EventHandler(this.bnNext_MouseLeave);
            this.bnNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bnNext_MouseUp);
            // 
            // bnPrevious
            // 
            this.bnPrevious.BackgroundImage = global::Renrorio.Properties.Resources.FindButtonsPrevious1;
            this.bnPrevious.Location = new System.Drawing.Point(24, 141);
            this.bnPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.bnPrevious.Name = "bnPrevious";
            this.bnPrevious.Size = new System.Drawing.Size(93, 23);
            this.bnPrevious.TabIndex = 116;
            this.bnPrevious.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bnPrevious_MouseDown);
            this.bnPrevious.MouseEnter += new System.EventHandler(this.bnPrevious_MouseEnter);
            this.bnPrevious.MouseLeave += new System.EventHandler(this.bnPrevious_MouseLeave);
            this.bnPrevious.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bnPrevious_MouseUp);
            // 
            // cbFind
            // 
            this.cbFind.FormattingEnabled = true;
            this.cbFind.Location = new System.Drawing.Point(24, 21);
            this.cbFind.Name = "cbFind";
            this.cbFind.Size = new System.Drawing.Size(205, 22);
            this.cbFind.TabIndex = 124;
            // 
            // cbReplace
            // 
            this.cbReplace.FormattingEnabled = true;
            this.cbReplace.Location = new System.Drawing.Point(24, 21);
            this.cbReplace.Name = "cbReplace";
            this.cbReplace.Size = new System.Drawing.Size(205, 22);
            this.cbReplace.TabIndex = 125;
            // 
            // Find
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(274, 304);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Find";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.Find_Activated);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Find_Paint);
            this.Enter += new System.EventHandler(this.Find_Enter);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
