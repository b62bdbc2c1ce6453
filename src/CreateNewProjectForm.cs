/*
 * Shows a dialog that asks for a project name, folder and type, prefilled from the parent Form1's
 * current directory and project type. Results are written back into Form1's public fields only
 * when the OK checks pass. Cancel, Escape and the close box just close the form without touching
 * bProjectOK, so the caller can read that flag after the dialog closes to tell an accepted dialog
 * from a dismissed one.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    // asks for the new project's name, folder and type; on OK sets sProjectName (name.viol or name.viof),
    // sProjectDirectory, newProjectType and bProjectOK of Form1
    public class CreateNewProjectForm : Form
    {
        /// <summary>
        /// Form1 whose fields both seed the controls in the constructor and receive the accepted
        /// values in okCancelHelp1_clickOK.
        /// </summary>
        Form1 form1Parent;

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel fpLeft;
        public Label label1;
        private textboxForNewFiles tbName;
        public Label label2;
        private FlowLayoutPanel fpFolder;
        private TextBox tbFolder;
        private Button bnBrowse;
        private FlowLayoutPanel fpType;
        private RadioButton rbLadder;
        private RadioButton rbFlowChart;

        public CreateNewProjectForm(Form1 inputForm1)
        {
            form1Parent = inputForm1;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // The three layout panels are made transparent so the fade drawn by
            // CreateNewProjectForm_Paint shows behind them.
            fpLeft.BackColor = Color.Transparent;
            fpFolder.BackColor = Color.Transparent;
            fpType.BackColor = Color.Transparent;
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            // An empty sProjectDirectory falls back to the user's My Documents folder.
            if (string.Compare(form1Parent.sProjectDirectory, "") != 0)
                tbFolder.Text = form1Parent.sProjectDirectory;
            else
                tbFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // Any type other than FlowChart selects Ladder, so exactly one radio button starts
            // checked.
            if (form1Parent.newProjectType == Form2.ProjectType.FlowChart)
                rbFlowChart.Checked = true;
            else
                rbLadder.Checked = true;
            this.ActiveControl = tbName;
        }

        /// <summary>
        /// Escape takes the same path as the Cancel button, and returning true marks the key as
        /// handled.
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

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog diag = new FolderBrowserDialog();
            // The browser opens at whatever path is typed in the box; if the browser is cancelled,
            // the box keeps its text.
            diag.SelectedPath = tbFolder.Text;
            if (diag.ShowDialog() == DialogResult.OK)
            {
                tbFolder.Text = diag.SelectedPath;
            }
        }

        void okCancelHelp1_clickOK()
        {
            // Trimming makes a whitespace-only name count as empty. Each failed check shows a
            // message and returns, leaving the dialog open and Form1 unchanged.
            string sName = tbName.Text.Trim();
            if (string.Compare(sName, "") == 0)
            {
                MessageBox.Show("Please give your new project a name.");
                return;
            }
            if (!Directory.Exists(tbFolder.Text))
            {
                MessageBox.Show("Please select an existing folder for the project.");
                return;
            }
            if (File.Exists(tbFolder.Text + "\\" + sName + ".vio"))
            {
                MessageBox.Show("A project of the same name already exists in this folder.\nPlease select a different name.");
                return;
            }

            // The extension follows the chosen type: for example, "Pump" with Flow Chart checked
            // becomes "Pump.viof", and with Ladder Logic it becomes "Pump.viol".
            form1Parent.sProjectDirectory = tbFolder.Text;
            if (rbFlowChart.Checked)
            {
                form1Parent.newProjectType = Form2.ProjectType.FlowChart;
                form1Parent.sProjectName = sName + ".viof";
            }
            else
            {
                form1Parent.newProjectType = Form2.ProjectType.LadderLogic;
                form1Parent.sProjectName = sName + ".viol";
            }
            // The flag is set only after the directory, type and name are stored, just before
            // closing.
            form1Parent.bProjectOK = true;
            Close();
        }

        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        private void CreateNewProjectForm_Paint(object sender, PaintEventArgs e)
        {
            // The fade is sized from the current client area on every repaint.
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
            this.tbName = new textboxForNewFiles();
            this.label2 = new Label();
            this.fpFolder = new FlowLayoutPanel();
            this.tbFolder = new TextBox();
            this.bnBrowse = new Button();
            this.fpType = new FlowLayoutPanel();
            this.rbLadder = new RadioButton();
            this.rbFlowChart = new RadioButton();
            this.okCancelHelp1 = new OKCancelHelp();
            this.fpLeft.SuspendLayout();
            this.fpFolder.SuspendLayout();
            this.fpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpLeft
            // 
            this.fpLeft.Controls.Add(this.label1);
            this.fpLeft.Controls.Add(this.tbName);
            this.fpLeft.Controls.Add(this.label2);
            this.fpLeft.Controls.Add(this.fpFolder);
            this.fpLeft.Controls.Add(this.fpType);
            this.fpLeft.FlowDirection = FlowDirection.TopDown;
            this.fpLeft.Location = new Point(20, 20);
            this.fpLeft.Margin = new Padding(0);
            this.fpLeft.Name = "fpLeft";
            this.fpLeft.Size = new Size(400, 140);
            this.fpLeft.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            this.label1.Text = "Project Name:";
            // 
            // tbName
            // 
            this.tbName.MaxLength = 16;
            this.tbName.Name = "tbName";
            this.tbName.Size = new Size(220, 22);
            this.tbName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.White;
            this.label2.Name = "label2";
            this.label2.Text = "Folder:";
            // 
            // fpFolder
            // 
            this.fpFolder.Controls.Add(this.tbFolder);
            this.fpFolder.Controls.Add(this.bnBrowse);
            this.fpFolder.Margin = new Padding(0);
            this.fpFolder.Name = "fpFolder";
            this.fpFolder.Size = new Size(400, 30);
            this.fpFolder.TabIndex = 1;
            // 
            // tbFolder
            // 
            this.tbFolder.Name = "tbFolder";
            this.tbFolder.Size = new Size(300, 22);
            this.tbFolder.TabIndex = 0;
            // 
            // bnBrowse
            // 
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new Size(80, 24);
            this.bnBrowse.TabIndex = 1;
            this.bnBrowse.Text = "Browse...";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new EventHandler(this.bnBrowse_Click);
            // 
            // fpType
            // 
            this.fpType.Controls.Add(this.rbLadder);
            this.fpType.Controls.Add(this.rbFlowChart);
            this.fpType.Margin = new Padding(0);
            this.fpType.Name = "fpType";
            this.fpType.Size = new Size(400, 30);
            this.fpType.TabIndex = 2;
            // 
            // rbLadder
            // 
            this.rbLadder.AutoSize = true;
            this.rbLadder.ForeColor = Color.White;
            this.rbLadder.Name = "rbLadder";
            this.rbLadder.TabIndex = 0;
            this.rbLadder.Text = "Ladder Logic";
            this.rbLadder.UseVisualStyleBackColor = true;
            // 
            // rbFlowChart
            // 
            this.rbFlowChart.AutoSize = true;
            this.rbFlowChart.ForeColor = Color.White;
            this.rbFlowChart.Name = "rbFlowChart";
            this.rbFlowChart.TabIndex = 1;
            this.rbFlowChart.Text = "Flow Chart";
            this.rbFlowChart.UseVisualStyleBackColor = true;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(440, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // CreateNewProjectForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(440, 200);
            this.Controls.Add(this.fpLeft);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "CreateNewProjectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Create New Project";
            this.Paint += new PaintEventHandler(this.CreateNewProjectForm_Paint);
            this.fpType.ResumeLayout(false);
            this.fpType.PerformLayout();
            this.fpFolder.ResumeLayout(false);
            this.fpFolder.PerformLayout();
            this.fpLeft.ResumeLayout(false);
            this.fpLeft.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
