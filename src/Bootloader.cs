/*
 * Lets the user pick a firmware file and the units that should receive it. Showing the form and
 * pressing Scan both raise eventBootloaderScanHardware. The unit list alLeafs is public, and
 * adjustVisiableCBs turns it into one checkbox per leaf in fpUnits. Load gathers the indexes of
 * the visible, checked boxes and passes them, with the file path, to parentF1.bootloadFunction.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Renrorio
{
    public class Bootloader : Form
    {
        public event delegateBootloaderScanHardware eventBootloaderScanHardware;

        public Form1 parentF1;
        public ArrayList alLeafs = new ArrayList();
        public ArrayList alCBs = new ArrayList(); //one per leaf, index = unit number

        private System.ComponentModel.IContainer components = null;
        private Label labelFile;
        private TextBox tbFile;
        private Button bnBrowse;
        private RadioButton rbController;
        public RadioButton rbBranch;
        private FlowLayoutPanel fpUnits;
        private Button bnScan;
        private Button bnLoad;
        private OpenFileDialog openFileDialog1;

        public Bootloader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grows alCBs to keep pace with alLeafs but never removes a box, so the box at index i
        /// stays tied to unit number i across rescans.
        /// </summary>
        public void adjustVisiableCBs()
        {
            for (int i = 0; i < alLeafs.Count; i++)
            {
                if (alCBs.Count <= i)
                {
                    CheckBox cbNew = new CheckBox();
                    cbNew.AutoSize = true;
                    alCBs.Add(cbNew);
                    fpUnits.Controls.Add(cbNew);
                }
                Leaf aLeaf = (Leaf)alLeafs[i];
                CheckBox cb = (CheckBox)alCBs[i];
                // A leaf with no ioButton keeps its box hidden. bnLoad_Click skips hidden boxes,
                // so that leaf is also kept out of the load list.
                cb.Visible = aLeaf.ioButton != null;
                if (aLeaf.ioButton != null)
                {
                    // Example: leaf 3 whose ioButton title is Pump gets the label "3  Pump". The
                    // leading number is the same index that bnLoad_Click passes on.
                    cb.Text = i.ToString() + "  " + aLeaf.ioButton.TitleForDisplay;
                }
            }
        }

        private void scanHardware()
        {
            // When no handler is subscribed, a scan does nothing.
            if (eventBootloaderScanHardware != null)
            {
                eventBootloaderScanHardware();
            }
        }

        private void Bootloader_Shown(object sender, EventArgs e)
        {
            scanHardware();
        }

        private void bnScan_Click(object sender, EventArgs e)
        {
            scanHardware();
        }

        private void bnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbFile.Text = openFileDialog1.FileName;
            }
        }

        private void bnLoad_Click(object sender, EventArgs e)
        {
            // The indexes collected here are positions in alCBs, which match positions in alLeafs.
            ArrayList alUnitsToBootload = new ArrayList();
            for (int i = 0; i < alCBs.Count; i++)
            {
                CheckBox cb = (CheckBox)alCBs[i];
                if (cb.Visible && cb.Checked)
                {
                    alUnitsToBootload.Add(i);
                }
            }
            // The file check comes first. With no file and no checked units, only the file message
            // is shown, and bootloadFunction runs only when both checks pass.
            if (!File.Exists(tbFile.Text))
            {
                MessageBox.Show("Choose the firmware file first.");
            }
            else if (alUnitsToBootload.Count == 0)
            {
                MessageBox.Show("Check the units to load.");
            }
            else
            {
                parentF1.bootloadFunction(tbFile.Text, alUnitsToBootload);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog, and returning true keeps the key from reaching other
            // controls.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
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
            this.labelFile = new System.Windows.Forms.Label();
            this.tbFile = new System.Windows.Forms.TextBox();
            this.bnBrowse = new System.Windows.Forms.Button();
            this.rbController = new System.Windows.Forms.RadioButton();
            this.rbBranch = new System.Windows.Forms.RadioButton();
            this.fpUnits = new System.Windows.Forms.FlowLayoutPanel();
            this.bnScan = new System.Windows.Forms.Button();
            this.bnLoad = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(12, 15);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(75, 13);
            this.labelFile.TabIndex = 0;
            this.labelFile.Text = "Firmware file:";
            // 
            // tbFile
            // 
            this.tbFile.Location = new System.Drawing.Point(93, 12);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(218, 20);
            this.tbFile.TabIndex = 1;
            // 
            // bnBrowse
            // 
            this.bnBrowse.Location = new System.Drawing.Point(317, 10);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(75, 23);
            this.bnBrowse.TabIndex = 2;
            this.bnBrowse.Text = "Browse...";
            this.bnBrowse.UseVisualStyleBackColor = true;
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // rbController
            // 
            this.rbController.AutoSize = true;
            this.rbController.Checked = true;
            this.rbController.Location = new System.Drawing.Point(15, 42);
            this.rbController.Name = "rbController";
            this.rbController.Size = new System.Drawing.Size(71, 17);
            this.rbController.TabIndex = 3;
            this.rbController.TabStop = true;
            this.rbController.Text = "Controller";
            this.rbController.UseVisualStyleBackColor = true;
            // 
            // rbBranch
            // 
            this.rbBranch.AutoSize = true;
            this.rbBranch.Location = new System.Drawing.Point(120, 42);
            this.rbBranch.Name = "rbBranch";
            this.rbBranch.Size = new System.Drawing.Size(113, 17);
            this.rbBranch.TabIndex = 4;
            this.rbBranch.Text = "Branch controller";
            this.rbBranch.UseVisualStyleBackColor = true;
            // 
            // fpUnits
            // 
            this.fpUnits.AutoScroll = true;
            this.fpUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpUnits.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpUnits.Location = new System.Drawing.Point(15, 68);
            this.fpUnits.Name = "fpUnits";
            this.fpUnits.Size = new System.Drawing.Size(377, 180);
            this.fpUnits.TabIndex = 5;
            this.fpUnits.WrapContents = false;
            // 
            // bnScan
            // 
            this.bnScan.Location = new System.Drawing.Point(15, 258);
            this.bnScan.Name = "bnScan";
            this.bnScan.Size = new System.Drawing.Size(110, 23);
            this.bnScan.TabIndex = 6;
            this.bnScan.Text = "Scan Hardware";
            this.bnScan.UseVisualStyleBackColor = true;
            this.bnScan.Click += new System.EventHandler(this.bnScan_Click);
            // 
            // bnLoad
            // 
            this.bnLoad.Location = new System.Drawing.Point(282, 258);
            this.bnLoad.Name = "bnLoad";
            this.bnLoad.Size = new System.Drawing.Size(110, 23);
            this.bnLoad.TabIndex = 7;
            this.bnLoad.Text = "Load Firmware";
            this.bnLoad.UseVisualStyleBackColor = true;
            this.bnLoad.Click += new System.EventHandler(this.bnLoad_Click);
            // 
            // Bootloader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 293);
            this.Controls.Add(this.bnLoad);
            this.Controls.Add(this.bnScan);
            this.Controls.Add(this.fpUnits);
            this.Controls.Add(this.rbBranch);
            this.Controls.Add(this.rbController);
            this.Controls.Add(this.bnBrowse);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.labelFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Bootloader";
            this.Text = "Firmware Update";
            this.Shown += new System.EventHandler(this.Bootloader_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
