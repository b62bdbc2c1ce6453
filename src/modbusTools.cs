/*
 * Manages a scrollable panel of 16 Modbus rows that assign Modbus start and end numbers to named
 * connections and check them. A sorted list of assigned connection names backs the rows, with the
 * scroll offset mapping row r to list entry r plus the offset. Row events update the connection
 * dictionary, the name list and the row's error marks. Scrolling arms a timer that validates every
 * visible row before reloading the 16-row window. Flags for loading, timer and layout passes stop
 * handlers from doing this work again while the control itself is setting row values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

namespace Renrorio
{
    /// <summary>
    /// Rows are fixed controls reused as a sliding window over alModbusConnectionNames, not one
    /// control per connection.
    /// </summary>
    public class modbusTools : UserControl
    {
        /// <summary>
        /// Upper bound of the start-number scan in addInitialData. The range checks elsewhere use
        /// the literal 1000.
        /// </summary>
        private static int iModbusNumberMax = 1000;

        /// <summary>
        /// Owns timer1, so disposing the control also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.VScrollBar vScrollBar2;
        private modbusTool tool1;
        private modbusTool tool2;
        private modbusTool tool3;
        private modbusTool tool4;
        private modbusTool tool5;
        private modbusTool tool6;
        private modbusTool tool7;
        private modbusTool tool8;
        private modbusTool tool9;
        private modbusTool tool10;
        private modbusTool tool11;
        private modbusTool tool12;
        private modbusTool tool13;
        private modbusTool tool14;
        private modbusTool tool15;
        private modbusTool tool16;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Connection dictionary keyed by tag name; start, end, type and writable flag are read and
        /// written here.
        /// </summary>
        private dictionaryConnections myDictConns = new dictionaryConnections();
        private ValidTypes myValidTypes = new ValidTypes();
        /// <summary>
        /// True when the panel lists only bit connections. Each then uses a single number, so end
        /// numbers are not computed or checked.
        /// </summary>
        private bool bBitsOnly;
        private IPAddress myIPAddress;
        /// <summary>
        /// Set while loadValues writes row controls, so the text and address handlers skip
        /// duplicate checks and list edits.
        /// </summary>
        private bool bLoadingInitialData = false;
        private Form1 Form1Parent;
        /// <summary>
        /// True while a combo box holding a known, non-invalid tag has focus. A rename then
        /// releases that tag's old numbers.
        /// </summary>
        private bool bTagNameEntered = false;
        private bool bAddressAltering = false;
        /// <summary>
        /// Name of the tag under edit, whose start and end are reset to -1 if the row text changes
        /// away from it.
        /// </summary>
        private string sTagChanging = "";
        private bool bJustEntered = false;
        /// <summary>
        /// Set during setToolLocations so text events raised by showing rows do not edit the name
        /// list.
        /// </summary>
        private bool bInSetToolLocations = false;
        /// <summary>
        /// Re-entry guard for timer1_Tick; it also suppresses re-checks and scroll re-arming during
        /// the reload.
        /// </summary>
        private bool bInsideTimer = false;
        /// <summary>
        /// Current scroll offset: row iNumber shows list entry iNumber + iOldValue.
        /// </summary>
        private int iOldValue = 0;
        /// <summary>
        /// Rows in top-to-bottom order, so an index here equals the row number the rows report in
        /// their events.
        /// </summary>
        public ArrayList alTools = new ArrayList();
        /// <summary>
        /// Assigned connection names in display order; an empty string can sit in the middle but
        /// trailing blanks are trimmed.
        /// </summary>
        private ArrayList alModbusConnectionNames = new ArrayList();

        /// <summary>
        /// Requires a parent form, which is later handed to each row's tag picker when dictConns is
        /// set.
        /// </summary>
        public modbusTools(Form1 inputForm1)
        {
            Form1Parent = inputForm1;
            // Double buffering reduces flicker when rows are shown, hidden and repainted during
            // scrolling.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint |
                System.Windows.Forms.ControlStyles.AllPaintingInWmPaint |
                System.Windows.Forms.ControlStyles.DoubleBuffer, true);

            // Must run before the list fill below, because the tool fields are null until it
            // creates them.
            InitializeComponent();

            // Added in screen order (tool1 at y 0, tool16 at y 330) so list index equals visual
            // row.
            alTools.Add(tool1);
            alTools.Add(tool2);
            alTools.Add(tool3);
            alTools.Add(tool4);
            alTools.Add(tool5);
            alTools.Add(tool6);
            alTools.Add(tool7);
            alTools.Add(tool8);
            alTools.Add(tool9);
            alTools.Add(tool10);
            alTools.Add(tool11);
            alTools.Add(tool12);
            alTools.Add(tool13);
            alTools.Add(tool14);
            alTools.Add(tool15);
            alTools.Add(tool16);

            // Wire every row to the shared handlers and give it its index, which each event passes
            // back as iNumber.
            for (int i = 0; i < alTools.Count; i++)
            {
                ((modbusTool)alTools[i]).tp.cb.Enter += new EventHandler(cb_Enter);
                ((modbusTool)alTools[i]).tp.cb.Leave += new EventHandler(cb_Leave);
                ((modbusTool)alTools[i]).eventModbusTextAltered += new delegateModbusTextAltered(modbusTools_eventModbusTextAltered);
                ((modbusTool)alTools[i]).eventModbusAddressAltered += new delegateModbusAddressAltered(modbusTools_eventModbusAddressAltered);
                ((modbusTool)alTools[i]).eventModbusTextCommit += new delegateModbusTextCommit(modbusTools_eventModbusTextCommit);
                ((modbusTool)alTools[i]).eventModbusUDStartValueChange += new delegateModbusUDStartValueChange(modbusTools_eventModbusUDStartValueChange);
                ((modbusTool)alTools[i]).iNumber = i;
            }
        }

        /// <summary>
        /// Releases the designer container, including timer1, before the base control cleanup.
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
        /// Builds 16 rows stacked 22 pixels apart with only the first visible, a hidden scroll bar
        /// and a timer left at its default interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tool16 = new modbusTool();
            this.tool15 = new modbusTool();
            this.tool14 = new modbusTool();
            this.tool13 = new modbusTool();
            this.tool12 = new modbusTool();
            this.tool11 = new modbusTool();
            this.tool10 = new modbusTool();
            this.tool9 = new modbusTool();
            this.tool8 = new modbusTool();
            this.tool7 = new modbusTool();
            this.tool6 = new modbusTool();
            this.tool5 = new modbusTool();
            this.tool4 = new modbusTool();
            this.tool3 = new modbusTool();
            this.tool2 = new modbusTool();
            this.tool1 = new modbusTool();
            this.SuspendLayout();
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Location = new System.Drawing.Point(316, 0);
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(21, 351);
            this.vScrollBar2.TabIndex = 192;
            this.vScrollBar2.Visible = false;
            this.vScrollBar2.ValueChanged += new System.EventHandler(this.vScrollBar2_ValueChanged);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tool16
            // 
            this.tool16.BitsOnly = false;
            this.tool16.Location = new System.Drawing.Point(0, 330);
            this.tool16.Margin = new System.Windows.Forms.Padding(0);
            this.tool16.Name = "tool16";
            this.tool16.Size = new System.Drawing.Size(316, 23);
            this.tool16.TabIndex = 208;
            this.tool16.Visible = false;
            // 
            // tool15
            // 
            this.tool15.BitsOnly = false;
            this.tool15.Location = new System.Drawing.Point(0, 308);
            this.tool15.Margin = new System.Windows.Forms.Padding(0);
            this.tool15.Name = "tool15";
            this.tool15.Size = new System.Drawing.Size(316, 22);
            this.tool15.TabIndex = 207;
            this.tool15.Visible = false;
            // 
            // tool14
            // 
            this.tool14.BitsOnly = false;
            this.tool14.Location = new System.Drawing.Point(0, 286);
            this.tool14.Margin = new System.Windows.Forms.Padding(0);
            this.tool14.Name = "tool14";
            this.tool14.Size = new System.Drawing.Size(316, 22);
            this.tool14.TabIndex = 206;
            this.tool14.Visible = false;
            // 
            // tool13
            // 
            this.tool13.BitsOnly = false;
            this.tool13.Location = new System.Drawing.Point(0, 264);
            this.tool13.Margin = new System.Windows.Forms.Padding(0);
            this.tool13.Name = "tool13";
            this.tool13.Size = new System.Drawing.Size(316, 22);
            this.tool13.TabIndex = 205;
            this.tool13.Visible = false;
            // 
            // tool12
            // 
            this.tool12.BitsOnly = false;
            this.tool12.Location = new System.Drawing.Point(0, 242);
            this.tool12.Margin = new System.Windows.Forms.Padding(0);
            this.tool12.Name = "tool12";
            this.tool12.Size = new System.Drawing.Size(316, 22);
            this.tool12.TabIndex = 204;
            this.tool12.Visible = false;
            // 
            // tool11
            // 
            this.tool11.BitsOnly = false;
            this.tool11.Location = new System.Drawing.Point(0, 220);
            this.tool11.Margin = new System.Windows.Forms.Padding(0);
            this.tool11.Name = "tool11";
            this.tool11.Size = new System.Drawing.Size(316, 22);
            this.tool11.TabIndex = 203;
            this.tool11.Visible = false;
            // 
            // tool10
            // 
            this.tool10.BitsOnly = false;
            this.tool10.Location = new System.Drawing.Point(0, 198);
            this.tool10.Margin = new System.Windows.Forms.Padding(0);
            this.tool10.Name = "tool10";
            this.tool10.Size = new System.Drawing.Size(316, 22);
            this.tool10.TabIndex = 202;
            this.tool10.Visible = false;
            // 
            // tool9
            // 
            this.tool9.BitsOnly = false;
            this.tool9.Location = new System.Drawing.Point(0, 176);
            this.tool9.Margin = new System.Windows.Forms.Padding(0);
            this.tool9.Name = "tool9";
            this.tool9.Size = new System.Drawing.Size(316, 22);
            this.tool9.TabIndex = 201;
            this.tool9.Visible = false;
            // 
            // tool8
            // 
            this.tool8.BitsOnly = false;
            this.tool8.Location = new System.Drawing.Point(0, 154);
            this.tool8.Margin = new System.Windows.Forms.Padding(0);
            this.tool8.Name = "tool8";
            this.tool8.Size = new System.Drawing.Size(316, 22);
            this.tool8.TabIndex = 200;
            this.tool8.Visible = false;
            // 
            // tool7
            // 
            this.tool7.BitsOnly = false;
            this.tool7.Location = new System.Drawing.Point(0, 132);
            this.tool7.Margin = new System.Windows.Forms.Padding(0);
            this.tool7.Name = "tool7";
            this.tool7.Size = new System.Drawing.Size(316, 22);
            this.tool7.TabIndex = 199;
            this.tool7.Visible = false;
            // 
            // tool6
            // 
            this.tool6.BitsOnly = false;
            this.tool6.Location = new System.Drawing.Point(0, 110);
            this.tool6.Margin = new System.Windows.Forms.Padding(0);
            this.tool6.Name = "tool6";
            this.tool6.Size = new System.Drawing.Size(316, 22);
            this.tool6.TabIndex = 198;
            this.tool6.Visible = false;
            // 
            // tool5
            // 
            this.tool5.BitsOnly = false;
            this.tool5.Location = new System.Drawing.Point(0, 88);
            this.tool5.Margin = new System.Windows.Forms.Padding(0);
            this.tool5.Name = "tool5";
            this.tool5.Size = new System.Drawing.Size(316, 22);
            this.tool5.TabIndex = 197;
            this.tool5.Visible = false;
            // 
            // tool4
            // 
            this.tool4.BitsOnly = false;
            this.tool4.Location = new System.Drawing.Point(0, 66);
            this.tool4.Margin = new System.Windows.Forms.Padding(0);
            this.tool4.Name = "tool4";
            this.tool4.Size = new System.Drawing.Size(316, 22);
            this.tool4.TabIndex = 196;
            this.tool4.Visible = false;
            // 
            // tool3
            // 
            this.tool3.BitsOnly = false;
            this.tool3.Location = new System.Drawing.Point(0, 44);
            this.tool3.Margin = new System.Windows.Forms.Padding(0);
            this.tool3.Name = "tool3";
            this.tool3.Size = new System.Drawing.Size(316, 22);
            this.tool3.TabIndex = 195;
            this.tool3.Visible = false;
            // 
            // tool2
            // 
            this.tool2.BitsOnly = false;
            this.tool2.Location = new System.Drawing.Point(0, 22);
            this.tool2.Margin = new System.Windows.Forms.Padding(0);
            this.tool2.Name = "tool2";
            this.tool2.Size = new System.Drawing.Size(316, 22);
            this.tool2.TabIndex = 194;
            this.tool2.Visible = false;
            // 
            // tool1
            // 
            this.tool1.BitsOnly = false;
            this.tool1.Location = new System.Drawing.Point(0, 0);
            this.tool1.Margin = new System.Windows.Forms.Padding(0);
            this.tool1.Name = "tool1";
            this.tool1.Size = new System.Drawing.Size(316, 22);
            this.tool1.TabIndex = 193;
            // 
            // modbusTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tool16);
            this.Controls.Add(this.tool15);
            this.Controls.Add(this.tool14);
            this.Controls.Add(this.tool13);
            this.Controls.Add(this.tool12);
            this.Controls.Add(this.tool11);
            this.Controls.Add(this.tool10);
            this.Controls.Add(this.tool9);
            this.Controls.Add(this.tool8);
            this.Controls.Add(this.tool7);
            this.Controls.Add(this.tool6);
            this.Controls.Add(this.tool5);
            this.Controls.Add(this.tool4);
            this.Controls.Add(this.tool3);
            this.Controls.Add(this.tool2);
            this.Controls.Add(this.tool1);
            this.Controls.Add(this.vScrollBar2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "modbusTools";
            this.Size = new System.Drawing.Size(337, 355);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Switching modes relays out every row and moves the scroll bar to the new right edge.
        /// </summary>
        public bool BitsOnly
        {
            get
            {
                return bBitsOnly;
            }
            set
            {
                // Bit mode: each row gets BitsOnly, then the writable box is moved to sit right of
                // the start field with a gap one scroll bar wide.
                if (value)
                {
                    // Only the height of 27 survives; the width set here is replaced a few lines
                    // below by the computed row width.
                    Size toolSize = new Size();
                    toolSize.Height = 27;
                    toolSize.Width = 344;

                    int iScrollBarWidth = vScrollBar2.Width;

                    for (int i = alTools.Count - 1; i >= 0; i--)
                    {
                        modbusTool tool = (modbusTool)alTools[i];

                        tool.BitsOnly = true;
                        tool.Size = toolSize;
                        tool.cbWritable.Location = new Point(tool.udStart.Location.X + tool.udStart.Width + iScrollBarWidth, tool.cbWritable.Location.Y);
                        // Row width covers the tag picker plus the writable box's right edge.
                        tool.Width = tool.tp.Width + tool.cbWritable.Location.X + tool.cbWritable.Width;
                    }
                }
                else
                {
                    // Full mode keeps the writable box where the row lays it out and recomputes
                    // the width the same way.
                    Size toolSize = new Size();
                    toolSize.Height = 27;
                    toolSize.Width = 394;

                    for (int i = 0; i < alTools.Count; i++)
                    {
                        modbusTool tool = (modbusTool)alTools[i];

                        tool.BitsOnly = false;
                        tool.Size = toolSize;
                        tool.Width = tool.tp.Width + tool.cbWritable.Location.X + tool.cbWritable.Width;
                    }
                }

                // Scroll bar position comes from the first row, assuming every row has the same
                // layout.
                modbusTool firstTool = (modbusTool)alTools[0];
                // Places the bar so its right edge sits 23 pixels past the computed row width.
                vScrollBar2.Location = new Point(firstTool.tp.Width + firstTool.cbWritable.Location.X + firstTool.cbWritable.Width + 23 - vScrollBar2.Width, 0);

                // Stored last, after the layout, which reads only the argument value.
                bBitsOnly = value;
            }
        }

        /// <summary>
        /// Passed to each row in the dictConns setter, so assign it before dictConns.
        /// </summary>
        public ValidTypes validTypes
        {
            get { return myValidTypes; }
            set { myValidTypes = value; }
        }

        /// <summary>
        /// Also passed to the rows by the dictConns setter; set it first for the rows to get it.
        /// </summary>
        public IPAddress ipAddress
        {
            get { return myIPAddress; }
            set { myIPAddress = value; }
        }

        /// <summary>
        /// Assigning a dictionary re-initialises every row's tag picker with it, using the current
        /// validTypes, IP address and parent form.
        /// </summary>
        public dictionaryConnections dictConns
        {
            get
            {
                return myDictConns;
            }
            set
            {
                myDictConns = value;

                for (int i = 0; i < alTools.Count; i++)
                {
                    ((modbusTool)alTools[i]).tp.initialData(myDictConns, myValidTypes, true, false, myIPAddress, "", true, Form1Parent);
                }
            }
        }

        /// <summary>
        /// Keeps the connection's start in step with the row's numeric field, then refreshes the
        /// end number and the range and overlap marks.
        /// </summary>
        private void modbusTools_eventModbusUDStartValueChange(int iNumber)
        {
            // The row's current tag text is the dictionary key; unknown tags get no start update.
            string sKey = ((modbusTool)alTools[iNumber]).tp.cb.Text;
            if (myDictConns.dict.ContainsKey(sKey))
            {
                connection conn = myDictConns.dict[sKey];

                conn.iModbusStart = (int)((modbusTool)alTools[iNumber]).udStart.Value;
            }
            updateEndNumber(((modbusTool)alTools[iNumber]).tp.cb.Text, iNumber);

            // Re-validation runs after the end is updated so the end check sees the new value.
            checkForOverlapErrors(iNumber);
        }

        /// <summary>
        /// Leaving the box ends the rename tracking begun in cb_Enter.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            bTagNameEntered = false;
        }

        /// <summary>
        /// Records the tag about to be edited, but only a known tag not painted invalid, so a
        /// rename can release its numbers.
        /// </summary>
        private void cb_Enter(object sender, EventArgs e)
        {
            bJustEntered = true;

            ComboBox cb = ((ComboBox)sender);

            if ((myDictConns.dict.ContainsKey(cb.Text)) && (cb.BackColor != ValidTypes.getColor(ValidTypes.myColors.invalid)))
            {
                bTagNameEntered = true;
                sTagChanging = cb.Text;
            }
        }

        /// <summary>
        /// Marks the row's tag picker invalid when its non-empty name already appears at another
        /// list position.
        /// </summary>
        private void CheckForDuplicateTag(int iNumber, string sValue)
        {
            string sNotValid = "";

            if (string.Compare(sValue, "") != 0)
            {
                for (int i = 0; i < alModbusConnectionNames.Count; i++)
                {
                    // Skips this row's own entry, found by adding the scroll offset: row 3 at
                    // offset 10 is list index 13.
                    if ((i != (iNumber + iOldValue)) && (string.Compare((string)alModbusConnectionNames[i], sValue) == 0))
                        sNotValid = sValue + " is already assigned a Modbus Number";
                }
            }

            // Only the error text is cleared on success; the combo box colour is left as it is.
            if (string.Compare(sNotValid, "") != 0)
            {
                ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).tp, sNotValid);

                ((modbusTool)alTools[iNumber]).tp.cb.BackColor = ValidTypes.getColor(ValidTypes.myColors.invalid);
                return;
            }
            else
            {
                ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).tp, "");
            }
        }

        /// <summary>
        /// Gives a newly named row the lowest free start number, or hides its start field when the
        /// row has an error or no name.
        /// </summary>
        private void assignNextAddress(int iNumber, string sValue)
        {
            // Runs only when the tag picker shows no error text and a name is present.
            if ((string.Compare(((modbusTool)alTools[iNumber]).errorProvider1.GetError(((modbusTool)alTools[iNumber]).tp), "") == 0) &&
                (string.Compare(sValue, "") != 0))
            {
                bool bRoomFor2 = false;

                // Looks the connection up by the picker's address data rather than the combo text.
                connection conn = myDictConns.dict[((modbusTool)alTools[iNumber]).tp.myTPData.sAddress];

                // Float and 32-bit integer connections span two numbers, so they need two free
                // numbers in a row.
                switch (conn.dataType)
                {
                    case dataTypes._float:
                    case dataTypes._i32:
                        bRoomFor2 = true;
                        break;
                }

                int i = getNextAvailableModbusNumber(bRoomFor2, sValue);

                ((modbusTool)alTools[iNumber]).udStart.Visible = true;
                ((modbusTool)alTools[iNumber]).udStart.Value = i;
            }
            else
            {
                ((modbusTool)alTools[iNumber]).udStart.Visible = false;
                ((modbusTool)alTools[iNumber]).tbEnd.Text = "";
            }
        }

        /// <summary>
        /// Runs when a row's tag text is committed: shows or clears the row, checks duplicates,
        /// sets the start, then recomputes the end and re-validates.
        /// </summary>
        private void modbusTools_eventModbusTextCommit(int iNumber, string sValue)
        {
            // Whether the start field was already showing before this commit; if not, the row is
            // new and gets an address assigned.
            bool bSameValue = ((modbusTool)alTools[iNumber]).udStart.Visible;
            bool bInAltTextAlteredButNotBlank = false;

            // A blank name clears the row's writable flag, hides the start and empties the end.
            if (string.Compare(sValue, "") == 0)
            {
                ((modbusTool)alTools[iNumber]).cbWritable.Checked = false;
                ((modbusTool)alTools[iNumber]).udStart.Visible = false;
                ((modbusTool)alTools[iNumber]).tbEnd.Text = "";
            }
            else
            {
                ((modbusTool)alTools[iNumber]).udStart.Visible = true;
                bInAltTextAlteredButNotBlank = true;
            }

            // Duplicate checks are skipped while loading or reloading, when names are written
            // programmatically.
            if ((bInsideTimer == false) && (bAddressAltering == false) && (bLoadingInitialData == false))
            {
                CheckForDuplicateTag(iNumber, sValue);
            }

            // New non-blank row outside loading: pick the next free number. In every other case
            // the field's current value is copied into the connection.
            if ((bSameValue == false) && (bInAltTextAlteredButNotBlank != false) && bLoadingInitialData == false)
            {
                assignNextAddress(iNumber, sValue);
            }
            else
            {
                string sKey = ((modbusTool)alTools[iNumber]).tp.cb.Text;
                if (myDictConns.dict.ContainsKey(sKey))
                {
                    myDictConns.dict[sKey].iModbusStart = (int)((modbusTool)alTools[iNumber]).udStart.Value;
                }
            }

            // Recompute the end from the connection's stored start, then run the address handler
            // for range and overlap checks.
            updateEndNumber(((modbusTool)alTools[iNumber]).tp.cb.Text, iNumber);

            modbusTools_eventModbusAddressAltered(iNumber);
        }

        /// <summary>
        /// Sets a connection's end from its start: float and 32-bit integer end at start + 1, other
        /// types at start, in full mode only.
        /// </summary>
        private void updateEndNumber(string sKey, int iModbusToolNumber)
        {
            // In bit mode, and for names not in the dictionary, the end field is left alone.
            if ((bBitsOnly == false) && (myDictConns.dict.ContainsKey(sKey)))
            {
                connection conn = myDictConns.dict[sKey];

                // Example: a float starting at 40 gets end 41; a 16-bit value starting at 40 gets
                // end 40.
                switch (conn.dataType)
                {
                    case dataTypes._float:
                    case dataTypes._i32:
                        ((modbusTool)alTools[iModbusToolNumber]).tbEnd.Text = (conn.iModbusStart + 1).ToString();

                        string sNumber = ((modbusTool)alTools[iModbusToolNumber]).tbEnd.Text;
                        int iNumber = -1;

                        // The end is parsed back from the text just written, so iModbusEnd matches
                        // what the row displays.
                        if (int.TryParse(sNumber, out iNumber))
                        {
                            conn.iModbusEnd = iNumber;
                        }
                        break;
                    default:
                        ((modbusTool)alTools[iModbusToolNumber]).tbEnd.Text = conn.iModbusStart.ToString();

                        sNumber = ((modbusTool)alTools[iModbusToolNumber]).tbEnd.Text;
                        iNumber = -1;

                        if (int.TryParse(sNumber, out iNumber))
                        {
                            conn.iModbusEnd = iNumber;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reports whether a proposed number equals the start or end of any other listed
        /// connection.
        /// </summary>
        private bool getAddressOverlapErrorExists(int iNumber, int iProposedModbusAddresss)
        {
            // Entries with the same name as this row are skipped, so a tag never clashes with
            // itself.
            string sTagName = ((modbusTool)alTools[iNumber]).tp.cb.Text;
            bool bOverlap = false;

            for (int i = 0; i < alModbusConnectionNames.Count; i++)
            {
                string sCurrentKey = (string)alModbusConnectionNames[i];

                if (string.Compare(sTagName, sCurrentKey) != 0)
                {
                    if (myDictConns.dict.ContainsKey(sCurrentKey))
                    {
                        connection conn = myDictConns.dict[sCurrentKey];

                        // Only the two endpoints are compared, not the numbers between them.
                        if ((conn.iModbusStart == iProposedModbusAddresss) ||
                            (conn.iModbusEnd == iProposedModbusAddresss))
                        {
                            bOverlap = true;
                            break;
                        }
                    }
                }
            }

            // Returns at the first clash; false when no other listed connection uses the number.
            return bOverlap;
        }

        /// <summary>
        /// Recomputes the end from the start field's value and re-runs the overlap check after a
        /// start change.
        /// </summary>
        private void modbusTools_eventModbusAddressAltered(int iNumber)
        {
            // End recompute is skipped in bit mode, while loading and during the timer reload.
            if ((bInsideTimer == false) && (bLoadingInitialData == false) && (bBitsOnly == false))
            {
                string sKey = ((modbusTool)alTools[iNumber]).tp.cb.Text;
                // Uses the field's value, not the connection's stored start, which may not be
                // updated yet.
                int iProposedModbusAddresss = (int)((modbusTool)alTools[iNumber]).udStart.Value;

                if (myDictConns.dict.ContainsKey(sKey))
                {
                    connection conn = myDictConns.dict[sKey];

                    // Same rule as updateEndNumber: two-number types end at start + 1, others at
                    // start.
                    switch (conn.dataType)
                    {
                        case dataTypes._float:
                        case dataTypes._i32:
                            ((modbusTool)alTools[iNumber]).tbEnd.Text = (iProposedModbusAddresss + 1).ToString();

                            string sNumber = ((modbusTool)alTools[iNumber]).tbEnd.Text;
                            int iEndNumber = -1;

                            if (int.TryParse(sNumber, out iEndNumber))
                            {
                                myDictConns.dict[sKey].iModbusEnd = iEndNumber;
                            }
                            break;
                        default:
                            ((modbusTool)alTools[iNumber]).tbEnd.Text = iProposedModbusAddresss.ToString();

                            sNumber = ((modbusTool)alTools[iNumber]).tbEnd.Text;
                            iEndNumber = -1;

                            if (int.TryParse(sNumber, out iEndNumber))
                            {
                                myDictConns.dict[sKey].iModbusEnd = iEndNumber;
                            }
                            break;
                    }
                }
            }

            // Overlap marks are not refreshed during the timer reload.
            if ((bInsideTimer == false) && (bAddressAltering == false))
            {
                checkForOverlapErrors(iNumber);

            }
        }

        // iNumber is current position -- 0 - 15
        public void checkForOverlapErrors(int iNumber)
        {
            // Marks the start and end fields of row iNumber valid or invalid and, when the start
            // is valid, stores it in the connection and restores its writable flag.
            string sEnd = ((modbusTool)alTools[iNumber]).tbEnd.Text;
            int iStart = (int)((modbusTool)alTools[iNumber]).udStart.Value;
            int iEnd = -1;

            string sStartError = "";
            string sEndError = "";

            // A row with no tag name gets neither error and is painted with the optional colour.
            if (string.Compare( ((modbusTool)alTools[iNumber]).tp.cb.Text, "") != 0)
            {
                bool bOverLap = getAddressOverlapErrorExists(iNumber, iStart);

                if (bOverLap)
                    sStartError = "Start Address overlaps another Tag's Address. Adjust Start Address to correct";

                // Checked after the overlap test, so an out-of-range start shows the range message
                // even when it also overlaps.
                if ((iStart < 1) || (iStart > 1000))
                    sStartError = "Start Address must be between 1 and 1000";

                // Bit rows have no end to check.
                if (bBitsOnly == false)
                {
                    // An end that is blank or not a number counts as out of range.
                    if (int.TryParse(sEnd, out iEnd))
                    {
                        bool bOverLap2 = getAddressOverlapErrorExists(iNumber, iEnd);

                        if (bOverLap2)
                            sEndError = "End Address overlaps another Tag's Address. Adjust Start Address to correct";

                        if ((iEnd < 1) || (iEnd > 1000))
                            sEndError = "End Address must be between 1 and 1000";
                    }
                    else
                        sEndError = "End Address must be between 1 and 1000";
                }
                // An invalid start also unticks the writable box, so a bad address is never left
                // marked writable.
                if (string.Compare(sStartError, "") != 0)
                {
                    ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).udStart, sStartError);

                    ((modbusTool)alTools[iNumber]).udStart.BackColor = ValidTypes.getColor(ValidTypes.myColors.invalid);
                    ((modbusTool)alTools[iNumber]).cbWritable.Checked = false;
                }
                else
                {
                    ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).udStart, "");

                    ((modbusTool)alTools[iNumber]).udStart.BackColor = ValidTypes.getColor(ValidTypes.myColors.valid);

                    // A valid start is written back to the connection, and the writable box then
                    // shows the connection's stored flag.
                    string sKey = ((modbusTool)alTools[iNumber]).tp.cb.Text;

                    if (myDictConns.dict.ContainsKey(sKey))
                    {
                        myDictConns.dict[sKey].iModbusStart = iStart;
                        ((modbusTool)alTools[iNumber]).cbWritable.Checked = myDictConns.dict[sKey].bRemoteWritable;
                    }
                    else
                    {
                        ((modbusTool)alTools[iNumber]).cbWritable.Checked = false;
                    }
                }

                // The end field is marked on its own; its error does not change the writable box.
                if (string.Compare(sEndError, "") != 0)
                {
                    ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).tbEnd, sEndError);

                    ((modbusTool)alTools[iNumber]).tbEnd.BackColor = ValidTypes.getColor(ValidTypes.myColors.invalid);
                }
                else
                {
                    ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).tbEnd, "");

                    ((modbusTool)alTools[iNumber]).tbEnd.BackColor = ValidTypes.getColor(ValidTypes.myColors.valid);
                }
            }
            else
            {
                ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).udStart, "");
                ((modbusTool)alTools[iNumber]).udStart.BackColor = ValidTypes.getColor(ValidTypes.myColors.optional);
                ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).udStart, "");
                ((modbusTool)alTools[iNumber]).udStart.BackColor = ValidTypes.getColor(ValidTypes.myColors.optional);
                ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).tbEnd, "");
                ((modbusTool)alTools[iNumber]).tbEnd.BackColor = ValidTypes.getColor(ValidTypes.myColors.optional);
            }
        }

        /// <summary>
        /// Maps a list position to its connection through the dictionary's GetConn lookup.
        /// </summary>
        public connection getConnFromIndex(int iIndex)
        {
            string sKey = (string)alModbusConnectionNames[iIndex];
            connection conn = myDictConns.GetConn(sKey);
            return conn;
        }

        /// <summary>
        /// Handles live text edits in a row: releases a renamed tag's numbers, updates the name
        /// list and refreshes which rows show.
        /// </summary>
        private void modbusTools_eventModbusTextAltered(int iNumber, string sValue)
        {
            // Typing away from the tag recorded on entry resets that connection's start and end to
            // -1, freeing its numbers.
            if (bTagNameEntered)
            {
                if (string.Compare(sValue, sTagChanging) != 0)
                {
                    connection conn = myDictConns.dict[sTagChanging];
                    conn.iModbusStart = -1;
                    conn.iModbusEnd = -1;
                }

                // If the new text is itself a known, valid tag, tracking moves to it, so further
                // edits free this tag instead.
                if ((myDictConns.dict.ContainsKey(sValue)) && (((modbusTool)alTools[iNumber]).tp.cb.BackColor != ValidTypes.getColor(ValidTypes.myColors.invalid)))
                {
                    bTagNameEntered = true;
                    sTagChanging = sValue;
                }
            }

            // Duplicate check is skipped while loading, reloading or during address edits.
            if ((bInsideTimer == false) && (bAddressAltering == false) && (bLoadingInitialData == false))
            {
                CheckForDuplicateTag(iNumber, sValue);
            }

            ((modbusTool)alTools[iNumber]).errorProvider1.SetError(((modbusTool)alTools[iNumber]).tp, "");

            // List updates are skipped during layout, reload and loading, when text changes come
            // from the code itself.
            if (bInSetToolLocations == false && bInsideTimer == false && bLoadingInitialData == false)
            {
                // Row text is stored at its list position; a row past the end of the list appends
                // its name unless blank.
                if (alModbusConnectionNames.Count > iNumber + iOldValue)
                {
                    alModbusConnectionNames[iNumber + iOldValue] = sValue;
                }
                else
                {
                    if (string.Compare(sValue, "") != 0)
                    {
                        alModbusConnectionNames.Add(sValue);
                    }
                }

                // Trims blank entries from the end only: [A,B,""] becomes [A,B], but [A,"",C]
                // keeps its gap.
                for (int i = alModbusConnectionNames.Count - 1; i >= 0; i--)
                {
                    if (string.Compare((string)alModbusConnectionNames[i], "") != 0)
                        break;

                    alModbusConnectionNames.RemoveAt(i);
                }
            }

            // Re-layout after any edit so one blank row stays available after the last name.
            setToolLocations();

            bJustEntered = false;
        }

        /// <summary>
        /// Returns the stored start for a connection name, using GetConn.
        /// </summary>
        public int getModbusStart(string sConn)
        {
            connection conn = myDictConns.GetConn(sConn);
            return conn.iModbusStart;
        }

        /// <summary>
        /// Returns the stored end for a connection name, using GetConn.
        /// </summary>
        public int getModbusEnd(string sConn)
        {
            connection conn = myDictConns.GetConn(sConn);
            return conn.iModbusEnd;
        }

        /// <summary>
        /// Builds the name list sorted by start number, then fills the rows from the top.
        /// </summary>
        public void addInitialData()
        {
            ArrayList myKeys = new ArrayList();

            // Keys are copied first so the nested scan below reads a fixed key order.
            foreach (KeyValuePair<string, connection> kvp in myDictConns.dict)
            {
                myKeys.Add(kvp.Key);
            }

            // For each number 0 to 1000, the first matching connection is listed; a second
            // connection with the same start is not, nor is any start outside that range.
            for (int i = 0; i <= iModbusNumberMax; i++)
            {
                for (int j = 0; j < myKeys.Count; j++)
                {
                    // Bit mode lists only bit connections; full mode lists only non-bit ones.
                    if (bBitsOnly)
                    {
                        if ((myDictConns.dict[(string)myKeys[j]].dataType == dataTypes._bit) &&
                        (myDictConns.dict[(string)myKeys[j]].iModbusStart == i))
                        {
                            alModbusConnectionNames.Add((string)myKeys[j]);
                            break;
                        }
                    }
                    else
                    {
                        if ((myDictConns.dict[(string)myKeys[j]].dataType != dataTypes._bit) &&
                            (myDictConns.dict[(string)myKeys[j]].iModbusStart == i))
                        {
                            alModbusConnectionNames.Add((string)myKeys[j]);
                            break;
                        }
                    }
                }
            }

            // Shows the first window, offset 0.
            loadValues(0);
        }

        /// <summary>
        /// Fills the 16 rows with list entries starting at iStartAddress and clears the visible
        /// rows past the last filled one.
        /// </summary>
        public void loadValues(int iStartAddress)
        {
            int iCountAdded = 0;

            for (int i = iStartAddress; i < alModbusConnectionNames.Count; i++)
            {
                // Ends at 16 after a full window, which makes the clearing loop below skip;
                // otherwise it ends at the last filled row's index.
                iCountAdded = i - iStartAddress;

                // At most 16 rows: offset 5 shows entries 5 to 20.
                if (i == (iStartAddress + 16))
                    break;

                string sKey = (string)alModbusConnectionNames[i];

                // Set before writing the combo text so the text handlers treat the change as a
                // load.
                bLoadingInitialData = true;

                ((modbusTool)alTools[i - iStartAddress]).tp.cb.Text = (string)alModbusConnectionNames[i];

                // Known names load writable, end and start from the connection; the end shown is
                // the stored end, not a recomputed one.
                if (myDictConns.dict.ContainsKey(sKey))
                {
                    ((modbusTool)alTools[i - iStartAddress]).cbWritable.Checked = myDictConns.dict[sKey].bRemoteWritable;
                    ((modbusTool)alTools[i - iStartAddress]).tbEnd.Text = myDictConns.dict[sKey].iModbusEnd.ToString();

                    ((modbusTool)alTools[i - iStartAddress]).udStart.Visible = true;
                    ((modbusTool)alTools[i - iStartAddress]).udStart.Value = myDictConns.dict[sKey].iModbusStart;

                    ((modbusTool)alTools[i - iStartAddress]).tp.commitChanges();

                    // Cleared after commitChanges, so any events it raises are also treated as
                    // loading.
                    bLoadingInitialData = false;
                }
                else
                {
                    ((modbusTool)alTools[i - iStartAddress]).cbWritable.Checked = false;
                    ((modbusTool)alTools[i - iStartAddress]).tbEnd.Text = "";

                    ((modbusTool)alTools[i - iStartAddress]).udStart.Visible = false;

                    bLoadingInitialData = false;
                }
            }

            // Blanks the still-visible rows that received no entry in this window.
            for (int i = iCountAdded + 1; i < 16; i++)
            {
                if (((modbusTool)alTools[i]).Visible)
                {
                    // Clearing the text under the loading flag keeps the handlers from editing the
                    // name list.
                    bLoadingInitialData = true;

                    ((modbusTool)alTools[i]).cbWritable.Checked = false;
                    ((modbusTool)alTools[i]).tp.cb.Text = "";
                    ((modbusTool)alTools[i]).tbEnd.Text = "";

                    bLoadingInitialData = false;

                    ((modbusTool)alTools[i]).udStart.Visible = false;
                }
            }
        }

        /// <summary>
        /// This function is here to show/clear the values when needed
        /// It is needed when I actually update the first 15 or 16 values
        /// </summary>
        public void setToolLocations()
        {
            // Guards the text-altered handler, since showing a row can raise events on it.
            bInSetToolLocations = true;
            int iCountAdded = 0;

            // Shows one row per name plus one blank entry row, at most 16: 3 names make rows 0 to
            // 3 visible.
            for (int i = 0; i < alModbusConnectionNames.Count + 1; i++)
            {
                if (i > 15)
                    break;

                iCountAdded++;

                bool bVisibleChange = false;

                if (((modbusTool)alTools[i]).Visible == false)
                    bVisibleChange = true;

                ((modbusTool)alTools[i]).Visible = true;

                if (bVisibleChange)
                {
                    ((modbusTool)alTools[i]).BringToFront();
                }
            }

            // Hides the rest; with 15 or more names this loop does not run.
            for (int i = alModbusConnectionNames.Count + 1; i < 16; i++)
            {
                ((modbusTool)alTools[i]).Visible = false;
            }

            // Scroll bar appears from 16 names on.
            if (alModbusConnectionNames.Count > 15)
            {
                vScrollBar2.Visible = true;
                // With the default LargeChange of 10 and 20 names, Maximum is 14, so the user can
                // scroll to 5 (Maximum minus LargeChange plus 1), which shows names 5 to 19 and a
                // blank row.
                vScrollBar2.Maximum = alModbusConnectionNames.Count - vScrollBar2.LargeChange + 4;
            }
            else
            {
                // Resets the offset to 0 when the list fits without scrolling.
                vScrollBar2.Value = 0;
                vScrollBar2.Visible = false;
            }

            bInSetToolLocations = false;
        }

        /// <summary>
        /// Scrolling only arms the timer; the reload happens on its tick, so several value changes
        /// between ticks lead to one reload.
        /// </summary>
        private void vScrollBar2_ValueChanged(object sender, EventArgs e)
        {
            if (bInsideTimer == false)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Finds the lowest free number from 1 to 1000, or the lower of two free numbers in a row
        /// when bRoomFor2 is set; returns -1 if none fits.
        /// </summary>
        public int getNextAvailableModbusNumber(bool bRoomFor2, string sValue)
        {
            // Holds the last free number seen in two-number mode; -1 never equals i - 1 for i of 1
            // or more.
            int ibRoomFor2_NumberToReturn = -1;

            for (int i = 1; i <= 1000; i++)
            {
                bool bValueFound = false;

                for (int j = 0; j < alModbusConnectionNames.Count; j++)
                {
                    // The connection being assigned is skipped, so its own old numbers count as
                    // free.
                    if (string.Compare(sValue, (string)alModbusConnectionNames[j]) != 0)
                    {
                        // Bit mode treats only the start as used; full mode treats the whole start
                        // to end span as used.
                        if (bBitsOnly)
                        {
                            if (getConnFromIndex(j).iModbusStart == i)
                            {
                                bValueFound = true;
                                break;
                            }
                        }
                        else
                        {
                            if ((i >= getConnFromIndex(j).iModbusStart) &&
                            (i <= getConnFromIndex(j).iModbusEnd))
                            {
                                bValueFound = true;
                                break;
                            }
                        }
                    }
                }

                // Example with two-number mode: 1 and 2 used, 3 free, 4 used, 5 and 6 free gives
                // 5, since 3 has no free partner.
                if (bValueFound == false)
                {
                    if (bRoomFor2)
                    {
                        // Returns the earlier number once the number just before this free one was
                        // also free.
                        if (ibRoomFor2_NumberToReturn == (i - 1))
                        {
                            return ibRoomFor2_NumberToReturn;
                        }
                        else
                        {
                            ibRoomFor2_NumberToReturn = i;
                        }
                    }
                    else
                    {
                        return i;
                    }
                }
            }
            // No free number, or no free pair, within 1 to 1000.
            return -1;
        }

        /// <summary>
        /// Commits and re-checks every visible row, then asks each row's tag picker for validity;
        /// false if any check fails.
        /// </summary>
        public bool GetValid()
        {
            bool bValid = true;

            // Only visible rows are committed and checked by colour.
            for (int i = 0; i < alTools.Count; i++)
            {
                if (((modbusTool)alTools[i]).Visible)
                {
                    ((modbusTool)alTools[i]).tp.commitChanges();

                    // Cleared so text events raised by later commits are not taken as a rename
                    // that resets a tag's numbers to -1.
                    bTagNameEntered = false;
                    // Runs the commit handler as if the user had committed the text. Inside the
                    // timer its duplicate and overlap checks are skipped, so colours from earlier
                    // checks decide.
                    modbusTools_eventModbusTextCommit(i, ((modbusTool)alTools[i]).tp.cb.Text);

                    // A row fails if its start or end is painted invalid.
                    if ((((modbusTool)alTools[i]).udStart.BackColor == ValidTypes.getColor(ValidTypes.myColors.invalid)) ||
                        (((modbusTool)alTools[i]).tbEnd.BackColor == ValidTypes.getColor(ValidTypes.myColors.invalid)))
                    {
                        bValid = false;
                    }
                }
            }

            // Tag validity is asked of all 16 rows, hidden ones included.
            for (int i = 0; i < 16; i++)
            {
                if (alTools.Count >= i + 1)
                {
                    bool bValid2 = ((modbusTool)alTools[i]).tp.getTagValid();
                    if (bValid2 == false)
                    {
                        bValid = false;
                    }
                }
            }

            return bValid;
        }

        /// <summary>
        /// Applies a scroll only when the current window is valid; otherwise it moves the bar back.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (bInsideTimer == false)
            {
                // Disabled at once so one scroll leads to one reload.
                timer1.Enabled = false;

                // Set before GetValid so the handlers it triggers skip their checks, and so
                // setting the bar back below does not arm the timer again.
                bInsideTimer = true;

                bool bValid = GetValid();

                // The new bar value becomes the offset used by the row handlers, and the rows are
                // reloaded from it.
                if (bValid)
                {
                    iOldValue = vScrollBar2.Value;
                    loadValues(iOldValue);
                }
                else
                {
                    // Moves the bar back to the offset still shown, so bar and rows stay in step.
                    vScrollBar2.Value = iOldValue;
                    MessageBox.Show("Correct error before scrolling");
                }

                bInsideTimer = false;
            }
        }
    }
}
