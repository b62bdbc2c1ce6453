/*
 * Paints a name string as a row and, for non-main rows, shows a numeric up-down limited to 1
 * through 50 at its right edge. The constructor runs designer setup first, then clears the
 * background and reveals the up-down only for non-main rows. Enter and Leave set a focus flag and
 * background colour, which the background painter reads to choose the text colour.
 */
namespace Renrorio {
    using System;
    using System.Windows.Forms;
    using System.Drawing;

    public class SubEntry : UserControl {
        private System.ComponentModel.IContainer components;
        public NumericUpDown udNumberOf;
        public bool bMain;
        private bool bFocused;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.udNumberOf = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.udNumberOf)).BeginInit();
            this.SuspendLayout();
            // udNumberOf
            this.udNumberOf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udNumberOf.Location = new System.Drawing.Point(92, 0);
            this.udNumberOf.Margin = new System.Windows.Forms.Padding(0);
            this.udNumberOf.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.udNumberOf.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udNumberOf.Name = "udNumberOf";
            this.udNumberOf.Size = new System.Drawing.Size(32, 20);
            this.udNumberOf.TabIndex = 1;
            this.udNumberOf.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udNumberOf.Visible = false;
            // SubEntry
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
            this.Controls.Add(this.udNumberOf);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SubEntry";
            this.Size = new System.Drawing.Size(124, 20);
            this.Leave += new System.EventHandler(this.SubEntry_Leave);
            this.Enter += new System.EventHandler(this.SubEntry_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.udNumberOf)).EndInit();
            this.ResumeLayout(false);
        }
        public string sName = "";
        public SubEntry(bool bIsMain) {
            InitializeComponent();
            // Replaces the designer colour so the parent shows through until the control gets
            // focus.
            this.BackColor = Color.Transparent;
            bMain = bIsMain;
            if (!bIsMain) {
                udNumberOf.Visible = true;
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e) {
            base.OnPaintBackground(e);
            Brush b = new SolidBrush(SystemColors.ControlText);
            if (bFocused) {
                b.Dispose();
                b = new SolidBrush(SystemColors.HighlightText);
            }
            int iOffset = 3;
            if (!bMain) {
                // Non-main rows indent the text by one font height plus 3; for example, a 13-pixel
                // font gives an offset of 16.
                iOffset = this.Font.Height+ 3;
            }
            // The text is drawn during the background pass, so child controls are painted over it.
            e.Graphics.DrawString(sName, this.Font, b, iOffset, 3);
            b.Dispose();
        }
        private void SubEntry_Enter(object sender, EventArgs e) {
            bFocused = true;
            this.BackColor = System.Drawing.SystemColors.Highlight;
        }

        private void SubEntry_Leave(object sender, EventArgs e) {
            bFocused = false;
            this.BackColor = Color.Transparent;
        }
    }
}
