using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

namespace Renrorio
{
    public class Set_IP : Form
    {
        private Form1 parentForm;      
        public IPAddress ipSet;

        public Set_IP(Form1 inputForm)
        {
            InitializeComponent();
            parentForm = inputForm;
        }

        private void tbIP2_TextChanged(object sender, EventArgs e)
        {
            this.ValidateIP(sender);
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ValidateIP(object sender)
        {
            if ("" == tbIP1.Text || "" == tbIP2.Text || "" == tbIP3.Text || "" == tbIP4.Text)
                ipSet = null;
            TextBox tb = (TextBox)sender;
            if (0 == tb.Text.Length || (tb == tbIP1 && 0 == Convert.ToInt16(tb.Text)))
            {
                tb.BackColor = Color.LightCoral;
            }
            else
            {
                tb.BackColor = Color.PaleGreen;
            }

            if (Color.LightCoral != tbIP1.BackColor && Color.LightCoral != tbIP2.BackColor && Color.LightCoral != tbIP3.BackColor && Color.LightCoral != tbIP4.BackColor)
            {
                bnOK.Enabled = true;
            }
            else
            {
                bnOK.Enabled = false;
            }
        }

        private void tbIP2_KeyPress(object sender, KeyPressEventArgs e)
        {
            tools.textBoxRestrictToNumbers((TextBox)sender, e, 8);
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            String sIP = Convert.ToInt16(tbIP1.Text).ToString() + "." + Convert.ToInt16(tbIP2.Text).ToString() + "." + 
                            Convert.ToInt16(tbIP3.Text).ToString() + "." + Convert.ToInt16(tbIP4.Text).ToString();
            parentForm.setIP = IPAddress.Parse(sIP);
            this.DialogResult = DialogResult.OK;
        }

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
            this.tbIP2 = new System.Windows.Forms.TextBox();
            this.tbIP1 = new System.Windows.Forms.TextBox();
            this.tbIP4 = new System.Windows.Forms.TextBox();
            this.tbIP3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbIP2
            // 
            this.tbIP2.BackColor = System.Drawing.Color.PaleGreen;
            this.tbIP2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbIP2.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIP2.Location = new System.Drawing.Point(90, 39);
            this.tbIP2.Name = "tbIP2";
            this.tbIP2.Size = new System.Drawing.Size(28, 23);
            this.tbIP2.TabIndex = 8;
            this.tbIP2.Text = "254";
            this.tbIP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbIP2.TextChanged += new System.EventHandler(this.tbIP2_TextChanged);
            this.tbIP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIP2_KeyPress);
            // 
            // tbIP1
            // 
            this.tbIP1.BackColor = System.Drawing.Color.PaleGreen;
            this.tbIP1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbIP1.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIP1.Location = new System.Drawing.Point(61, 39);
            this.tbIP1.Name = "tbIP1";
            this.tbIP1.Size = new System.Drawing.Size(28, 23);
            this.tbIP1.TabIndex = 7;
            this.tbIP1.Text = "169";
            this.tbIP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbIP1.TextChanged += new System.EventHandler(this.tbIP2_TextChanged);
            this.tbIP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIP2_KeyPress);
            // 
            // tbIP4
            // 
            this.tbIP4.BackColor = System.Drawing.Color.PaleGreen;
            this.tbIP4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbIP4.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIP4.Location = new System.Drawing.Point(148, 39);
            this.tbIP4.Name = "tbIP4";
            this.tbIP4.Size = new System.Drawing.Size(28, 23);
            this.tbIP4.TabIndex = 10;
            this.tbIP4.Text = "2";
            this.tbIP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbIP4.TextChanged += new System.EventHandler(this.tbIP2_TextChanged);
            this.tbIP4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIP2_KeyPress);
            // 
            // tbIP3
            // 
            this.tbIP3.BackColor = System.Drawing.Color.PaleGreen;
            this.tbIP3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbIP3.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbIP3.Location = new System.Drawing.Point(119, 39);
            this.tbIP3.Name = "tbIP3";
            this.tbIP3.Size = new System.Drawing.Size(28, 23);
            this.tbIP3.TabIndex = 9;
            this.tbIP3.Text = "1";
            this.tbIP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbIP3.TextChanged += new System.EventHandler(this.tbIP2_TextChanged);
            this.tbIP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIP2_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 17);
            this.label1.TabIndex = 11;
            this.label1.Text = "Set IP Address";
            // 
            // bnOK
            // 
            this.bnOK.Location = new System.Drawing.Point(81, 68);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(75, 23);
            this.bnOK.TabIndex = 12;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
            // 
            // Set_IP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 119);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbIP2);
            this.Controls.Add(this.tbIP1);
            this.Controls.Add(this.tbIP4);
            this.Controls.Add(this.tbIP3);
            this.Name = "Set_IP";
            this.Text = "Set_IP";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbIP2;
        private System.Windows.Forms.TextBox tbIP1;
        private System.Windows.Forms.TextBox tbIP4;
        private System.Windows.Forms.TextBox tbIP3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bnOK;
    }

}
