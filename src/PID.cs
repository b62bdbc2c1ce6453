/*
 * Provides the dialog that edits the PID settings held in a cell's PIDData. The constructor takes
 * a data-only copy of the parent form's tag dictionary, and every tag picker edits that copy, so
 * nothing reaches the parent until OK. On OK, okFunction validates all eleven pickers together,
 * merges the local dictionary back and writes the mode, tags, sample rate and freeze-bias flag
 * into PIDData. It then recomputes the cell's drawn height. Cancel or Escape closes without
 * writing anything. The mode radio buttons decide which group of fields is visible.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class PID : Form
    {
        Form2 form2Parent;
        cell parentCell;
        PIDData parentPID;
        /// <summary>
        /// Working copy of the tags that the pickers edit. The constructor replaces it, and it is
        /// merged into the parent's dictionary only by okFunction.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Holds each tagPicker registered through initTP. It is used both to refresh every picker
        /// when one changes and to validate them all on OK.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel flowMain;
        private FlowLayoutPanel flowType;
        private RadioButton rbStartContinue;
        private RadioButton rbPause;
        private RadioButton rbReset;
        private Label labelOutput;
        private tagPicker tpOutput;
        private FlowLayoutPanel flowReset;
        private Label labelResetValue;
        private tagPicker tpResetValue;
        private FlowLayoutPanel flowStart;
        private FlowLayoutPanel flowLeft;
        private Label labelProcessVariable;
        private tagPicker tpProcessVariable;
        private Label labelSetPoint;
        private tagPicker tpSetPoint;
        private Label labelInputMax;
        private tagPicker tpInputMax;
        private Label labelInputMin;
        private tagPicker tpInputMin;
        private Label labelSampleRate;
        private NumericUpDown nudSampleRate;
        private FlowLayoutPanel flowRight;
        private Label labelOutputMax;
        private tagPicker tpOutputMax;
        private Label labelOutputMin;
        private tagPicker tpOutputMin;
        private Label labelProportional;
        private tagPicker tpProportional;
        private Label labelIntegral;
        private tagPicker tpIntegral;
        private Label labelDerivative;
        private tagPicker tpDerivative;
        private CheckBox cbFreezeBias;

        public PID(cell inputCell, Form2 inputForm2)
        {
            parentCell = inputCell;
            // The cell's specific object must be a PIDData, or this cast throws
            // InvalidCastException.
            parentPID = (PIDData)inputCell.specific;
            form2Parent = inputForm2;
            // Copying the dictionary here lets Cancel discard tag edits simply by dropping
            // dictTagsLocal.
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            // Double-buffered user painting keeps the fade drawn in PID_Paint from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Must run after InitializeComponent, because it reads and wires the controls created
            // there.
            personalInitializeRoutine();
            this.ActiveControl = tpOutput;
        }

        /// <summary>
        /// Escape goes through the same cancel path; returning true marks the key as handled so the
        /// base class does not process it again.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                okCancelHelp1_clickCancel();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void personalInitializeRoutine()
        {
            // Lets the fade painted by PID_Paint show through the main panel.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            flowMain.BackColor = Color.Transparent;

            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            // Only the output picker is limited to writeable tags. Only the input and output
            // min/max pickers are passed true for the optional flag.
            initTP(tpOutput, PIDData.getVTOutputs(), parentPID.eKeyOutput, false);
            initTP(tpResetValue, PIDData.getVTInputs(), parentPID.eKeyResetValue, false);
            initTP(tpProcessVariable, PIDData.getVTInputs(), parentPID.eKeyProcessVariable, false);
            initTP(tpSetPoint, PIDData.getVTInputs(), parentPID.eKeySetPoint, false);
            initTP(tpInputMax, PIDData.getVTInputs(), parentPID.eKeyInputMax, true);
            initTP(tpInputMin, PIDData.getVTInputs(), parentPID.eKeyInputMin, true);
            initTP(tpOutputMax, PIDData.getVTInputs(), parentPID.eKeyOutputMax, true);
            initTP(tpOutputMin, PIDData.getVTInputs(), parentPID.eKeyOutputMin, true);
            initTP(tpProportional, PIDData.getVTInputs(), parentPID.eKeyProportional, false);
            initTP(tpIntegral, PIDData.getVTInputs(), parentPID.eKeyIntegral, false);
            initTP(tpDerivative, PIDData.getVTInputs(), parentPID.eKeyDerivative, false);

            // Clamps the stored rate into the control's 0..32767 range so that setting Value
            // cannot throw. For example, 40000 shows as 32767 and -5 shows as 0.
            nudSampleRate.Value = Math.Max(nudSampleRate.Minimum, Math.Min(nudSampleRate.Maximum, parentPID.iSampleRate));
            cbFreezeBias.Checked = parentPID.bFreezeBias;

            // Any value other than Pause or Reset, including startContinue, selects
            // Start/Continue.
            switch (parentPID.myPIDType)
            {
                case PIDData.PIDType.Pause:
                    rbPause.Checked = true;
                    break;
                case PIDData.PIDType.Reset:
                    rbReset.Checked = true;
                    break;
                default:
                    rbStartContinue.Checked = true;
                    break;
            }
            // Sets each panel's visibility to match the selected mode.
            updateVisible();
        }

        /// <summary>
        /// Loads one picker with the local dictionary and its allowed types. Its starting text
        /// comes from the element as Element.getText renders it against dictTagsLocal. The picker
        /// is subscribed to tag updates and added to the validation list.
        /// </summary>
        void initTP(tagPicker tp, ValidTypes vt, Element e, bool bOptional)
        {
            tp.initialData(dictTagsLocal, vt, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false,
                form2Parent.myParentForm.ipModule, Element.getText(e, true, dictTagsLocal), bOptional, form2Parent.myParentForm);
            tp.eventUpdateTag += new delegateUpdateTag(tpUpdateTag);
            alTPsForValidation.Add(tp);
        }

        /// <summary>
        /// Any picker's update refreshes all of them, so each redisplays against the shared local
        /// dictionary after another picker edits it.
        /// </summary>
        void tpUpdateTag(tagPicker inputTP, string sValue)
        {
            foreach (tagPicker tp in alTPsForValidation)
                tp.updateTagPicker();
        }

        /// <summary>
        /// Reset shows only the reset value and Start/Continue shows only the parameter columns.
        /// Pause shows neither, leaving just the output picker.
        /// </summary>
        void updateVisible()
        {
            flowReset.Visible = rbReset.Checked;
            flowStart.Visible = rbStartContinue.Checked;
        }

        /// <summary>
        /// Shared by all three radio buttons, so it runs for both the button being cleared and the
        /// one being checked.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            updateVisible();
        }

        /// <summary>
        /// If validation fails, the form stays open and nothing is written.
        /// </summary>
        void okCancelHelp1_clickOK()
        {
            if (cell.validateFunction(alTPsForValidation))
                okFunction();
        }

        void okFunction()
        {
            // Merges the tag edits into the parent dictionary before the elements that may refer
            // to them are stored.
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            if (rbPause.Checked)
                parentPID.myPIDType = PIDData.PIDType.Pause;
            else if (rbReset.Checked)
                parentPID.myPIDType = PIDData.PIDType.Reset;
            else
                parentPID.myPIDType = PIDData.PIDType.startContinue;

            // Each picker's current data becomes a new Element, replacing the previous reference
            // in PIDData.
            parentPID.eKeyOutput = Element.transferTagPickerDataToElement(tpOutput.myTPData);
            parentPID.eKeyResetValue = Element.transferTagPickerDataToElement(tpResetValue.myTPData);
            parentPID.eKeyProcessVariable = Element.transferTagPickerDataToElement(tpProcessVariable.myTPData);
            parentPID.eKeySetPoint = Element.transferTagPickerDataToElement(tpSetPoint.myTPData);
            parentPID.eKeyInputMax = Element.transferTagPickerDataToElement(tpInputMax.myTPData);
            parentPID.eKeyInputMin = Element.transferTagPickerDataToElement(tpInputMin.myTPData);
            parentPID.eKeyOutputMax = Element.transferTagPickerDataToElement(tpOutputMax.myTPData);
            parentPID.eKeyOutputMin = Element.transferTagPickerDataToElement(tpOutputMin.myTPData);
            parentPID.eKeyProportional = Element.transferTagPickerDataToElement(tpProportional.myTPData);
            parentPID.eKeyIntegral = Element.transferTagPickerDataToElement(tpIntegral.myTPData);
            parentPID.eKeyDerivative = Element.transferTagPickerDataToElement(tpDerivative.myTPData);
            // The control holds whole numbers from 0 to 32767, so this cast fits in an int.
            parentPID.iSampleRate = (int)nudSampleRate.Value;
            parentPID.bFreezeBias = cbFreezeBias.Checked;

            // Draws the PID details with this form's Graphics to measure the cell's new height,
            // then stores the result as iCellHeightOverride.
            drawingCell dc = new drawingCell();
            dc.myCell = parentCell;
            Graphics g = this.CreateGraphics();
            dc.myGraphics = g;
            parentCell.iCellHeightOverride = drawingMain.drawDetailsPID(dc, dictTagsLocal, g, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
            // Releases the Graphics made by CreateGraphics once measuring is done.
            g.Dispose();

            // Tells the parent form that the popup ended with OK.
            form2Parent.bPopupOK = true;
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
            // Opens the help page with the system's default handler; the dialog stays open.
            System.Diagnostics.Process.Start("http://help.example/pid/");
        }

        /// <summary>
        /// Closes without committing, so dictTagsLocal and every picker edit are dropped.
        /// </summary>
        void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        /// <summary>
        /// Repaints the upper fade across the full client area on every paint.
        /// </summary>
        private void PID_Paint(object sender, PaintEventArgs e)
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
        /// flowMain stacks the mode radios, output picker, reset panel and start panel top to
        /// bottom. The start panel places the left and right columns side by side without wrapping.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowMain = new FlowLayoutPanel();
            this.flowType = new FlowLayoutPanel();
            this.rbStartContinue = new RadioButton();
            this.rbPause = new RadioButton();
            this.rbReset = new RadioButton();
            this.labelOutput = new Label();
            this.tpOutput = new tagPicker();
            this.flowReset = new FlowLayoutPanel();
            this.labelResetValue = new Label();
            this.tpResetValue = new tagPicker();
            this.flowStart = new FlowLayoutPanel();
            this.flowLeft = new FlowLayoutPanel();
            this.labelProcessVariable = new Label();
            this.tpProcessVariable = new tagPicker();
            this.labelSetPoint = new Label();
            this.tpSetPoint = new tagPicker();
            this.labelInputMax = new Label();
            this.tpInputMax = new tagPicker();
            this.labelInputMin = new Label();
            this.tpInputMin = new tagPicker();
            this.labelSampleRate = new Label();
            this.nudSampleRate = new NumericUpDown();
            this.flowRight = new FlowLayoutPanel();
            this.labelOutputMax = new Label();
            this.tpOutputMax = new tagPicker();
            this.labelOutputMin = new Label();
            this.tpOutputMin = new tagPicker();
            this.labelProportional = new Label();
            this.tpProportional = new tagPicker();
            this.labelIntegral = new Label();
            this.tpIntegral = new tagPicker();
            this.labelDerivative = new Label();
            this.tpDerivative = new tagPicker();
            this.cbFreezeBias = new CheckBox();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowMain.SuspendLayout();
            this.flowType.SuspendLayout();
            this.flowReset.SuspendLayout();
            this.flowStart.SuspendLayout();
            this.flowLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).BeginInit();
            this.flowRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowMain
            // 
            this.flowMain.Controls.Add(this.flowType);
            this.flowMain.Controls.Add(this.labelOutput);
            this.flowMain.Controls.Add(this.tpOutput);
            this.flowMain.Controls.Add(this.flowReset);
            this.flowMain.Controls.Add(this.flowStart);
            this.flowMain.FlowDirection = FlowDirection.TopDown;
            this.flowMain.Location = new Point(22, 22);
            this.flowMain.Name = "flowMain";
            this.flowMain.Size = new Size(450, 340);
            // 
            // flowType
            // 
            this.flowType.AutoSize = true;
            this.flowType.Controls.Add(this.rbStartContinue);
            this.flowType.Controls.Add(this.rbPause);
            this.flowType.Controls.Add(this.rbReset);
            this.flowType.Margin = new Padding(0, 0, 0, 10);
            this.flowType.Name = "flowType";
            this.flowType.TabIndex = 0;
            // 
            // rbStartContinue
            // 
            this.rbStartContinue.AutoSize = true;
            this.rbStartContinue.ForeColor = Color.White;
            this.rbStartContinue.Name = "rbStartContinue";
            this.rbStartContinue.Text = "Start / Continue";
            this.rbStartContinue.UseVisualStyleBackColor = true;
            this.rbStartContinue.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbStartContinue.TabIndex = 0;
            // 
            // rbPause
            // 
            this.rbPause.AutoSize = true;
            this.rbPause.ForeColor = Color.White;
            this.rbPause.Name = "rbPause";
            this.rbPause.Text = "Pause";
            this.rbPause.UseVisualStyleBackColor = true;
            this.rbPause.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbPause.TabIndex = 1;
            // 
            // rbReset
            // 
            this.rbReset.AutoSize = true;
            this.rbReset.ForeColor = Color.White;
            this.rbReset.Name = "rbReset";
            this.rbReset.Text = "Reset";
            this.rbReset.UseVisualStyleBackColor = true;
            this.rbReset.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbReset.TabIndex = 2;
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.ForeColor = Color.White;
            this.labelOutput.Margin = new Padding(0, 5, 0, 0);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Text = "Output:";
            this.labelOutput.TabIndex = 1;
            // 
            // tpOutput
            // 
            this.tpOutput.BackColor = Color.FromArgb(120, 120, 120);
            this.tpOutput.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput.Margin = new Padding(3, 0, 0, 0);
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.Size = new Size(205, 22);
            this.tpOutput.TabIndex = 2;
            // 
            // flowReset
            // 
            this.flowReset.AutoSize = true;
            this.flowReset.Controls.Add(this.labelResetValue);
            this.flowReset.Controls.Add(this.tpResetValue);
            this.flowReset.FlowDirection = FlowDirection.TopDown;
            this.flowReset.Margin = new Padding(0);
            this.flowReset.Name = "flowReset";
            this.flowReset.TabIndex = 3;
            // 
            // labelResetValue
            // 
            this.labelResetValue.AutoSize = true;
            this.labelResetValue.ForeColor = Color.White;
            this.labelResetValue.Margin = new Padding(0, 5, 0, 0);
            this.labelResetValue.Name = "labelResetValue";
            this.labelResetValue.Text = "Reset Value:";
            this.labelResetValue.TabIndex = 0;
            // 
            // tpResetValue
            // 
            this.tpResetValue.BackColor = Color.FromArgb(120, 120, 120);
            this.tpResetValue.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpResetValue.Margin = new Padding(3, 0, 0, 0);
            this.tpResetValue.Name = "tpResetValue";
            this.tpResetValue.Size = new Size(205, 22);
            this.tpResetValue.TabIndex = 1;
            // 
            // flowStart
            // 
            this.flowStart.AutoSize = true;
            this.flowStart.Controls.Add(this.flowLeft);
            this.flowStart.Controls.Add(this.flowRight);
            this.flowStart.Margin = new Padding(0);
            this.flowStart.Name = "flowStart";
            this.flowStart.WrapContents = false;
            this.flowStart.TabIndex = 4;
            // 
            // flowLeft
            // 
            this.flowLeft.AutoSize = true;
            this.flowLeft.Controls.Add(this.labelProcessVariable);
            this.flowLeft.Controls.Add(this.tpProcessVariable);
            this.flowLeft.Controls.Add(this.labelSetPoint);
            this.flowLeft.Controls.Add(this.tpSetPoint);
            this.flowLeft.Controls.Add(this.labelInputMax);
            this.flowLeft.Controls.Add(this.tpInputMax);
            this.flowLeft.Controls.Add(this.labelInputMin);
            this.flowLeft.Controls.Add(this.tpInputMin);
            this.flowLeft.Controls.Add(this.labelSampleRate);
            this.flowLeft.Controls.Add(this.nudSampleRate);
            this.flowLeft.FlowDirection = FlowDirection.TopDown;
            this.flowLeft.Margin = new Padding(0);
            this.flowLeft.Name = "flowLeft";
            this.flowLeft.TabIndex = 0;
            // 
            // labelProcessVariable
            // 
            this.labelProcessVariable.AutoSize = true;
            this.labelProcessVariable.ForeColor = Color.White;
            this.labelProcessVariable.Margin = new Padding(0, 5, 0, 0);
            this.labelProcessVariable.Name = "labelProcessVariable";
            this.labelProcessVariable.Text = "Process Variable:";
            this.labelProcessVariable.TabIndex = 0;
            // 
            // tpProcessVariable
            // 
            this.tpProcessVariable.BackColor = Color.FromArgb(120, 120, 120);
            this.tpProcessVariable.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpProcessVariable.Margin = new Padding(3, 0, 0, 0);
            this.tpProcessVariable.Name = "tpProcessVariable";
            this.tpProcessVariable.Size = new Size(205, 22);
            this.tpProcessVariable.TabIndex = 1;
            // 
            // labelSetPoint
            // 
            this.labelSetPoint.AutoSize = true;
            this.labelSetPoint.ForeColor = Color.White;
            this.labelSetPoint.Margin = new Padding(0, 5, 0, 0);
            this.labelSetPoint.Name = "labelSetPoint";
            this.labelSetPoint.Text = "Set Point:";
            this.labelSetPoint.TabIndex = 2;
            // 
            // tpSetPoint
            // 
            this.tpSetPoint.BackColor = Color.FromArgb(120, 120, 120);
            this.tpSetPoint.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpSetPoint.Margin = new Padding(3, 0, 0, 0);
            this.tpSetPoint.Name = "tpSetPoint";
            this.tpSetPoint.Size = new Size(205, 22);
            this.tpSetPoint.TabIndex = 3;
            // 
            // labelInputMax
            // 
            this.labelInputMax.AutoSize = true;
            this.labelInputMax.ForeColor = Color.White;
            this.labelInputMax.Margin = new Padding(0, 5, 0, 0);
            this.labelInputMax.Name = "labelInputMax";
            this.labelInputMax.Text = "Input Max:";
            this.labelInputMax.TabIndex = 4;
            // 
            // tpInputMax
            // 
            this.tpInputMax.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInputMax.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInputMax.Margin = new Padding(3, 0, 0, 0);
            this.tpInputMax.Name = "tpInputMax";
            this.tpInputMax.Size = new Size(205, 22);
            this.tpInputMax.TabIndex = 5;
            // 
            // labelInputMin
            // 
            this.labelInputMin.AutoSize = true;
            this.labelInputMin.ForeColor = Color.White;
            this.labelInputMin.Margin = new Padding(0, 5, 0, 0);
            this.labelInputMin.Name = "labelInputMin";
            this.labelInputMin.Text = "Input Min:";
            this.labelInputMin.TabIndex = 6;
            // 
            // tpInputMin
            // 
            this.tpInputMin.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInputMin.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInputMin.Margin = new Padding(3, 0, 0, 0);
            this.tpInputMin.Name = "tpInputMin";
            this.tpInputMin.Size = new Size(205, 22);
            this.tpInputMin.TabIndex = 7;
            // 
            // labelSampleRate
            // 
            this.labelSampleRate.AutoSize = true;
            this.labelSampleRate.ForeColor = Color.White;
            this.labelSampleRate.Margin = new Padding(0, 5, 0, 0);
            this.labelSampleRate.Name = "labelSampleRate";
            this.labelSampleRate.Text = "Sample Rate (ms):";
            this.labelSampleRate.TabIndex = 8;
            // 
            // nudSampleRate
            // 
            this.nudSampleRate.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.nudSampleRate.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudSampleRate.Name = "nudSampleRate";
            this.nudSampleRate.Size = new Size(102, 22);
            this.nudSampleRate.TabIndex = 9;
            // 
            // flowRight
            // 
            this.flowRight.AutoSize = true;
            this.flowRight.Controls.Add(this.labelOutputMax);
            this.flowRight.Controls.Add(this.tpOutputMax);
            this.flowRight.Controls.Add(this.labelOutputMin);
            this.flowRight.Controls.Add(this.tpOutputMin);
            this.flowRight.Controls.Add(this.labelProportional);
            this.flowRight.Controls.Add(this.tpProportional);
            this.flowRight.Controls.Add(this.labelIntegral);
            this.flowRight.Controls.Add(this.tpIntegral);
            this.flowRight.Controls.Add(this.labelDerivative);
            this.flowRight.Controls.Add(this.tpDerivative);
            this.flowRight.Controls.Add(this.cbFreezeBias);
            this.flowRight.FlowDirection = FlowDirection.TopDown;
            this.flowRight.Margin = new Padding(10, 0, 0, 0);
            this.flowRight.Name = "flowRight";
            this.flowRight.WrapContents = false;
            this.flowRight.TabIndex = 1;
            // 
            // labelOutputMax
            // 
            this.labelOutputMax.AutoSize = true;
            this.labelOutputMax.ForeColor = Color.White;
            this.labelOutputMax.Margin = new Padding(0, 5, 0, 0);
            this.labelOutputMax.Name = "labelOutputMax";
            this.labelOutputMax.Text = "Output Max:";
            this.labelOutputMax.TabIndex = 0;
            // 
            // tpOutputMax
            // 
            this.tpOutputMax.BackColor = Color.FromArgb(120, 120, 120);
            this.tpOutputMax.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpOutputMax.Margin = new Padding(3, 0, 0, 0);
            this.tpOutputMax.Name = "tpOutputMax";
            this.tpOutputMax.Size = new Size(205, 22);
            this.tpOutputMax.TabIndex = 1;
            // 
            // labelOutputMin
            // 
            this.labelOutputMin.AutoSize = true;
            this.labelOutputMin.ForeColor = Color.White;
            this.labelOutputMin.Margin = new Padding(0, 5, 0, 0);
            this.labelOutputMin.Name = "labelOutputMin";
            this.labelOutputMin.Text = "Output Min:";
            this.labelOutputMin.TabIndex = 2;
            // 
            // tpOutputMin
            // 
            this.tpOutputMin.BackColor = Color.FromArgb(120, 120, 120);
            this.tpOutputMin.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpOutputMin.Margin = new Padding(3, 0, 0, 0);
            this.tpOutputMin.Name = "tpOutputMin";
            this.tpOutputMin.Size = new Size(205, 22);
            this.tpOutputMin.TabIndex = 3;
            // 
            // labelProportional
            // 
            this.labelProportional.AutoSize = true;
            this.labelProportional.ForeColor = Color.White;
            this.labelProportional.Margin = new Padding(0, 5, 0, 0);
            this.labelProportional.Name = "labelProportional";
            this.labelProportional.Text = "Proportional (Gain):";
            this.labelProportional.TabIndex = 4;
            // 
            // tpProportional
            // 
            this.tpProportional.BackColor = Color.FromArgb(120, 120, 120);
            this.tpProportional.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpProportional.Margin = new Padding(3, 0, 0, 0);
            this.tpProportional.Name = "tpProportional";
            this.tpProportional.Size = new Size(205, 22);
            this.tpProportional.TabIndex = 5;
            // 
            // labelIntegral
            // 
            this.labelIntegral.AutoSize = true;
            this.labelIntegral.ForeColor = Color.White;
            this.labelIntegral.Margin = new Padding(0, 5, 0, 0);
            this.labelIntegral.Name = "labelIntegral";
            this.labelIntegral.Text = "Integral (Reset):";
            this.labelIntegral.TabIndex = 6;
            // 
            // tpIntegral
            // 
            this.tpIntegral.BackColor = Color.FromArgb(120, 120, 120);
            this.tpIntegral.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpIntegral.Margin = new Padding(3, 0, 0, 0);
            this.tpIntegral.Name = "tpIntegral";
            this.tpIntegral.Size = new Size(205, 22);
            this.tpIntegral.TabIndex = 7;
            // 
            // labelDerivative
            // 
            this.labelDerivative.AutoSize = true;
            this.labelDerivative.ForeColor = Color.White;
            this.labelDerivative.Margin = new Padding(0, 5, 0, 0);
            this.labelDerivative.Name = "labelDerivative";
            this.labelDerivative.Text = "Derivative (Rate):";
            this.labelDerivative.TabIndex = 8;
            // 
            // tpDerivative
            // 
            this.tpDerivative.BackColor = Color.FromArgb(120, 120, 120);
            this.tpDerivative.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpDerivative.Margin = new Padding(3, 0, 0, 0);
            this.tpDerivative.Name = "tpDerivative";
            this.tpDerivative.Size = new Size(205, 22);
            this.tpDerivative.TabIndex = 9;
            // 
            // cbFreezeBias
            // 
            this.cbFreezeBias.AutoSize = true;
            this.cbFreezeBias.ForeColor = Color.White;
            this.cbFreezeBias.Name = "cbFreezeBias";
            this.cbFreezeBias.Text = "Freeze Bias";
            this.cbFreezeBias.UseVisualStyleBackColor = true;
            this.cbFreezeBias.TabIndex = 10;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(494, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // PID
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(494, 392);
            this.Controls.Add(this.flowMain);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PID";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PID";
            this.Paint += new PaintEventHandler(this.PID_Paint);
            this.flowMain.ResumeLayout(false);
            this.flowMain.PerformLayout();
            this.flowType.ResumeLayout(false);
            this.flowType.PerformLayout();
            this.flowReset.ResumeLayout(false);
            this.flowReset.PerformLayout();
            this.flowStart.ResumeLayout(false);
            this.flowStart.PerformLayout();
            this.flowLeft.ResumeLayout(false);
            this.flowLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleRate)).EndInit();
            this.flowRight.ResumeLayout(false);
            this.flowRight.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
