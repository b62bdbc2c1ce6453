/*
 * Edits a timer-compare cell in a modal form: the cell's TimerCompareData fills two tag pickers, a
 * pair of comparison radio buttons and a unit list. Tag edits go to a copy of the caller's tag
 * dictionary. OK validates every registered picker, commits that copy back, writes the cell's
 * fields and sets form2Parent.bPopupOK. Cancel and Escape close the form without writing anything.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class TimerCompare : Form
    {
        Form2 form2Parent;
        cell parentCell;
        TimerCompareData parentTimerCompare;
        /// <summary>
        /// Replaced in the constructor by a copy, so tag edits stay local until OK.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Every picker registered by initTP is validated together at OK and refreshed together on
        /// any tag update.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel flowMain;
        private Label labelTimer;
        private tagPicker tpTimerValue;
        private FlowLayoutPanel flowCompare;
        private RadioButton rbLess;
        private RadioButton rbGreaterOrEqual;
        private Label labelDuration;
        private FlowLayoutPanel flowDuration;
        private tagPicker tpDuration;
        private ComboBox cbTimeUnit;

        public TimerCompare(Form2 inputForm2, cell inputCell)
        {
            parentCell = inputCell;
            // The cell's specific data must be a TimerCompareData, or this cast throws.
            parentTimerCompare = (TimerCompareData)inputCell.specific;
            form2Parent = inputForm2;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Runs after InitializeComponent because it fills controls that InitializeComponent
            // creates.
            personalInitializeRoutine();
            this.ActiveControl = tpTimerValue;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape behaves like Cancel, and returning true keeps the key from going further.
            if (keyData == Keys.Escape)
            {
                okCancelHelp1_clickCancel();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void personalInitializeRoutine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            flowMain.BackColor = Color.Transparent;

            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            // Passing false for bOptional makes both tags required.
            initTP(tpTimerValue, TimerCompareData.getVTTimerValue(), parentTimerCompare.eKeyTimerValue, false);
            initTP(tpDuration, TimerCompareData.getVTDuration(), parentTimerCompare.eKeyDuration, false);

            // If the stored unit's text isn't one of the five items, IndexOf gives -1 and no unit
            // is selected.
            cbTimeUnit.SelectedIndex = cbTimeUnit.Items.IndexOf(Units.getTimeUnitsAsString(Units.transferTimeUnitsOnly(parentTimerCompare.timeUnit)));

            // Any type other than Less shows as Greater Than or Equal.
            if (parentTimerCompare.timerCompareType == TimerCompareData.compareType.Less)
                rbLess.Checked = true;
            else
                rbGreaterOrEqual.Checked = true;
        }

        void initTP(tagPicker tp, ValidTypes vt, Element e, bool bOptional)
        {
            tp.initialData(dictTagsLocal, vt, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false,
                form2Parent.myParentForm.ipModule, Element.getText(e, true, dictTagsLocal), bOptional, form2Parent.myParentForm);
            tp.eventUpdateTag += new delegateUpdateTag(tpUpdateTag);
            alTPsForValidation.Add(tp);
        }

        /// <summary>
        /// A change in one picker refreshes all pickers, including the sender.
        /// </summary>
        void tpUpdateTag(tagPicker inputTP, string sValue)
        {
            foreach (tagPicker tp in alTPsForValidation)
                tp.updateTagPicker();
        }

        void okCancelHelp1_clickOK()
        {
            // When validation fails the form stays open and nothing is committed.
            if (cell.validateFunction(alTPsForValidation))
                okFunction();
        }

        void okFunction()
        {
            // The local tag changes are committed before the elements are read back from the
            // pickers.
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            if (rbLess.Checked)
                parentTimerCompare.timerCompareType = TimerCompareData.compareType.Less;
            else
                parentTimerCompare.timerCompareType = TimerCompareData.compareType.GreaterOrEqual;

            parentTimerCompare.eKeyTimerValue = Element.transferTagPickerDataToElement(tpTimerValue.myTPData);
            parentTimerCompare.eKeyDuration = Element.transferTagPickerDataToElement(tpDuration.myTPData);
            // The unit is parsed back from the selected item text.
            parentTimerCompare.timeUnit = Units.getTimerUnits(cbTimeUnit.Text);

            // Only this path sets the flag; closing any other way leaves it untouched.
            form2Parent.bPopupOK = true;
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://help.example/timer-compare/");
        }

        void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        private void TimerCompare_Paint(object sender, PaintEventArgs e)
        {
            drawingMain.drawFormUpperFade(e.Graphics, this.ClientSize.Height, this.ClientSize.Width);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flowMain = new FlowLayoutPanel();
            this.labelTimer = new Label();
            this.tpTimerValue = new tagPicker();
            this.flowCompare = new FlowLayoutPanel();
            this.rbLess = new RadioButton();
            this.rbGreaterOrEqual = new RadioButton();
            this.labelDuration = new Label();
            this.flowDuration = new FlowLayoutPanel();
            this.tpDuration = new tagPicker();
            this.cbTimeUnit = new ComboBox();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowMain.SuspendLayout();
            this.flowCompare.SuspendLayout();
            this.flowDuration.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowMain
            // 
            this.flowMain.Controls.Add(this.labelTimer);
            this.flowMain.Controls.Add(this.tpTimerValue);
            this.flowMain.Controls.Add(this.flowCompare);
            this.flowMain.Controls.Add(this.labelDuration);
            this.flowMain.Controls.Add(this.flowDuration);
            this.flowMain.FlowDirection = FlowDirection.TopDown;
            this.flowMain.Location = new Point(22, 22);
            this.flowMain.Name = "flowMain";
            this.flowMain.Size = new Size(290, 170);
            // 
            // labelTimer
            // 
            this.labelTimer.AutoSize = true;
            this.labelTimer.ForeColor = Color.White;
            this.labelTimer.Margin = new Padding(0, 5, 0, 0);
            this.labelTimer.Name = "labelTimer";
            this.labelTimer.Text = "Timer:";
            this.labelTimer.TabIndex = 0;
            // 
            // tpTimerValue
            // 
            this.tpTimerValue.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTimerValue.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTimerValue.Margin = new Padding(3, 0, 0, 0);
            this.tpTimerValue.Name = "tpTimerValue";
            this.tpTimerValue.Size = new Size(205, 22);
            this.tpTimerValue.TabIndex = 1;
            // 
            // flowCompare
            // 
            this.flowCompare.AutoSize = true;
            this.flowCompare.Controls.Add(this.rbLess);
            this.flowCompare.Controls.Add(this.rbGreaterOrEqual);
            this.flowCompare.FlowDirection = FlowDirection.TopDown;
            this.flowCompare.Margin = new Padding(0, 10, 0, 0);
            this.flowCompare.Name = "flowCompare";
            this.flowCompare.TabIndex = 2;
            // 
            // rbLess
            // 
            this.rbLess.AutoSize = true;
            this.rbLess.ForeColor = Color.White;
            this.rbLess.Name = "rbLess";
            this.rbLess.Text = "Less Than";
            this.rbLess.UseVisualStyleBackColor = true;
            this.rbLess.TabIndex = 0;
            // 
            // rbGreaterOrEqual
            // 
            this.rbGreaterOrEqual.AutoSize = true;
            this.rbGreaterOrEqual.ForeColor = Color.White;
            this.rbGreaterOrEqual.Name = "rbGreaterOrEqual";
            this.rbGreaterOrEqual.Text = "Greater Than or Equal";
            this.rbGreaterOrEqual.UseVisualStyleBackColor = true;
            this.rbGreaterOrEqual.TabIndex = 1;
            // 
            // labelDuration
            // 
            this.labelDuration.AutoSize = true;
            this.labelDuration.ForeColor = Color.White;
            this.labelDuration.Margin = new Padding(0, 5, 0, 0);
            this.labelDuration.Name = "labelDuration";
            this.labelDuration.Text = "Duration:";
            this.labelDuration.TabIndex = 3;
            // 
            // flowDuration
            // 
            this.flowDuration.AutoSize = true;
            this.flowDuration.Controls.Add(this.tpDuration);
            this.flowDuration.Controls.Add(this.cbTimeUnit);
            this.flowDuration.Margin = new Padding(0);
            this.flowDuration.Name = "flowDuration";
            this.flowDuration.WrapContents = false;
            this.flowDuration.TabIndex = 4;
            // 
            // tpDuration
            // 
            this.tpDuration.BackColor = Color.FromArgb(120, 120, 120);
            this.tpDuration.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpDuration.Margin = new Padding(3, 0, 0, 0);
            this.tpDuration.Name = "tpDuration";
            this.tpDuration.Size = new Size(205, 22);
            this.tpDuration.TabIndex = 0;
            // 
            // cbTimeUnit
            // 
            this.cbTimeUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTimeUnit.Items.AddRange(new object[] { "ms", "sec", "min", "hr", "day" });
            this.cbTimeUnit.Name = "cbTimeUnit";
            this.cbTimeUnit.Size = new Size(60, 22);
            this.cbTimeUnit.TabIndex = 1;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(334, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // TimerCompare
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(334, 222);
            this.Controls.Add(this.flowMain);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimerCompare";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Timer Compare";
            this.Paint += new PaintEventHandler(this.TimerCompare_Paint);
            this.flowMain.ResumeLayout(false);
            this.flowMain.PerformLayout();
            this.flowCompare.ResumeLayout(false);
            this.flowCompare.PerformLayout();
            this.flowDuration.ResumeLayout(false);
            this.flowDuration.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
