/*
 * Shows a scrollable, owner-drawn list of subroutine groups and handles mouse input on it in one
 * of two modes: the solution tab, or any other tab (the data-log view). Assigning TreeButtons
 * groups a flat list of leaves into SubWithEmbed rows and loads each row's data logs into a shared
 * dictionary. Paint and every mouse handler walk those rows top to bottom, adding each row's
 * getHeight() to find its vertical band. Clicks resolve to a selected row, linked subroutine or
 * data log, and most actions are passed to the owner through events, with Form1 doing the saving.
 */
namespace Renrorio
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Windows.Forms;

    public class SubEntriesWithEmbedded : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Flat leaf list last given to TreeButtons; it is never null after that setter runs.
        /// </summary>
        public ArrayList alLeafs;
        /// <summary>
        /// One SubWithEmbed per group of leaves, in drawing order, so list order also decides
        /// hit-testing order.
        /// </summary>
        public ArrayList alSubWithEmbeds;
        /// <summary>
        /// True only while a DataLogForm opened by a double-click is showing modally.
        /// </summary>
        public bool bDataLogFormOpen;
        private dustinButton myDB;
        public panelBar.tabPage myTabPage;
        public Form1 myF1;
        public SubWithEmbed selectedSWE;
        public string sProjectDirectory;
        public VScrollBar vScrollBar1;
        /// <summary>
        /// Log data cache keyed by log name. It is filled as TreeButtons builds rows and is not
        /// cleared when the rows are rebuilt.
        /// </summary>
        public Dictionary<string, DataLogData> dictDataLogData = new Dictionary<string, DataLogData>();
        private ContextMenuStrip myLinkedSubsMenu = new ContextMenuStrip();
        private ContextMenuStrip mySubsMenu = new ContextMenuStrip();
        private ContextMenuStrip myDataLogMenu = new ContextMenuStrip();
        private ContextMenuStrip myMenuForMainFiles = new ContextMenuStrip();
        /// <summary>
        /// Stays -1 until a solution-tab mouse down selects a row, then holds the iIndex of that
        /// row's first leaf. The context-menu events pass it on.
        /// </summary>
        private int iLeafIndex = -1;
        /// <summary>
        /// Width the rows must leave out of their hit area for the scrollbar: its width when it is
        /// visible, otherwise 0.
        /// </summary>
        private int iVScrollOffset;
        /// <summary>
        /// Both fields below are written by reference by the rows' setSelected and
        /// setSelectedDataLog calls during mouse handling.
        /// </summary>
        private linkedSub selectedLinkedSub;
        private SubWithTagKeys selectedSWTL;

        public event delegateAddClicked addClicked;

        public event delegateAddSubPassThrough eventAddSubPassThrough;

        public event delegateClicked subClicked;

        public event delegateF2DoubleClicked eventF2DoubleClicked;

        public event delegateNumOfObjectsChangedPassThrough eventNumChangedPassThrough;

        public event delegateSubMenuRightClick eventSubMenuRightClick;

        public event delegateTabChange eventTabChange;

        public event delegateUpdateVioFile eventUpdateVioFile;

        public event delegateWriteLogToCSV eventWriteLogToCSV;

        public SubEntriesWithEmbedded()
        {
            this.alLeafs = new ArrayList();
            this.alSubWithEmbeds = new ArrayList();
            this.myTabPage = panelBar.tabPage.solution;
            this.sProjectDirectory = "";
            this.myDB = new dustinButton();
            this.components = null;
            // Double buffering with all painting done in WM_PAINT keeps the frequent Refresh calls
            // from mouse moves from flickering.
            this.SetStyle(ControlStyles.DoubleBuffer | (ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint), true);
            // Must run before the ValueChanged subscription at the end of the constructor, because
            // it creates vScrollBar1.
            this.InitializeComponent();
            base.MouseMove += new MouseEventHandler(this.SubEntriesWithEmbedded_MouseMove);
            base.MouseDown += new MouseEventHandler(this.SubEntriesWithEmbedded_MouseDown);
            base.MouseUp += new MouseEventHandler(this.SubEntriesWithEmbedded_MouseUp);
            base.MouseLeave += new EventHandler(this.SubEntriesWithEmbedded_MouseLeave);
            // The menus are built once. Their item texts matter because the data-log handler
            // compares them, and the other handlers forward them as the action name.
            this.myDB.Click += new EventHandler(this.myDB_Click);
            this.mySubsMenu.Items.Add("rename");
            this.mySubsMenu.Items.Add("remove");
            this.mySubsMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.mySubsMenu_ItemClicked);
            this.myDataLogMenu.Items.Add("write log to .csv");
            this.myDataLogMenu.Items.Add("delete log");
            this.myDataLogMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.myDataLogMenu_ItemClicked);
            this.myLinkedSubsMenu.Items.Add("rename");
            this.myLinkedSubsMenu.Items.Add("remove subroutine and it's linked subroutines");
            this.myLinkedSubsMenu.Items.Add("delete");
            this.myLinkedSubsMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.myLinkedSubsMenu_ItemClicked);
            // A transparent BackColor is only accepted once SupportsTransparentBackColor is
            // enabled, so this SetStyle has to come before the assignment.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.BackColor = Color.Transparent;
            this.myMenuForMainFiles.Items.Add("rename");
            this.myMenuForMainFiles.ItemClicked += new ToolStripItemClickedEventHandler(this.myMenuForMainFiles_ItemClicked);
            this.vScrollBar1.ValueChanged += new EventHandler(this.vScrollBar1_ValueChanged);
        }

        /// <summary>
        /// Releases the designer container when it exists, then lets the base control release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The scrollbar is docked to the right edge and starts hidden. SubEntries_Paint shows or
        /// hides it depending on whether the rows fit.
        /// </summary>
        private void InitializeComponent()
        {
            this.vScrollBar1 = new VScrollBar();
            base.SuspendLayout();
            this.vScrollBar1.Dock = DockStyle.Right;
            this.vScrollBar1.Location = new Point(0x85, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new Size(0x11, 0x96);
            this.vScrollBar1.TabIndex = 0;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.Scroll += new ScrollEventHandler(this.vScrollBar1_Scroll);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.AutoScroll = true;
            base.Controls.Add(this.vScrollBar1);
            base.Name = "SubEntriesWithEmbedded";
            base.Paint += new PaintEventHandler(this.SubEntries_Paint);
            base.MouseDoubleClick += new MouseEventHandler(this.SubEntriesWithEmbedded_MouseDoubleClick);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Actions on the data log picked by the last data-log-tab mouse down. Delete removes the
        /// name at selectedSWE.iSelectedDataLog from that row's list. That list is the same
        /// ArrayList object as the ladder form's alTempDataLogList, so the form sees the removal
        /// before saveAll runs.
        /// </summary>
        private void myDataLogMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Matches the exact item texts added in the constructor; renaming a menu item without
            // changing this comparison would make the click do nothing.
            if (string.Compare(e.ClickedItem.Text, "write log to .csv") == 0)
            {
                this.eventWriteLogToCSV();
            }
            else if (string.Compare(e.ClickedItem.Text, "delete log") == 0)
            {
                this.selectedSWE.alDataLogNamesAssociated.RemoveAt(this.selectedSWE.iSelectedDataLog);
                this.myF1.saveAll("");
            }
            // Repaints whichever branch ran, so a deleted log disappears at once.
            base.Refresh();
        }

        /// <summary>
        /// Switches between the solution-tab behaviour and the data-log behaviour for the whole
        /// control. Every row is told too, so its drawing and height match the new tab.
        /// </summary>
        public void tagChange(panelBar.tabPage inputTab)
        {
            this.myTabPage = inputTab;
            for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
            {
                SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                embed.tagChange(inputTab);
            }
            base.Refresh();
        }

        /// <summary>
        /// Raises addClicked with no arguments; a subscriber must be attached or the raise throws.
        /// </summary>
        private void myDB_Click(object sender, EventArgs e)
        {
            this.addClicked();
        }

        /// <summary>
        /// The three menu handlers below all forward the clicked item's text, iLeafIndex and
        /// selectedLinkedSub unchanged. The subscriber tells rename, remove and delete apart by
        /// that text.
        /// </summary>
        private void myLinkedSubsMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.eventSubMenuRightClick(e.ClickedItem.ToString(), this.iLeafIndex, this.selectedLinkedSub);
        }

        private void myMenuForMainFiles_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.eventSubMenuRightClick(e.ClickedItem.ToString(), this.iLeafIndex, this.selectedLinkedSub);
        }

        private void mySubsMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            this.eventSubMenuRightClick(e.ClickedItem.ToString(), this.iLeafIndex, this.selectedLinkedSub);
        }

        /// <summary>
        /// Passes the double-clicked object straight to subClicked subscribers.
        /// </summary>
        private void newEntry_DoubleClick(object sender, EventArgs e)
        {
            this.subClicked(sender);
        }

        /// <summary>
        /// Draws every row stacked vertically. Any exception is swallowed, so a row that throws
        /// stops that paint pass and leaves later rows undrawn.
        /// </summary>
        private void SubEntries_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int x;
                if (this.myTabPage == panelBar.tabPage.solution)
                {
                    // In the solution tab the scrollbar range comes from the total of all row
                    // heights. For example, rows of 100, 100 and 100 on a control 250 high give x
                    // = 300, so the bar is shown with Maximum 300 and LargeChange 250.
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    x = 0;
                    for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                    {
                        x += ((SubWithEmbed) this.alSubWithEmbeds[i]).getHeight();
                    }
                    if (base.Height < x)
                    {
                        this.vScrollBar1.LargeChange = base.Height;
                        this.vScrollBar1.Visible = true;
                        this.vScrollBar1.SmallChange = 1;
                        this.vScrollBar1.Maximum = x;
                    }
                    else
                    {
                        // Resetting Value to 0 before hiding the bar keeps the rows from being
                        // drawn shifted up once everything fits.
                        this.vScrollBar1.Value = 0;
                        this.vScrollBar1.Visible = false;
                    }
                    // Drawing starts at minus the scroll value, so rows above the visible area get
                    // negative y and are clipped.
                    x = -this.vScrollBar1.Value;
                    for (int j = 0; j < this.alSubWithEmbeds.Count; j++)
                    {
                        SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[j];
                        // Rows are given the width left of the scrollbar when it is visible, so
                        // they do not draw under it.
                        int width = base.Width;
                        if (this.vScrollBar1.Visible)
                        {
                            width -= this.vScrollBar1.Width;
                        }
                        embed.draw(e.Graphics, x, width);
                        x += embed.getHeight();
                    }
                }
                else
                {
                    // Other tabs draw from y = 0 with no scroll offset, but still narrow the width
                    // if the bar was left visible by the solution tab.
                    x = 0;
                    for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                    {
                        SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                        int width = base.Width;
                        if (this.vScrollBar1.Visible)
                        {
                            width -= this.vScrollBar1.Width;
                        }
                        embed.draw(e.Graphics, x, width);
                        x += embed.getHeight();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After forwarding the add request, every row's button loses its hover and pressed state,
        /// so no button stays highlighted once the add has been handled.
        /// </summary>
        private void SubEntriesWithEmbedded_eventAddSub(SubWithEmbed mySubWithEmbed, SubAdd mySubAdd)
        {
            this.eventAddSubPassThrough(mySubWithEmbed, mySubAdd);
            for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
            {
                SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                embed.myButton.Hover = false;
                embed.myButton.Down = false;
            }
            base.Refresh();
        }

        /// <summary>
        /// Relays a row's count-changed notification to this control's own subscribers.
        /// </summary>
        private void SubEntriesWithEmbedded_eventNumberChanged()
        {
            this.eventNumChangedPassThrough();
        }

        /// <summary>
        /// In the solution tab a left double-click first lets each row handle the point itself
        /// (mouseDown with its last argument false); the first row that reports handling it ends
        /// the method. Otherwise the click is mapped to a linked subroutine and raised through
        /// eventF2DoubleClicked. In other tabs it opens the data log under the pointer.
        /// </summary>
        private void SubEntriesWithEmbedded_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.myTabPage == panelBar.tabPage.solution)
            {
                int y = -this.vScrollBar1.Value;
                if (e.Button == MouseButtons.Left)
                {
                    for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                    {
                        SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                        if (embed.mouseDown(e.Location, base.Width, false))
                        {
                            return;
                        }
                    }
                    for (int subIndex = 0; subIndex < this.alSubWithEmbeds.Count; subIndex++)
                    {
                        SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[subIndex];
                        // Only the first leaf of a group is checked; a group whose first leaf has
                        // no ioButton is skipped and adds nothing to y.
                        Leaf leaf = (Leaf) embed.alLeafsWithSameESub[0];
                        if (leaf.ioButton == null)
                        {
                            continue;
                        }
                        // Groups of more than one leaf seem to have a 16-pixel header above their
                        // linked subroutine lines, so the lines start 16 pixels lower.
                        if (embed.alLeafsWithSameESub.Count > 1)
                        {
                            y += 0x10;
                        }
                        // Linked subroutines are counted across all of the group's SubWithTagKeys,
                        // and each takes a 16-pixel line. Example with scroll 0 and a two-leaf
                        // first group: y becomes 16, so the first linked sub answers any click
                        // with e.Y <= 16 + 16 + 2 = 34, the second any click up to 50.
                        int linkedCount = 0;
                        // Looks the group up in Form1.dictESubs by the first leaf's sESub name, so
                        // that key must exist for every group with an ioButton.
                        System.Collections.ArrayList alSWTKs = this.myF1.dictESubs[leaf.ioButton.sESub].alSWTKs;
                        for (int j = 0; j < alSWTKs.Count; j++)
                        {
                            SubWithTagKeys keys = (SubWithTagKeys) alSWTKs[j];
                            for (int k = 0; k < keys.alLinkedSubs.Count; k++)
                            {
                                linkedCount++;
                                linkedSub sub = (linkedSub) keys.alLinkedSubs[k];
                                // The test has no lower bound, so the first line whose bottom lies
                                // below the pointer wins, checking from the top.
                                if (e.Y <= ((y + (linkedCount * 0x10)) + 2))
                                {
                                    this.eventF2DoubleClicked(sub.myF2);
                                    return;
                                }
                            }
                        }
                        // Moves to the next group, taking off the header offset already added so
                        // that each group adds exactly its height.
                        y += embed.getHeight() - ((embed.alLeafsWithSameESub.Count > 1) ? 0x10 : 0);
                    }
                }
            }
            else
            {
                // The data-log view does not scroll, so the walk starts at 0. Every row's
                // iSelectedDataLog is cleared before it is tested, so only the row that is hit
                // keeps a selection.
                int y = 0;
                for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                    Leaf leaf = (Leaf) embed.alLeafsWithSameESub[0];
                    embed.iSelectedDataLog = -1;
                    if (leaf.ioButton != null)
                    {
                        if ((e.Y >= y) && embed.setSelectedDataLog(y, e.Y, ref this.selectedLinkedSub, ref this.selectedSWTL))
                        {
                            // The selected log name indexes dictDataLogData, which TreeButtons
                            // filled when the rows were built.
                            DataLogData data = (DataLogData) this.dictDataLogData[(string) embed.alDataLogNamesAssociated[embed.iSelectedDataLog]];
                            DataLogForm form = new DataLogForm(this.myF1, data);
                            // The flag brackets the modal dialog, so other code can tell that a
                            // log editor is open.
                            this.bDataLogFormOpen = true;
                            form.ShowDialog();
                            form.Dispose();
                            this.bDataLogFormOpen = false;
                            // Nothing is saved when the dialog ends without OK. With OK, the log's
                            // own file is written first and then the list of all logs.
                            if (!data.bOKPressed)
                            {
                                return;
                            }
                            this.myF1.saveDataLogDataFile(data);
                            this.myF1.saveVLogFile(this.dictDataLogData);
                            return;
                        }
                        y += embed.getHeight();
                    }
                }
            }
        }

        /// <summary>
        /// Handles selection, row button presses and context menus. In the solution tab every row's
        /// selection is cleared first, then the rows are walked with the same y layout as the
        /// double-click. The first row whose setSelected accepts the point records its first leaf's
        /// iIndex, and the walk stops.
        /// </summary>
        private void SubEntriesWithEmbedded_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.myTabPage == panelBar.tabPage.solution)
            {
                this.selectedLinkedSub = null;
                int y = -this.vScrollBar1.Value;
                for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                    embed.clearSelected();
                }
                for (int j = 0; j < this.alSubWithEmbeds.Count; j++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[j];
                    Leaf leaf = (Leaf) embed.alLeafsWithSameESub[0];
                    if (leaf.ioButton == null)
                    {
                        continue;
                    }
                    if (embed.alLeafsWithSameESub.Count > 1)
                    {
                        y += 0x10;
                    }
                    if ((e.Y >= y) && embed.setSelected(y, e.Y, ref this.selectedLinkedSub, ref this.selectedSWTL))
                    {
                        this.iLeafIndex = leaf.iIndex;
                        break;
                    }
                    y += embed.getHeight() - ((embed.alLeafsWithSameESub.Count > 1) ? 0x10 : 0);
                }
                // A left press goes to every row that has an ioButton, not only the selected one.
                // Any row that reports a change raises eventUpdateVioFile.
                if (e.Button == MouseButtons.Left)
                {
                    for (int k = 0; k < this.alSubWithEmbeds.Count; k++)
                    {
                        SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[k];
                        Leaf leaf = (Leaf) embed.alLeafsWithSameESub[0];
                        if (leaf.ioButton != null)
                        {
                            if (embed.mouseDown(e.Location, base.Width, true))
                            {
                                this.eventUpdateVioFile();
                            }
                            embed.myButton.mouseDown(e.Location);
                        }
                    }
                }
                else if ((e.Button == MouseButtons.Right) && (this.selectedSWTL != null))
                {
                    if (this.selectedSWTL.bIsProjectFile)
                    {
                        this.myMenuForMainFiles.Show(Cursor.Position);
                    }
                    else if (this.selectedLinkedSub != null)
                    {
                        if (this.selectedSWTL.alLinkedSubs.Count == 1)
                        {
                            this.mySubsMenu.Show(Cursor.Position);
                        }
                        else
                        {
                            this.myLinkedSubsMenu.Show(Cursor.Position);
                        }
                    }
                }
                base.Refresh();
            }
            else
            {
                // Data-log tab: the rows are stacked from 0 without scrolling. No break follows a
                // hit, so selectedSWE ends as the last row whose setSelectedDataLog accepts the
                // point, and a right click shows the log menu for each such row.
                int y = 0;
                bool flag = false;
                for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                    Leaf leaf = (Leaf) embed.alLeafsWithSameESub[0];
                    embed.iSelectedDataLog = -1;
                    if (leaf.ioButton != null)
                    {
                        if (((e.Y >= y) && !flag) && embed.setSelectedDataLog(y, e.Y, ref this.selectedLinkedSub, ref this.selectedSWTL))
                        {
                            this.selectedSWE = embed;
                            if (e.Button == MouseButtons.Right)
                            {
                                this.myDataLogMenu.Show(Cursor.Position);
                            }
                        }
                        y += embed.getHeight();
                    }
                }
                // Every row's data-log button also gets the press, so it can show its pressed
                // state before MouseUp decides whether it was clicked.
                for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                    Leaf leaf = (Leaf) embed.alLeafsWithSameESub[0];
                    if (leaf.ioButton != null)
                    {
                        embed.myButtonDataLog.mouseDown(e.Location);
                    }
                }
                base.Refresh();
            }
        }

        /// <summary>
        /// Leaving the control clears hover state only in the solution tab. Data-log buttons keep
        /// their hover look until the next mouse move.
        /// </summary>
        private void SubEntriesWithEmbedded_MouseLeave(object sender, EventArgs e)
        {
            if (this.myTabPage == panelBar.tabPage.solution)
            {
                for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                    embed.myButton.Hover = false;
                    embed.mouseLeave();
                }
                base.Refresh();
            }
        }

        /// <summary>
        /// Both tabs pass the scrollbar offset to each row so rows can leave it out of their hit
        /// area. Refresh runs only when some button or row reports a change, which avoids a repaint
        /// on every mouse move.
        /// </summary>
        private void SubEntriesWithEmbedded_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.myTabPage == panelBar.tabPage.solution)
            {
                bool bRefreshNeeded = false;
                for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                    // Recomputed on each pass so the offset matches whether the bar is currently
                    // visible.
                    this.updateIVScrollOffset();
                    if (embed.myButton.mouseMove(e.Location))
                    {
                        bRefreshNeeded = true;
                    }
                    if (embed.mouseMove(e.Location, base.Width, this.iVScrollOffset))
                    {
                        bRefreshNeeded = true;
                    }
                }
                if (bRefreshNeeded)
                {
                    base.Refresh();
                }
            }
            else
            {
                bool bRefreshNeeded = false;
                for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                    this.updateIVScrollOffset();
                    // In the data-log view the row's data-log button is tracked instead of its
                    // main button.
                    if (embed.myButtonDataLog.mouseMove(e.Location))
                    {
                        bRefreshNeeded = true;
                    }
                    if (embed.mouseMove(e.Location, base.Width, this.iVScrollOffset))
                    {
                        bRefreshNeeded = true;
                    }
                }
                if (bRefreshNeeded)
                {
                    base.Refresh();
                }
            }
        }

        /// <summary>
        /// Each row gets the release first. buttonClicked runs only for rows whose button reports a
        /// completed click (press and release on it); the data-log tab uses myButtonDataLog for
        /// that test.
        /// </summary>
        private void SubEntriesWithEmbedded_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.myTabPage == panelBar.tabPage.solution)
            {
                for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                    embed.mouseUp(e.Location, base.Width);
                    if (embed.myButton.mouseUp(e.Location))
                    {
                        embed.buttonClicked();
                    }
                }
                base.Refresh();
            }
            else
            {
                for (int i = 0; i < this.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed embed = (SubWithEmbed) this.alSubWithEmbeds[i];
                    embed.mouseUp(e.Location, base.Width);
                    if (embed.myButtonDataLog.mouseUp(e.Location))
                    {
                        embed.buttonClicked();
                    }
                }
                base.Refresh();
            }
        }

        /// <summary>
        /// Paint reads the scrollbar Value directly, so a repaint is all a scroll needs.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            base.Refresh();
        }

        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Kept in a field so the mouse-move handlers can pass the same value to every row.
        /// </summary>
        private void updateIVScrollOffset()
        {
            if (this.vScrollBar1.Visible)
            {
                this.iVScrollOffset = this.vScrollBar1.Width;
            }
            else
            {
                this.iVScrollOffset = 0;
            }
        }

        /// <summary>
        /// Assigning rebuilds all rows from the flat leaf list. Form1 and sProjectDirectory are
        /// copied into each row at this moment, so both must be set first, and myF1 must not be
        /// null because its alLadders is read.
        /// </summary>
        public ArrayList TreeButtons
        {
            get
            {
                return this.alLeafs;
            }
            set
            {
                this.alLeafs = value;
                this.alSubWithEmbeds = new ArrayList();
                int index = 0;
                // A null list becomes empty, which gives zero rows.
                if (this.alLeafs == null)
                {
                    this.alLeafs = new ArrayList();
                }
                // Holds the iIndex of every leaf already placed in a group, so a leaf that joined
                // an earlier group does not start its own.
                ArrayList alGroupedLeafIndexes = new ArrayList();
                for (int i = 0; i < this.alLeafs.Count; i++)
                {
                    Leaf leaf = (Leaf) this.alLeafs[i];
                    // A group starts at an embedded leaf, or at the first leaf if it has an
                    // ioButton. Later leaves join only if they are embedded, have an ioButton and
                    // share the Destination. Example: [0] plain with ioButton to D0, [1] and [2]
                    // embedded to D1, [3] embedded to D2 give the groups {0}, {1, 2} and {3}.
                    if (leaf.embedSub || ((i == 0) && (leaf.ioButton != null)))
                    {
                        bool bAlreadyListed = false;
                        for (int j = 0; j < alGroupedLeafIndexes.Count; j++)
                        {
                            if (((int) alGroupedLeafIndexes[j]) == leaf.iIndex)
                            {
                                bAlreadyListed = true;
                            }
                        }
                        if (!bAlreadyListed)
                        {
                            ArrayList alLeafsWithSameESub = new ArrayList();
                            alLeafsWithSameESub.Add(leaf);
                            alGroupedLeafIndexes.Add(leaf.iIndex);
                            for (int j = i + 1; j < this.alLeafs.Count; j++)
                            {
                                Leaf leafOther = (Leaf) this.alLeafs[j];
                                if ((leafOther.embedSub && (leafOther.ioButton != null)) && (leaf.Destination == leafOther.Destination))
                                {
                                    alLeafsWithSameESub.Add(leafOther);
                                    alGroupedLeafIndexes.Add(leafOther.iIndex);
                                }
                            }
                            // index always equals the position of the row just added, because it
                            // grows only when a row is added.
                            this.alSubWithEmbeds.Add(new SubWithEmbed(this));
                            ((SubWithEmbed) this.alSubWithEmbeds[index]).alLeafsWithSameESub = alLeafsWithSameESub;
                            ((SubWithEmbed) this.alSubWithEmbeds[index]).sProjectDirectory = this.sProjectDirectory;
                            ((SubWithEmbed) this.alSubWithEmbeds[index]).myF1 = this.myF1;
                            ((SubWithEmbed) this.alSubWithEmbeds[index]).eventNumberChanged += new delegateNumOfObjectsChanged(this.SubEntriesWithEmbedded_eventNumberChanged);
                            ((SubWithEmbed) this.alSubWithEmbeds[index]).eventAddSub += new delegateAddSub(this.SubEntriesWithEmbedded_eventAddSub);
                            // Finds the ladder form whose window text ends in a file name equal to
                            // the group's Destination. The row shares that form's log-name list,
                            // and the search stops at the first match.
                            for (int j = 0; j < this.myF1.alLadders.Count; j++)
                            {
                                Form2 form = (Form2) this.myF1.alLadders[j];
                                FileInfo info = new FileInfo(form.Text);
                                if (string.Compare(leaf.Destination, info.Name) == 0)
                                {
                                    ((SubWithEmbed) this.alSubWithEmbeds[index]).alDataLogNamesAssociated = form.alTempDataLogList;
                                    for (int logIndex = 0; logIndex < ((SubWithEmbed) this.alSubWithEmbeds[index]).alDataLogNamesAssociated.Count; logIndex++)
                                    {
                                        DataLogData data = new DataLogData();
                                        string key = (string) ((SubWithEmbed) this.alSubWithEmbeds[index]).alDataLogNamesAssociated[logIndex];
                                        // Each log not yet cached is read from a file named after
                                        // the log with a .vdl extension, in the ladder file's
                                        // directory, and stored under the name the loaded data
                                        // reports (data.sName).
                                        if (!this.dictDataLogData.ContainsKey(key))
                                        {
                                            FileInfo fileInfo = new FileInfo(form.Text);
                                            FileInfo dataLogFile = new FileInfo(string.Concat(new object[] { fileInfo.Directory, @"\", key, ".vdl" }));
                                            Open.openDataLogFile(dataLogFile, data);
                                            this.dictDataLogData.Add(data.sName, data);
                                        }
                                    }
                                    break;
                                }
                            }
                            index++;
                        }
                    }
                }
            }
        }
    }
}
