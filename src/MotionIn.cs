/*
 * Edits the high-speed counter settings of a cell's MotionInData: the action, the input edge and
 * the count-value tag. The dialog works on a copy of Form2's software tag dictionary, and the
 * count picker edits that copy. OK first validates the pickers, then commits the copy, writes the
 * choices back and sets form2Parent.bPopupOK. Cancel and Escape close without writing anything.
 * Which sections are visible follows the checked action radio button.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class MotionIn : Form
    {
        Form2 form2Parent;
        cell parentCell;
        MotionInData parentMotionIn;
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Pickers handed to cell.validateFunction on OK; only tpCountValue is added.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel flowMain;
        private Label labelAction;
        private FlowLayoutPanel flowAction;
        private RadioButton rbCountUp;
        private RadioButton rbCountDown;
        private RadioButton rbPulseStop;
        private RadioButton rbQuadratureStart;
        private RadioButton rbQuadratureStop;
        private FlowLayoutPanel flowCause;
        private Label labelCause;
        private FlowLayoutPanel flowEdge;
        private RadioButton rbRisingEdge;
        private RadioButton rbFallingEdge;
        private FlowLayoutPanel flowCount;
        private Label labelCountValue;
        private tagPicker tpCountValue;

        public MotionIn(cell inputCell, Form2 inputForm2)
        {
            parentCell = inputCell;
            // The cast throws InvalidCastException if the cell's specific data is not
            // MotionInData.
            parentMotionIn = (MotionInData)inputCell.specific;
            form2Parent = inputForm2;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Runs after InitializeComponent because it reads and wires the controls that method
            // creates.
            personalInitializeRoutine();
        }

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

            // Loads the picker with the working copy, the allowed types and the current text of
            // eCountValue, so the picker edits the copy and not Form2's dictionary.
            tpCountValue.initialData(dictTagsLocal, MotionInData.getVTCountValue(), form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false,
                form2Parent.myParentForm.ipModule, Element.getText(parentMotionIn.eCountValue, true, dictTagsLocal), false, form2Parent.myParentForm);
            // When the picker reports a tag change, it refreshes itself.
            tpCountValue.eventUpdateTag += new delegateUpdateTag(tpUpdateTag);
            alTPsForValidation.Add(tpCountValue);

            // Any cause other than FallingEdge is shown as Rises.
            if (parentMotionIn.myCauseToCount == MotionInData.MotionInCauseseToCount.FallingEdge)
                rbFallingEdge.Checked = true;
            else
                rbRisingEdge.Checked = true;

            // CountUp and any action not listed fall to the default case and check Count Up.
            switch (parentMotionIn.myAction)
            {
                case MotionInData.MotionInAction.CountDown:
                    rbCountDown.Checked = true;
                    break;
                case MotionInData.MotionInAction.PulseStop:
                    rbPulseStop.Checked = true;
                    break;
                case MotionInData.MotionInAction.QuadratureStart:
                    rbQuadratureStart.Checked = true;
                    break;
                case MotionInData.MotionInAction.QuadratureStop:
                    rbQuadratureStop.Checked = true;
                    break;
                default:
                    rbCountUp.Checked = true;
                    break;
            }
            // Makes the visible sections match the action that was just loaded.
            updateVisible();
        }

        void tpUpdateTag(tagPicker inputTP, string sValue)
        {
            tpCountValue.updateTagPicker();
        }

        void updateVisible()
        {
            // Cause is shown only for Count Up and Count Down; Count Value also shows for Start
            // Quadrature. Choosing Stop Pulse Counter hides both sections.
            flowCause.Visible = rbCountUp.Checked || rbCountDown.Checked;
            flowCount.Visible = rbCountUp.Checked || rbCountDown.Checked || rbQuadratureStart.Checked;
        }

        /// <summary>
        /// Shared only by the five action buttons, and it runs for the button being unchecked as
        /// well as the one being checked. The edge buttons are not wired to it because they do not
        /// change visibility.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            updateVisible();
        }

        void okCancelHelp1_clickOK()
        {
            // If validation fails, nothing is committed and the dialog stays open.
            if (cell.validateFunction(alTPsForValidation))
                okFunction();
        }

        void okFunction()
        {
            // Commits the tag copy before the cell fields are written.
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            // Mirrors the switch used when loading: any action button other than the four tested
            // here saves as CountUp.
            if (rbCountDown.Checked)
                parentMotionIn.myAction = MotionInData.MotionInAction.CountDown;
            else if (rbPulseStop.Checked)
                parentMotionIn.myAction = MotionInData.MotionInAction.PulseStop;
            else if (rbQuadratureStart.Checked)
                parentMotionIn.myAction = MotionInData.MotionInAction.QuadratureStart;
            else if (rbQuadratureStop.Checked)
                parentMotionIn.myAction = MotionInData.MotionInAction.QuadratureStop;
            else
                parentMotionIn.myAction = MotionInData.MotionInAction.CountUp;

            if (rbFallingEdge.Checked)
                parentMotionIn.myCauseToCount = MotionInData.MotionInCauseseToCount.FallingEdge;
            else
                parentMotionIn.myCauseToCount = MotionInData.MotionInCauseseToCount.RisingEdge;

            // Rebuilt from the picker every time, even when the Count Value section is hidden.
            parentMotionIn.eCountValue = Element.transferTagPickerDataToElement(tpCountValue.myTPData);

            // Only this path sets bPopupOK; Cancel and Escape close without it.
            form2Parent.bPopupOK = true;
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://help.example/motion/");
        }

        void okCancelHelp1_clickCancel()
        {
            // Closes without touching parentMotionIn or Form2's dictionary.
            this.Close();
        }

        private void MotionIn_Paint(object sender, PaintEventArgs e)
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
            this.labelAction = new Label();
            this.flowAction = new FlowLayoutPanel();
            this.rbCountUp = new RadioButton();
            this.rbCountDown = new RadioButton();
            this.rbPulseStop = new RadioButton();
            this.rbQuadratureStart = new RadioButton();
            this.rbQuadratureStop = new RadioButton();
            this.flowCause = new FlowLayoutPanel();
            this.labelCause = new Label();
            this.flowEdge = new FlowLayoutPanel();
            this.rbRisingEdge = new RadioButton();
            this.rbFallingEdge = new RadioButton();
            this.flowCount = new FlowLayoutPanel();
            this.labelCountValue = new Label();
            this.tpCountValue = new tagPicker();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowMain.SuspendLayout();
            this.flowAction.SuspendLayout();
            this.flowCause.SuspendLayout();
            this.flowEdge.SuspendLayout();
            this.flowCount.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowMain
            // 
            this.flowMain.Controls.Add(this.labelAction);
            this.flowMain.Controls.Add(this.flowAction);
            this.flowMain.Controls.Add(this.flowCause);
            this.flowMain.Controls.Add(this.flowCount);
            this.flowMain.FlowDirection = FlowDirection.TopDown;
            this.flowMain.Location = new Point(22, 22);
            this.flowMain.Name = "flowMain";
            this.flowMain.Size = new Size(250, 260);
            // 
            // labelAction
            // 
            this.labelAction.AutoSize = true;
            this.labelAction.ForeColor = Color.White;
            this.labelAction.Margin = new Padding(0, 0, 0, 0);
            this.labelAction.Name = "labelAction";
            this.labelAction.Text = "High-Speed Counter:";
            this.labelAction.TabIndex = 0;
            // 
            // flowAction
            // 
            this.flowAction.AutoSize = true;
            this.flowAction.Controls.Add(this.rbCountUp);
            this.flowAction.Controls.Add(this.rbCountDown);
            this.flowAction.Controls.Add(this.rbPulseStop);
            this.flowAction.Controls.Add(this.rbQuadratureStart);
            this.flowAction.Controls.Add(this.rbQuadratureStop);
            this.flowAction.FlowDirection = FlowDirection.TopDown;
            this.flowAction.Margin = new Padding(0, 0, 0, 10);
            this.flowAction.Name = "flowAction";
            this.flowAction.TabIndex = 1;
            // 
            // rbCountUp
            // 
            this.rbCountUp.AutoSize = true;
            this.rbCountUp.ForeColor = Color.White;
            this.rbCountUp.Name = "rbCountUp";
            this.rbCountUp.Text = "Count Up";
            this.rbCountUp.UseVisualStyleBackColor = true;
            this.rbCountUp.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbCountUp.TabIndex = 0;
            // 
            // rbCountDown
            // 
            this.rbCountDown.AutoSize = true;
            this.rbCountDown.ForeColor = Color.White;
            this.rbCountDown.Name = "rbCountDown";
            this.rbCountDown.Text = "Count Down";
            this.rbCountDown.UseVisualStyleBackColor = true;
            this.rbCountDown.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbCountDown.TabIndex = 1;
            // 
            // rbPulseStop
            // 
            this.rbPulseStop.AutoSize = true;
            this.rbPulseStop.ForeColor = Color.White;
            this.rbPulseStop.Name = "rbPulseStop";
            this.rbPulseStop.Text = "Stop Pulse Counter";
            this.rbPulseStop.UseVisualStyleBackColor = true;
            this.rbPulseStop.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbPulseStop.TabIndex = 2;
            // 
            // rbQuadratureStart
            // 
            this.rbQuadratureStart.AutoSize = true;
            this.rbQuadratureStart.ForeColor = Color.White;
            this.rbQuadratureStart.Name = "rbQuadratureStart";
            this.rbQuadratureStart.Text = "Start Quadrature Counter";
            this.rbQuadratureStart.UseVisualStyleBackColor = true;
            this.rbQuadratureStart.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbQuadratureStart.TabIndex = 3;
            // 
            // rbQuadratureStop
            // 
            this.rbQuadratureStop.AutoSize = true;
            this.rbQuadratureStop.ForeColor = Color.White;
            this.rbQuadratureStop.Name = "rbQuadratureStop";
            this.rbQuadratureStop.Text = "Stop Quadrature Counter";
            this.rbQuadratureStop.UseVisualStyleBackColor = true;
            this.rbQuadratureStop.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbQuadratureStop.TabIndex = 4;
            // 
            // flowCause
            // 
            this.flowCause.AutoSize = true;
            this.flowCause.Controls.Add(this.labelCause);
            this.flowCause.Controls.Add(this.flowEdge);
            this.flowCause.FlowDirection = FlowDirection.TopDown;
            this.flowCause.Margin = new Padding(0);
            this.flowCause.Name = "flowCause";
            this.flowCause.TabIndex = 2;
            // 
            // labelCause
            // 
            this.labelCause.AutoSize = true;
            this.labelCause.ForeColor = Color.White;
            this.labelCause.Margin = new Padding(0, 5, 0, 0);
            this.labelCause.Name = "labelCause";
            this.labelCause.Text = "Count When the Counter Input Pin:";
            this.labelCause.TabIndex = 0;
            // 
            // flowEdge
            // 
            this.flowEdge.AutoSize = true;
            this.flowEdge.Controls.Add(this.rbRisingEdge);
            this.flowEdge.Controls.Add(this.rbFallingEdge);
            this.flowEdge.Margin = new Padding(0);
            this.flowEdge.Name = "flowEdge";
            this.flowEdge.TabIndex = 1;
            // 
            // rbRisingEdge
            // 
            this.rbRisingEdge.AutoSize = true;
            this.rbRisingEdge.ForeColor = Color.White;
            this.rbRisingEdge.Name = "rbRisingEdge";
            this.rbRisingEdge.Text = "Rises";
            this.rbRisingEdge.UseVisualStyleBackColor = true;
            this.rbRisingEdge.TabIndex = 0;
            // 
            // rbFallingEdge
            // 
            this.rbFallingEdge.AutoSize = true;
            this.rbFallingEdge.ForeColor = Color.White;
            this.rbFallingEdge.Name = "rbFallingEdge";
            this.rbFallingEdge.Text = "Falls";
            this.rbFallingEdge.UseVisualStyleBackColor = true;
            this.rbFallingEdge.TabIndex = 1;
            // 
            // flowCount
            // 
            this.flowCount.AutoSize = true;
            this.flowCount.Controls.Add(this.labelCountValue);
            this.flowCount.Controls.Add(this.tpCountValue);
            this.flowCount.FlowDirection = FlowDirection.TopDown;
            this.flowCount.Margin = new Padding(0);
            this.flowCount.Name = "flowCount";
            this.flowCount.TabIndex = 3;
            // 
            // labelCountValue
            // 
            this.labelCountValue.AutoSize = true;
            this.labelCountValue.ForeColor = Color.White;
            this.labelCountValue.Margin = new Padding(0, 5, 0, 0);
            this.labelCountValue.Name = "labelCountValue";
            this.labelCountValue.Text = "Count Value:";
            this.labelCountValue.TabIndex = 0;
            // 
            // tpCountValue
            // 
            this.tpCountValue.BackColor = Color.FromArgb(120, 120, 120);
            this.tpCountValue.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpCountValue.Margin = new Padding(3, 0, 0, 0);
            this.tpCountValue.Name = "tpCountValue";
            this.tpCountValue.Size = new Size(205, 22);
            this.tpCountValue.TabIndex = 1;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(294, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // MotionIn
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(294, 312);
            this.Controls.Add(this.flowMain);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MotionIn";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Motion In";
            this.Paint += new PaintEventHandler(this.MotionIn_Paint);
            this.flowMain.ResumeLayout(false);
            this.flowMain.PerformLayout();
            this.flowAction.ResumeLayout(false);
            this.flowAction.PerformLayout();
            this.flowCause.ResumeLayout(false);
            this.flowCause.PerformLayout();
            this.flowEdge.ResumeLayout(false);
            this.flowEdge.PerformLayout();
            this.flowCount.ResumeLayout(false);
            this.flowCount.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
