/*
 * Edits a rung's comment and reports the outcome to the Form2 that opened it, through its
 * myCommentBoxResult and sCommentBoxResult fields. The constructor sets the result to Cancel
 * first, so closing by any path other than OK or Delete leaves Cancel. OK copies textBox1 into
 * sCommentBoxResult and sets OK. Delete sets Remove and leaves the text as it was. Escape and
 * Cancel set Cancel.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    // a rung's comment: OK hands textBox1 back through sCommentBoxResult, Delete asks to remove it
    public class CommentBox : Form
    {
        Form2 form2Parent;

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        public Label label1;
        public TextBox textBox1;

        public CommentBox(Form2 inputForm2)
        {
            form2Parent = inputForm2;
            form2Parent.myCommentBoxResult = Form2.CommentBoxResult.Cancel;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // The button strip raises its own events for OK, Cancel, Help and Delete; each is
            // wired here to a handler on this form.
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
            okCancelHelp1.clickDelete += new clickDelegateOK(okCancelHelp1_clickDelete);
            // Focus starts in the text box, so typing can begin at once.
            this.ActiveControl = textBox1;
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

        void okCancelHelp1_clickOK()
        {
            // sCommentBoxResult is written only on this path; Cancel and Delete leave whatever it
            // held before.
            form2Parent.sCommentBoxResult = textBox1.Text;
            form2Parent.myCommentBoxResult = Form2.CommentBoxResult.OK;
            Close();
        }

        void okCancelHelp1_clickDelete()
        {
            form2Parent.myCommentBoxResult = Form2.CommentBoxResult.Remove;
            Close();
        }

        /// <summary>
        /// Help does nothing here and leaves the dialog open.
        /// </summary>
        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickCancel()
        {
            form2Parent.myCommentBoxResult = Form2.CommentBoxResult.Cancel;
            Close();
        }

        private void CommentBox_Paint(object sender, PaintEventArgs e)
        {
            // The fade is painted on every Paint of the form, under its child controls.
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
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.okCancelHelp1 = new OKCancelHelp();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Text = "Comment:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(20, 40);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(360, 22);
            this.textBox1.TabIndex = 0;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = true;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(400, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // CommentBox
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(400, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "CommentBox";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Comment";
            this.Paint += new PaintEventHandler(this.CommentBox_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
