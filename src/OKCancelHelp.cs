/*
 * Wraps Help, Cancel, OK and a hidden Delete button in one strip and re-raises each click as a
 * parameterless event; a click nobody subscribed to does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    // the OK / Cancel / Help strip docked at the foot of the dialogs, with an optional Delete button on the left
    public class OKCancelHelp : UserControl
    {
        /// <summary>
        /// Hosts subscribe only to the buttons they use; Note leaves clickDelete unset.
        /// </summary>
        public event clickDelegateOK clickOK;
        public event clickDelegateOK clickCancel;
        public event clickDelegateOK clickHelp;
        public event clickDelegateOK clickDelete;

        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button bnOK;
        private Button bnCancel;
        private Button bnHelp;
        private Button bnDelete;

        private bool bIncludeDeleteButton = false;

        public OKCancelHelp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the flag and the Delete button's visibility in step.
        /// </summary>
        public bool IncludeDeleteButton
        {
            get { return bIncludeDeleteButton; }
            set
            {
                bIncludeDeleteButton = value;
                bnDelete.Visible = value;
            }
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            if (clickOK != null)
                clickOK();
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            if (clickCancel != null)
                clickCancel();
        }

        private void bnHelp_Click(object sender, EventArgs e)
        {
            if (clickHelp != null)
                clickHelp();
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            if (clickDelete != null)
                clickDelete();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The right-to-left flow puts Help, added first, at the right edge, so the row reads OK,
        /// Cancel, Help. bnDelete is added after the Fill panel, so it docks left first and the
        /// panel takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.bnHelp = new Button();
            this.bnCancel = new Button();
            this.bnOK = new Button();
            this.bnDelete = new Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.bnHelp);
            this.flowLayoutPanel1.Controls.Add(this.bnCancel);
            this.flowLayoutPanel1.Controls.Add(this.bnOK);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new Point(76, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(0, 0, 4, 0);
            this.flowLayoutPanel1.Size = new Size(166, 30);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // bnHelp
            // 
            this.bnHelp.BackColor = SystemColors.Control;
            this.bnHelp.Margin = new Padding(3);
            this.bnHelp.Name = "bnHelp";
            this.bnHelp.Size = new Size(70, 24);
            this.bnHelp.TabIndex = 2;
            this.bnHelp.Text = "Help";
            this.bnHelp.UseVisualStyleBackColor = false;
            this.bnHelp.Click += new EventHandler(this.bnHelp_Click);
            // 
            // bnCancel
            // 
            this.bnCancel.BackColor = SystemColors.Control;
            this.bnCancel.Margin = new Padding(3);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(70, 24);
            this.bnCancel.TabIndex = 1;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.UseVisualStyleBackColor = false;
            this.bnCancel.Click += new EventHandler(this.bnCancel_Click);
            // 
            // bnOK
            // 
            this.bnOK.BackColor = SystemColors.Control;
            this.bnOK.Margin = new Padding(3);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new Size(70, 24);
            this.bnOK.TabIndex = 0;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = false;
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            // 
            // bnDelete
            // 
            this.bnDelete.BackColor = SystemColors.Control;
            this.bnDelete.Dock = DockStyle.Left;
            this.bnDelete.Margin = new Padding(3);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new Size(76, 30);
            this.bnDelete.TabIndex = 3;
            this.bnDelete.Text = "Delete";
            this.bnDelete.UseVisualStyleBackColor = false;
            this.bnDelete.Visible = false;
            this.bnDelete.Click += new EventHandler(this.bnDelete_Click);
            // 
            // OKCancelHelp
            // 
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.bnDelete);
            this.Font = new Font("Tahoma", 9F);
            this.Margin = new Padding(0);
            this.Name = "OKCancelHelp";
            this.Size = new Size(242, 30);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
