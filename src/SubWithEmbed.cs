/*
 * Draws one group and hit-tests the mouse against it, using a 16-pixel row grid. Its rows come
 * from the SubWithTagKeys list that myF1.dictESubs holds for the first leaf's embedded sub, so the
 * first leaf must exist and have an ioButton before those lists are read. draw records each
 * counted subroutine's first row in swtk.iY. mouseMove turns that position into hover flags, and
 * mouseDown acts only on a row that is hovered. So a paint and a move must come before a press can
 * change a count. mouseUp and mouseLeave clear the press and hover flags.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Renrorio
{
    /// <summary>
    /// One group of rows in the project tree (SubEntriesWithEmbedded): the main program or an
    /// embedded subroutine together with the leafs that share it. On the solution tab it lists
    /// every linked sub of the group's SubWithTagKeys, one row each, with the number of objects
    /// of each subroutine and an add button below; on the logs tab it lists the data logs of the
    /// program with an add button. The owner draws the group and passes the mouse on to it.
    /// </summary>
    public class SubWithEmbed
    {
        /// <summary>
        /// Only element 0 is read for data lookups and null checks, so the list must never be
        /// empty.
        /// </summary>
        public ArrayList alLeafsWithSameESub = new ArrayList();
        /// <summary>
        /// Each name is a key into parentSEWE.dictDataLogData.
        /// </summary>
        public ArrayList alDataLogNamesAssociated = new ArrayList();
        /// <summary>
        /// Index into alDataLogNamesAssociated, or -1 when no log row is highlighted.
        /// </summary>
        public int iSelectedDataLog = -1;
        public string sProjectDirectory = "";
        /// <summary>
        /// Must be set before any method that reads the subroutine lists or saves files.
        /// </summary>
        public Form1 myF1;
        public buttonSimple myButton = new buttonSimple();
        public buttonSimple myButtonDataLog = new buttonSimple();

        /// <summary>
        /// Raised by buttonClicked with the SubAdd that describes the chosen file.
        /// </summary>
        public event delegateAddSub eventAddSub;
        /// <summary>
        /// Raised only when mouseDown actually changes a count.
        /// </summary>
        public event delegateNumOfObjectsChanged eventNumberChanged;

        private SubEntriesWithEmbedded parentSEWE;
        private panelBar.tabPage myTabPage;
        private linkedSub selectedLinkedSub;
        private Font fontButton = new Font("Tahoma", 11, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Shared by drawing, height and hit testing, so every one of them uses the same row
        /// positions.
        /// </summary>
        private static int iRowHeight = 16;
        private static int iMaxObjects = 50;

        public SubWithEmbed(SubEntriesWithEmbedded inputParent)
        {
            parentSEWE = inputParent;
            // Starts on the parent's tab; tagChange switches it later.
            myTabPage = inputParent.myTabPage;
            myButton.Text = "Add Subroutine";
            myButtonDataLog.Text = "Add Data Log";
            myButton.Width = myButtonDataLog.Width = 110;
            myButton.Height = myButtonDataLog.Height = 20;
        }

        public void tagChange(panelBar.tabPage inputTab)
        {
            myTabPage = inputTab;
        }

        private ArrayList getSWTKs()
        {
            // Keyed by the first leaf's sESub; callers check ioButton for null before calling
            // this.
            Leaf leaf = (Leaf)alLeafsWithSameESub[0];
            return myF1.dictESubs[leaf.ioButton.sESub].alSWTKs;
        }

        private int getLinkedSubCount()
        {
            int iCount = 0;
            ArrayList alSWTKs = getSWTKs();
            for (int i = 0; i < alSWTKs.Count; i++)
            {
                // Each linked sub takes one row, so this total sets the height of the solution
                // tab.
                iCount += ((SubWithTagKeys)alSWTKs[i]).alLinkedSubs.Count;
            }
            return iCount;
        }

        /// <summary>
        /// Height of the group on the current tab; the rows start 2 pixels below the top (below the
        /// 16 pixel line naming the shared leafs, when there are several).
        /// </summary>
        public int getHeight()
        {
            Leaf leaf = (Leaf)alLeafsWithSameESub[0];
            if (leaf.ioButton == null)
            {
                return 0;
            }
            if (myTabPage == panelBar.tabPage.solution)
            {
                // Example: two leafs and three linked subs give 16 + 2 + 48 + 2 + 20 + 6 = 94
                // pixels.
                int iHeader = (alLeafsWithSameESub.Count > 1) ? iRowHeight : 0;
                return iHeader + 2 + getLinkedSubCount() * iRowHeight + 2 + myButton.Height + 6;
            }
            // The first 16-pixel row holds the program's destination; two logs give 16 + 2 + 32 +
            // 2 + 20 + 6 = 78.
            return iRowHeight + 2 + alDataLogNamesAssociated.Count * iRowHeight + 2 + myButtonDataLog.Height + 6;
        }

        /// <summary>
        /// A file name (with its extension) gets the ladder or flowchart icon and is shown without
        /// the extension.
        /// </summary>
        private void drawRow(Graphics gfx, string sText, bool bFile, int iX, int iY, int iWidth, bool bSelected)
        {
            Brush b = SystemBrushes.ControlText;
            if (bSelected)
            {
                // The highlight spans the whole width, not only the text.
                gfx.FillRectangle(SystemBrushes.Highlight, 0, iY, iWidth, iRowHeight);
                b = SystemBrushes.HighlightText;
            }
            // A name without a dot gets no icon, but its text is still indented past the icon
            // column.
            if (bFile && sText.Contains("."))
            {
                gfx.DrawImage(SetupHardware.getImageFromDestination(sText), iX, iY, iRowHeight, iRowHeight);
                sText = SetupHardware.getButtonTextFromDestination(sText);
            }
            gfx.DrawString(sText, parentSEWE.Font, b, iX + iRowHeight + 2, iY + 1);
        }

        private void drawObjectCount(Graphics gfx, SubWithTagKeys swtk, int iY, int iWidth)
        {
            // The number is right-aligned so that it ends 14 pixels from the right edge, just left
            // of the arrows.
            string sNum = swtk.iObjectInstances.ToString();
            int iNumWidth = (int)gfx.MeasureString(sNum, parentSEWE.Font).Width;
            gfx.DrawString(sNum, parentSEWE.Font, SystemBrushes.ControlText, iWidth - 14 - iNumWidth, iY + 1);
            int iX = iWidth - 12;
            // The up arrow covers y + 2 to y + 7 and the down arrow y + 9 to y + 14, each 10
            // pixels wide starting 12 pixels from the right; black shows the hovered arrow.
            gfx.FillPolygon(swtk.bUpHover ? Brushes.Black : Brushes.DarkGray, new Point[] { new Point(iX, iY + 7), new Point(iX + 10, iY + 7), new Point(iX + 5, iY + 2) });
            gfx.FillPolygon(swtk.bDownHover ? Brushes.Black : Brushes.DarkGray, new Point[] { new Point(iX, iY + 9), new Point(iX + 10, iY + 9), new Point(iX + 5, iY + 14) });
        }

        public void draw(Graphics gfx, int iY, int iWidth)
        {
            Leaf leaf = (Leaf)alLeafsWithSameESub[0];
            myButton.Visible = false;
            myButtonDataLog.Visible = false;
            if (leaf.ioButton == null)
            {
                return;
            }
            int y = iY;
            if (myTabPage == panelBar.tabPage.solution)
            {
                if (alLeafsWithSameESub.Count > 1)
                {
                    string sLeafs = "";
                    for (int i = 0; i < alLeafsWithSameESub.Count; i++)
                    {
                        Leaf l = (Leaf)alLeafsWithSameESub[i];
                        sLeafs += ((i > 0) ? ", " : "") + l.ioButton.TitleForDisplay;
                    }
                    gfx.DrawString(sLeafs, parentSEWE.Font, Brushes.Gray, 2, y + 1);
                    y += iRowHeight;
                }
                y += 2;
                ArrayList alSWTKs = getSWTKs();
                for (int i = 0; i < alSWTKs.Count; i++)
                {
                    SubWithTagKeys swtk = (SubWithTagKeys)alSWTKs[i];
                    // Reset on every paint, so project files and subroutines without linked subs
                    // keep -1 and the mouse handlers skip them.
                    swtk.iY = -1;
                    for (int j = 0; j < swtk.alLinkedSubs.Count; j++)
                    {
                        linkedSub ls = (linkedSub)swtk.alLinkedSubs[j];
                        // Project files sit at 2 pixels, the first linked sub of a subroutine at
                        // 14 and its further linked subs at 26.
                        int iX = swtk.bIsProjectFile ? 2 : ((j == 0) ? 14 : 26);
                        // FileInfo.Name drops the directory, and drawRow then drops the extension.
                        drawRow(gfx, new FileInfo(ls.myF2.Text).Name, true, iX, y, iWidth, ls == selectedLinkedSub);
                        // The count and arrows go only beside the first row of a subroutine that
                        // is not the project file.
                        if (j == 0 && !swtk.bIsProjectFile)
                        {
                            swtk.iY = y;
                            drawObjectCount(gfx, swtk, y, iWidth);
                        }
                        y += iRowHeight;
                    }
                }
                // The button is placed just below the last row; its position is updated on every
                // paint.
                myButton.Location = new Point(14, y + 2);
                myButton.Visible = true;
                myButton.draw(gfx, fontButton, 0.5f);
            }
            else
            {
                // The destination row can't be selected; setSelectedDataLog starts below it.
                drawRow(gfx, leaf.Destination, true, 2, y, iWidth, false);
                y += iRowHeight + 2;
                for (int i = 0; i < alDataLogNamesAssociated.Count; i++)
                {
                    drawRow(gfx, (string)alDataLogNamesAssociated[i], false, 14, y, iWidth, i == iSelectedDataLog);
                    y += iRowHeight;
                }
                myButtonDataLog.Location = new Point(14, y + 2);
                myButtonDataLog.Visible = true;
                myButtonDataLog.draw(gfx, fontButton, 0.5f);
            }
            // The separator is drawn on the group's last pixel row, using the same height the
            // owner uses to stack groups.
            gfx.DrawLine(Pens.LightGray, 0, iY + getHeight() - 1, iWidth, iY + getHeight() - 1);
        }

        /// <summary>
        /// Selects the linked sub whose row (starting at iY) holds iMouseY.
        /// </summary>
        public bool setSelected(int iY, int iMouseY, ref linkedSub inputLinkedSub, ref SubWithTagKeys inputSWTK)
        {
            // Rows are counted in draw order; for example, with iY = 100 the first row covers 102
            // to 117, so iMouseY = 125 hits the second linked sub.
            int y = iY + 2;
            ArrayList alSWTKs = getSWTKs();
            for (int i = 0; i < alSWTKs.Count; i++)
            {
                SubWithTagKeys swtk = (SubWithTagKeys)alSWTKs[i];
                for (int j = 0; j < swtk.alLinkedSubs.Count; j++)
                {
                    if (iMouseY >= y && iMouseY < y + iRowHeight)
                    {
                        // Kept so the next draw highlights this row; the ref outputs are written
                        // only on a hit.
                        selectedLinkedSub = (linkedSub)swtk.alLinkedSubs[j];
                        inputLinkedSub = selectedLinkedSub;
                        inputSWTK = swtk;
                        return true;
                    }
                    y += iRowHeight;
                }
            }
            return false;
        }

        /// <summary>
        /// Selects the data log whose row (in the group starting at iY) holds iMouseY.
        /// </summary>
        public bool setSelectedDataLog(int iY, int iMouseY, ref linkedSub inputLinkedSub, ref SubWithTagKeys inputSWTK)
        {
            // Skips the destination row; with iY = 100 the first log row covers 118 to 133.
            int y = iY + iRowHeight + 2;
            for (int i = 0; i < alDataLogNamesAssociated.Count; i++)
            {
                if (iMouseY >= y && iMouseY < y + iRowHeight)
                {
                    // A miss returns false and leaves the previous selection in place; the ref
                    // parameters aren't used.
                    iSelectedDataLog = i;
                    return true;
                }
                y += iRowHeight;
            }
            return false;
        }

        public void clearSelected()
        {
            selectedLinkedSub = null;
        }

        /// <summary>
        /// True when the press is on the up or down arrow of a subroutine's number of objects;
        /// with bChange the number goes up or down by one (1 to 50).
        /// </summary>
        public bool mouseDown(Point pt, int iWidth, bool bChange)
        {
            if (myTabPage != panelBar.tabPage.solution || ((Leaf)alLeafsWithSameESub[0]).ioButton == null)
            {
                return false;
            }
            ArrayList alSWTKs = getSWTKs();
            for (int i = 0; i < alSWTKs.Count; i++)
            {
                SubWithTagKeys swtk = (SubWithTagKeys)alSWTKs[i];
                // The horizontal position isn't checked here, because the hover flags set by
                // mouseMove already require the pointer to be over the arrows.
                if (swtk.iY < 0 || pt.Y < swtk.iY || pt.Y >= swtk.iY + iRowHeight || !(swtk.bUpHover || swtk.bDownHover))
                {
                    continue;
                }
                // With bChange false this only reports that the press landed on an arrow.
                if (bChange)
                {
                    // Cleared again by mouseUp.
                    swtk.bMouseDown = true;
                    int iOld = swtk.iObjectInstances;
                    // The count stays within 1 to 50: pressing up at 50 or down at 1 changes
                    // nothing and raises no event.
                    if (swtk.bUpHover && swtk.iObjectInstances < iMaxObjects)
                    {
                        swtk.iObjectInstances++;
                    }
                    else if (swtk.bDownHover && swtk.iObjectInstances > 1)
                    {
                        swtk.iObjectInstances--;
                    }
                    if (iOld != swtk.iObjectInstances)
                    {
                        eventNumberChanged();
                    }
                }
                // Returns true on an arrow hit even when the count was already at its limit.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tracks the mouse over the number arrows; true when a hover changed.
        /// </summary>
        public bool mouseMove(Point pt, int iWidth, int iVScrollOffset)
        {
            if (myTabPage != panelBar.tabPage.solution || ((Leaf)alLeafsWithSameESub[0]).ioButton == null)
            {
                return false;
            }
            bool bChanged = false;
            // Example: a width of 200 and a scroll offset of 17 put the arrow column at x 171 to
            // 181.
            int iX = iWidth - iVScrollOffset - 12;
            ArrayList alSWTKs = getSWTKs();
            for (int i = 0; i < alSWTKs.Count; i++)
            {
                SubWithTagKeys swtk = (SubWithTagKeys)alSWTKs[i];
                bool bInX = swtk.iY >= 0 && pt.X >= iX && pt.X <= iX + 10;
                // With 16-pixel rows the upper 8 pixels count as up and the lower 8 as down.
                bool bUp = bInX && pt.Y >= swtk.iY && pt.Y < swtk.iY + iRowHeight / 2;
                bool bDown = bInX && pt.Y >= swtk.iY + iRowHeight / 2 && pt.Y < swtk.iY + iRowHeight;
                // Only a change sets the result, so an unchanged hover reports false.
                if (bUp != swtk.bUpHover || bDown != swtk.bDownHover)
                {
                    swtk.bUpHover = bUp;
                    swtk.bDownHover = bDown;
                    bChanged = true;
                }
            }
            return bChanged;
        }

        public void mouseUp(Point pt, int iWidth)
        {
            if (((Leaf)alLeafsWithSameESub[0]).ioButton == null)
            {
                return;
            }
            ArrayList alSWTKs = getSWTKs();
            for (int i = 0; i < alSWTKs.Count; i++)
            {
                ((SubWithTagKeys)alSWTKs[i]).bMouseDown = false;
            }
        }

        public void mouseLeave()
        {
            if (((Leaf)alLeafsWithSameESub[0]).ioButton == null)
            {
                return;
            }
            ArrayList alSWTKs = getSWTKs();
            for (int i = 0; i < alSWTKs.Count; i++)
            {
                SubWithTagKeys swtk = (SubWithTagKeys)alSWTKs[i];
                // Clears all hovers so the arrows draw gray until the mouse returns.
                swtk.bUpHover = false;
                swtk.bDownHover = false;
            }
        }

        /// <summary>
        /// The add button of the current tab was clicked. On the solution tab a name typed into
        /// the file dialog makes a new subroutine and an existing file is added as it is; on the
        /// logs tab a new or existing data log is attached to the program.
        /// </summary>
        public void buttonClicked()
        {
            if (myTabPage == panelBar.tabPage.solution)
            {
                // A save dialog lets the user type a name that doesn't exist yet.
                SaveFileDialog diag = new SaveFileDialog();
                diag.Title = "Add Subroutine: type a new name or select an existing subroutine";
                diag.InitialDirectory = sProjectDirectory;
                diag.Filter = "Ladder Subroutine (*.viols)|*.viols|Flowchart Subroutine (*.viofs)|*.viofs";
                // Without this, picking an existing subroutine would ask to overwrite it.
                diag.OverwritePrompt = false;
                if (diag.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                FileInfo fileInfoSelected = new FileInfo(diag.FileName);
                SubAdd mySubAdd = new SubAdd();
                // An existing file is passed by its full path; a new one by its bare name, with
                // its type taken from the extension.
                if (fileInfoSelected.Exists)
                {
                    mySubAdd.bNewSub = false;
                    mySubAdd.sDestination = fileInfoSelected.FullName;
                    mySubAdd.fileExistingSub = fileInfoSelected;
                }
                else
                {
                    mySubAdd.bNewSub = true;
                    mySubAdd.bNewDataSet = true;
                    mySubAdd.sDestination = fileInfoSelected.Name;
                    mySubAdd.myType = Leaf.getProjectTypeFromExtension(fileInfoSelected.Extension);
                }
                eventAddSub(this, mySubAdd);
            }
            else
            {
                DataLogNewOrExistingData myData = new DataLogNewOrExistingData();
                DataLogNewOrExisting form = new DataLogNewOrExisting(myData, parentSEWE.dictDataLogData, myF1, this);
                form.ShowDialog();
                // The form fills myData, and a cancelled dialog leaves bOK false.
                if (!myData.bOK)
                {
                    return;
                }
                DataLogData myLogData = new DataLogData();
                if (myData.bNew)
                {
                    myLogData.sName = myData.sName;
                    myF1.saveDataLogDataFile(myLogData);
                }
                else
                {
                    Open.openDataLogFile(myData.selectedFile, myLogData);
                    // The log's name is the file name with its extension removed.
                    myLogData.sName = myData.selectedFile.Name.Remove(myData.selectedFile.Name.Length - myData.selectedFile.Extension.Length);
                }
                // An entry already in the dictionary isn't replaced, but the name is appended to
                // this program's list either way.
                if (!parentSEWE.dictDataLogData.ContainsKey(myLogData.sName))
                {
                    parentSEWE.dictDataLogData.Add(myLogData.sName, myLogData);
                }
                alDataLogNamesAssociated.Add(myLogData.sName);
                // The log dictionary is saved first, then the whole project.
                myF1.saveVLogFile(parentSEWE.dictDataLogData);
                myF1.saveAll("");
            }
        }
    }
}
