/*
 * Dialog for one coil cell, where the user picks a bit with the tag picker and chooses whether the
 * coil turns it on or off. The constructor builds dictTagsLocal from the ladder's
 * dictTagsSoftwareLocal, and the picker works against it. On OK with a valid tag,
 * commitDictChanges receives both dictionaries. The cell then gets its type and address, its code
 * size is recomputed, and the parent's bPopupOK is set before the dialog closes. Cancel or Escape
 * only closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    // the flowchart coil: turns a bit on (coilSet) or off (coilReset)
    public class TurnOnOff : Form
    {
        Form2 form2Parent;
        cell cellParent;
        dictionaryConnections dictTagsLocal = new dictionaryConnections();

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel fpLeft;
        private FlowLayoutPanel fpOnOff;
        private RadioButton rbOn;
        private RadioButton rbOff;
        public Label label1;
        private tagPicker tagPicker1;

        public TurnOnOff(Form2 inputForm2, cell inputCell)
        {
            form2Parent = inputForm2;
            cellParent = inputCell;
            // This must run before personalInitializeRoutine, which reads the cell's tag text
            // through dictTagsLocal and hands dictTagsLocal to the picker.
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Runs after InitializeComponent because it subscribes to and sets up controls that
            // only exist once InitializeComponent has created them.
            personalInitializeRoutine();
            this.ActiveControl = tagPicker1;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is caught here so it acts exactly like Cancel, and returning true stops the
            // key going any further.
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
            fpLeft.BackColor = Color.Transparent;
            fpOnOff.BackColor = Color.Transparent;
            tagPicker1.eventUpdateTag += new delegateUpdateTag(tagPicker1_eventUpdateTag);
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            string sTag = "";
            // A coil that was edited before already holds a ConnectionSingle, whose address
            // becomes the picker's starting text. A fresh cell has none, so one is created here,
            // which lets the OK path cast specific without a null check.
            if (cellParent.specific != null)
            {
                sTag = Element.getText(((ConnectionSingle)cellParent.specific).eAddress1, true, dictTagsLocal);
            }
            else
            {
                cellParent.specific = new ConnectionSingle();
            }
            tagPicker1.initialData(dictTagsLocal, ConnectionSingle.getVT1or2(cellParent.CellType), form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule, sTag, false, form2Parent.myParentForm);

            // The radio buttons mirror the cell type: coilReset selects Turn Off, and any other
            // type selects Turn On.
            if (cellParent.CellType == cell.types.coilReset)
                rbOff.Checked = true;
            else
                rbOn.Checked = true;
        }

        void tagPicker1_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        void okCancelHelp1_clickOK()
        {
            // With an invalid tag OK does nothing, so the dialog stays open and neither the
            // dictionary nor the cell changes.
            if (tagPicker1.getTagValid())
            {
                connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

                // The radio choice decides the type written back: Turn Off gives coilReset, and
                // otherwise the cell becomes coilSet.
                if (rbOff.Checked)
                    cellParent.CellType = cell.types.coilReset;
                else
                    cellParent.CellType = cell.types.coilSet;
                ((ConnectionSingle)cellParent.specific).eAddress1 = Element.transferTagPickerDataToElement(tagPicker1.myTPData);

                // The size is rebuilt from zero on every OK, for example 2 + 2 + 1 = 5 when
                // getConnectionDataExtraWordsNeeded returns 1 for this address.
                cellParent.iCodeSize = 0;
                cellParent.iCodeSize += 2;//for opcode and variable count
                cellParent.iCodeSize += 2;//for variable 1
                cellParent.iCodeSize += Solve.getConnectionDataExtraWordsNeeded(((ConnectionSingle)cellParent.specific).eAddress1, dictTagsLocal);

                // Only this path sets bPopupOK, so the parent can tell an accepted edit from a
                // cancelled one.
                form2Parent.bPopupOK = true;
                this.Close();
            }
        }

        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        private void TurnOnOff_Paint(object sender, PaintEventArgs e)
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
            this.fpLeft = new FlowLayoutPanel();
            this.fpOnOff = new FlowLayoutPanel();
            this.rbOn = new RadioButton();
            this.rbOff = new RadioButton();
            this.label1 = new Label();
            this.tagPicker1 = new tagPicker();
            this.okCancelHelp1 = new OKCancelHelp();
            this.fpLeft.SuspendLayout();
            this.fpOnOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpLeft
            // 
            this.fpLeft.Controls.Add(this.fpOnOff);
            this.fpLeft.Controls.Add(this.label1);
            this.fpLeft.Controls.Add(this.tagPicker1);
            this.fpLeft.FlowDirection = FlowDirection.TopDown;
            this.fpLeft.Location = new Point(20, 20);
            this.fpLeft.Margin = new Padding(0);
            this.fpLeft.Name = "fpLeft";
            this.fpLeft.Size = new Size(215, 80);
            this.fpLeft.TabIndex = 0;
            // 
            // fpOnOff
            // 
            this.fpOnOff.Controls.Add(this.rbOn);
            this.fpOnOff.Controls.Add(this.rbOff);
            this.fpOnOff.Margin = new Padding(0);
            this.fpOnOff.Name = "fpOnOff";
            this.fpOnOff.Size = new Size(210, 28);
            this.fpOnOff.TabIndex = 0;
            // 
            // rbOn
            // 
            this.rbOn.AutoSize = true;
            this.rbOn.ForeColor = Color.White;
            this.rbOn.Name = "rbOn";
            this.rbOn.TabIndex = 0;
            this.rbOn.Text = "Turn On";
            this.rbOn.UseVisualStyleBackColor = true;
            // 
            // rbOff
            // 
            this.rbOff.AutoSize = true;
            this.rbOff.ForeColor = Color.White;
            this.rbOff.Name = "rbOff";
            this.rbOff.TabIndex = 1;
            this.rbOff.Text = "Turn Off";
            this.rbOff.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Margin = new Padding(0, 5, 0, 0);
            this.label1.Name = "label1";
            this.label1.Text = "Bit:";
            // 
            // tagPicker1
            // 
            this.tagPicker1.BackColor = Color.FromArgb(120, 120, 120);
            this.tagPicker1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tagPicker1.Margin = new Padding(3, 0, 0, 0);
            this.tagPicker1.Name = "tagPicker1";
            this.tagPicker1.Size = new Size(205, 22);
            this.tagPicker1.TabIndex = 1;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(255, 30);
            this.okCancelHelp1.TabIndex = 2;
            // 
            // TurnOnOff
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(255, 140);
            this.Controls.Add(this.fpLeft);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "TurnOnOff";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Turn On / Off";
            this.Paint += new PaintEventHandler(this.TurnOnOff_Paint);
            this.fpOnOff.ResumeLayout(false);
            this.fpOnOff.PerformLayout();
            this.fpLeft.ResumeLayout(false);
            this.fpLeft.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
