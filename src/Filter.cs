/*
 * A dialog that edits a filter cell's FilterData: start or stop mode, input and output tags, the
 * time between samples with its unit, and a weight. Tag pickers work on dictTagsLocal, which is
 * built from the parent form's dictionary. Only OK passes dictTagsLocal back through
 * connection.commitDictChanges, so Cancel and Escape close without writing anything. OK first
 * validates every registered picker. It then commits the tags, writes the fields back, recomputes
 * the cell height by drawing its details, and sets the parent's bPopupOK before closing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class Filter : Form
    {
        Form2 form2Parent;
        cell parentCell;
        FilterData parentFilter;
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Every picker registered through initTP; used both for validation on OK and for
        /// refreshing all pickers whenever one changes a tag.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel flowMain;
        private FlowLayoutPanel flowType;
        private RadioButton rbStart;
        private RadioButton rbStop;
        private FlowLayoutPanel flowInput;
        private Label labelInput;
        private tagPicker tpInput;
        private Label labelOutput;
        private tagPicker tpOutput;
        private FlowLayoutPanel flowSettings;
        private Label labelTime;
        private FlowLayoutPanel flowTime;
        private tagPicker tpTimeBetweenSamples;
        private ComboBox cbTimeUnit;
        private Label labelWeight;
        private NumericUpDown nudWeight;

        public Filter(cell inputCell, Form2 inputForm2)
        {
            parentCell = inputCell;
            parentFilter = (FilterData)inputCell.specific;
            form2Parent = inputForm2;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Must run after InitializeComponent, because it reads and wires the controls created
            // there.
            personalInitializeRoutine();
        }

        /// <summary>
        /// Escape takes the same path as the Cancel button, and returning true stops further
        /// handling of the key.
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
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            flowMain.BackColor = Color.Transparent;

            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            initTP(tpInput, FilterData.getVTInput(), parentFilter.eKeyInput, false);
            initTP(tpOutput, FilterData.getVTOutput(), parentFilter.eKeyOutput, false);
            initTP(tpTimeBetweenSamples, FilterData.getVTTime(), parentFilter.eKeyTimeBetweenSamples, false);

            // If the stored unit's text is not one of the combo items, IndexOf gives -1 and
            // nothing is selected, so OK would then pass empty text to getTimerUnits.
            cbTimeUnit.SelectedIndex = cbTimeUnit.Items.IndexOf(Units.getTimeUnitsAsString(Units.transferTimeUnitsOnly(parentFilter.timeUnit)));
            // Clamped to the control's 1..32767 range, because assigning an out-of-range Value
            // throws; a stored weight of 0 shows as 1.
            nudWeight.Value = Math.Max(nudWeight.Minimum, Math.Min(nudWeight.Maximum, parentFilter.iWeight));

            // Any mode other than stop is shown as Start.
            if (parentFilter.mode == FilterData.FilterMode.stop)
                rbStop.Checked = true;
            else
                rbStart.Checked = true;
            // Called directly so the visible groups match the mode even if no CheckedChanged event
            // fired.
            updateVisible();
        }

        /// <summary>
        /// All three pickers are passed false here, so each is mandatory; a picker only takes part
        /// in validation and refreshes if it goes through this method.
        /// </summary>
        void initTP(tagPicker tp, ValidTypes vt, Element e, bool bOptional)
        {
            tp.initialData(dictTagsLocal, vt, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false,
                form2Parent.myParentForm.ipModule, Element.getText(e, true, dictTagsLocal), bOptional, form2Parent.myParentForm);
            tp.eventUpdateTag += new delegateUpdateTag(tpUpdateTag);
            alTPsForValidation.Add(tp);
        }

        void tpUpdateTag(tagPicker inputTP, string sValue)
        {
            foreach (tagPicker tp in alTPsForValidation)
                tp.updateTagPicker();
        }

        /// <summary>
        /// Stop hides the input and timing settings, but the output picker stays visible and
        /// okFunction still writes every field in either mode.
        /// </summary>
        void updateVisible()
        {
            flowInput.Visible = rbStart.Checked;
            flowSettings.Visible = rbStart.Checked;
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            updateVisible();
        }

        void okCancelHelp1_clickOK()
        {
            // On failed validation nothing is written and the dialog stays open.
            if (cell.validateFunction(alTPsForValidation))
                okFunction();
        }

        void okFunction()
        {
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            if (rbStop.Checked)
                parentFilter.mode = FilterData.FilterMode.stop;
            else
                parentFilter.mode = FilterData.FilterMode.start;

            parentFilter.eKeyInput = Element.transferTagPickerDataToElement(tpInput.myTPData);
            parentFilter.eKeyOutput = Element.transferTagPickerDataToElement(tpOutput.myTPData);
            parentFilter.eKeyTimeBetweenSamples = Element.transferTagPickerDataToElement(tpTimeBetweenSamples.myTPData);
            parentFilter.timeUnit = Units.getTimerUnits(cbTimeUnit.Text);
            parentFilter.iWeight = (int)nudWeight.Value;

            // The height is measured with a Graphics object from this form, stored as the cell's
            // iCellHeightOverride, and the Graphics object is disposed right after.
            drawingCell dc = new drawingCell();
            dc.myCell = parentCell;
            Graphics g = this.CreateGraphics();
            dc.myGraphics = g;
            parentCell.iCellHeightOverride = drawingMain.drawDetailsFilter(dc, dictTagsLocal, g, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
            g.Dispose();

            // Cancel never sets this flag, so the parent can tell an accepted edit from a
            // dismissed one.
            form2Parent.bPopupOK = true;
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://help.example/filter/");
        }

        void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        /// <summary>
        /// Redraws the fade on every paint; the double-buffer styles set in the constructor apply
        /// to this painting.
        /// </summary>
        private void Filter_Paint(object sender, PaintEventArgs e)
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
        /// Both radio buttons share rb_CheckedChanged, so switching modes runs updateVisible twice:
        /// once for the button being cleared and once for the button being checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowMain = new FlowLayoutPanel();
            this.flowType = new FlowLayoutPanel();
            this.rbStart = new RadioButton();
            this.rbStop = new RadioButton();
            this.flowInput = new FlowLayoutPanel();
            this.labelInput = new Label();
            this.tpInput = new tagPicker();
            this.labelOutput = new Label();
            this.tpOutput = new tagPicker();
            this.flowSettings = new FlowLayoutPanel();
            this.labelTime = new Label();
            this.flowTime = new FlowLayoutPanel();
            this.tpTimeBetweenSamples = new tagPicker();
            this.cbTimeUnit = new ComboBox();
            this.labelWeight = new Label();
            this.nudWeight = new NumericUpDown();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowMain.SuspendLayout();
            this.flowType.SuspendLayout();
            this.flowInput.SuspendLayout();
            this.flowSettings.SuspendLayout();
            this.flowTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeight)).BeginInit();
            this.SuspendLayout();
            // 
            // flowMain
            // 
            this.flowMain.Controls.Add(this.flowType);
            this.flowMain.Controls.Add(this.flowInput);
            this.flowMain.Controls.Add(this.labelOutput);
            this.flowMain.Controls.Add(this.tpOutput);
            this.flowMain.Controls.Add(this.flowSettings);
            this.flowMain.FlowDirection = FlowDirection.TopDown;
            this.flowMain.Location = new Point(22, 22);
            this.flowMain.Name = "flowMain";
            this.flowMain.Size = new Size(290, 240);
            // 
            // flowType
            // 
            this.flowType.AutoSize = true;
            this.flowType.Controls.Add(this.rbStart);
            this.flowType.Controls.Add(this.rbStop);
            this.flowType.Margin = new Padding(0, 0, 0, 10);
            this.flowType.Name = "flowType";
            this.flowType.TabIndex = 0;
            // 
            // rbStart
            // 
            this.rbStart.AutoSize = true;
            this.rbStart.ForeColor = Color.White;
            this.rbStart.Name = "rbStart";
            this.rbStart.Text = "Start";
            this.rbStart.UseVisualStyleBackColor = true;
            this.rbStart.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbStart.TabIndex = 0;
            // 
            // rbStop
            // 
            this.rbStop.AutoSize = true;
            this.rbStop.ForeColor = Color.White;
            this.rbStop.Name = "rbStop";
            this.rbStop.Text = "Stop";
            this.rbStop.UseVisualStyleBackColor = true;
            this.rbStop.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbStop.TabIndex = 1;
            // 
            // flowInput
            // 
            this.flowInput.AutoSize = true;
            this.flowInput.Controls.Add(this.labelInput);
            this.flowInput.Controls.Add(this.tpInput);
            this.flowInput.FlowDirection = FlowDirection.TopDown;
            this.flowInput.Margin = new Padding(0);
            this.flowInput.Name = "flowInput";
            this.flowInput.TabIndex = 1;
            // 
            // labelInput
            // 
            this.labelInput.AutoSize = true;
            this.labelInput.ForeColor = Color.White;
            this.labelInput.Margin = new Padding(0, 5, 0, 0);
            this.labelInput.Name = "labelInput";
            this.labelInput.Text = "Input:";
            this.labelInput.TabIndex = 0;
            // 
            // tpInput
            // 
            this.tpInput.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput.Margin = new Padding(3, 0, 0, 0);
            this.tpInput.Name = "tpInput";
            this.tpInput.Size = new Size(205, 22);
            this.tpInput.TabIndex = 1;
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.ForeColor = Color.White;
            this.labelOutput.Margin = new Padding(0, 5, 0, 0);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Text = "Output:";
            this.labelOutput.TabIndex = 2;
            // 
            // tpOutput
            // 
            this.tpOutput.BackColor = Color.FromArgb(120, 120, 120);
            this.tpOutput.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput.Margin = new Padding(3, 0, 0, 0);
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.Size = new Size(205, 22);
            this.tpOutput.TabIndex = 3;
            // 
            // flowSettings
            // 
            this.flowSettings.AutoSize = true;
            this.flowSettings.Controls.Add(this.labelTime);
            this.flowSettings.Controls.Add(this.flowTime);
            this.flowSettings.Controls.Add(this.labelWeight);
            this.flowSettings.Controls.Add(this.nudWeight);
            this.flowSettings.FlowDirection = FlowDirection.TopDown;
            this.flowSettings.Margin = new Padding(0);
            this.flowSettings.Name = "flowSettings";
            this.flowSettings.TabIndex = 4;
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.ForeColor = Color.White;
            this.labelTime.Margin = new Padding(0, 5, 0, 0);
            this.labelTime.Name = "labelTime";
            this.labelTime.Text = "Time Between Samples:";
            this.labelTime.TabIndex = 0;
            // 
            // flowTime
            // 
            this.flowTime.AutoSize = true;
            this.flowTime.Controls.Add(this.tpTimeBetweenSamples);
            this.flowTime.Controls.Add(this.cbTimeUnit);
            this.flowTime.Margin = new Padding(0);
            this.flowTime.Name = "flowTime";
            this.flowTime.WrapContents = false;
            this.flowTime.TabIndex = 1;
            // 
            // tpTimeBetweenSamples
            // 
            this.tpTimeBetweenSamples.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTimeBetweenSamples.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTimeBetweenSamples.Margin = new Padding(3, 0, 0, 0);
            this.tpTimeBetweenSamples.Name = "tpTimeBetweenSamples";
            this.tpTimeBetweenSamples.Size = new Size(205, 22);
            this.tpTimeBetweenSamples.TabIndex = 0;
            // 
            // cbTimeUnit
            // 
            this.cbTimeUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTimeUnit.Items.AddRange(new object[] { "ms", "sec", "min", "hr", "day" });
            this.cbTimeUnit.Name = "cbTimeUnit";
            this.cbTimeUnit.Size = new Size(60, 22);
            this.cbTimeUnit.TabIndex = 1;
            // 
            // labelWeight
            // 
            this.labelWeight.AutoSize = true;
            this.labelWeight.ForeColor = Color.White;
            this.labelWeight.Margin = new Padding(0, 5, 0, 0);
            this.labelWeight.Name = "labelWeight";
            this.labelWeight.Text = "Weight:";
            this.labelWeight.TabIndex = 2;
            // 
            // nudWeight
            // 
            this.nudWeight.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.nudWeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWeight.Name = "nudWeight";
            this.nudWeight.Size = new Size(102, 22);
            this.nudWeight.TabIndex = 3;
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
            // Filter
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(334, 292);
            this.Controls.Add(this.flowMain);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Filter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filter";
            this.Paint += new PaintEventHandler(this.Filter_Paint);
            this.flowMain.ResumeLayout(false);
            this.flowMain.PerformLayout();
            this.flowType.ResumeLayout(false);
            this.flowType.PerformLayout();
            this.flowInput.ResumeLayout(false);
            this.flowInput.PerformLayout();
            this.flowSettings.ResumeLayout(false);
            this.flowSettings.PerformLayout();
            this.flowTime.ResumeLayout(false);
            this.flowTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
