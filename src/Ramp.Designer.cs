namespace Renrorio
{
    partial class Ramp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.FlowLayoutPanel panel99;
        private tagPicker tpOutput;
        private tagPicker tpRampTo;
        private tagPicker tpSoftStartRate;
        private OKCancelHelp okCancelHelp1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel30;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel29;
        public System.Windows.Forms.FlowLayoutPanel panelStop;
        public System.Windows.Forms.FlowLayoutPanel panelRamp;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.FlowLayoutPanel panelAccelerationRate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private System.Windows.Forms.FlowLayoutPanel panelMax;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel18;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel19;
        private System.Windows.Forms.FlowLayoutPanel panelSoftStart;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel27;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel28;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel23;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private tagPicker tpAccelerationRate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.Label label3;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ramp));
            this.label8 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpOutput = new Renrorio.tagPicker();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpSoftStartRate = new Renrorio.tagPicker();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel99 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel30 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelRamp = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelStop = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel29 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAccelerationRate = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpAccelerationRate = new Renrorio.tagPicker();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.panelMax = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel23 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel19 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.tpRampTo = new Renrorio.tagPicker();
            this.panelSoftStart = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel27 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel28 = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.panel99.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel30.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel29.SuspendLayout();
            this.panelAccelerationRate.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.panelMax.SuspendLayout();
            this.flowLayoutPanel18.SuspendLayout();
            this.panelSoftStart.SuspendLayout();
            this.flowLayoutPanel27.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(0, 8);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 14);
            this.label8.TabIndex = 139;
            this.label8.Text = "ms";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.tpOutput);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 18);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(224, 37);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // tpOutput
            // 
            this.tpOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpOutput.Location = new System.Drawing.Point(3, 0);
            this.tpOutput.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.Size = new System.Drawing.Size(220, 22);
            this.tpOutput.TabIndex = 40;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.tpSoftStartRate);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(253, 27);
            this.flowLayoutPanel5.TabIndex = 259;
            // 
            // tpSoftStartRate
            // 
            this.tpSoftStartRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpSoftStartRate.Location = new System.Drawing.Point(3, 0);
            this.tpSoftStartRate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpSoftStartRate.Name = "tpSoftStartRate";
            this.tpSoftStartRate.Size = new System.Drawing.Size(220, 22);
            this.tpSoftStartRate.TabIndex = 137;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanel8.Controls.Add(this.label8);
            this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(223, 0);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(30, 27);
            this.flowLayoutPanel8.TabIndex = 260;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(28, 8);
            this.flowLayoutPanel9.TabIndex = 261;
            // 
            // panel99
            // 
            this.panel99.Controls.Add(this.flowLayoutPanel5);
            this.panel99.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panel99.Location = new System.Drawing.Point(167, 0);
            this.panel99.Margin = new System.Windows.Forms.Padding(0);
            this.panel99.Name = "panel99";
            this.panel99.Size = new System.Drawing.Size(266, 41);
            this.panel99.TabIndex = 4;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel30);
            this.flowLayoutPanel4.Controls.Add(this.panelAccelerationRate);
            this.flowLayoutPanel4.Controls.Add(this.panelMax);
            this.flowLayoutPanel4.Controls.Add(this.panelSoftStart);
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(9, 24);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(453, 216);
            this.flowLayoutPanel4.TabIndex = 261;
            // 
            // flowLayoutPanel30
            // 
            this.flowLayoutPanel30.Controls.Add(this.flowLayoutPanel10);
            this.flowLayoutPanel30.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel30.Controls.Add(this.flowLayoutPanel29);
            this.flowLayoutPanel30.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel30.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel30.Name = "flowLayoutPanel30";
            this.flowLayoutPanel30.Size = new System.Drawing.Size(442, 72);
            this.flowLayoutPanel30.TabIndex = 266;
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Size = new System.Drawing.Size(58, 63);
            this.flowLayoutPanel10.TabIndex = 267;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelRamp);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel1.Controls.Add(this.panelStop);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(58, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(108, 63);
            this.flowLayoutPanel1.TabIndex = 273;
            // 
            // panelRamp
            // 
            this.panelRamp.BackgroundImage = Renrorio.Properties.Resources.ramp1;
            this.panelRamp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelRamp.Location = new System.Drawing.Point(0, 0);
            this.panelRamp.Margin = new System.Windows.Forms.Padding(0);
            this.panelRamp.Name = "panelRamp";
            this.panelRamp.Size = new System.Drawing.Size(94, 26);
            this.panelRamp.TabIndex = 257;
            this.panelRamp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelRamp_MouseDown);
            this.panelRamp.MouseEnter += new System.EventHandler(this.panelRamp_MouseEnter);
            this.panelRamp.MouseLeave += new System.EventHandler(this.panelRamp_MouseLeave);
            this.panelRamp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelRamp_MouseUp);
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 26);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(70, 3);
            this.flowLayoutPanel6.TabIndex = 273;
            // 
            // panelStop
            // 
            this.panelStop.BackgroundImage = Renrorio.Properties.Resources.rampStop1;
            this.panelStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelStop.Location = new System.Drawing.Point(0, 29);
            this.panelStop.Margin = new System.Windows.Forms.Padding(0);
            this.panelStop.Name = "panelStop";
            this.panelStop.Size = new System.Drawing.Size(94, 26);
            this.panelStop.TabIndex = 261;
            this.panelStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelStop_MouseDown);
            this.panelStop.MouseEnter += new System.EventHandler(this.panelStop_MouseEnter);
            this.panelStop.MouseLeave += new System.EventHandler(this.panelStop_MouseLeave);
            this.panelStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelStop_MouseUp);
            // 
            // flowLayoutPanel29
            // 
            this.flowLayoutPanel29.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel29.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel29.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel29.Location = new System.Drawing.Point(166, 0);
            this.flowLayoutPanel29.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel29.Name = "flowLayoutPanel29";
            this.flowLayoutPanel29.Size = new System.Drawing.Size(231, 63);
            this.flowLayoutPanel29.TabIndex = 265;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(224, 18);
            this.flowLayoutPanel3.TabIndex = 266;
            // 
            // panelAccelerationRate
            // 
            this.panelAccelerationRate.Controls.Add(this.flowLayoutPanel15);
            this.panelAccelerationRate.Controls.Add(this.flowLayoutPanel11);
            this.panelAccelerationRate.Location = new System.Drawing.Point(0, 72);
            this.panelAccelerationRate.Margin = new System.Windows.Forms.Padding(0);
            this.panelAccelerationRate.Name = "panelAccelerationRate";
            this.panelAccelerationRate.Size = new System.Drawing.Size(442, 40);
            this.panelAccelerationRate.TabIndex = 268;
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.Controls.Add(this.flowLayoutPanel16);
            this.flowLayoutPanel15.Controls.Add(this.label1);
            this.flowLayoutPanel15.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel15.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel15.Size = new System.Drawing.Size(166, 27);
            this.flowLayoutPanel15.TabIndex = 269;
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel16.Location = new System.Drawing.Point(21, 0);
            this.flowLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.Size = new System.Drawing.Size(145, 4);
            this.flowLayoutPanel16.TabIndex = 270;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(97, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 14);
            this.label1.TabIndex = 262;
            this.label1.Text = "at a rate of";
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.tpAccelerationRate);
            this.flowLayoutPanel11.Controls.Add(this.flowLayoutPanel12);
            this.flowLayoutPanel11.Location = new System.Drawing.Point(166, 0);
            this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(267, 27);
            this.flowLayoutPanel11.TabIndex = 259;
            // 
            // tpAccelerationRate
            // 
            this.tpAccelerationRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpAccelerationRate.Location = new System.Drawing.Point(3, 0);
            this.tpAccelerationRate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpAccelerationRate.Name = "tpAccelerationRate";
            this.tpAccelerationRate.Size = new System.Drawing.Size(220, 22);
            this.tpAccelerationRate.TabIndex = 133;
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel13);
            this.flowLayoutPanel12.Controls.Add(this.label3);
            this.flowLayoutPanel12.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel12.Location = new System.Drawing.Point(223, 0);
            this.flowLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(37, 27);
            this.flowLayoutPanel12.TabIndex = 261;
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel13.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Size = new System.Drawing.Size(21, 8);
            this.flowLayoutPanel13.TabIndex = 261;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 8);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 14);
            this.label3.TabIndex = 139;
            this.label3.Text = "/Sec";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // panelMax
            // 
            this.panelMax.Controls.Add(this.flowLayoutPanel23);
            this.panelMax.Controls.Add(this.flowLayoutPanel18);
            this.panelMax.Controls.Add(this.tpRampTo);
            this.panelMax.Location = new System.Drawing.Point(0, 112);
            this.panelMax.Margin = new System.Windows.Forms.Padding(0);
            this.panelMax.Name = "panelMax";
            this.panelMax.Size = new System.Drawing.Size(442, 39);
            this.panelMax.TabIndex = 269;
            // 
            // flowLayoutPanel23
            // 
            this.flowLayoutPanel23.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel23.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel23.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel23.Name = "flowLayoutPanel23";
            this.flowLayoutPanel23.Size = new System.Drawing.Size(69, 27);
            this.flowLayoutPanel23.TabIndex = 270;
            // 
            // flowLayoutPanel18
            // 
            this.flowLayoutPanel18.Controls.Add(this.flowLayoutPanel19);
            this.flowLayoutPanel18.Controls.Add(this.label2);
            this.flowLayoutPanel18.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel18.Location = new System.Drawing.Point(69, 0);
            this.flowLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            this.flowLayoutPanel18.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel18.Size = new System.Drawing.Size(98, 27);
            this.flowLayoutPanel18.TabIndex = 269;
            // 
            // flowLayoutPanel19
            // 
            this.flowLayoutPanel19.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel19.Location = new System.Drawing.Point(22, 0);
            this.flowLayoutPanel19.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            this.flowLayoutPanel19.Size = new System.Drawing.Size(76, 4);
            this.flowLayoutPanel19.TabIndex = 270;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(24, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 14);
            this.label2.TabIndex = 263;
            this.label2.Text = "to the value";
            // 
            // tpRampTo
            // 
            this.tpRampTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpRampTo.Location = new System.Drawing.Point(170, 0);
            this.tpRampTo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tpRampTo.Name = "tpRampTo";
            this.tpRampTo.Size = new System.Drawing.Size(220, 22);
            this.tpRampTo.TabIndex = 127;
            // 
            // panelSoftStart
            // 
            this.panelSoftStart.Controls.Add(this.flowLayoutPanel27);
            this.panelSoftStart.Controls.Add(this.panel99);
            this.panelSoftStart.Location = new System.Drawing.Point(0, 151);
            this.panelSoftStart.Margin = new System.Windows.Forms.Padding(0);
            this.panelSoftStart.Name = "panelSoftStart";
            this.panelSoftStart.Size = new System.Drawing.Size(442, 53);
            this.panelSoftStart.TabIndex = 271;
            // 
            // flowLayoutPanel27
            // 
            this.flowLayoutPanel27.Controls.Add(this.flowLayoutPanel28);
            this.flowLayoutPanel27.Controls.Add(this.label6);
            this.flowLayoutPanel27.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel27.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel27.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel27.Name = "flowLayoutPanel27";
            this.flowLayoutPanel27.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel27.Size = new System.Drawing.Size(167, 41);
            this.flowLayoutPanel27.TabIndex = 269;
            // 
            // flowLayoutPanel28
            // 
            this.flowLayoutPanel28.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel28.Location = new System.Drawing.Point(22, 0);
            this.flowLayoutPanel28.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel28.Name = "flowLayoutPanel28";
            this.flowLayoutPanel28.Size = new System.Drawing.Size(145, 3);
            this.flowLayoutPanel28.TabIndex = 270;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(13, 3);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(154, 14);
            this.label6.TabIndex = 265;
            this.label6.Text = "Soft Start and Stop length";
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 248);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(462, 30);
            this.okCancelHelp1.TabIndex = 143;
            // 
            // Ramp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(462, 278);
            this.Controls.Add(this.flowLayoutPanel4);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Ramp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ramp";
            this.Load += new System.EventHandler(this.Ramp_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Ramp_Paint);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.panel99.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel30.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel29.ResumeLayout(false);
            this.panelAccelerationRate.ResumeLayout(false);
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel15.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel12.PerformLayout();
            this.panelMax.ResumeLayout(false);
            this.flowLayoutPanel18.ResumeLayout(false);
            this.flowLayoutPanel18.PerformLayout();
            this.panelSoftStart.ResumeLayout(false);
            this.flowLayoutPanel27.ResumeLayout(false);
            this.flowLayoutPanel27.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
