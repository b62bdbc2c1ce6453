namespace Renrorio
{
    partial class modbusTool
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
            this.components = new System.ComponentModel.Container();
            this.tbEnd = new System.Windows.Forms.TextBox();
            this.cbWritable = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.udStart = new System.Windows.Forms.NumericUpDown();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.tp = new Renrorio.tagPicker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbEnd
            // 
            this.tbEnd.Location = new System.Drawing.Point(78, 2);
            this.tbEnd.Margin = new System.Windows.Forms.Padding(2);
            this.tbEnd.Name = "tbEnd";
            this.tbEnd.ReadOnly = true;
            this.tbEnd.Size = new System.Drawing.Size(30, 20);
            this.tbEnd.TabIndex = 8;
            this.tbEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbWritable
            // 
            this.cbWritable.AutoCheck = false;
            this.cbWritable.AutoSize = true;
            this.cbWritable.Location = new System.Drawing.Point(131, 5);
            this.cbWritable.Margin = new System.Windows.Forms.Padding(2);
            this.cbWritable.Name = "cbWritable";
            this.cbWritable.Size = new System.Drawing.Size(15, 14);
            this.cbWritable.TabIndex = 9;
            this.cbWritable.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.udStart);
            this.panel1.Controls.Add(this.tbEnd);
            this.panel1.Controls.Add(this.cbWritable);
            this.panel1.Location = new System.Drawing.Point(154, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(165, 22);
            this.panel1.TabIndex = 10;
            // 
            // udStart
            // 
            this.udStart.Location = new System.Drawing.Point(12, 2);
            this.udStart.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.udStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStart.Name = "udStart";
            this.udStart.Size = new System.Drawing.Size(51, 20);
            this.udStart.TabIndex = 11;
            this.udStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStart.Visible = false;
            this.udStart.ValueChanged += new System.EventHandler(this.udStart_ValueChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tp
            // 
            this.tp.BackColor = System.Drawing.Color.Gray;
            this.tp.Location = new System.Drawing.Point(0, 0);
            this.tp.Margin = new System.Windows.Forms.Padding(0);
            this.tp.Name = "tp";
            this.tp.Size = new System.Drawing.Size(154, 21);
            this.tp.TabIndex = 6;
            // 
            // modbusTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tp);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "modbusTool";
            this.Size = new System.Drawing.Size(323, 22);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.TextBox tbEnd;
        public System.Windows.Forms.CheckBox cbWritable;
        public System.Windows.Forms.ErrorProvider errorProvider1;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.NumericUpDown udStart;
        public tagPicker tp;
    }
}
