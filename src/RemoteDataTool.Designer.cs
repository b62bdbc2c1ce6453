#pragma warning disable 1591

namespace Renrorio
{
    partial class RemoteDataTool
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
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelLocalName = new System.Windows.Forms.Panel();
            this.labelLocalName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.errorLocalName = new System.Windows.Forms.ErrorProvider(this.components);
            this.tool5 = new RemoteDataToolItem();
            this.tool4 = new RemoteDataToolItem();
            this.tool3 = new RemoteDataToolItem();
            this.tool2 = new RemoteDataToolItem();
            this.tool1 = new RemoteDataToolItem();
            this.panel1.SuspendLayout();
            this.panelLocalName.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorLocalName)).BeginInit();
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.vScrollBar1.LargeChange = 1;
            this.vScrollBar1.Location = new System.Drawing.Point(491, 22);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(21, 135);
            this.vScrollBar1.TabIndex = 0;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(143, 22);
            this.panel1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Remote Name";
            // 
            // panelLocalName
            // 
            this.panelLocalName.BackColor = System.Drawing.Color.White;
            this.panelLocalName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLocalName.Controls.Add(this.labelLocalName);
            this.panelLocalName.Location = new System.Drawing.Point(143, 0);
            this.panelLocalName.Margin = new System.Windows.Forms.Padding(0);
            this.panelLocalName.Name = "panelLocalName";
            this.panelLocalName.Size = new System.Drawing.Size(143, 22);
            this.panelLocalName.TabIndex = 7;
            // 
            // labelLocalName
            // 
            this.labelLocalName.AutoSize = true;
            this.labelLocalName.Location = new System.Drawing.Point(2, 2);
            this.labelLocalName.Name = "labelLocalName";
            this.labelLocalName.Size = new System.Drawing.Size(92, 18);
            this.labelLocalName.TabIndex = 1;
            this.labelLocalName.Text = "Local Name*";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Location = new System.Drawing.Point(286, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(143, 22);
            this.panel3.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "Link Valid Bit*";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(429, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(64, 22);
            this.panel4.TabIndex = 9;
            // 
            // errorLocalName
            // 
            this.errorLocalName.ContainerControl = this;
            // 
            // tool5
            // 
            this.tool5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tool5.Location = new System.Drawing.Point(0, 130);
            this.tool5.Margin = new System.Windows.Forms.Padding(0);
            this.tool5.Name = "tool5";
            this.tool5.Size = new System.Drawing.Size(492, 27);
            this.tool5.TabIndex = 14;
            this.tool5.Visible = false;
            // 
            // tool4
            // 
            this.tool4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tool4.Location = new System.Drawing.Point(0, 103);
            this.tool4.Margin = new System.Windows.Forms.Padding(0);
            this.tool4.Name = "tool4";
            this.tool4.Size = new System.Drawing.Size(492, 27);
            this.tool4.TabIndex = 13;
            this.tool4.Visible = false;
            // 
            // tool3
            // 
            this.tool3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tool3.Location = new System.Drawing.Point(0, 76);
            this.tool3.Margin = new System.Windows.Forms.Padding(0);
            this.tool3.Name = "tool3";
            this.tool3.Size = new System.Drawing.Size(492, 27);
            this.tool3.TabIndex = 12;
            this.tool3.Visible = false;
            // 
            // tool2
            // 
            this.tool2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tool2.Location = new System.Drawing.Point(0, 49);
            this.tool2.Margin = new System.Windows.Forms.Padding(0);
            this.tool2.Name = "tool2";
            this.tool2.Size = new System.Drawing.Size(492, 27);
            this.tool2.TabIndex = 11;
            this.tool2.Visible = false;
            // 
            // tool1
            // 
            this.tool1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tool1.Location = new System.Drawing.Point(0, 22);
            this.tool1.Margin = new System.Windows.Forms.Padding(0);
            this.tool1.Name = "tool1";
            this.tool1.Size = new System.Drawing.Size(492, 27);
            this.tool1.TabIndex = 10;
            // 
            // RemoteDataTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.Controls.Add(this.tool5);
            this.Controls.Add(this.tool4);
            this.Controls.Add(this.tool3);
            this.Controls.Add(this.tool2);
            this.Controls.Add(this.tool1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelLocalName);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.vScrollBar1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RemoteDataTool";
            this.Size = new System.Drawing.Size(512, 157);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelLocalName.ResumeLayout(false);
            this.panelLocalName.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorLocalName)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelLocalName;
        private System.Windows.Forms.Label label3;
        private RemoteDataToolItem tool1;
        private RemoteDataToolItem tool2;
        private RemoteDataToolItem tool3;
        private RemoteDataToolItem tool4;
        private RemoteDataToolItem tool5;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Panel panelLocalName;
        public System.Windows.Forms.ErrorProvider errorLocalName;
    }
}
#pragma warning restore 1591
