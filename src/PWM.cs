/*
 * Edits one PWM cell in a modal dialog: its mode (set period, start or stop), the tags or values
 * for period, output, on time and pulse count, and the continuous flag. The pickers are filled
 * from the cell's PWMData against dictTagsLocal and report changes to tpUpdateTag, which refreshes
 * them all. OK validates every picker, commits dictTagsLocal to the parent form, writes the
 * pickers back into PWMData, recomputes the cell's drawn height and sets bPopupOK, while Cancel
 * and Escape only close. The mode buttons and the continuous box share one handler that shows or
 * hides panel groups.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class PWM : Form
    {
        Form2 form2Parent;
        cell parentCell;
        /// <summary>
        /// The cast throws in the constructor if the cell's specific data is not PWMData.
        /// </summary>
        PWMData parentPWM;
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Holds the pickers in initTP order; OK validates this list.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel flowMain;
        private FlowLayoutPanel flowType;
        private RadioButton rbSetPeriod;
        private RadioButton rbStart;
        private RadioButton rbStop;
        private FlowLayoutPanel flowPeriod;
        private Label labelPeriod;
        private tagPicker tpPeriod;
        private FlowLayoutPanel flowOutput;
        private Label labelOutput;
        private tagPicker tpOutput;
        private FlowLayoutPanel flowStart;
        private Label labelOnTime;
        private tagPicker tpOnTime;
        private CheckBox cbContinuous;
        private FlowLayoutPanel flowPulses;
        private Label labelPulses;
        private tagPicker tpNumOfPulses;

        public PWM(cell inputCell, Form2 inputForm2)
        {
            parentCell = inputCell;
            parentPWM = (PWMData)inputCell.specific;
            form2Parent = inputForm2;
            // The pickers edit dictTagsLocal, and the parent's dictionary changes only through the
            // commit in okFunction.
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Needs the controls that InitializeComponent has just created.
            personalInitializeRoutine();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks Escape as handled before the focused control sees it.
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

            initTP(tpPeriod, PWMData.getvtUI16Value(), parentPWM.ePeriod, false);
            initTP(tpOutput, PWMData.getvtWritableBitValue(), parentPWM.eOutput, false);
            initTP(tpOnTime, PWMData.getvtUI16Value(), parentPWM.eOnTime, false);
            // Only the pulse count is optional; it is hidden when Continuous is checked.
            initTP(tpNumOfPulses, PWMData.getvtUI16Value(), parentPWM.eNumOfPulses, true);

            cbContinuous.Checked = parentPWM.bContinuous;
            switch (parentPWM.myPWMType)
            {
                case PWMData.PWMType.Start:
                    rbStart.Checked = true;
                    break;
                case PWMData.PWMType.Stop:
                    rbStop.Checked = true;
                    break;
                default:
                    rbSetPeriod.Checked = true;
                    break;
            }
            // Needed even after setting Checked, because cbContinuous left unchanged at false
            // raises no event.
            updateVisible();
        }

        void initTP(tagPicker tp, ValidTypes vt, Element e, bool bOptional)
        {
            tp.initialData(dictTagsLocal, vt, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false,
                form2Parent.myParentForm.ipModule, Element.getText(e, true, dictTagsLocal), bOptional, form2Parent.myParentForm);
            tp.eventUpdateTag += new delegateUpdateTag(tpUpdateTag);
            alTPsForValidation.Add(tp);
        }

        void tpUpdateTag(tagPicker inputTP, string sValue)
        {
            // A change in any picker refreshes every registered picker, the sender included.
            foreach (tagPicker tp in alTPsForValidation)
                tp.updateTagPicker();
        }

        void updateVisible()
        {
            flowPeriod.Visible = rbSetPeriod.Checked;
            flowOutput.Visible = !rbSetPeriod.Checked;
            flowStart.Visible = rbStart.Checked;
            // flowPulses sits inside flowStart, so the pulse count shows only in Start mode with
            // Continuous unchecked; Stop shows just the output pin.
            flowPulses.Visible = !cbContinuous.Checked;
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            updateVisible();
        }

        void okCancelHelp1_clickOK()
        {
            // When a picker fails, nothing is written and the dialog stays open.
            if (cell.validateFunction(alTPsForValidation))
                okFunction();
        }

        void okFunction()
        {
            // All four elements below are stored whatever the mode, hidden ones included.
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            if (rbStart.Checked)
                parentPWM.myPWMType = PWMData.PWMType.Start;
            else if (rbStop.Checked)
                parentPWM.myPWMType = PWMData.PWMType.Stop;
            else
                parentPWM.myPWMType = PWMData.PWMType.SetPeriod;

            parentPWM.ePeriod = Element.transferTagPickerDataToElement(tpPeriod.myTPData);
            parentPWM.eOutput = Element.transferTagPickerDataToElement(tpOutput.myTPData);
            parentPWM.eOnTime = Element.transferTagPickerDataToElement(tpOnTime.myTPData);
            parentPWM.eNumOfPulses = Element.transferTagPickerDataToElement(tpNumOfPulses.myTPData);
            parentPWM.bContinuous = cbContinuous.Checked;

            drawingCell dc = new drawingCell();
            dc.myCell = parentCell;
            Graphics g = this.CreateGraphics();
            dc.myGraphics = g;
            // The details are drawn once to measure the cell, and the result becomes its height
            // override.
            parentCell.iCellHeightOverride = drawingMain.drawDetailsPWM(dc, dictTagsLocal, g, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
            g.Dispose();

            form2Parent.bPopupOK = true;
            // bPopupOK tells the opening form that the edit was accepted; Cancel never sets it.
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://help.example/pwm/");
        }

        void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        private void PWM_Paint(object sender, PaintEventArgs e)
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

        /// <summary>
        /// The 274x272 client area, less the 30-pixel bottom-docked okCancelHelp1, leaves 242,
        /// which is exactly where flowMain ends, placed at y 22 with height 220.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowMain = new FlowLayoutPanel();
            this.flowType = new FlowLayoutPanel();
            this.rbSetPeriod = new RadioButton();
            this.rbStart = new RadioButton();
            this.rbStop = new RadioButton();
            this.flowPeriod = new FlowLayoutPanel();
            this.labelPeriod = new Label();
            this.tpPeriod = new tagPicker();
            this.flowOutput = new FlowLayoutPanel();
            this.labelOutput = new Label();
            this.tpOutput = new tagPicker();
            this.flowStart = new FlowLayoutPanel();
            this.labelOnTime = new Label();
            this.tpOnTime = new tagPicker();
            this.cbContinuous = new CheckBox();
            this.flowPulses = new FlowLayoutPanel();
            this.labelPulses = new Label();
            this.tpNumOfPulses = new tagPicker();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowMain.SuspendLayout();
            this.flowType.SuspendLayout();
            this.flowPeriod.SuspendLayout();
            this.flowOutput.SuspendLayout();
            this.flowStart.SuspendLayout();
            this.flowPulses.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowMain
            // 
            this.flowMain.Controls.Add(this.flowType);
            this.flowMain.Controls.Add(this.flowPeriod);
            this.flowMain.Controls.Add(this.flowOutput);
            this.flowMain.Controls.Add(this.flowStart);
            this.flowMain.FlowDirection = FlowDirection.TopDown;
            this.flowMain.Location = new Point(22, 22);
            this.flowMain.Name = "flowMain";
            this.flowMain.Size = new Size(230, 220);
            // 
            // flowType
            // 
            this.flowType.AutoSize = true;
            this.flowType.Controls.Add(this.rbSetPeriod);
            this.flowType.Controls.Add(this.rbStart);
            this.flowType.Controls.Add(this.rbStop);
            this.flowType.Margin = new Padding(0, 0, 0, 10);
            this.flowType.Name = "flowType";
            this.flowType.TabIndex = 0;
            // 
            // rbSetPeriod
            // 
            this.rbSetPeriod.AutoSize = true;
            this.rbSetPeriod.ForeColor = Color.White;
            this.rbSetPeriod.Name = "rbSetPeriod";
            this.rbSetPeriod.Text = "Set Period";
            this.rbSetPeriod.UseVisualStyleBackColor = true;
            this.rbSetPeriod.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbSetPeriod.TabIndex = 0;
            // 
            // rbStart
            // 
            this.rbStart.AutoSize = true;
            this.rbStart.ForeColor = Color.White;
            this.rbStart.Name = "rbStart";
            this.rbStart.Text = "Start";
            this.rbStart.UseVisualStyleBackColor = true;
            this.rbStart.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbStart.TabIndex = 1;
            // 
            // rbStop
            // 
            this.rbStop.AutoSize = true;
            this.rbStop.ForeColor = Color.White;
            this.rbStop.Name = "rbStop";
            this.rbStop.Text = "Stop";
            this.rbStop.UseVisualStyleBackColor = true;
            this.rbStop.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbStop.TabIndex = 2;
            // 
            // flowPeriod
            // 
            this.flowPeriod.AutoSize = true;
            this.flowPeriod.Controls.Add(this.labelPeriod);
            this.flowPeriod.Controls.Add(this.tpPeriod);
            this.flowPeriod.FlowDirection = FlowDirection.TopDown;
            this.flowPeriod.Margin = new Padding(0);
            this.flowPeriod.Name = "flowPeriod";
            this.flowPeriod.TabIndex = 1;
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.ForeColor = Color.White;
            this.labelPeriod.Margin = new Padding(0, 5, 0, 0);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Text = "Period (microseconds):";
            this.labelPeriod.TabIndex = 0;
            // 
            // tpPeriod
            // 
            this.tpPeriod.BackColor = Color.FromArgb(120, 120, 120);
            this.tpPeriod.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpPeriod.Margin = new Padding(3, 0, 0, 0);
            this.tpPeriod.Name = "tpPeriod";
            this.tpPeriod.Size = new Size(205, 22);
            this.tpPeriod.TabIndex = 1;
            // 
            // flowOutput
            // 
            this.flowOutput.AutoSize = true;
            this.flowOutput.Controls.Add(this.labelOutput);
            this.flowOutput.Controls.Add(this.tpOutput);
            this.flowOutput.FlowDirection = FlowDirection.TopDown;
            this.flowOutput.Margin = new Padding(0);
            this.flowOutput.Name = "flowOutput";
            this.flowOutput.TabIndex = 2;
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.ForeColor = Color.White;
            this.labelOutput.Margin = new Padding(0, 5, 0, 0);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Text = "Output Pin:";
            this.labelOutput.TabIndex = 0;
            // 
            // tpOutput
            // 
            this.tpOutput.BackColor = Color.FromArgb(120, 120, 120);
            this.tpOutput.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput.Margin = new Padding(3, 0, 0, 0);
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.Size = new Size(205, 22);
            this.tpOutput.TabIndex = 1;
            // 
            // flowStart
            // 
            this.flowStart.AutoSize = true;
            this.flowStart.Controls.Add(this.labelOnTime);
            this.flowStart.Controls.Add(this.tpOnTime);
            this.flowStart.Controls.Add(this.cbContinuous);
            this.flowStart.Controls.Add(this.flowPulses);
            this.flowStart.FlowDirection = FlowDirection.TopDown;
            this.flowStart.Margin = new Padding(0);
            this.flowStart.Name = "flowStart";
            this.flowStart.TabIndex = 3;
            // 
            // labelOnTime
            // 
            this.labelOnTime.AutoSize = true;
            this.labelOnTime.ForeColor = Color.White;
            this.labelOnTime.Margin = new Padding(0, 5, 0, 0);
            this.labelOnTime.Name = "labelOnTime";
            this.labelOnTime.Text = "On Time (microseconds):";
            this.labelOnTime.TabIndex = 0;
            // 
            // tpOnTime
            // 
            this.tpOnTime.BackColor = Color.FromArgb(120, 120, 120);
            this.tpOnTime.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpOnTime.Margin = new Padding(3, 0, 0, 0);
            this.tpOnTime.Name = "tpOnTime";
            this.tpOnTime.Size = new Size(205, 22);
            this.tpOnTime.TabIndex = 1;
            // 
            // cbContinuous
            // 
            this.cbContinuous.AutoSize = true;
            this.cbContinuous.ForeColor = Color.White;
            this.cbContinuous.Name = "cbContinuous";
            this.cbContinuous.Text = "Continuous";
            this.cbContinuous.UseVisualStyleBackColor = true;
            this.cbContinuous.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.cbContinuous.TabIndex = 2;
            // 
            // flowPulses
            // 
            this.flowPulses.AutoSize = true;
            this.flowPulses.Controls.Add(this.labelPulses);
            this.flowPulses.Controls.Add(this.tpNumOfPulses);
            this.flowPulses.FlowDirection = FlowDirection.TopDown;
            this.flowPulses.Margin = new Padding(0);
            this.flowPulses.Name = "flowPulses";
            this.flowPulses.TabIndex = 3;
            // 
            // labelPulses
            // 
            this.labelPulses.AutoSize = true;
            this.labelPulses.ForeColor = Color.White;
            this.labelPulses.Margin = new Padding(0, 5, 0, 0);
            this.labelPulses.Name = "labelPulses";
            this.labelPulses.Text = "Number of Pulses:";
            this.labelPulses.TabIndex = 0;
            // 
            // tpNumOfPulses
            // 
            this.tpNumOfPulses.BackColor = Color.FromArgb(120, 120, 120);
            this.tpNumOfPulses.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpNumOfPulses.Margin = new Padding(3, 0, 0, 0);
            this.tpNumOfPulses.Name = "tpNumOfPulses";
            this.tpNumOfPulses.Size = new Size(205, 22);
            this.tpNumOfPulses.TabIndex = 1;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(274, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // PWM
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(274, 272);
            this.Controls.Add(this.flowMain);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PWM";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PWM";
            this.Paint += new PaintEventHandler(this.PWM_Paint);
            this.flowMain.ResumeLayout(false);
            this.flowMain.PerformLayout();
            this.flowType.ResumeLayout(false);
            this.flowType.PerformLayout();
            this.flowPeriod.ResumeLayout(false);
            this.flowPeriod.PerformLayout();
            this.flowOutput.ResumeLayout(false);
            this.flowOutput.PerformLayout();
            this.flowStart.ResumeLayout(false);
            this.flowStart.PerformLayout();
            this.flowPulses.ResumeLayout(false);
            this.flowPulses.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
