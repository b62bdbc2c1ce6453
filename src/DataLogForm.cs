/*
 * Lets the user edit a data log's record count, its date-and-time flag and its list of tags,
 * working on a local tag dictionary and a growing list of tag pickers. The constructor loads the
 * log's values into the controls and builds one picker per saved element plus a trailing blank
 * one. Filling the last picker adds another blank one. OK validates every picker, commits the
 * local dictionary into the log, rebuilds the element list from the non-blank pickers and closes;
 * Cancel or Escape just closes, leaving bOKPressed false.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    // edits a data log: its record count, whether a record holds the date and time, and the log's
    // own tags (kept in the log's myDictConns); bOKPressed tells the caller to save it
    public class DataLogForm : Form
    {
        Form1 form1Parent;
        DataLogData parentData;
        /// <summary>
        /// Tag edits made in the pickers go here and reach the log's myDictConns only through
        /// commitDictChanges on OK.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Every tag picker in display order; the last one stays blank until it is filled, and all
        /// are read back on OK.
        /// </summary>
        ArrayList alTPs = new ArrayList();

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel fpLeft;
        public Label label1;
        private NumericUpDown udRecords;
        private CheckBox cbDateTime;
        public Label label2;
        private FlowLayoutPanel fpTags;

        public DataLogForm(Form1 inputForm1, DataLogData inputData)
        {
            form1Parent = inputForm1;
            parentData = inputData;
            // Cleared first so that any close other than a valid OK reports that nothing was
            // saved.
            parentData.bOKPressed = false;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputData.myDictConns);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            fpLeft.BackColor = Color.Transparent;
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            this.Text = "Data Log: " + parentData.sName;
            // Clamped because setting Value outside 1..65535 throws; a stored 0 shows as 1 and a
            // stored 70000 shows as 65535.
            udRecords.Value = Math.Max(udRecords.Minimum, Math.Min(udRecords.Maximum, parentData.iRecords));
            cbDateTime.Checked = parentData.bIncludeDataTime;
            for (int i = 0; i < parentData.alElements.Count; i++)
            {
                addTag(Element.getText((Element)parentData.alElements[i], true, dictTagsLocal));
            }
            addTag("");
            this.ActiveControl = udRecords;
        }

        // a blank row always follows the last tag
        void addTag(string sTag)
        {
            tagPicker tp = new tagPicker();
            tp.BackColor = Color.FromArgb(120, 120, 120);
            tp.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            tp.Margin = new Padding(3, 0, 0, 3);
            tp.Size = new Size(205, 22);
            fpTags.Controls.Add(tp);
            tp.initialData(dictTagsLocal, DataLogData.getVTTags(), false, false, form1Parent.ipModule, sTag, true, form1Parent);
            tp.eventUpdateTag += new delegateUpdateTag(tp_eventUpdateTag);
            alTPs.Add(tp);
        }

        /// <summary>
        /// Only a non-empty value in the last picker grows the list, so filling row 3 of 3 adds row
        /// 4, while editing row 1 adds nothing.
        /// </summary>
        void tp_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            if (inputTP == alTPs[alTPs.Count - 1] && string.Compare(sValue, "") != 0)
            {
                addTag("");
            }
        }

        /// <summary>
        /// Escape is handled here as Cancel and reported as processed, so the base class does
        /// nothing further with it.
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

        void okCancelHelp1_clickOK()
        {
            // If validation fails the form stays open and nothing is written to the log.
            if (cell.validateFunction(alTPs))
            {
                connection.commitDictChanges(parentData.myDictConns, dictTagsLocal, false);

                // Rebuilt in picker order, skipping blank pickers, so the trailing blank row and
                // any cleared row are dropped.
                parentData.alElements.Clear();
                for (int i = 0; i < alTPs.Count; i++)
                {
                    tagPicker tp = (tagPicker)alTPs[i];
                    if (!tagPicker.tpBlank(tp))
                    {
                        parentData.alElements.Add(Element.transferTagPickerDataToElement(tp.myTPData));
                    }
                }
                parentData.iRecords = (int)udRecords.Value;
                parentData.bIncludeDataTime = cbDateTime.Checked;
                parentData.bOKPressed = true;
                Close();
            }
        }

        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        private void DataLogForm_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every paint, drawing the fade across the whole client area behind the
            // transparent fpLeft.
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
            this.fpLeft = new FlowLayoutPanel();
            this.label1 = new Label();
            this.udRecords = new NumericUpDown();
            this.cbDateTime = new CheckBox();
            this.label2 = new Label();
            this.fpTags = new FlowLayoutPanel();
            this.okCancelHelp1 = new OKCancelHelp();
            this.fpLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // fpLeft
            // 
            this.fpLeft.Controls.Add(this.label1);
            this.fpLeft.Controls.Add(this.udRecords);
            this.fpLeft.Controls.Add(this.cbDateTime);
            this.fpLeft.Controls.Add(this.label2);
            this.fpLeft.Controls.Add(this.fpTags);
            this.fpLeft.FlowDirection = FlowDirection.TopDown;
            this.fpLeft.Location = new Point(20, 20);
            this.fpLeft.Margin = new Padding(0);
            this.fpLeft.Name = "fpLeft";
            this.fpLeft.Size = new Size(240, 340);
            this.fpLeft.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            this.label1.Text = "Number of Records:";
            // 
            // udRecords
            // 
            this.udRecords.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udRecords.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRecords.Name = "udRecords";
            this.udRecords.Size = new Size(102, 22);
            this.udRecords.TabIndex = 0;
            this.udRecords.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // cbDateTime
            // 
            this.cbDateTime.AutoSize = true;
            this.cbDateTime.ForeColor = Color.White;
            this.cbDateTime.Name = "cbDateTime";
            this.cbDateTime.TabIndex = 1;
            this.cbDateTime.Text = "Include Date and Time";
            this.cbDateTime.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.White;
            this.label2.Name = "label2";
            this.label2.Text = "Log Tags:";
            // 
            // fpTags
            // 
            this.fpTags.AutoScroll = true;
            this.fpTags.BackColor = Color.FromArgb(120, 120, 120);
            this.fpTags.FlowDirection = FlowDirection.TopDown;
            this.fpTags.Margin = new Padding(0);
            this.fpTags.Name = "fpTags";
            this.fpTags.Size = new Size(235, 220);
            this.fpTags.TabIndex = 2;
            this.fpTags.WrapContents = false;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(280, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // DataLogForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(280, 400);
            this.Controls.Add(this.fpLeft);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "DataLogForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Data Log";
            this.Paint += new PaintEventHandler(this.DataLogForm_Paint);
            this.fpLeft.ResumeLayout(false);
            this.fpLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udRecords)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
