/*
 * Checks a replacement file name for a Form2 before passing it on. Empty input is refused, an
 * unchanged name just closes the dialog, and a name already taken in the project directory is
 * refused. The Form2's caption is read as the file's path, and its extension is appended to every
 * candidate name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    // asks for a new name (no extension) for the file of a Form2; eventRename does the renaming
    public class Rename : Form
    {
        Form2 form2Parent;
        FileInfo fileInfoOld;

        public event delegateRename eventRename;

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        public Label label1;
        private textboxForNewFiles tbName;

        public Rename(Form2 inputForm2)
        {
            form2Parent = inputForm2;
            fileInfoOld = new FileInfo(inputForm2.Text);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Lets label1's transparent background show the fade painted in Rename_Paint.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
            // The box starts with the current name minus its extension, e.g. "pump" for
            // "pump.prg".
            tbName.Text = Path.GetFileNameWithoutExtension(fileInfoOld.Name);
            this.Text = "Rename " + fileInfoOld.Name;
            this.ActiveControl = tbName;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escape behaves like Cancel.
                okCancelHelp1_clickCancel();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void okCancelHelp1_clickOK()
        {
            // Trimming stops leading or trailing spaces from counting as a name or becoming part
            // of one.
            string sName = tbName.Text.Trim();
            if (string.Compare(sName, "") == 0)
            {
                MessageBox.Show("Please enter a name.");
                return;
            }
            // This string.Compare is case-sensitive. A change of letter case alone therefore does
            // not close the dialog and goes on to the existence check.
            if (string.Compare(sName + fileInfoOld.Extension, fileInfoOld.Name) == 0)
            {
                Close();
                return;
            }
            if (File.Exists(form2Parent.myParentForm.sProjectDirectory + "\\" + sName + fileInfoOld.Extension))
            {
                MessageBox.Show("A file of the same name already exists.\nPlease select a different name.");
                return;
            }
            // The handler receives the trimmed name without the extension, together with the Form2
            // whose file is being renamed.
            eventRename(form2Parent, sName);
            Close();
        }

        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        private void Rename_Paint(object sender, PaintEventArgs e)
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
            this.label1 = new Label();
            this.tbName = new textboxForNewFiles();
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
            this.label1.Text = "New Name:";
            // 
            // tbName
            // 
            this.tbName.Location = new Point(20, 40);
            this.tbName.MaxLength = 16;
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(220, 22);
            this.tbName.TabIndex = 0;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(260, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // Rename
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(260, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "Rename";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Rename";
            this.Paint += new PaintEventHandler(this.Rename_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
