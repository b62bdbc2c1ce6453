namespace Renrorio
{
	partial class configureInputs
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelTop = new System.Windows.Forms.Label();
			this.labelOut = new System.Windows.Forms.Label();
			this.pictureBottom = new System.Windows.Forms.PictureBox();
			this.pictureTop = new System.Windows.Forms.PictureBox();
			this.labelIn = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tbDescription = new System.Windows.Forms.TextBox();
			this.labelNameinSubroutine = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.okCancelHelp1 = new OKCancelHelp();
			((System.ComponentModel.ISupportInitialize)(this.pictureBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTop)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTop
			// 
			this.labelTop.AutoSize = true;
			this.labelTop.ForeColor = System.Drawing.Color.White;
			this.labelTop.Location = new System.Drawing.Point(15, 25);
			this.labelTop.Name = "labelTop";
			this.labelTop.Size = new System.Drawing.Size(361, 14);
			this.labelTop.TabIndex = 1;
			this.labelTop.Text = "Passing data is simple and makes your subroutines easy to reuse.";
			// 
			// labelOut
			// 
			this.labelOut.AutoSize = true;
			this.labelOut.ForeColor = System.Drawing.Color.White;
			this.labelOut.Location = new System.Drawing.Point(93, 83);
			this.labelOut.Name = "labelOut";
			this.labelOut.Size = new System.Drawing.Size(377, 14);
			this.labelOut.TabIndex = 3;
			this.labelOut.Text = "Pass by Reference: Subroutine takes value, returns modified value. ";
			// 
			// pictureBottom
			// 
			this.pictureBottom.BackgroundImage = Properties.Resources.subroutinePass_Ref;
			this.pictureBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBottom.Location = new System.Drawing.Point(15, 78);
			this.pictureBottom.Name = "pictureBottom";
			this.pictureBottom.Size = new System.Drawing.Size(74, 27);
			this.pictureBottom.TabIndex = 5;
			this.pictureBottom.TabStop = false;
			// 
			// pictureTop
			// 
			this.pictureTop.BackgroundImage = Properties.Resources.subroutinePass_Value;
			this.pictureTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureTop.Location = new System.Drawing.Point(15, 47);
			this.pictureTop.Name = "pictureTop";
			this.pictureTop.Size = new System.Drawing.Size(74, 27);
			this.pictureTop.TabIndex = 8;
			this.pictureTop.TabStop = false;
			// 
			// labelIn
			// 
			this.labelIn.AutoSize = true;
			this.labelIn.ForeColor = System.Drawing.Color.White;
			this.labelIn.Location = new System.Drawing.Point(92, 52);
			this.labelIn.Name = "labelIn";
			this.labelIn.Size = new System.Drawing.Size(222, 14);
			this.labelIn.TabIndex = 6;
			this.labelIn.Text = "Pass by Value:  Subroutine takes value.";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(12, 399);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(227, 14);
			this.label5.TabIndex = 156;
			this.label5.Text = "Subroutine Description and Instructions:";
			this.label5.Visible = false;
			// 
			// tbDescription
			// 
			this.tbDescription.AcceptsReturn = true;
			this.tbDescription.AcceptsTab = true;
			this.tbDescription.BackColor = System.Drawing.Color.White;
			this.tbDescription.Location = new System.Drawing.Point(15, 418);
			this.tbDescription.MaxLength = 99999;
			this.tbDescription.Multiline = true;
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.ReadOnly = true;
			this.tbDescription.Size = new System.Drawing.Size(473, 96);
			this.tbDescription.TabIndex = 155;
			this.tbDescription.Visible = false;
			// 
			// labelNameinSubroutine
			// 
			this.labelNameinSubroutine.AutoSize = true;
			this.labelNameinSubroutine.ForeColor = System.Drawing.Color.White;
			this.labelNameinSubroutine.Location = new System.Drawing.Point(129, 142);
			this.labelNameinSubroutine.Name = "labelNameinSubroutine";
			this.labelNameinSubroutine.Size = new System.Drawing.Size(117, 14);
			this.labelNameinSubroutine.TabIndex = 159;
			this.labelNameinSubroutine.Text = "Name In Subroutine";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.White;
			this.label7.Location = new System.Drawing.Point(15, 142);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(62, 14);
			this.label7.TabIndex = 158;
			this.label7.Text = "Pass Type";
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.LargeChange = 1;
			this.vScrollBar1.Location = new System.Drawing.Point(300, 163);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(21, 223);
			this.vScrollBar1.TabIndex = 161;
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// timer1
			// 
			this.timer1.Interval = 10;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// okCancelHelp1
			// 
			this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.okCancelHelp1.IncludeDeleteButton = false;
			this.okCancelHelp1.Location = new System.Drawing.Point(0, 521);
			this.okCancelHelp1.Name = "okCancelHelp1";
			this.okCancelHelp1.Size = new System.Drawing.Size(503, 30);
			this.okCancelHelp1.TabIndex = 144;
			// 
			// configureInputs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this.ClientSize = new System.Drawing.Size(503, 551);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.labelNameinSubroutine);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tbDescription);
			this.Controls.Add(this.okCancelHelp1);
			this.Controls.Add(this.pictureTop);
			this.Controls.Add(this.labelIn);
			this.Controls.Add(this.pictureBottom);
			this.Controls.Add(this.labelOut);
			this.Controls.Add(this.labelTop);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "configureInputs";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Subroutine Inputs";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.configureInputParameters_Paint);
			((System.ComponentModel.ISupportInitialize)(this.pictureBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureTop)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelTop;
		private System.Windows.Forms.Label labelOut;
		private System.Windows.Forms.PictureBox pictureBottom;
		private System.Windows.Forms.PictureBox pictureTop;
		private System.Windows.Forms.Label labelIn;
		private OKCancelHelp okCancelHelp1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox tbDescription;
		private System.Windows.Forms.Label labelNameinSubroutine;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.Timer timer1;
	}
}
