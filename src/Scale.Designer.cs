namespace Renrorio
{
	partial class Scale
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Scale));
			this.label2 = new System.Windows.Forms.Label();
			this.pbOutput = new System.Windows.Forms.PictureBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.pbInput = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.tpInput = new Renrorio.tagPicker();
			this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
			this.flpInputValues = new System.Windows.Forms.FlowLayoutPanel();
			this.tpInputValue1 = new Renrorio.tagPicker();
			this.tpInputValue2 = new Renrorio.tagPicker();
			this.tpInputValue3 = new Renrorio.tagPicker();
			this.tpInputValue4 = new Renrorio.tagPicker();
			this.tpInputValue5 = new Renrorio.tagPicker();
			this.tpInputValue6 = new Renrorio.tagPicker();
			this.tpInputValue7 = new Renrorio.tagPicker();
			this.tpInputValue8 = new Renrorio.tagPicker();
			this.tpInputValue9 = new Renrorio.tagPicker();
			this.tpInputValue10 = new Renrorio.tagPicker();
			this.tpInputValue11 = new Renrorio.tagPicker();
			this.tpInputValue12 = new Renrorio.tagPicker();
			this.tpInputValue13 = new Renrorio.tagPicker();
			this.tpInputValue14 = new Renrorio.tagPicker();
			this.tpInputValue15 = new Renrorio.tagPicker();
			this.tpInputValue16 = new Renrorio.tagPicker();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.tpOutput = new Renrorio.tagPicker();
			this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
			this.tpOutputValue1 = new Renrorio.tagPicker();
			this.tpOutputValue2 = new Renrorio.tagPicker();
			this.tpOutputValue3 = new Renrorio.tagPicker();
			this.tpOutputValue4 = new Renrorio.tagPicker();
			this.tpOutputValue5 = new Renrorio.tagPicker();
			this.tpOutputValue6 = new Renrorio.tagPicker();
			this.tpOutputValue7 = new Renrorio.tagPicker();
			this.tpOutputValue8 = new Renrorio.tagPicker();
			this.tpOutputValue9 = new Renrorio.tagPicker();
			this.tpOutputValue10 = new Renrorio.tagPicker();
			this.tpOutputValue11 = new Renrorio.tagPicker();
			this.tpOutputValue12 = new Renrorio.tagPicker();
			this.tpOutputValue13 = new Renrorio.tagPicker();
			this.tpOutputValue14 = new Renrorio.tagPicker();
			this.tpOutputValue15 = new Renrorio.tagPicker();
			this.tpOutputValue16 = new Renrorio.tagPicker();
			this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.rampGrid2 = new Renrorio.rampGrid();
			this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
			this.okCancelHelp1 = new Renrorio.OKCancelHelp();
			((System.ComponentModel.ISupportInitialize)(this.pbOutput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbInput)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel11.SuspendLayout();
			this.flpInputValues.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel12.SuspendLayout();
			this.flowLayoutPanel13.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			this.flowLayoutPanel8.SuspendLayout();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(0, 112);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 14);
			this.label2.TabIndex = 201;
			this.label2.Text = "Output Values:";
			// 
			// pbOutput
			// 
			this.pbOutput.BackgroundImage = global::Renrorio.Properties.Resources.ScaleComment;
			this.pbOutput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbOutput.Location = new System.Drawing.Point(0, 0);
			this.pbOutput.Margin = new System.Windows.Forms.Padding(0);
			this.pbOutput.Name = "pbOutput";
			this.pbOutput.Size = new System.Drawing.Size(223, 58);
			this.pbOutput.TabIndex = 256;
			this.pbOutput.TabStop = false;
			this.pbOutput.Paint += new System.Windows.Forms.PaintEventHandler(this.pbOutput_Paint);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Margin = new System.Windows.Forms.Padding(0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(51, 14);
			this.label4.TabIndex = 258;
			this.label4.Text = "Output:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 112);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 14);
			this.label1.TabIndex = 200;
			this.label1.Text = "Input Values:";
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 99);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(224, 13);
			this.flowLayoutPanel2.TabIndex = 260;
			// 
			// pbInput
			// 
			this.pbInput.BackgroundImage = global::Renrorio.Properties.Resources.ScaleComment;
			this.pbInput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbInput.Location = new System.Drawing.Point(0, 0);
			this.pbInput.Margin = new System.Windows.Forms.Padding(0);
			this.pbInput.Name = "pbInput";
			this.pbInput.Size = new System.Drawing.Size(223, 58);
			this.pbInput.TabIndex = 255;
			this.pbInput.TabStop = false;
			this.pbInput.Paint += new System.Windows.Forms.PaintEventHandler(this.pbInput_Paint);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(0, 0);
			this.label3.Margin = new System.Windows.Forms.Padding(0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 14);
			this.label3.TabIndex = 257;
			this.label3.Text = "Input:";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label3);
			this.flowLayoutPanel1.Controls.Add(this.tpInput);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel11);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.flpInputValues);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(226, 571);
			this.flowLayoutPanel1.TabIndex = 1;
			// 
			// tpInput
			// 
			this.tpInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInput.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tpInput.Location = new System.Drawing.Point(3, 14);
			this.tpInput.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInput.Name = "tpInput";
			this.tpInput.Size = new System.Drawing.Size(221, 22);
			this.tpInput.TabIndex = 2;
			// 
			// flowLayoutPanel11
			// 
			this.flowLayoutPanel11.Controls.Add(this.pbInput);
			this.flowLayoutPanel11.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel11.Location = new System.Drawing.Point(0, 36);
			this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel11.Name = "flowLayoutPanel11";
			this.flowLayoutPanel11.Size = new System.Drawing.Size(224, 63);
			this.flowLayoutPanel11.TabIndex = 264;
			// 
			// flpInputValues
			// 
			this.flpInputValues.Controls.Add(this.tpInputValue1);
			this.flpInputValues.Controls.Add(this.tpInputValue2);
			this.flpInputValues.Controls.Add(this.tpInputValue3);
			this.flpInputValues.Controls.Add(this.tpInputValue4);
			this.flpInputValues.Controls.Add(this.tpInputValue5);
			this.flpInputValues.Controls.Add(this.tpInputValue6);
			this.flpInputValues.Controls.Add(this.tpInputValue7);
			this.flpInputValues.Controls.Add(this.tpInputValue8);
			this.flpInputValues.Controls.Add(this.tpInputValue9);
			this.flpInputValues.Controls.Add(this.tpInputValue10);
			this.flpInputValues.Controls.Add(this.tpInputValue11);
			this.flpInputValues.Controls.Add(this.tpInputValue12);
			this.flpInputValues.Controls.Add(this.tpInputValue13);
			this.flpInputValues.Controls.Add(this.tpInputValue14);
			this.flpInputValues.Controls.Add(this.tpInputValue15);
			this.flpInputValues.Controls.Add(this.tpInputValue16);
			this.flpInputValues.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpInputValues.Location = new System.Drawing.Point(0, 126);
			this.flpInputValues.Margin = new System.Windows.Forms.Padding(0);
			this.flpInputValues.Name = "flpInputValues";
			this.flpInputValues.Size = new System.Drawing.Size(224, 432);
			this.flpInputValues.TabIndex = 264;
			// 
			// tpInputValue1
			// 
			this.tpInputValue1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue1.Location = new System.Drawing.Point(3, 0);
			this.tpInputValue1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue1.Name = "tpInputValue1";
			this.tpInputValue1.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue1.TabIndex = 3;
			// 
			// tpInputValue2
			// 
			this.tpInputValue2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue2.Location = new System.Drawing.Point(3, 22);
			this.tpInputValue2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue2.Name = "tpInputValue2";
			this.tpInputValue2.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue2.TabIndex = 4;
			// 
			// tpInputValue3
			// 
			this.tpInputValue3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue3.Location = new System.Drawing.Point(3, 44);
			this.tpInputValue3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue3.Name = "tpInputValue3";
			this.tpInputValue3.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue3.TabIndex = 5;
			// 
			// tpInputValue4
			// 
			this.tpInputValue4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue4.Location = new System.Drawing.Point(3, 66);
			this.tpInputValue4.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue4.Name = "tpInputValue4";
			this.tpInputValue4.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue4.TabIndex = 6;
			// 
			// tpInputValue5
			// 
			this.tpInputValue5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue5.Location = new System.Drawing.Point(3, 88);
			this.tpInputValue5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue5.Name = "tpInputValue5";
			this.tpInputValue5.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue5.TabIndex = 7;
			// 
			// tpInputValue6
			// 
			this.tpInputValue6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue6.Location = new System.Drawing.Point(3, 110);
			this.tpInputValue6.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue6.Name = "tpInputValue6";
			this.tpInputValue6.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue6.TabIndex = 8;
			// 
			// tpInputValue7
			// 
			this.tpInputValue7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue7.Location = new System.Drawing.Point(3, 132);
			this.tpInputValue7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue7.Name = "tpInputValue7";
			this.tpInputValue7.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue7.TabIndex = 9;
			// 
			// tpInputValue8
			// 
			this.tpInputValue8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue8.Location = new System.Drawing.Point(3, 154);
			this.tpInputValue8.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue8.Name = "tpInputValue8";
			this.tpInputValue8.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue8.TabIndex = 10;
			// 
			// tpInputValue9
			// 
			this.tpInputValue9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue9.Location = new System.Drawing.Point(3, 176);
			this.tpInputValue9.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue9.Name = "tpInputValue9";
			this.tpInputValue9.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue9.TabIndex = 11;
			// 
			// tpInputValue10
			// 
			this.tpInputValue10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue10.Location = new System.Drawing.Point(3, 198);
			this.tpInputValue10.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue10.Name = "tpInputValue10";
			this.tpInputValue10.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue10.TabIndex = 12;
			// 
			// tpInputValue11
			// 
			this.tpInputValue11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue11.Location = new System.Drawing.Point(3, 220);
			this.tpInputValue11.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue11.Name = "tpInputValue11";
			this.tpInputValue11.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue11.TabIndex = 13;
			// 
			// tpInputValue12
			// 
			this.tpInputValue12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue12.Location = new System.Drawing.Point(3, 242);
			this.tpInputValue12.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue12.Name = "tpInputValue12";
			this.tpInputValue12.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue12.TabIndex = 14;
			// 
			// tpInputValue13
			// 
			this.tpInputValue13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue13.Location = new System.Drawing.Point(3, 264);
			this.tpInputValue13.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue13.Name = "tpInputValue13";
			this.tpInputValue13.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue13.TabIndex = 15;
			// 
			// tpInputValue14
			// 
			this.tpInputValue14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue14.Location = new System.Drawing.Point(3, 286);
			this.tpInputValue14.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue14.Name = "tpInputValue14";
			this.tpInputValue14.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue14.TabIndex = 16;
			// 
			// tpInputValue15
			// 
			this.tpInputValue15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue15.Location = new System.Drawing.Point(3, 308);
			this.tpInputValue15.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue15.Name = "tpInputValue15";
			this.tpInputValue15.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue15.TabIndex = 17;
			// 
			// tpInputValue16
			// 
			this.tpInputValue16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpInputValue16.Location = new System.Drawing.Point(3, 330);
			this.tpInputValue16.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpInputValue16.Name = "tpInputValue16";
			this.tpInputValue16.Size = new System.Drawing.Size(221, 22);
			this.tpInputValue16.TabIndex = 18;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.Controls.Add(this.label4);
			this.flowLayoutPanel3.Controls.Add(this.tpOutput);
			this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel12);
			this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel4);
			this.flowLayoutPanel3.Controls.Add(this.label2);
			this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel13);
			this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel3.Location = new System.Drawing.Point(250, 0);
			this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(226, 571);
			this.flowLayoutPanel3.TabIndex = 19;
			// 
			// tpOutput
			// 
			this.tpOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutput.Location = new System.Drawing.Point(3, 14);
			this.tpOutput.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutput.Name = "tpOutput";
			this.tpOutput.Size = new System.Drawing.Size(221, 22);
			this.tpOutput.TabIndex = 20;
			// 
			// flowLayoutPanel12
			// 
			this.flowLayoutPanel12.Controls.Add(this.pbOutput);
			this.flowLayoutPanel12.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel12.Location = new System.Drawing.Point(0, 36);
			this.flowLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel12.Name = "flowLayoutPanel12";
			this.flowLayoutPanel12.Size = new System.Drawing.Size(224, 63);
			this.flowLayoutPanel12.TabIndex = 265;
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 99);
			this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(224, 13);
			this.flowLayoutPanel4.TabIndex = 260;
			// 
			// flowLayoutPanel13
			// 
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue1);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue2);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue3);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue4);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue5);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue6);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue7);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue8);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue9);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue10);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue11);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue12);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue13);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue14);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue15);
			this.flowLayoutPanel13.Controls.Add(this.tpOutputValue16);
			this.flowLayoutPanel13.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel13.Location = new System.Drawing.Point(0, 126);
			this.flowLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel13.Name = "flowLayoutPanel13";
			this.flowLayoutPanel13.Size = new System.Drawing.Size(224, 432);
			this.flowLayoutPanel13.TabIndex = 265;
			// 
			// tpOutputValue1
			// 
			this.tpOutputValue1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue1.Location = new System.Drawing.Point(3, 0);
			this.tpOutputValue1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue1.Name = "tpOutputValue1";
			this.tpOutputValue1.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue1.TabIndex = 21;
			// 
			// tpOutputValue2
			// 
			this.tpOutputValue2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue2.Location = new System.Drawing.Point(3, 22);
			this.tpOutputValue2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue2.Name = "tpOutputValue2";
			this.tpOutputValue2.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue2.TabIndex = 22;
			// 
			// tpOutputValue3
			// 
			this.tpOutputValue3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue3.Location = new System.Drawing.Point(3, 44);
			this.tpOutputValue3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue3.Name = "tpOutputValue3";
			this.tpOutputValue3.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue3.TabIndex = 23;
			// 
			// tpOutputValue4
			// 
			this.tpOutputValue4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue4.Location = new System.Drawing.Point(3, 66);
			this.tpOutputValue4.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue4.Name = "tpOutputValue4";
			this.tpOutputValue4.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue4.TabIndex = 24;
			// 
			// tpOutputValue5
			// 
			this.tpOutputValue5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue5.Location = new System.Drawing.Point(3, 88);
			this.tpOutputValue5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue5.Name = "tpOutputValue5";
			this.tpOutputValue5.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue5.TabIndex = 25;
			// 
			// tpOutputValue6
			// 
			this.tpOutputValue6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue6.Location = new System.Drawing.Point(3, 110);
			this.tpOutputValue6.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue6.Name = "tpOutputValue6";
			this.tpOutputValue6.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue6.TabIndex = 26;
			// 
			// tpOutputValue7
			// 
			this.tpOutputValue7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue7.Location = new System.Drawing.Point(3, 132);
			this.tpOutputValue7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue7.Name = "tpOutputValue7";
			this.tpOutputValue7.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue7.TabIndex = 27;
			// 
			// tpOutputValue8
			// 
			this.tpOutputValue8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue8.Location = new System.Drawing.Point(3, 154);
			this.tpOutputValue8.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue8.Name = "tpOutputValue8";
			this.tpOutputValue8.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue8.TabIndex = 28;
			// 
			// tpOutputValue9
			// 
			this.tpOutputValue9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue9.Location = new System.Drawing.Point(3, 176);
			this.tpOutputValue9.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue9.Name = "tpOutputValue9";
			this.tpOutputValue9.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue9.TabIndex = 29;
			// 
			// tpOutputValue10
			// 
			this.tpOutputValue10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue10.Location = new System.Drawing.Point(3, 198);
			this.tpOutputValue10.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue10.Name = "tpOutputValue10";
			this.tpOutputValue10.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue10.TabIndex = 30;
			// 
			// tpOutputValue11
			// 
			this.tpOutputValue11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue11.Location = new System.Drawing.Point(3, 220);
			this.tpOutputValue11.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue11.Name = "tpOutputValue11";
			this.tpOutputValue11.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue11.TabIndex = 31;
			// 
			// tpOutputValue12
			// 
			this.tpOutputValue12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue12.Location = new System.Drawing.Point(3, 242);
			this.tpOutputValue12.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue12.Name = "tpOutputValue12";
			this.tpOutputValue12.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue12.TabIndex = 32;
			// 
			// tpOutputValue13
			// 
			this.tpOutputValue13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue13.Location = new System.Drawing.Point(3, 264);
			this.tpOutputValue13.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue13.Name = "tpOutputValue13";
			this.tpOutputValue13.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue13.TabIndex = 33;
			// 
			// tpOutputValue14
			// 
			this.tpOutputValue14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue14.Location = new System.Drawing.Point(3, 286);
			this.tpOutputValue14.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue14.Name = "tpOutputValue14";
			this.tpOutputValue14.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue14.TabIndex = 34;
			// 
			// tpOutputValue15
			// 
			this.tpOutputValue15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue15.Location = new System.Drawing.Point(3, 308);
			this.tpOutputValue15.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue15.Name = "tpOutputValue15";
			this.tpOutputValue15.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue15.TabIndex = 35;
			// 
			// tpOutputValue16
			// 
			this.tpOutputValue16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutputValue16.Location = new System.Drawing.Point(3, 330);
			this.tpOutputValue16.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutputValue16.Name = "tpOutputValue16";
			this.tpOutputValue16.Size = new System.Drawing.Size(221, 22);
			this.tpOutputValue16.TabIndex = 36;
			// 
			// flowLayoutPanel5
			// 
			this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel6);
			this.flowLayoutPanel5.Controls.Add(this.rampGrid2);
			this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel7);
			this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel5.Location = new System.Drawing.Point(500, 0);
			this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			this.flowLayoutPanel5.Size = new System.Drawing.Size(256, 574);
			this.flowLayoutPanel5.TabIndex = 37;
			// 
			// flowLayoutPanel6
			// 
			this.flowLayoutPanel6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			this.flowLayoutPanel6.Size = new System.Drawing.Size(256, 139);
			this.flowLayoutPanel6.TabIndex = 262;
			// 
			// rampGrid2
			// 
			this.rampGrid2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.rampGrid2.Font = new System.Drawing.Font("Tahoma", 9F);
			this.rampGrid2.Location = new System.Drawing.Point(0, 139);
			this.rampGrid2.Margin = new System.Windows.Forms.Padding(0);
			this.rampGrid2.Name = "rampGrid2";
			this.rampGrid2.Size = new System.Drawing.Size(256, 256);
			this.rampGrid2.TabIndex = 219;
			// 
			// flowLayoutPanel7
			// 
			this.flowLayoutPanel7.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel7.Location = new System.Drawing.Point(0, 395);
			this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel7.Name = "flowLayoutPanel7";
			this.flowLayoutPanel7.Size = new System.Drawing.Size(256, 107);
			this.flowLayoutPanel7.TabIndex = 263;
			// 
			// flowLayoutPanel8
			// 
			this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel1);
			this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel9);
			this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel3);
			this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel10);
			this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel5);
			this.flowLayoutPanel8.Location = new System.Drawing.Point(9, 9);
			this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel8.Name = "flowLayoutPanel8";
			this.flowLayoutPanel8.Size = new System.Drawing.Size(759, 584);
			this.flowLayoutPanel8.TabIndex = 263;
			// 
			// flowLayoutPanel9
			// 
			this.flowLayoutPanel9.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel9.Location = new System.Drawing.Point(226, 0);
			this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel9.Name = "flowLayoutPanel9";
			this.flowLayoutPanel9.Size = new System.Drawing.Size(24, 571);
			this.flowLayoutPanel9.TabIndex = 260;
			// 
			// flowLayoutPanel10
			// 
			this.flowLayoutPanel10.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel10.Location = new System.Drawing.Point(476, 0);
			this.flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel10.Name = "flowLayoutPanel10";
			this.flowLayoutPanel10.Size = new System.Drawing.Size(24, 571);
			this.flowLayoutPanel10.TabIndex = 261;
			// 
			// okCancelHelp1
			// 
			this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.okCancelHelp1.IncludeDeleteButton = false;
			this.okCancelHelp1.Location = new System.Drawing.Point(0, 596);
			this.okCancelHelp1.Name = "okCancelHelp1";
			this.okCancelHelp1.Size = new System.Drawing.Size(779, 30);
			this.okCancelHelp1.TabIndex = 199;
			// 
			// Scale
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.ClientSize = new System.Drawing.Size(779, 626);
			this.Controls.Add(this.flowLayoutPanel8);
			this.Controls.Add(this.okCancelHelp1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Scale";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Scale";
			this.Load += new System.EventHandler(this.Scale_Load);
			this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.Scale_ControlRemoved);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Scale_Paint);
			((System.ComponentModel.ISupportInitialize)(this.pbOutput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbInput)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.flowLayoutPanel11.ResumeLayout(false);
			this.flpInputValues.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			this.flowLayoutPanel12.ResumeLayout(false);
			this.flowLayoutPanel13.ResumeLayout(false);
			this.flowLayoutPanel5.ResumeLayout(false);
			this.flowLayoutPanel8.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private OKCancelHelp okCancelHelp1;
		private System.Windows.Forms.Label label2;
		private tagPicker tpOutput;
		private tagPicker tpOutputValue1;
		private tagPicker tpOutputValue2;
		private tagPicker tpOutputValue3;
		private tagPicker tpOutputValue4;
		private tagPicker tpOutputValue5;
		private tagPicker tpOutputValue6;
		private tagPicker tpOutputValue7;
		private tagPicker tpOutputValue8;
		private tagPicker tpOutputValue9;
		private tagPicker tpOutputValue10;
		private tagPicker tpOutputValue11;
		private tagPicker tpOutputValue12;
		private tagPicker tpOutputValue13;
		private tagPicker tpOutputValue14;
		private tagPicker tpOutputValue15;
		private tagPicker tpOutputValue16;
		private rampGrid rampGrid2;
		private System.Windows.Forms.PictureBox pbOutput;
		private System.Windows.Forms.Label label4;
		private tagPicker tpInputValue16;
		private tagPicker tpInputValue15;
		private tagPicker tpInputValue14;
		private tagPicker tpInputValue13;
		private tagPicker tpInputValue12;
		private tagPicker tpInputValue11;
		private tagPicker tpInputValue10;
		private tagPicker tpInputValue9;
		private tagPicker tpInputValue8;
		private tagPicker tpInputValue7;
		private tagPicker tpInputValue6;
		private tagPicker tpInputValue5;
		private tagPicker tpInputValue4;
		private tagPicker tpInputValue3;
		private tagPicker tpInputValue2;
		private tagPicker tpInputValue1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.PictureBox pbInput;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private tagPicker tpInput;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
		private System.Windows.Forms.FlowLayoutPanel flpInputValues;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
	}
}
