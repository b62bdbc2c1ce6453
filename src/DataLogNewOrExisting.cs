/*
 * Collects the user's choice between naming a new data log and picking an existing .vdl file, and
 * writes it into the caller's DataLogNewOrExistingData. The constructor records the project folder
 * and wires the OK, Help and Cancel events. The radio handler enables either the name box or the
 * select button. The select button checks the chosen file and copies it in if it sits outside the
 * project folder. OK then checks the active mode's input and sets bOK only when it passes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Linq;

namespace Renrorio {
    public class DataLogNewOrExisting : Form {
        private System.ComponentModel.IContainer components;
        textboxForNewFiles tbNew;
        System.Windows.Forms.RadioButton rbNew;
        System.Windows.Forms.RadioButton rbExisting;
        System.Windows.Forms.Button bnSelect;
        System.Windows.Forms.Label label1;
        private OKCancelHelp okCancelHelp1;
        private Dictionary<string, DataLogData> myDictDataLogData;
        DataLogNewOrExistingData parentData;
        SubWithEmbed parentSubWithEmbed;
        FileInfo fileInfoRoot;
        FileInfo fileSelected;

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
            this.tbNew = new Renrorio.textboxForNewFiles();
            this.rbNew = new System.Windows.Forms.RadioButton();
            this.rbExisting = new System.Windows.Forms.RadioButton();
            this.bnSelect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            this.SuspendLayout();
            // 
            // tbNew
            // 
            this.tbNew.Location = new System.Drawing.Point(237, 34);
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(151, 20);
            this.tbNew.TabIndex = 3;
            // 
            // rbNew
            // 
            this.rbNew.AutoSize = true;
            this.rbNew.Checked = true;
            this.rbNew.ForeColor = System.Drawing.Color.White;
            this.rbNew.Location = new System.Drawing.Point(31, 34);
            this.rbNew.Name = "rbNew";
            this.rbNew.Size = new System.Drawing.Size(94, 17);
            this.rbNew.TabIndex = 0;
            this.rbNew.TabStop = true;
            this.rbNew.Text = "New Data Log";
            this.rbNew.UseVisualStyleBackColor = true;
            this.rbNew.CheckedChanged += new System.EventHandler(this.rbNew_CheckedChanged);
            // 
            // rbExisting
            // 
            this.rbExisting.AutoSize = true;
            this.rbExisting.ForeColor = System.Drawing.Color.White;
            this.rbExisting.Location = new System.Drawing.Point(31, 86);
            this.rbExisting.Name = "rbExisting";
            this.rbExisting.Size = new System.Drawing.Size(130, 17);
            this.rbExisting.TabIndex = 1;
            this.rbExisting.Text = "Use Existing Data Log";
            this.rbExisting.UseVisualStyleBackColor = true;
            this.rbExisting.CheckedChanged += new System.EventHandler(this.rbExisting_CheckedChanged);
            // 
            // bnSelect
            // 
            this.bnSelect.Enabled = false;
            this.bnSelect.Location = new System.Drawing.Point(201, 82);
            this.bnSelect.Name = "bnSelect";
            this.bnSelect.Size = new System.Drawing.Size(187, 24);
            this.bnSelect.TabIndex = 2;
            this.bnSelect.Text = "click to select data log";
            this.bnSelect.UseVisualStyleBackColor = true;
            this.bnSelect.Click += new System.EventHandler(this.bnSelect_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(198, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "name";
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 139);
            this.okCancelHelp1.Margin = new System.Windows.Forms.Padding(0);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(443, 30);
            this.okCancelHelp1.TabIndex = 119;
            this.okCancelHelp1.TabStop = false;
            // 
            // DataLogNewOrExisting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(443, 169);
            this.Controls.Add(this.okCancelHelp1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbNew);
            this.Controls.Add(this.bnSelect);
            this.Controls.Add(this.rbExisting);
            this.Controls.Add(this.rbNew);
            this.Name = "DataLogNewOrExisting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataLogNewOrExisting";
            this.Load += new System.EventHandler(this.DataLogNewOrExisting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public DataLogNewOrExisting(DataLogNewOrExistingData inputData, Dictionary<string, DataLogData> dictDataLogData, Form1 inpuF1, SubWithEmbed inputSWE)
        {
            parentSubWithEmbed = inputSWE;
            // The Text of ladderWithFocus is read as a file path; only its directory is used, as
            // the starting folder for browsing and the destination for copies.
            fileInfoRoot = new FileInfo(inpuF1.ladderWithFocus.Text);
            myDictDataLogData = dictDataLogData;
            parentData = inputData;
            InitializeComponent();
            // Subscribed after InitializeComponent because okCancelHelp1 is created there;
            // subscribing earlier would hit a null field.
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickOK()
        {
            if (rbNew.Checked == true)
            {
                if (string.Compare(tbNew.Text, "") == 0)
                {
                    MessageBox.Show("Please give your new Data Log a name.");
                    return;
                }

                // Names are matched against the dictionary keys with a case-sensitive comparison,
                // so 'Log1' and 'log1' count as different.
                foreach (KeyValuePair<string, DataLogData> kvp in myDictDataLogData)
                {
                    if (string.Compare(kvp.Key, tbNew.Text) == 0)
                    {
                        MessageBox.Show("A Data Log of the same name already exists.\nPlease select a different name.");
                        return;
                    }
                }
                parentData.sName = tbNew.Text;
                parentData.bNew = true;
            }

            else
            {
                // fileSelected is set only by bnSelect_Click after its checks pass, so null here
                // means no acceptable file has been picked yet.
                if (fileSelected == null)
                {
                    MessageBox.Show("Select a file using the 'click to select data log' button.");
                    return;
                }
                else
                {
                    parentData.selectedFile = fileSelected;
                    parentData.bNew = false;
                }
            }
            // Reached only when the active mode's input passed; every rejection returns before
            // this and leaves bOK untouched.
            parentData.bOK = true;
            Close();
        }

        private void DataLogNewOrExisting_Load(object sender, EventArgs e)
        {

        }

        private void rbNew_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbExisting_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share a container, so checking either one unchecks the other;
            // this handler therefore fires on both switches and sets the controls from rbNew's
            // state.
            if (rbNew.Checked == true)
            {
                tbNew.Enabled = true;
                bnSelect.Enabled = false;
            }
            else
            {
                tbNew.Enabled = false;
                bnSelect.Enabled = true;
            }

        }

        private void bnSelect_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog diag = new OpenFileDialog())
            {
            diag.InitialDirectory = fileInfoRoot.DirectoryName;
            diag.Filter = "Data Logs (*.vdl)|*.vdl";
            DialogResult dr = diag.ShowDialog();
            if (dr == DialogResult.OK)
            {
                FileInfo fileInfoSelected = new FileInfo(diag.FileName);
                // Directory paths are compared as strings, case-sensitively: a file from another
                // folder is copied in, and one already in the project folder is checked against
                // the attached logs.
                if (string.Compare(fileInfoSelected.Directory.ToString(), fileInfoRoot.Directory.ToString()) != 0)
                {
                    // Any file in the project folder with the same name and extension blocks the
                    // copy.
                    string[] files = Directory.GetFiles(fileInfoRoot.DirectoryName);
                    for (int i = 0; i < files.Count(); i++)
                    {
                        FileInfo fileInfoToMatch = new FileInfo(files[i]);
                        if (string.Compare(fileInfoToMatch.Name, fileInfoSelected.Name) == 0)
                        {
                            MessageBox.Show("Another Data Log of the same name already exists in your project directory.\nPlease select a different Data Log, or create a new one.");
                            return;
                        }
                    }
                    // The copy is made at selection time, so it stays in the project folder even
                    // if the dialog is later cancelled.
                    try
                    {
                        fileInfoSelected.CopyTo(fileInfoRoot.Directory + "\\" + fileInfoSelected.Name);
                    }
                    catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                    {
                        MessageBox.Show("The Data Log could not be copied into your project directory.\n" + ex.Message);
                        return;
                    }
                }
                else
                {
                    for (int i = 0; i < parentSubWithEmbed.alDataLogNamesAssociated.Count; i++)
                    {
                        // Strips the extension to match the stored log names, e.g. 'Pump.vdl'
                        // minus '.vdl' gives 'Pump'.
                        string cs = fileInfoSelected.Name.Remove(fileInfoSelected.Name.Length - fileInfoSelected.Extension.Length);
                        string cs1 = (string)parentSubWithEmbed.alDataLogNamesAssociated[i];
                        if (string.Compare(cs, cs1) == 0)
                        {
                            MessageBox.Show("This log is already attached");
                            return;
                        }
                    }
                }
                // In the copy case fileSelected still points at the original file, not the copy.
                bnSelect.Text = fileInfoSelected.Name;
                fileSelected = fileInfoSelected;
            }
            }

        }

    }

}
