namespace Renrorio
{
    partial class SetupHardware
    {
        private System.ComponentModel.IContainer components = null;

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
            this.setupHardwareIO1 = new setupHardwareIO();
            this.SuspendLayout();
            // 
            // setupHardwareIO1
            // 
            this.setupHardwareIO1.Location = new System.Drawing.Point(0, 0);
            this.setupHardwareIO1.Margin = new System.Windows.Forms.Padding(0);
            this.setupHardwareIO1.Name = "setupHardwareIO1";
            this.setupHardwareIO1.page = setupHardwareIO.SetupPage.autoOrManual;
            this.setupHardwareIO1.Size = new System.Drawing.Size(988, 674);
            this.setupHardwareIO1.TabIndex = 16;
            this.setupHardwareIO1.SizeChanged += new System.EventHandler(this.setupHardwareIO1_SizeChanged);
            // 
            // SetupHardware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(988, 674);
            this.Controls.Add(this.setupHardwareIO1);
            this.Name = "SetupHardware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SetupHardware";
            this.ResumeLayout(false);
        }
    }
}
