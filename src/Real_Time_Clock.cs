/*
 * Dialog for reading and setting a controller's real-time clock, which is held as a count of
 * seconds. Read Clock only raises eventGetRTC, and the display changes only when
 * convertSecondsIntoDateTime is called with a seconds count. Set Clock turns the picker's date and
 * time into a seconds count and raises eventSetRTC with it.
 */
using System;
using System.Windows.Forms;

namespace Renrorio
{
    public class Real_Time_Clock : Form
    {
        public event delegateGetRTC eventGetRTC;
        public event delegateSetRTC eventSetRTC;

        private System.ComponentModel.IContainer components = null;
        private Label labelController;
        private Label labelControllerTime;
        private DateTimePicker dtpSet;
        private Button bnGet;
        private Button bnSet;

        public Real_Time_Clock()
        {
            InitializeComponent();
            // The picker cannot go below the clock's zero point, so the difference taken in
            // bnSet_Click cannot go negative before the cast to UInt32.
            dtpSet.MinDate = getDateTime(0);
            dtpSet.Value = DateTime.Now;
        }

        /// <summary>
        /// Shows a controller seconds count as text and also loads it into the picker, so Set Clock
        /// starts from the controller's time.
        /// </summary>
        public void convertSecondsIntoDateTime(uint seconds)
        {
            DateTime dtController = getDateTime(seconds);
            labelControllerTime.Text = dtController.ToString("yyyy-MM-dd HH:mm:ss");
            dtpSet.Value = dtController;
        }

        /// <summary>
        /// Both directions use this method. Seconds 0 gives the reference moment that bnSet_Click
        /// subtracts.
        /// </summary>
        private static DateTime getDateTime(uint seconds)
        {
            //the controller counts seconds from the start of RealTimeClockData's first year
            RealTimeClockData myData = RealTimeClockData.convertTime(seconds);
            return new DateTime(2000 + myData.year, myData.month, myData.day, myData.hour, myData.minute, myData.second);
        }

        private void bnGet_Click(object sender, EventArgs e)
        {
            // With no subscriber, the button does nothing.
            if (eventGetRTC != null)
            {
                eventGetRTC();
            }
        }

        private void bnSet_Click(object sender, EventArgs e)
        {
            if (eventSetRTC != null)
            {
                // The cast drops fractional seconds. For example, a picker value 90.5 s after
                // getDateTime(0) sends 90.
                eventSetRTC((UInt32)(dtpSet.Value - getDateTime(0)).TotalSeconds);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog. Returning true stops the key from being processed further.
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
            this.labelController = new System.Windows.Forms.Label();
            this.labelControllerTime = new System.Windows.Forms.Label();
            this.dtpSet = new System.Windows.Forms.DateTimePicker();
            this.bnGet = new System.Windows.Forms.Button();
            this.bnSet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelController
            // 
            this.labelController.AutoSize = true;
            this.labelController.Location = new System.Drawing.Point(12, 16);
            this.labelController.Name = "labelController";
            this.labelController.Size = new System.Drawing.Size(90, 13);
            this.labelController.TabIndex = 0;
            this.labelController.Text = "Controller clock:";
            // 
            // labelControllerTime
            // 
            this.labelControllerTime.AutoSize = true;
            this.labelControllerTime.Location = new System.Drawing.Point(112, 16);
            this.labelControllerTime.Name = "labelControllerTime";
            this.labelControllerTime.Size = new System.Drawing.Size(10, 13);
            this.labelControllerTime.TabIndex = 1;
            this.labelControllerTime.Text = "-";
            // 
            // dtpSet
            // 
            this.dtpSet.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpSet.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSet.Location = new System.Drawing.Point(15, 44);
            this.dtpSet.Name = "dtpSet";
            this.dtpSet.Size = new System.Drawing.Size(236, 20);
            this.dtpSet.TabIndex = 2;
            // 
            // bnGet
            // 
            this.bnGet.Location = new System.Drawing.Point(15, 78);
            this.bnGet.Name = "bnGet";
            this.bnGet.Size = new System.Drawing.Size(112, 23);
            this.bnGet.TabIndex = 3;
            this.bnGet.Text = "Read Clock";
            this.bnGet.UseVisualStyleBackColor = true;
            this.bnGet.Click += new System.EventHandler(this.bnGet_Click);
            // 
            // bnSet
            // 
            this.bnSet.Location = new System.Drawing.Point(139, 78);
            this.bnSet.Name = "bnSet";
            this.bnSet.Size = new System.Drawing.Size(112, 23);
            this.bnSet.TabIndex = 4;
            this.bnSet.Text = "Set Clock";
            this.bnSet.UseVisualStyleBackColor = true;
            this.bnSet.Click += new System.EventHandler(this.bnSet_Click);
            // 
            // Real_Time_Clock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 114);
            this.Controls.Add(this.bnSet);
            this.Controls.Add(this.bnGet);
            this.Controls.Add(this.dtpSet);
            this.Controls.Add(this.labelControllerTime);
            this.Controls.Add(this.labelController);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Real_Time_Clock";
            this.Text = "Real Time Clock";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
