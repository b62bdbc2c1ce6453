/*
 * Sends thermocouple calibration points to chosen units. Showing the form and pressing Scan raise
 * eventCalibrationScanHardware. adjustVisiableCBs then gives each leaf in alLeafs a checkbox,
 * shown only if the leaf's ioButton has a thermocouple input port. Each point button packs the
 * visible, checked boxes into a bit mask and raises eventSendCalibrationMessage with the mask, the
 * reference value from nudValue and a flag for which point it is.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Renrorio
{
    public class Calibration : Form
    {
        public event delegateCalibrationScanHardware eventCalibrationScanHardware;
        public event delegateSendCalibrationMessage eventSendCalibrationMessage;

        public Form1 parentF1;
        public ArrayList alLeafs = new ArrayList();

        private ArrayList alCBs = new ArrayList(); //one per leaf, bit i of the message = unit i

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel fpUnits;
        private Label labelValue;
        private NumericUpDown nudValue;
        private Button bnScan;
        private Button bnFirstPoint;
        private Button bnSecondPoint;

        public Calibration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Boxes are added to keep pace with alLeafs and are never removed, so a box's index stays
        /// its unit number across rescans.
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
                bool bHasThermocouple = false;
                // A leaf without an ioButton leaves the flag false, so its box is hidden and its
                // text is not updated.
                if (aLeaf.ioButton != null)
                {
                    // The loop does not stop at the first match; any thermocouple input among the
                    // ports is enough.
                    foreach (port aPort in aLeaf.ioButton.alPorts)
                    {
                        if (aPort.PortType == port.portTypes.thermocoupleIn)
                        {
                            bHasThermocouple = true;
                        }
                    }
                    cb.Text = i.ToString() + "  " + aLeaf.ioButton.TitleForDisplay;
                }
                cb.Visible = bHasThermocouple;
            }
        }

        private void scanHardware()
        {
            if (eventCalibrationScanHardware != null)
            {
                eventCalibrationScanHardware();
            }
        }

        private void sendPoint(bool bIsSecondPoint)
        {
            // Example: if the visible boxes 0 and 2 are checked, the mask is 1 | 4 = 5.
            UInt16 ui16CheckboxeValues = 0;
            for (int i = 0; i < alCBs.Count; i++)
            {
                CheckBox cb = (CheckBox)alCBs[i];
                if (cb.Visible && cb.Checked)
                {
                    ui16CheckboxeValues |= (UInt16)(1 << i);
                }
            }
            // An empty mask shows a message instead of sending. With no subscriber, nothing is
            // sent either.
            if (ui16CheckboxeValues == 0)
            {
                MessageBox.Show("Check the units to calibrate.");
            }
            else if (eventSendCalibrationMessage != null)
            {
                // nudValue holds a decimal from -300 to 2000 with one decimal place, cast to float
                // here.
                eventSendCalibrationMessage(ui16CheckboxeValues, (float)nudValue.Value, bIsSecondPoint);
            }
        }

        private void Calibration_Shown(object sender, EventArgs e)
        {
            scanHardware();
        }

        private void bnScan_Click(object sender, EventArgs e)
        {
            scanHardware();
        }

        private void bnFirstPoint_Click(object sender, EventArgs e)
        {
            sendPoint(false);
        }

        private void bnSecondPoint_Click(object sender, EventArgs e)
        {
            sendPoint(true);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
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
            this.fpUnits = new System.Windows.Forms.FlowLayoutPanel();
            this.labelValue = new System.Windows.Forms.Label();
            this.nudValue = new System.Windows.Forms.NumericUpDown();
            this.bnScan = new System.Windows.Forms.Button();
            this.bnFirstPoint = new System.Windows.Forms.Button();
            this.bnSecondPoint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
            this.SuspendLayout();
            // 
            // fpUnits
            // 
            this.fpUnits.AutoScroll = true;
            this.fpUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpUnits.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpUnits.Location = new System.Drawing.Point(12, 12);
            this.fpUnits.Name = "fpUnits";
            this.fpUnits.Size = new System.Drawing.Size(360, 180);
            this.fpUnits.TabIndex = 0;
            this.fpUnits.WrapContents = false;
            // 
            // labelValue
            // 
            this.labelValue.AutoSize = true;
            this.labelValue.Location = new System.Drawing.Point(12, 206);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(118, 13);
            this.labelValue.TabIndex = 1;
            this.labelValue.Text = "Reference temperature:";
            // 
            // nudValue
            // 
            this.nudValue.DecimalPlaces = 1;
            this.nudValue.Location = new System.Drawing.Point(150, 204);
            this.nudValue.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudValue.Minimum = new decimal(new int[] { 300, 0, 0, -2147483648 });
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new System.Drawing.Size(90, 20);
            this.nudValue.TabIndex = 2;
            // 
            // bnScan
            // 
            this.bnScan.Location = new System.Drawing.Point(12, 236);
            this.bnScan.Name = "bnScan";
            this.bnScan.Size = new System.Drawing.Size(110, 23);
            this.bnScan.TabIndex = 3;
            this.bnScan.Text = "Scan Hardware";
            this.bnScan.UseVisualStyleBackColor = true;
            this.bnScan.Click += new System.EventHandler(this.bnScan_Click);
            // 
            // bnFirstPoint
            // 
            this.bnFirstPoint.Location = new System.Drawing.Point(138, 236);
            this.bnFirstPoint.Name = "bnFirstPoint";
            this.bnFirstPoint.Size = new System.Drawing.Size(110, 23);
            this.bnFirstPoint.TabIndex = 4;
            this.bnFirstPoint.Text = "Send First Point";
            this.bnFirstPoint.UseVisualStyleBackColor = true;
            this.bnFirstPoint.Click += new System.EventHandler(this.bnFirstPoint_Click);
            // 
            // bnSecondPoint
            // 
            this.bnSecondPoint.Location = new System.Drawing.Point(262, 236);
            this.bnSecondPoint.Name = "bnSecondPoint";
            this.bnSecondPoint.Size = new System.Drawing.Size(110, 23);
            this.bnSecondPoint.TabIndex = 5;
            this.bnSecondPoint.Text = "Send Second Point";
            this.bnSecondPoint.UseVisualStyleBackColor = true;
            this.bnSecondPoint.Click += new System.EventHandler(this.bnSecondPoint_Click);
            // 
            // Calibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 271);
            this.Controls.Add(this.bnSecondPoint);
            this.Controls.Add(this.bnFirstPoint);
            this.Controls.Add(this.bnScan);
            this.Controls.Add(this.nudValue);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.fpUnits);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Calibration";
            this.Text = "Calibrate Thermocouples";
            this.Shown += new System.EventHandler(this.Calibration_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
