/*
 * Message dialog that states a tool is not available yet. It has a single OK button serving as
 * both accept and cancel button, so Enter and Escape both close it with DialogResult.OK. The
 * public constructor passes "Network", and subclasses pass their own tool name through the
 * protected constructor.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    public class network : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button bnOK;

        public network() : this("Network")
        {
        }

        /// <summary>The tools that hold no data yet (Network, Email, Database) share this dialog.</summary>
        protected network(string sTool)
        {
            InitializeComponent();
            // GetType returns the runtime type, so a subclass gets its own class name here and not
            // "network".
            this.Name = GetType().Name;
            this.Text = sTool;
            // For example, sTool "Email" gives the text "The Email tool is not available yet."
            this.label1.Text = "The " + sTool + " tool is not available yet.";
        }

        private void network_Paint(object sender, PaintEventArgs e)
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
            this.bnOK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(260, 40);
            this.label1.TabIndex = 0;
            // 
            // bnOK
            // 
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnOK.Location = new Point(205, 70);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(75, 24);
            this.bnOK.TabIndex = 1;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            // 
            // network, Email, DatabaseRead
            // 
            this.AcceptButton = this.bnOK;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.CancelButton = this.bnOK;
            this.ClientSize = new Size(300, 106);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bnOK);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Paint += new PaintEventHandler(this.network_Paint);
            this.ResumeLayout(false);
        }
    }
}
