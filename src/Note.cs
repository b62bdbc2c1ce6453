/*
 * Edits a cell's note: its text and which of eight arrows are shown. The constructor loads the
 * cell's NoteData into the text box and checkboxes. Each edit goes through changed to
 * updatePreview, which redraws the commentPreview. OK passes the preview and raw text to
 * NoteData.getNoteData, sets the owner's bPopupOK and closes; Cancel and Escape only close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    public class Note : Form
    {
        Form2 form2Parent;
        /// <summary>
        /// Its specific field must hold a NoteData; it is read on open and written only on OK.
        /// </summary>
        cell cellParent;

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel fpLeft;
        public Label label1;
        public TextBox textBox1;
        public Label label2;
        private TableLayoutPanel tlArrows;
        private CheckBox cbLeftUp;
        private CheckBox cbUp;
        private CheckBox cbRightUp;
        private CheckBox cbLeft;
        private CheckBox cbRight;
        private CheckBox cbLeftDown;
        private CheckBox cbDown;
        private CheckBox cbRightDown;
        private commentPreview commentPreview1;

        public Note(cell inputCell, Form2 inputForm2)
        {
            form2Parent = inputForm2;
            cellParent = inputCell;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Must follow InitializeComponent, which creates the controls it reads.
            personalInitializeRoutine();
            this.ActiveControl = textBox1;
        }

        /// <summary>
        /// Escape is caught before the multiline text box sees it and takes the Cancel path.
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
            fpLeft.BackColor = Color.Transparent;
            tlArrows.BackColor = Color.Transparent;
            // Three by three flowchart cells.
            commentPreview1.Size = new Size(drawingMain.getCellWidth(Form2.ProjectType.FlowChart) * 3, drawingMain.getCellHeight(Form2.ProjectType.FlowChart) * 3);
            // Width minus ClientSize.Width is the border; adding the preview's right edge and
            // fpLeft's 20-pixel left offset mirrors the left margin, e.g. a preview at 305 that is
            // 180 wide gives a client width of 505.
            Width = Width - ClientSize.Width + commentPreview1.Right + fpLeft.Location.X;
            // Fits the taller column, the same top margin below it, and the docked button strip.
            Height = Height - ClientSize.Height + Math.Max(fpLeft.Bottom, commentPreview1.Bottom) + fpLeft.Location.Y + okCancelHelp1.Height;

            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            NoteData nd = (NoteData)cellParent.specific;
            cbLeftUp.Checked = nd.bLeftUp;
            cbLeft.Checked = nd.bLeft;
            cbLeftDown.Checked = nd.bLeftDown;
            cbDown.Checked = nd.bDown;
            cbRightDown.Checked = nd.bRightDown;
            cbRight.Checked = nd.bRight;
            cbRightUp.Checked = nd.bRightUp;
            cbUp.Checked = nd.bUp;
            textBox1.Text = nd.sTextUnformatted;
            // Setting Checked or Text fires changed only when a value differs, so an empty,
            // unticked note still needs this call.
            updatePreview();
        }

        void updatePreview()
        {
            commentPreview1.setArrows(cbLeftUp.Checked, cbLeft.Checked, cbLeftDown.Checked, cbDown.Checked,
                cbRightDown.Checked, cbRight.Checked, cbRightUp.Checked, cbUp.Checked);
            commentPreview1.Text = textBox1.Text;
        }

        private void changed(object sender, EventArgs e)
        {
            updatePreview();
        }

        void okCancelHelp1_clickOK()
        {
            // the preview wraps the text as it paints; the note keeps that wrapped text
            updatePreview();
            NoteData.getNoteData(commentPreview1, (NoteData)cellParent.specific, textBox1.Text);
            form2Parent.bPopupOK = true;
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        private void Note_Paint(object sender, PaintEventArgs e)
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
        /// Each arrow is wired to changed, so ticking one redraws the preview at once.
        /// </summary>
        private CheckBox newArrow(string sName, string sText)
        {
            CheckBox cb = new CheckBox();
            cb.AutoSize = true;
            cb.ForeColor = Color.White;
            cb.Name = sName;
            cb.Text = sText;
            cb.UseVisualStyleBackColor = true;
            cb.CheckedChanged += new EventHandler(this.changed);
            return cb;
        }

        /// <summary>
        /// The 3x3 arrow grid leaves its centre cell empty; the form and preview sizes set here are
        /// replaced in personalInitializeRoutine.
        /// </summary>
        private void InitializeComponent()
        {
            this.fpLeft = new FlowLayoutPanel();
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.tlArrows = new TableLayoutPanel();
            this.cbLeftUp = newArrow("cbLeftUp", "Up Left");
            this.cbUp = newArrow("cbUp", "Up");
            this.cbRightUp = newArrow("cbRightUp", "Up Right");
            this.cbLeft = newArrow("cbLeft", "Left");
            this.cbRight = newArrow("cbRight", "Right");
            this.cbLeftDown = newArrow("cbLeftDown", "Down Left");
            this.cbDown = newArrow("cbDown", "Down");
            this.cbRightDown = newArrow("cbRightDown", "Down Right");
            this.commentPreview1 = new commentPreview();
            this.okCancelHelp1 = new OKCancelHelp();
            this.fpLeft.SuspendLayout();
            this.tlArrows.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpLeft
            // 
            this.fpLeft.Controls.Add(this.label1);
            this.fpLeft.Controls.Add(this.textBox1);
            this.fpLeft.Controls.Add(this.label2);
            this.fpLeft.Controls.Add(this.tlArrows);
            this.fpLeft.FlowDirection = FlowDirection.TopDown;
            this.fpLeft.Location = new Point(20, 20);
            this.fpLeft.Margin = new Padding(0);
            this.fpLeft.Name = "fpLeft";
            this.fpLeft.Size = new Size(270, 230);
            this.fpLeft.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            this.label1.Text = "Note:";
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(260, 100);
            this.textBox1.TabIndex = 1;
            this.textBox1.TextChanged += new EventHandler(this.changed);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.White;
            this.label2.Name = "label2";
            this.label2.Text = "Arrows:";
            // 
            // tlArrows
            // 
            this.tlArrows.ColumnCount = 3;
            this.tlArrows.RowCount = 3;
            this.tlArrows.Controls.Add(this.cbLeftUp, 0, 0);
            this.tlArrows.Controls.Add(this.cbUp, 1, 0);
            this.tlArrows.Controls.Add(this.cbRightUp, 2, 0);
            this.tlArrows.Controls.Add(this.cbLeft, 0, 1);
            this.tlArrows.Controls.Add(this.cbRight, 2, 1);
            this.tlArrows.Controls.Add(this.cbLeftDown, 0, 2);
            this.tlArrows.Controls.Add(this.cbDown, 1, 2);
            this.tlArrows.Controls.Add(this.cbRightDown, 2, 2);
            this.tlArrows.Name = "tlArrows";
            this.tlArrows.Size = new Size(260, 80);
            this.tlArrows.TabIndex = 2;
            // 
            // commentPreview1
            // 
            this.commentPreview1.Location = new Point(305, 20);
            this.commentPreview1.Name = "commentPreview1";
            this.commentPreview1.TabStop = false;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(520, 30);
            this.okCancelHelp1.TabIndex = 3;
            // 
            // Note
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(520, 280);
            this.Controls.Add(this.fpLeft);
            this.Controls.Add(this.commentPreview1);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "Note";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Note";
            this.Paint += new PaintEventHandler(this.Note_Paint);
            this.fpLeft.ResumeLayout(false);
            this.fpLeft.PerformLayout();
            this.tlArrows.ResumeLayout(false);
            this.tlArrows.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
