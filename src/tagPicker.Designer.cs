namespace Renrorio {
    partial class tagPicker {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tagPicker));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProviderGlobe = new System.Windows.Forms.ErrorProvider(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.bn = new System.Windows.Forms.Panel();
            this.cb = new Renrorio.ComboBoxEx();
            this.errorProviderRemote = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderGlobe)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRemote)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // errorProviderGlobe
            // 
            this.errorProviderGlobe.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderGlobe.ContainerControl = this;
            this.errorProviderGlobe.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProviderGlobe.Icon")));
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.flowLayoutPanel1.Controls.Add(this.bn);
            this.flowLayoutPanel1.Controls.Add(this.cb);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(205, 27);
            this.flowLayoutPanel1.TabIndex = 30;
            this.flowLayoutPanel1.EnabledChanged += new System.EventHandler(this.flowLayoutPanel1_EnabledChanged);
            this.flowLayoutPanel1.Layout += new System.Windows.Forms.LayoutEventHandler(this.flowLayoutPanel1_Layout);
            this.flowLayoutPanel1.Leave += new System.EventHandler(this.flowLayoutPanel1_Leave);
            // 
            // bn
            // 
            this.bn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.bn.Location = new System.Drawing.Point(0, 0);
            this.bn.Margin = new System.Windows.Forms.Padding(0);
            this.bn.Name = "bn";
            this.bn.Size = new System.Drawing.Size(43, 27);
            this.bn.TabIndex = 31;
            this.bn.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.bn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bn_MouseDown);
            this.bn.MouseEnter += new System.EventHandler(this.bn_MouseEnter);
            this.bn.MouseLeave += new System.EventHandler(this.bn_MouseLeave);
            this.bn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bn_MouseUp);
            // 
            // cb
            // 
            this.cb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cb.BackColor = System.Drawing.Color.LightCoral;
            this.cb.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cb.FormattingEnabled = true;
            this.cb.ImageList = null;
            this.cb.Location = new System.Drawing.Point(43, 0);
            this.cb.Margin = new System.Windows.Forms.Padding(0);
            this.cb.MaxLength = 34;
            this.cb.Name = "cb";
            this.cb.Size = new System.Drawing.Size(162, 22);
            this.cb.Sorted = true;
            this.cb.TabIndex = 1;
            this.cb.TextChanged += new System.EventHandler(this.cb_TextChanged);
            this.cb.Enter += new System.EventHandler(this.cb_Enter);
            this.cb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_KeyPress);
            this.cb.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cb_KeyUp);
            this.cb.Leave += new System.EventHandler(this.cb_Leave);
            this.cb.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cb_MouseDown);
            this.cb.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cb_PreviewKeyDown);
            // 
            // errorProviderRemote
            // 
            this.errorProviderRemote.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderRemote.ContainerControl = this;
            this.errorProviderRemote.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProviderRemote.Icon")));
            // 
            // tagPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.flowLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "tagPicker";
            this.Size = new System.Drawing.Size(205, 27);
            this.Load += new System.EventHandler(this.tagPicker_Load);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tagPicker_ControlRemoved);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.tagPicker_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderGlobe)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderRemote)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Renrorio.ComboBoxEx cb;
        private System.Windows.Forms.ErrorProvider errorProviderGlobe;
        public System.Windows.Forms.Panel bn;
        public System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ErrorProvider errorProviderRemote;
    }
}
