namespace Renrorio
{
    partial class ucAddress
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelRegisters = new System.Windows.Forms.ToolStripLabel();
            this.bnBit = new System.Windows.Forms.ToolStripButton();
            this.bnCharacter = new System.Windows.Forms.ToolStripButton();
            this.bnUnsignedI16 = new System.Windows.Forms.ToolStripButton();
            this.bnI16 = new System.Windows.Forms.ToolStripButton();
            this.bnI32 = new System.Windows.Forms.ToolStripButton();
            this.bnFloat = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelInputs = new System.Windows.Forms.ToolStripLabel();
            this.bnInputBit = new System.Windows.Forms.ToolStripButton();
            this.bnInputI16 = new System.Windows.Forms.ToolStripButton();
            this.bnInputI32 = new System.Windows.Forms.ToolStripButton();
            this.bnInputFloat = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelOutputs = new System.Windows.Forms.ToolStripLabel();
            this.bnOutputBit = new System.Windows.Forms.ToolStripButton();
            this.bnOutputUI16 = new System.Windows.Forms.ToolStripButton();
            this.bnOutputI16 = new System.Windows.Forms.ToolStripButton();
            this.bnOutputI32 = new System.Windows.Forms.ToolStripButton();
            this.bnOutputFloat = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.TagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TagType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ArraySize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Used = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ByRef = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TagSelect = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.colTagName = new System.Data.DataColumn();
            this.colTagType = new System.Data.DataColumn();
            this.colArraySize = new System.Data.DataColumn();
            this.colUsed = new System.Data.DataColumn();
            this.colByRef = new System.Data.DataColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelRegisters,
            this.bnBit,
            this.bnCharacter,
            this.bnUnsignedI16,
            this.bnI16,
            this.bnI32,
            this.bnFloat,
            this.toolStripLabelInputs,
            this.bnInputBit,
            this.bnInputI16,
            this.bnInputI32,
            this.bnInputFloat,
            this.toolStripLabelOutputs,
            this.bnOutputBit,
            this.bnOutputUI16,
            this.bnOutputI16,
            this.bnOutputI32,
            this.bnOutputFloat});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.toolStrip1.Size = new System.Drawing.Size(102, 453);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabelRegisters
            // 
            this.toolStripLabelRegisters.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelRegisters.Name = "toolStripLabelRegisters";
            this.toolStripLabelRegisters.Size = new System.Drawing.Size(101, 19);
            this.toolStripLabelRegisters.Text = "Registers";
            this.toolStripLabelRegisters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bnBit
            // 
            this.bnBit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnBit.Enabled = false;
            this.bnBit.Name = "bnBit";
            this.bnBit.Size = new System.Drawing.Size(101, 19);
            this.bnBit.Text = "Bit";
            this.bnBit.ToolTipText = "control relay";
            this.bnBit.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnCharacter
            // 
            this.bnCharacter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnCharacter.Enabled = false;
            this.bnCharacter.Name = "bnCharacter";
            this.bnCharacter.Size = new System.Drawing.Size(101, 19);
            this.bnCharacter.Text = "UI8";
            this.bnCharacter.ToolTipText = "character";
            this.bnCharacter.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnUnsignedI16
            // 
            this.bnUnsignedI16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnUnsignedI16.Enabled = false;
            this.bnUnsignedI16.Name = "bnUnsignedI16";
            this.bnUnsignedI16.Size = new System.Drawing.Size(101, 19);
            this.bnUnsignedI16.Text = "UI16";
            this.bnUnsignedI16.ToolTipText = "register hex 16";
            this.bnUnsignedI16.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnI16
            // 
            this.bnI16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnI16.Enabled = false;
            this.bnI16.Name = "bnI16";
            this.bnI16.Size = new System.Drawing.Size(101, 19);
            this.bnI16.Text = "I16";
            this.bnI16.ToolTipText = "register int 16";
            this.bnI16.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnI32
            // 
            this.bnI32.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnI32.Enabled = false;
            this.bnI32.Name = "bnI32";
            this.bnI32.Size = new System.Drawing.Size(101, 19);
            this.bnI32.Text = "I32";
            this.bnI32.ToolTipText = "register int 32";
            this.bnI32.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnFloat
            // 
            this.bnFloat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnFloat.Enabled = false;
            this.bnFloat.Name = "bnFloat";
            this.bnFloat.Size = new System.Drawing.Size(101, 19);
            this.bnFloat.Text = "Float";
            this.bnFloat.ToolTipText = "floating point";
            this.bnFloat.Click += new System.EventHandler(this.bnType_Click);
            // 
            // toolStripLabelInputs
            // 
            this.toolStripLabelInputs.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelInputs.Name = "toolStripLabelInputs";
            this.toolStripLabelInputs.Size = new System.Drawing.Size(101, 19);
            this.toolStripLabelInputs.Text = "Inputs";
            this.toolStripLabelInputs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bnInputBit
            // 
            this.bnInputBit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnInputBit.Enabled = false;
            this.bnInputBit.Name = "bnInputBit";
            this.bnInputBit.Size = new System.Drawing.Size(101, 19);
            this.bnInputBit.Text = "Bit";
            this.bnInputBit.ToolTipText = "input bit";
            this.bnInputBit.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnInputI16
            // 
            this.bnInputI16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnInputI16.Enabled = false;
            this.bnInputI16.Name = "bnInputI16";
            this.bnInputI16.Size = new System.Drawing.Size(101, 19);
            this.bnInputI16.Text = "I16";
            this.bnInputI16.ToolTipText = "input int 16";
            this.bnInputI16.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnInputI32
            // 
            this.bnInputI32.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnInputI32.Enabled = false;
            this.bnInputI32.Name = "bnInputI32";
            this.bnInputI32.Size = new System.Drawing.Size(101, 19);
            this.bnInputI32.Text = "I32";
            this.bnInputI32.ToolTipText = "input int 32";
            this.bnInputI32.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnInputFloat
            // 
            this.bnInputFloat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnInputFloat.Enabled = false;
            this.bnInputFloat.Name = "bnInputFloat";
            this.bnInputFloat.Size = new System.Drawing.Size(101, 19);
            this.bnInputFloat.Text = "Float";
            this.bnInputFloat.ToolTipText = "input floating point";
            this.bnInputFloat.Click += new System.EventHandler(this.bnType_Click);
            // 
            // toolStripLabelOutputs
            // 
            this.toolStripLabelOutputs.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelOutputs.Name = "toolStripLabelOutputs";
            this.toolStripLabelOutputs.Size = new System.Drawing.Size(101, 19);
            this.toolStripLabelOutputs.Text = "Outputs";
            this.toolStripLabelOutputs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bnOutputBit
            // 
            this.bnOutputBit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnOutputBit.Enabled = false;
            this.bnOutputBit.Name = "bnOutputBit";
            this.bnOutputBit.Size = new System.Drawing.Size(101, 19);
            this.bnOutputBit.Text = "Bit";
            this.bnOutputBit.ToolTipText = "output bit";
            this.bnOutputBit.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnOutputUI16
            // 
            this.bnOutputUI16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnOutputUI16.Enabled = false;
            this.bnOutputUI16.Name = "bnOutputUI16";
            this.bnOutputUI16.Size = new System.Drawing.Size(101, 19);
            this.bnOutputUI16.Text = "UI16";
            this.bnOutputUI16.ToolTipText = "output hex 16";
            this.bnOutputUI16.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnOutputI16
            // 
            this.bnOutputI16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnOutputI16.Enabled = false;
            this.bnOutputI16.Name = "bnOutputI16";
            this.bnOutputI16.Size = new System.Drawing.Size(101, 19);
            this.bnOutputI16.Text = "I16";
            this.bnOutputI16.ToolTipText = "output int 16";
            this.bnOutputI16.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnOutputI32
            // 
            this.bnOutputI32.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnOutputI32.Enabled = false;
            this.bnOutputI32.Name = "bnOutputI32";
            this.bnOutputI32.Size = new System.Drawing.Size(101, 19);
            this.bnOutputI32.Text = "I32";
            this.bnOutputI32.ToolTipText = "output int 32";
            this.bnOutputI32.Click += new System.EventHandler(this.bnType_Click);
            // 
            // bnOutputFloat
            // 
            this.bnOutputFloat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bnOutputFloat.Enabled = false;
            this.bnOutputFloat.Name = "bnOutputFloat";
            this.bnOutputFloat.Size = new System.Drawing.Size(101, 19);
            this.bnOutputFloat.Text = "Float";
            this.bnOutputFloat.ToolTipText = "output floating point";
            this.bnOutputFloat.Click += new System.EventHandler(this.bnType_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TagName,
            this.TagType,
            this.ArraySize,
            this.Used,
            this.ByRef,
            this.TagSelect});
            this.dataGridView1.DataMember = "tableTags";
            this.dataGridView1.DataSource = this.dataSet1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.dataGridView1.Location = new System.Drawing.Point(102, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(845, 453);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // TagName
            // 
            this.TagName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TagName.DataPropertyName = "TagName";
            this.TagName.HeaderText = "Name";
            this.TagName.MaxInputLength = 16;
            this.TagName.Name = "TagName";
            // 
            // TagType
            // 
            this.TagType.DataPropertyName = "TagType";
            this.TagType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.TagType.HeaderText = "Type";
            this.TagType.Items.AddRange(new object[] {
            "Bit",
            "UI8",
            "UI16",
            "I16",
            "I32",
            "Float"});
            this.TagType.Name = "TagType";
            this.TagType.ReadOnly = true;
            this.TagType.Width = 60;
            // 
            // ArraySize
            // 
            this.ArraySize.DataPropertyName = "ArraySize";
            this.ArraySize.HeaderText = "Array Size";
            this.ArraySize.Name = "ArraySize";
            this.ArraySize.ReadOnly = true;
            this.ArraySize.Width = 70;
            // 
            // Used
            // 
            this.Used.DataPropertyName = "Used";
            this.Used.HeaderText = "Used";
            this.Used.Name = "Used";
            this.Used.ReadOnly = true;
            this.Used.Width = 45;
            // 
            // ByRef
            // 
            this.ByRef.DataPropertyName = "ByRef";
            this.ByRef.HeaderText = "By Ref";
            this.ByRef.Name = "ByRef";
            this.ByRef.ReadOnly = true;
            this.ByRef.Width = 50;
            // 
            // TagSelect
            // 
            this.TagSelect.HeaderText = "";
            this.TagSelect.Name = "TagSelect";
            this.TagSelect.Text = "select";
            this.TagSelect.UseColumnTextForButtonValue = true;
            this.TagSelect.Width = 60;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.colTagName,
            this.colTagType,
            this.colArraySize,
            this.colUsed,
            this.colByRef});
            this.dataTable1.TableName = "tableTags";
            // 
            // colTagName
            // 
            this.colTagName.ColumnName = "TagName";
            // 
            // colTagType
            // 
            this.colTagType.ColumnName = "TagType";
            // 
            // colArraySize
            // 
            this.colArraySize.ColumnName = "ArraySize";
            // 
            // colUsed
            // 
            this.colUsed.ColumnName = "Used";
            this.colUsed.DataType = typeof(bool);
            // 
            // colByRef
            // 
            this.colByRef.ColumnName = "ByRef";
            this.colByRef.DataType = typeof(bool);
            // 
            // ucAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "ucAddress";
            this.Size = new System.Drawing.Size(947, 453);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelRegisters;
        public System.Windows.Forms.ToolStripButton bnBit;
        public System.Windows.Forms.ToolStripButton bnCharacter;
        public System.Windows.Forms.ToolStripButton bnUnsignedI16;
        public System.Windows.Forms.ToolStripButton bnI16;
        public System.Windows.Forms.ToolStripButton bnI32;
        public System.Windows.Forms.ToolStripButton bnFloat;
        private System.Windows.Forms.ToolStripLabel toolStripLabelInputs;
        public System.Windows.Forms.ToolStripButton bnInputBit;
        public System.Windows.Forms.ToolStripButton bnInputI16;
        public System.Windows.Forms.ToolStripButton bnInputI32;
        public System.Windows.Forms.ToolStripButton bnInputFloat;
        private System.Windows.Forms.ToolStripLabel toolStripLabelOutputs;
        public System.Windows.Forms.ToolStripButton bnOutputBit;
        public System.Windows.Forms.ToolStripButton bnOutputUI16;
        public System.Windows.Forms.ToolStripButton bnOutputI16;
        public System.Windows.Forms.ToolStripButton bnOutputI32;
        public System.Windows.Forms.ToolStripButton bnOutputFloat;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TagName;
        private System.Windows.Forms.DataGridViewComboBoxColumn TagType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ArraySize;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Used;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ByRef;
        private System.Windows.Forms.DataGridViewButtonColumn TagSelect;
        private System.Data.DataSet dataSet1;
        public System.Data.DataTable dataTable1;
        private System.Data.DataColumn colTagName;
        private System.Data.DataColumn colTagType;
        private System.Data.DataColumn colArraySize;
        private System.Data.DataColumn colUsed;
        private System.Data.DataColumn colByRef;
    }
}
