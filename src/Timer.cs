/*
 * Edits the timer or real-time-clock settings held in a cell's TimerData. The constructor loads
 * those settings into radio buttons and tag pickers, and the OK path writes the choices back.
 * Timer mode uses one picker plus a Start, Pause or Reset command. Clock mode uses seven pickers,
 * year through day of week, and Read or Set decides which ValidTypes they accept and whether the
 * day-of-week row is shown. The pickers work against dictTagsLocal, which is passed to
 * commitDictChanges only after validation succeeds; after saving, the cell's drawn height is
 * recomputed and the form closes, while Cancel or Escape only closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;


namespace Renrorio
{
    public class Timer : Form
    {
        TimerData myTimerData = new TimerData();
        /// <summary>
        /// Accepted types for the timer picker, filled from TimerData.getVTTimerValue in the
        /// constructor.
        /// </summary>
        ValidTypes vtTimer = new ValidTypes();
        /// <summary>
        /// vtClockSet and vtClockRead are the two type sets the clock pickers switch between; which
        /// one is live depends on the Read/Set radio.
        /// </summary>
        ValidTypes vtClockSet = new ValidTypes();
        ValidTypes vtClockRead = new ValidTypes();

        /// <summary>
        /// Replaced in the constructor by the cell's specific object, so the assignments in
        /// okFunction change the cell's own TimerData in place.
        /// </summary>
        TimerData parentTimer = new TimerData();
        /// <summary>
        /// All eight pickers, including hidden ones, go through cell.validateFunction together on
        /// OK.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();
        /// <summary>
        /// The seven clock pickers only, in year-to-day-of-week order; rbClockTypeChanged walks
        /// this list to reinitialise them.
        /// </summary>
        ArrayList alClockData = new ArrayList();
        /// <summary>
        /// Every picker is initialised with this dictionary rather than the form's own. okFunction
        /// hands both to commitDictChanges, and the cancel path never makes that call.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        public Timer(cell inputCell, Form2 inputForm2)
        {
            parentCell = inputCell;
            parentTimer = (TimerData)inputCell.specific;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            // form2Parent must be set before InitializeComponent and the radio assignments below,
            // because setting Checked raises CheckedChanged and rbClockTypeChanged reads
            // form2Parent.
            form2Parent = inputForm2;
            InitializeComponent();

            // Setting either radio raises CheckedChanged, and rbTypeChanged then shows flowTimer
            // or flowClock. The designer leaves both panels hidden.
            if (parentTimer.myType == TimerData.Type.Clock)
                rbClock.Checked = true;
            else
                rbTimer.Checked = true;

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            label2.BackColor = System.Drawing.Color.Transparent;

            flowMain.BackColor = System.Drawing.Color.Transparent;
            flowTimer.BackColor = System.Drawing.Color.Transparent;
            flowClock.BackColor = System.Drawing.Color.Transparent;

            okCancelHelp1.clickCancel += okCancelHelp1_clickCancel;
            okCancelHelp1.clickHelp += okCancelHelp1_clickHelp;
            okCancelHelp1.clickOK += okCancelHelp1_clickOK;

            vtTimer = TimerData.getVTTimerValue();

            // The third argument is true when the parent form is a project or an embedded sub. The
            // starting text is the stored eKeyTimer rendered through Element.getText against the
            // local dictionary.
            tpTimerValue.initialData(dictTagsLocal,
                                  vtTimer,
                                  (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub),
                                  false,
                                  form2Parent.myParentForm.ipModule,
                                  Element.getText(parentTimer.eKeyTimer,true,dictTagsLocal),
                                  false,
                                  form2Parent.myParentForm);

            // An unmatched command leaves the designer default, rbStart, checked.
            switch (parentTimer.myTimerCommand)
            {
                case TimerData.TimerCommand.Start:
                    rbStart.Checked = true;
                    break;
                case TimerData.TimerCommand.Pause:
                    rbPause.Checked = true;
                    break;
                case TimerData.TimerCommand.Reset:
                    rbReset.Checked = true;
                    break;
            }

            tpTimerValue.eventUpdateTag += this.tpUpdateEvent;
            tpYear.eventUpdateTag += tpYear_eventUpdateTag;
            tpMonth.eventUpdateTag += tpMonth_eventUpdateTag;
            tpDay.eventUpdateTag += tpDay_eventUpdateTag;
            tpHour.eventUpdateTag += tpHour_eventUpdateTag;
            tpMinute.eventUpdateTag += tpMinute_eventUpdateTag;
            tpSecond.eventUpdateTag += tpSecond_eventUpdateTag;
            tpDayOfWeek.eventUpdateTag += tpDayOfWeek_eventUpdateTag;

            if(parentTimer.myType == TimerData.Type.Timer)
                rbTimer.Checked = true;
            else
                rbClock.Checked = true;

            alTPsForValidation.Add(tpTimerValue);
            alTPsForValidation.Add(tpYear);
            alTPsForValidation.Add(tpMonth);
            alTPsForValidation.Add(tpDay);
            alTPsForValidation.Add(tpHour);
            alTPsForValidation.Add(tpMinute);
            alTPsForValidation.Add(tpSecond);
            alTPsForValidation.Add(tpDayOfWeek);

            alClockData.Add(tpYear);
            alClockData.Add(tpMonth);
            alClockData.Add(tpDay);
            alClockData.Add(tpHour);
            alClockData.Add(tpMinute);
            alClockData.Add(tpSecond);
            alClockData.Add(tpDayOfWeek);


            vtClockRead = TimerData.getVTClockRead();
            vtClockSet = TimerData.getVTClockSet();

            // One type set serves all seven clock pickers; Set mode swaps it for vtClockSet.
            ValidTypes vtClockToUse = vtClockRead;

            if (parentTimer.myReadOrSet == TimerData.ReadOrSet.Set)
            {
                vtClockToUse = vtClockSet;
                // Checking this radio runs rbClockTypeChanged, which reinitialises the clock
                // pickers with empty text. The initialData calls below must come after it so the
                // stored values replace those blanks.
                rbClockSet.Checked = true;
            }
            else
                rbClockRead.Checked = true;



            // Each clock picker gets its stored element as starting text, with the same arguments
            // as the timer picker apart from the type set.
            tpYear.initialData(dictTagsLocal,
                      vtClockToUse,
                      (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub),
                      false,
                      form2Parent.myParentForm.ipModule,
                      Element.getText(parentTimer.eYear, true, dictTagsLocal),
                      false,
                      form2Parent.myParentForm);


            tpMonth.initialData(dictTagsLocal,
                      vtClockToUse,
                      (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub),
                      false,
                      form2Parent.myParentForm.ipModule,
                      Element.getText(parentTimer.eMonth, true, dictTagsLocal),
                      false,
                      form2Parent.myParentForm);


            tpDay.initialData(dictTagsLocal,
                      vtClockToUse,
                      (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub),
                      false,
                      form2Parent.myParentForm.ipModule,
                      Element.getText(parentTimer.eDay, true, dictTagsLocal),
                      false,
                      form2Parent.myParentForm);


            tpHour.initialData(dictTagsLocal,
                      vtClockToUse,
                      (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub),
                      false,
                      form2Parent.myParentForm.ipModule,
                      Element.getText(parentTimer.eHour, true, dictTagsLocal),
                      false,
                      form2Parent.myParentForm);

            tpMinute.initialData(dictTagsLocal,
                      vtClockToUse,
                      (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub),
                      false,
                      form2Parent.myParentForm.ipModule,
                      Element.getText(parentTimer.eMinute, true, dictTagsLocal),
                      false,
                      form2Parent.myParentForm);

            tpSecond.initialData(dictTagsLocal,
                      vtClockToUse,
                      (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub),
                      false,
                      form2Parent.myParentForm.ipModule,
                      Element.getText(parentTimer.eSecond, true, dictTagsLocal),
                      false,
                      form2Parent.myParentForm);

            tpDayOfWeek.initialData(dictTagsLocal,
                      vtClockToUse,
                      (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub),
                      false,
                      form2Parent.myParentForm.ipModule,
                      Element.getText(parentTimer.eDayOfWeek, true, dictTagsLocal),
                      false,
                      form2Parent.myParentForm);

            // Focus starts on the timer picker even when clock mode is showing.
            this.ActiveControl = tpTimerValue;
        }

        void tpDayOfWeek_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        void tpSecond_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        void tpMinute_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        void tpHour_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        void tpDay_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        void tpMonth_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        void tpYear_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        /// <summary>
        /// Escape runs the cancel handler, and returning true stops the key from reaching any other
        /// control. Other keys get the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return True to filter the keystroke
            if (keyData == Keys.Escape)
            {
                okCancelHelp1_clickCancel();
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }



        private void tpUpdateEvent(tagPicker inputTP, string sText)
        {

        }
        /// <summary>
        /// Only the timer picker is checked here, in either mode, before okFunction validates all
        /// eight. A false result leaves the form open with nothing saved.
        /// </summary>
        private void okCancelHelp1_clickOK()
        {
            if (tpTimerValue.getTagValid())
                okFunction();
        }
        /// <summary>
        /// On failed validation nothing is committed or written and the form stays open. On success
        /// the order is: commit the dictionary, write the TimerData fields, resize the cell, flag
        /// OK, close.
        /// </summary>
        private void okFunction()
        {
            if (cell.validateFunction(alTPsForValidation))
            {
                connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

                // Only the fields of the chosen mode are written. The other mode's stored fields
                // keep their earlier values.
                if (rbTimer.Checked)
                {
                    parentTimer.myType = TimerData.Type.Timer;
                    parentTimer.eKeyTimer = Element.transferTagPickerDataToElement(tpTimerValue.myTPData);

                    // If none of the three command radios is checked, the previous myTimerCommand
                    // stays.
                    if (rbStart.Checked)
                        parentTimer.myTimerCommand = TimerData.TimerCommand.Start;

                    else if (rbPause.Checked)
                        parentTimer.myTimerCommand = TimerData.TimerCommand.Pause;

                    else if (rbReset.Checked)
                        parentTimer.myTimerCommand = TimerData.TimerCommand.Reset;
                }
                else//clock
                {
                    parentTimer.myType = TimerData.Type.Clock;

                    // eDayOfWeek is written only in Read mode. In Set mode it keeps whatever it
                    // held before.
                    if (rbClockRead.Checked)
                    {
                        parentTimer.myReadOrSet = TimerData.ReadOrSet.Read;
                        parentTimer.eDayOfWeek = Element.transferTagPickerDataToElement(tpDayOfWeek.myTPData);
                    }

                    else
                        parentTimer.myReadOrSet = TimerData.ReadOrSet.Set;

                    parentTimer.eYear = Element.transferTagPickerDataToElement(tpYear.myTPData);
                    parentTimer.eMonth = Element.transferTagPickerDataToElement(tpMonth.myTPData);
                    parentTimer.eDay = Element.transferTagPickerDataToElement(tpDay.myTPData);
                    parentTimer.eHour = Element.transferTagPickerDataToElement(tpHour.myTPData);
                    parentTimer.eMinute = Element.transferTagPickerDataToElement(tpMinute.myTPData);
                    parentTimer.eSecond = Element.transferTagPickerDataToElement(tpSecond.myTPData);
                }


                // drawDetailsTimer needs a drawingCell wrapper and a Graphics to measure with. The
                // Graphics made from this form is disposed straight after the call.
                drawingCell myCell = new drawingCell();
                myCell.myCell = parentCell;
                Graphics formGraphics = this.CreateGraphics();

                // The returned height is stored as the cell's height override. It is measured in
                // name display and decimal format, with an empty ArrayList and the parent form's
                // type.
                parentCell.iCellHeightOverride = drawingMain.drawDetailsTimer(myCell, dictTagsLocal, formGraphics, new System.Collections.ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
                formGraphics.Dispose();

                // Only this path sets bPopupOK; Cancel, Escape and a failed validation leave it as
                // it was.
                form2Parent.bPopupOK = true;

                this.Close();
            }
        }

        private void okCancelHelp1_clickHelp()
        {
            // Opens a fixed help address through Process.Start, which hands it to the system's
            // default handler.
            System.Diagnostics.Process.Start("http://support.example/timer/");
        }
        private void okCancelHelp1_clickCancel()
        {
            this.Close();

        }
        private void tbTimerValue_TextChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        /// <summary>
        /// Paints the fade across the top on every repaint, sized to the current client area.
        /// </summary>
        private void Timer_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);

        }

      

        private void Timer_Load(object sender, EventArgs e)
        {

        }

        private void rbClock_CheckedChanged(object sender, EventArgs e)
        {
            rbTypeChanged();
        }

        private void rbTimer_CheckedChanged(object sender, EventArgs e)
        {
            rbTypeChanged();
        }

        /// <summary>
        /// Both type radios call this. One unchecks as the other checks, so it runs twice per
        /// switch, and each run reads the current state, giving the same result.
        /// </summary>
        private void rbTypeChanged()
        {
            if (rbTimer.Checked)
            {
                flowClock.Visible = false;
                flowTimer.Visible = true;
            }
            else
            {
                flowTimer.Visible = false;
                flowClock.Visible = true;
            }
        }

        private void rbClockSet_CheckedChanged(object sender, EventArgs e)
        {
            rbClockTypeChanged();
        }

        private void rbClockRead_CheckedChanged(object sender, EventArgs e)
        {
            rbClockTypeChanged();
        }

        /// <summary>
        /// Switching between Read and Set swaps the accepted types on all seven clock pickers and
        /// reinitialises them with empty text, so any entries already made are cleared. Set mode
        /// also hides the day-of-week row.
        /// </summary>
        private void rbClockTypeChanged()
        {
            ValidTypes vt_to_use = vtClockRead;

            if (this.rbClockSet.Checked)
            {
                flowDayOfWeek.Visible = false;
                vt_to_use = vtClockSet;
            }
            else
            {
                flowDayOfWeek.Visible = true;
                this.rbClockRead.Checked = true;
            }

            // Goes through alClockData, so tpTimerValue is never reinitialised here.
            for (int i = 0; i < alClockData.Count; i++)
            {
                tagPicker temp_tp = (tagPicker)alClockData[i];
                temp_tp.initialData(dictTagsLocal,
                                     vt_to_use,
                                     form2Parent.bIsProject || form2Parent.bIsEmbeddedSub,
                                     false,
                                     form2Parent.myParentForm.ipModule,
                                     "",
                                     false,
                                     form2Parent.myParentForm);

                temp_tp.bn.Refresh();
            }

            
        }

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        public System.Windows.Forms.Label label1;
        private tagPicker tpTimerValue;
        private System.Windows.Forms.RadioButton rbStart;
        private System.Windows.Forms.RadioButton rbPause;
        private System.Windows.Forms.RadioButton rbReset;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        private tagPicker tpYear;
        public System.Windows.Forms.Label label4;
        private tagPicker tpMonth;
        public System.Windows.Forms.Label label5;
        private tagPicker tpDay;
        public System.Windows.Forms.Label label6;
        private tagPicker tpHour;
        public System.Windows.Forms.Label label7;
        private tagPicker tpMinute;
        public System.Windows.Forms.Label label8;
        private tagPicker tpSecond;
        public System.Windows.Forms.Label labelDayOfWeek;
        private tagPicker tpDayOfWeek;
        private System.Windows.Forms.FlowLayoutPanel flowClock;
        private System.Windows.Forms.RadioButton rbClockRead;
        private System.Windows.Forms.RadioButton rbClockSet;
        private System.Windows.Forms.FlowLayoutPanel flowTimer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.RadioButton rbTimer;
        private System.Windows.Forms.RadioButton rbClock;
        private System.Windows.Forms.FlowLayoutPanel flowMain;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.FlowLayoutPanel flowDayOfWeek;
        private Form2 form2Parent;
        private cell parentCell;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets Form release the rest.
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
        /// Builds the layout. flowMain stacks the Timer/Clock radio row, a spacer, flowTimer and
        /// flowClock top-down, and both mode panels start hidden. flowDayOfWeek sits inside
        /// flowClock, so hiding it drops only the day-of-week row. Fuchsia is the form's
        /// transparency key.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Timer));
            this.label1 = new System.Windows.Forms.Label();
            this.rbStart = new System.Windows.Forms.RadioButton();
            this.rbPause = new System.Windows.Forms.RadioButton();
            this.rbReset = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelDayOfWeek = new System.Windows.Forms.Label();
            this.flowClock = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.rbClockRead = new System.Windows.Forms.RadioButton();
            this.rbClockSet = new System.Windows.Forms.RadioButton();
            this.tpYear = new tagPicker();
            this.tpMonth = new tagPicker();
            this.tpDay = new tagPicker();
            this.tpHour = new tagPicker();
            this.tpMinute = new tagPicker();
            this.tpSecond = new tagPicker();
            this.flowDayOfWeek = new System.Windows.Forms.FlowLayoutPanel();
            this.tpDayOfWeek = new tagPicker();
            this.flowTimer = new System.Windows.Forms.FlowLayoutPanel();
            this.tpTimerValue = new tagPicker();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.rbTimer = new System.Windows.Forms.RadioButton();
            this.rbClock = new System.Windows.Forms.RadioButton();
            this.flowMain = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowClock.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.flowDayOfWeek.SuspendLayout();
            this.flowTimer.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.flowMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 30);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 119;
            this.label1.Text = "Timer:";
            // 
            // rbStart
            // 
            this.rbStart.AutoSize = true;
            this.rbStart.Checked = true;
            this.rbStart.ForeColor = System.Drawing.Color.White;
            this.rbStart.Location = new System.Drawing.Point(3, 76);
            this.rbStart.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.rbStart.Name = "rbStart";
            this.rbStart.Size = new System.Drawing.Size(114, 18);
            this.rbStart.TabIndex = 132;
            this.rbStart.TabStop = true;
            this.rbStart.Text = "Start / Continue";
            this.rbStart.UseVisualStyleBackColor = true;
            // 
            // rbPause
            // 
            this.rbPause.AutoSize = true;
            this.rbPause.ForeColor = System.Drawing.Color.White;
            this.rbPause.Location = new System.Drawing.Point(3, 97);
            this.rbPause.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.rbPause.Name = "rbPause";
            this.rbPause.Size = new System.Drawing.Size(57, 18);
            this.rbPause.TabIndex = 133;
            this.rbPause.Text = "Pause";
            this.rbPause.UseVisualStyleBackColor = true;
            // 
            // rbReset
            // 
            this.rbReset.AutoSize = true;
            this.rbReset.ForeColor = System.Drawing.Color.White;
            this.rbReset.Location = new System.Drawing.Point(3, 118);
            this.rbReset.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.rbReset.Name = "rbReset";
            this.rbReset.Size = new System.Drawing.Size(56, 18);
            this.rbReset.TabIndex = 134;
            this.rbReset.Text = "Reset";
            this.rbReset.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(30, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(30, 6, 3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 14);
            this.label2.TabIndex = 137;
            this.label2.Text = "*Use with Timer Compare";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 35);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 14);
            this.label3.TabIndex = 119;
            this.label3.Text = "Year:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 76);
            this.label4.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 14);
            this.label4.TabIndex = 119;
            this.label4.Text = "Month:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 117);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 14);
            this.label5.TabIndex = 119;
            this.label5.Text = "Day:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 158);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 14);
            this.label6.TabIndex = 119;
            this.label6.Text = "Hour:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(0, 199);
            this.label7.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 14);
            this.label7.TabIndex = 119;
            this.label7.Text = "Minute:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(0, 240);
            this.label8.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 14);
            this.label8.TabIndex = 119;
            this.label8.Text = "Second:";
            // 
            // labelDayOfWeek
            // 
            this.labelDayOfWeek.AutoSize = true;
            this.labelDayOfWeek.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.labelDayOfWeek.ForeColor = System.Drawing.Color.White;
            this.labelDayOfWeek.Location = new System.Drawing.Point(0, 5);
            this.labelDayOfWeek.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labelDayOfWeek.Name = "labelDayOfWeek";
            this.labelDayOfWeek.Size = new System.Drawing.Size(82, 14);
            this.labelDayOfWeek.TabIndex = 119;
            this.labelDayOfWeek.Text = "Day of Week:";
            // 
            // flowClock
            // 
            this.flowClock.Controls.Add(this.flowLayoutPanel11);
            this.flowClock.Controls.Add(this.label3);
            this.flowClock.Controls.Add(this.tpYear);
            this.flowClock.Controls.Add(this.label4);
            this.flowClock.Controls.Add(this.tpMonth);
            this.flowClock.Controls.Add(this.label5);
            this.flowClock.Controls.Add(this.tpDay);
            this.flowClock.Controls.Add(this.label6);
            this.flowClock.Controls.Add(this.tpHour);
            this.flowClock.Controls.Add(this.label7);
            this.flowClock.Controls.Add(this.tpMinute);
            this.flowClock.Controls.Add(this.label8);
            this.flowClock.Controls.Add(this.tpSecond);
            this.flowClock.Controls.Add(this.flowDayOfWeek);
            this.flowClock.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowClock.Location = new System.Drawing.Point(3, 235);
            this.flowClock.Name = "flowClock";
            this.flowClock.Size = new System.Drawing.Size(233, 383);
            this.flowClock.TabIndex = 145;
            this.flowClock.Visible = false;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.rbClockRead);
            this.flowLayoutPanel11.Controls.Add(this.rbClockSet);
            this.flowLayoutPanel11.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(169, 30);
            this.flowLayoutPanel11.TabIndex = 147;
            // 
            // rbClockRead
            // 
            this.rbClockRead.AutoSize = true;
            this.rbClockRead.ForeColor = System.Drawing.Color.White;
            this.rbClockRead.Location = new System.Drawing.Point(3, 3);
            this.rbClockRead.Name = "rbClockRead";
            this.rbClockRead.Size = new System.Drawing.Size(52, 18);
            this.rbClockRead.TabIndex = 133;
            this.rbClockRead.Text = "Read";
            this.rbClockRead.UseVisualStyleBackColor = true;
            this.rbClockRead.CheckedChanged += new System.EventHandler(this.rbClockRead_CheckedChanged);
            // 
            // rbClockSet
            // 
            this.rbClockSet.AutoSize = true;
            this.rbClockSet.ForeColor = System.Drawing.Color.White;
            this.rbClockSet.Location = new System.Drawing.Point(61, 3);
            this.rbClockSet.Name = "rbClockSet";
            this.rbClockSet.Size = new System.Drawing.Size(44, 18);
            this.rbClockSet.TabIndex = 134;
            this.rbClockSet.Text = "Set";
            this.rbClockSet.UseVisualStyleBackColor = true;
            this.rbClockSet.CheckedChanged += new System.EventHandler(this.rbClockSet_CheckedChanged);
            // 
            // tpYear
            // 
            this.tpYear.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpYear.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpYear.Location = new System.Drawing.Point(3, 49);
            this.tpYear.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpYear.Name = "tpYear";
            this.tpYear.Size = new System.Drawing.Size(205, 22);
            this.tpYear.TabIndex = 126;
            // 
            // tpMonth
            // 
            this.tpMonth.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpMonth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpMonth.Location = new System.Drawing.Point(3, 90);
            this.tpMonth.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpMonth.Name = "tpMonth";
            this.tpMonth.Size = new System.Drawing.Size(205, 22);
            this.tpMonth.TabIndex = 126;
            // 
            // tpDay
            // 
            this.tpDay.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpDay.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpDay.Location = new System.Drawing.Point(3, 131);
            this.tpDay.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpDay.Name = "tpDay";
            this.tpDay.Size = new System.Drawing.Size(205, 22);
            this.tpDay.TabIndex = 126;
            // 
            // tpHour
            // 
            this.tpHour.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpHour.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpHour.Location = new System.Drawing.Point(3, 172);
            this.tpHour.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpHour.Name = "tpHour";
            this.tpHour.Size = new System.Drawing.Size(205, 22);
            this.tpHour.TabIndex = 126;
            // 
            // tpMinute
            // 
            this.tpMinute.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpMinute.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpMinute.Location = new System.Drawing.Point(3, 213);
            this.tpMinute.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpMinute.Name = "tpMinute";
            this.tpMinute.Size = new System.Drawing.Size(205, 22);
            this.tpMinute.TabIndex = 126;
            // 
            // tpSecond
            // 
            this.tpSecond.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpSecond.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpSecond.Location = new System.Drawing.Point(3, 254);
            this.tpSecond.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpSecond.Name = "tpSecond";
            this.tpSecond.Size = new System.Drawing.Size(205, 22);
            this.tpSecond.TabIndex = 126;
            // 
            // flowDayOfWeek
            // 
            this.flowDayOfWeek.Controls.Add(this.labelDayOfWeek);
            this.flowDayOfWeek.Controls.Add(this.tpDayOfWeek);
            this.flowDayOfWeek.Location = new System.Drawing.Point(0, 276);
            this.flowDayOfWeek.Margin = new System.Windows.Forms.Padding(0);
            this.flowDayOfWeek.Name = "flowDayOfWeek";
            this.flowDayOfWeek.Size = new System.Drawing.Size(220, 59);
            this.flowDayOfWeek.TabIndex = 126;
            // 
            // tpDayOfWeek
            // 
            this.tpDayOfWeek.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpDayOfWeek.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpDayOfWeek.Location = new System.Drawing.Point(3, 19);
            this.tpDayOfWeek.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpDayOfWeek.Name = "tpDayOfWeek";
            this.tpDayOfWeek.Size = new System.Drawing.Size(205, 22);
            this.tpDayOfWeek.TabIndex = 126;
            // 
            // flowTimer
            // 
            this.flowTimer.Controls.Add(this.label2);
            this.flowTimer.Controls.Add(this.label1);
            this.flowTimer.Controls.Add(this.tpTimerValue);
            this.flowTimer.Controls.Add(this.rbStart);
            this.flowTimer.Controls.Add(this.rbPause);
            this.flowTimer.Controls.Add(this.rbReset);
            this.flowTimer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowTimer.Location = new System.Drawing.Point(3, 57);
            this.flowTimer.Name = "flowTimer";
            this.flowTimer.Size = new System.Drawing.Size(224, 172);
            this.flowTimer.TabIndex = 146;
            this.flowTimer.Visible = false;
            // 
            // tpTimerValue
            // 
            this.tpTimerValue.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpTimerValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpTimerValue.Location = new System.Drawing.Point(3, 44);
            this.tpTimerValue.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpTimerValue.Name = "tpTimerValue";
            this.tpTimerValue.Size = new System.Drawing.Size(205, 22);
            this.tpTimerValue.TabIndex = 126;
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.Controls.Add(this.rbTimer);
            this.flowLayoutPanel12.Controls.Add(this.rbClock);
            this.flowLayoutPanel12.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(223, 30);
            this.flowLayoutPanel12.TabIndex = 148;
            // 
            // rbTimer
            // 
            this.rbTimer.AutoSize = true;
            this.rbTimer.ForeColor = System.Drawing.Color.White;
            this.rbTimer.Location = new System.Drawing.Point(3, 3);
            this.rbTimer.Name = "rbTimer";
            this.rbTimer.Size = new System.Drawing.Size(56, 18);
            this.rbTimer.TabIndex = 133;
            this.rbTimer.Text = "Timer";
            this.rbTimer.UseVisualStyleBackColor = true;
            this.rbTimer.CheckedChanged += new System.EventHandler(this.rbTimer_CheckedChanged);
            // 
            // rbClock
            // 
            this.rbClock.AutoSize = true;
            this.rbClock.ForeColor = System.Drawing.Color.White;
            this.rbClock.Location = new System.Drawing.Point(65, 3);
            this.rbClock.Name = "rbClock";
            this.rbClock.Size = new System.Drawing.Size(110, 18);
            this.rbClock.TabIndex = 134;
            this.rbClock.Text = "Real Time Clock";
            this.rbClock.UseVisualStyleBackColor = true;
            this.rbClock.CheckedChanged += new System.EventHandler(this.rbClock_CheckedChanged);
            // 
            // flowMain
            // 
            this.flowMain.Controls.Add(this.flowLayoutPanel12);
            this.flowMain.Controls.Add(this.flowLayoutPanel9);
            this.flowMain.Controls.Add(this.flowTimer);
            this.flowMain.Controls.Add(this.flowClock);
            this.flowMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowMain.Location = new System.Drawing.Point(22, 22);
            this.flowMain.Name = "flowMain";
            this.flowMain.Size = new System.Drawing.Size(251, 654);
            this.flowMain.TabIndex = 149;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Location = new System.Drawing.Point(0, 36);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(223, 18);
            this.flowLayoutPanel9.TabIndex = 150;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 465);
            this.okCancelHelp1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(248, 30);
            this.okCancelHelp1.TabIndex = 124;
            // 
            // Timer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(248, 495);
            this.Controls.Add(this.okCancelHelp1);
            this.Controls.Add(this.flowMain);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Timer";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Timer";
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.Load += new System.EventHandler(this.Timer_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Timer_Paint);
            this.flowClock.ResumeLayout(false);
            this.flowClock.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.flowDayOfWeek.ResumeLayout(false);
            this.flowDayOfWeek.PerformLayout();
            this.flowTimer.ResumeLayout(false);
            this.flowTimer.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.flowMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
