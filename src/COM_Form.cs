/*
 * Shows connection text in a read-only box and lets the user ask for a port check. The Check Ports
 * button raises eventUpdateComs. Results come back through SetText, which may be called from a
 * thread other than the UI thread.
 */
using System;
using System.Windows.Forms;

namespace Renrorio
{
    public class COM_Form : Form
    {
        public event delegateRefreshComs eventUpdateComs;

        private Form1 parentF1;

        private System.ComponentModel.IContainer components = null;
        private TextBox tbPorts;
        private Button bnCheck;

        public COM_Form(Form1 inputForm1)
        {
            parentF1 = inputForm1;
            InitializeComponent();
        }

        public void SetText(string sText)
        {
            //checkConns runs on its own thread
            if (InvokeRequired)
            {
                // BeginInvoke queues the update on the UI thread and returns at once, so the
                // calling thread does not wait for the box to change.
                BeginInvoke((MethodInvoker)delegate { tbPorts.Text = sText; });
            }
            else
            {
                tbPorts.Text = sText;
            }
        }

        private void bnCheck_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing.
            if (eventUpdateComs != null)
            {
                eventUpdateComs();
            }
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
            this.tbPorts = new System.Windows.Forms.TextBox();
            this.bnCheck = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbPorts
            // 
            this.tbPorts.Location = new System.Drawing.Point(12, 12);
            this.tbPorts.Multiline = true;
            this.tbPorts.Name = "tbPorts";
            this.tbPorts.ReadOnly = true;
            this.tbPorts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPorts.Size = new System.Drawing.Size(396, 220);
            this.tbPorts.TabIndex = 1;
            // 
            // bnCheck
            // 
            this.bnCheck.Location = new System.Drawing.Point(146, 242);
            this.bnCheck.Name = "bnCheck";
            this.bnCheck.Size = new System.Drawing.Size(128, 23);
            this.bnCheck.TabIndex = 0;
            this.bnCheck.Text = "Check Ports";
            this.bnCheck.UseVisualStyleBackColor = true;
            this.bnCheck.Click += new System.EventHandler(this.bnCheck_Click);
            // 
            // COM_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 277);
            this.Controls.Add(this.bnCheck);
            this.Controls.Add(this.tbPorts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "COM_Form";
            this.Text = "USB Connection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
