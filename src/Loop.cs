/*
 * A dialog edits the loop count of a ladder cell whose specific data is a LoopData. The
 * constructor builds a local tag dictionary from the parent form's tags, creates the controls, and
 * loads the cell's current count into the spinner. OK commits the local dictionary to the parent,
 * stores the spinner value in a new LoopData on the cell and sets the parent's bPopupOK flag.
 * Cancel, or Escape, only closes the form and leaves the cell as it was.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    public class Loop : Form
    {
        Form2 form2Parent;
        connection myConn = new connection();
        cell cellParent = new cell();
        dictionaryConnections dictTagsLocal = new dictionaryConnections();

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel fpLeft;
        public Label label1;
        private ErrorProvider errorProvider1;
        private NumericUpDown numericUpDown1;

        public Loop(cell inputCell, Form2 inputForm2)
        {
            form2Parent = inputForm2;
            cellParent = inputCell;
            // Edits go to this local dictionary and reach the parent only through
            // commitDictChanges in okFunction, so cancelling never commits them.
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            personalInitializeRoutine();
            this.ActiveControl = numericUpDown1;
        }

        /// <summary>
        /// Escape goes through the same handler as the Cancel button, so both close the form the
        /// same way.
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
            // Adds the border width (Width minus ClientSize.Width) to the panel width plus an
            // equal margin on each side. For example, X 68 and width 123 give a client width of
            // 68*2+123 = 259.
            Width = Width - ClientSize.Width + fpLeft.Location.X * 2 + fpLeft.Width;

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            fpLeft.BackColor = Color.Transparent;
            label1.BackColor = Color.Transparent;
            fpLeft.BackColor = Color.Transparent;
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
            // Zero means no count is stored yet, so the designer default of 2 stays. A stored
            // value outside the spinner's range of 2 to 10000 makes the Value setter throw
            // ArgumentOutOfRangeException.
            if (((LoopData)cellParent.specific).iLoop != 0)
            {
                numericUpDown1.Value = ((LoopData)cellParent.specific).iLoop;
            }
        }

        void okCancelHelp1_clickOK()
        {
            okFunction();
        }

        void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://plc-help.example/ladder-logic/");
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        void okFunction()
        {
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            // A fresh LoopData replaces the cell's whole specific object rather than changing the
            // old one, and bPopupOK tells the parent the edit was accepted.
            LoopData specific = new LoopData();
            specific.iLoop = (int)numericUpDown1.Value;
            cellParent.specific = specific;
            form2Parent.bPopupOK = true;

            this.Close();
        }

        private void Loop_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Loop));
            this.fpLeft = new FlowLayoutPanel();
            this.label1 = new Label();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.numericUpDown1 = new NumericUpDown();
            this.okCancelHelp1 = new OKCancelHelp();
            this.fpLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpLeft
            // 
            this.fpLeft.Controls.Add(this.label1);
            this.fpLeft.Controls.Add(this.numericUpDown1);
            this.fpLeft.FlowDirection = FlowDirection.TopDown;
            this.fpLeft.Location = new Point(68, 17);
            this.fpLeft.Margin = new Padding(1, 0, 0, 0);
            this.fpLeft.Name = "fpLeft";
            this.fpLeft.Size = new Size(123, 46);
            this.fpLeft.TabIndex = 52;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(120, 120, 120);
            this.label1.ForeColor = Color.White;
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(0, 0);
            this.label1.Margin = new Padding(0, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(105, 14);
            this.label1.TabIndex = 48;
            this.label1.Text = "Number of Loops:";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new Point(3, 17);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(102, 22);
            this.numericUpDown1.TabIndex = 50;
            this.numericUpDown1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new Point(0, 77);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(242, 30);
            this.okCancelHelp1.TabIndex = 55;
            // 
            // Loop
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(242, 107);
            this.Controls.Add(this.fpLeft);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Loop";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Loop";
            this.Paint += new PaintEventHandler(this.Loop_Paint);
            this.fpLeft.ResumeLayout(false);
            this.fpLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
