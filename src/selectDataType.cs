/*
 * A small dialog picks the register data type for the tag shown in a tagPicker. On Load it shows
 * only the buttons for types the picker's element allows, then fits the form's height to the
 * visible items and its width to the title. Each button writes its data type, with register as the
 * data source, into the picker's myTPData and closes the form. The Remote Writable checkbox is
 * returned as the dialog result: Yes when checked, No when not. Escape closes the form without
 * writing to myTPData.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    public class selectDataType : Form
    {
        tagPicker parentTagPicker;
        string sText = "";
        Font fontAddresses = new Font("Tahoma", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
        int iWidth;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripLabel toolStripLabel8;
        public ToolStripButton bnBit;
        public ToolStripButton bnFloat;
        public ToolStripButton bnI16;
        public ToolStripButton bnUnsignedI16;
        public ToolStripButton bnI32;
        public ToolStripButton bnChar;
        private CheckBox cbRemoteWritable;

        public selectDataType(tagPicker inputTagPicker)
        {
            InitializeComponent();
            parentTagPicker = inputTagPicker;

            // The title text is built once here; the Paint handler draws it and the Load handler
            // sizes the form from its width.
            sText = "Select '" + inputTagPicker.cb.Text + "' Data Type";

            using (Graphics g = this.CreateGraphics())
            {
                // No Paint Graphics exists yet, so a temporary one measures the title, and the
                // using block disposes it. The 38 pixels of padding cover the 15-pixel left offset
                // used when drawing. For example, a title 200 pixels wide gives a form width of
                // 238.
                iWidth = 38 + drawingMain.getStringWidth(sText, fontAddresses, g);
            }
        }

        private void backgroundPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void selectDataType_Load(object sender, EventArgs e)
        {
            // Show the data types the element allows
            if (parentTagPicker.myTPData.vtElement.allowBit) { this.bnBit.Visible = true; }
            // Every type button is hidden in the designer, so a type the element does not allow
            // keeps its button hidden.
            if (parentTagPicker.myTPData.vtElement.allowUI8) { this.bnChar.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowI16) { this.bnI16.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowUI16) { this.bnUnsignedI16.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowI32) { this.bnI32.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowFloat) { this.bnFloat.Visible = true; }

            // Resize form and button Strip

            int iHeightAdjustment = 0;
            // Counts the strip items whose Visible reads true, so the form grows one row per
            // counted item.
            for (int n = 0; n < toolStrip1.Items.Count; n++)
            {
                if (toolStrip1.Items[n].Visible) { iHeightAdjustment = iHeightAdjustment + 1; }
            }
            // Each counted item adds 22 pixels, the button height set in the designer, to a fixed
            // 94 for the title and checkbox. For example, three counted items give 94 + 66 = 160.
            this.Height = 94 + (22 * iHeightAdjustment);

            this.Width = iWidth;
            // Centres the strip horizontally on the new width and keeps its Y. For example, a
            // width of 238 and a strip width of 102 give X = 119 - 51 = 68.
            Point pointToolstrip = new Point(this.Width / 2 - this.toolStrip1.Width / 2, this.toolStrip1.Location.Y);
            toolStrip1.Location = pointToolstrip;
            // The checkbox goes 3 pixels below the strip's bottom edge and lines up with its left
            // edge.
            Point point = new Point(toolStrip1.Location.X, toolStrip1.Location.Y + toolStrip1.Height + 3);
            cbRemoteWritable.Location = point;
        }

        /// <summary>
        /// The caller learns the data type from myTPData and the remote-writable choice from this
        /// result. It must be set before Close, or closing would leave the form's default result.
        /// </summary>
        private void setResultBasedOnRemoteWritable()
        {
            if (cbRemoteWritable.Checked)
            {
                DialogResult = DialogResult.Yes;
            }
            else
            {
                DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// The six button handlers share one pattern: they set the type, always set the register
        /// data source, set the result, then close.
        /// </summary>
        private void bnBit_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._bit;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            setResultBasedOnRemoteWritable();
            Close();
        }

        private void bnChar_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._ui8;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            setResultBasedOnRemoteWritable();
            Close();
        }

        private void bnI16_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._i16;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            setResultBasedOnRemoteWritable();
            Close();
        }

        private void bnUnsignedI16_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._ui16;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            setResultBasedOnRemoteWritable();
            Close();
        }

        private void bnI32_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._i32;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            setResultBasedOnRemoteWritable();
            Close();
        }

        private void bnFloat_Click(object sender, EventArgs e)
        {
            parentTagPicker.myTPData.dtAddress = dataTypes._float;
            parentTagPicker.myTPData.dsAddress = dataSources.register;
            setResultBasedOnRemoteWritable();
            Close();
        }

        private void selectDataType_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);

            // The title is drawn in white at (15, 17) over the faded background, which the
            // 38-pixel padding in the constructor allows for.
            g.DrawString(sText, fontAddresses, Brushes.White, 15, 17);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel8 = new ToolStripLabel();
            this.bnBit = new ToolStripButton();
            this.bnChar = new ToolStripButton();
            this.bnUnsignedI16 = new ToolStripButton();
            this.bnI16 = new ToolStripButton();
            this.bnI32 = new ToolStripButton();
            this.bnFloat = new ToolStripButton();
            this.cbRemoteWritable = new CheckBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.FromArgb(235, 233, 237);
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel8,
            this.bnBit,
            this.bnChar,
            this.bnUnsignedI16,
            this.bnI16,
            this.bnI32,
            this.bnFloat});
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new Point(115, 42);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(0);
            this.toolStrip1.Size = new Size(102, 21);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripLabel8.Font = new Font("Tahoma", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel8.Image = Properties.Resources.Registers;
            this.toolStripLabel8.ImageAlign = ContentAlignment.MiddleLeft;
            this.toolStripLabel8.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripLabel8.Margin = new Padding(0);
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new Size(101, 19);
            this.toolStripLabel8.Text = "Registers";
            this.toolStripLabel8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // bnBit
            // 
            this.bnBit.Image = Properties.Resources.RegisterBit;
            this.bnBit.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnBit.ImageScaling = ToolStripItemImageScaling.None;
            this.bnBit.ImageTransparentColor = Color.Magenta;
            this.bnBit.Margin = new Padding(0, -1, 0, -1);
            this.bnBit.Name = "bnBit";
            this.bnBit.Size = new Size(101, 22);
            this.bnBit.Text = "  ";
            this.bnBit.TextImageRelation = TextImageRelation.Overlay;
            this.bnBit.ToolTipText = "control relay";
            this.bnBit.Visible = false;
            this.bnBit.Click += new EventHandler(this.bnBit_Click);
            // 
            // bnChar
            // 
            this.bnChar.Image = Properties.Resources.ui8;
            this.bnChar.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnChar.ImageScaling = ToolStripItemImageScaling.None;
            this.bnChar.ImageTransparentColor = Color.Magenta;
            this.bnChar.Margin = new Padding(0, -1, 0, -1);
            this.bnChar.Name = "bnChar";
            this.bnChar.Size = new Size(101, 22);
            this.bnChar.Text = "  ";
            this.bnChar.TextImageRelation = TextImageRelation.Overlay;
            this.bnChar.ToolTipText = "system data register";
            this.bnChar.Visible = false;
            this.bnChar.Click += new EventHandler(this.bnChar_Click);
            // 
            // bnUnsignedI16
            // 
            this.bnUnsignedI16.Image = Properties.Resources.RegisterUI16;
            this.bnUnsignedI16.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnUnsignedI16.ImageScaling = ToolStripItemImageScaling.None;
            this.bnUnsignedI16.ImageTransparentColor = Color.Magenta;
            this.bnUnsignedI16.Margin = new Padding(0, -1, 0, -1);
            this.bnUnsignedI16.Name = "bnUnsignedI16";
            this.bnUnsignedI16.Size = new Size(101, 22);
            this.bnUnsignedI16.Text = "  ";
            this.bnUnsignedI16.TextImageRelation = TextImageRelation.Overlay;
            this.bnUnsignedI16.ToolTipText = "register hex 16";
            this.bnUnsignedI16.Visible = false;
            this.bnUnsignedI16.Click += new EventHandler(this.bnUnsignedI16_Click);
            // 
            // bnI16
            // 
            this.bnI16.Image = Properties.Resources.RegisterI16;
            this.bnI16.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnI16.ImageScaling = ToolStripItemImageScaling.None;
            this.bnI16.ImageTransparentColor = Color.Magenta;
            this.bnI16.Margin = new Padding(0, -1, 0, -1);
            this.bnI16.Name = "bnI16";
            this.bnI16.Size = new Size(101, 22);
            this.bnI16.Text = "  ";
            this.bnI16.TextImageRelation = TextImageRelation.Overlay;
            this.bnI16.ToolTipText = "register int 16";
            this.bnI16.Visible = false;
            this.bnI16.Click += new EventHandler(this.bnI16_Click);
            // 
            // bnI32
            // 
            this.bnI32.Image = Properties.Resources.RegisterI32;
            this.bnI32.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnI32.ImageScaling = ToolStripItemImageScaling.None;
            this.bnI32.ImageTransparentColor = Color.Magenta;
            this.bnI32.Margin = new Padding(0, -1, 0, -1);
            this.bnI32.Name = "bnI32";
            this.bnI32.Size = new Size(101, 22);
            this.bnI32.Text = "  ";
            this.bnI32.TextImageRelation = TextImageRelation.Overlay;
            this.bnI32.ToolTipText = "register int 32";
            this.bnI32.Visible = false;
            this.bnI32.Click += new EventHandler(this.bnI32_Click);
            // 
            // bnFloat
            // 
            this.bnFloat.Image = Properties.Resources.Float;
            this.bnFloat.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnFloat.ImageScaling = ToolStripItemImageScaling.None;
            this.bnFloat.ImageTransparentColor = Color.Magenta;
            this.bnFloat.Margin = new Padding(0, -1, 0, -1);
            this.bnFloat.Name = "bnFloat";
            this.bnFloat.Size = new Size(101, 22);
            this.bnFloat.Text = "  ";
            this.bnFloat.TextImageRelation = TextImageRelation.Overlay;
            this.bnFloat.ToolTipText = "system data register";
            this.bnFloat.Visible = false;
            this.bnFloat.Click += new EventHandler(this.bnFloat_Click);
            // 
            // cbRemoteWritable
            // 
            this.cbRemoteWritable.AutoSize = true;
            this.cbRemoteWritable.ForeColor = Color.White;
            this.cbRemoteWritable.Location = new Point(104, 174);
            this.cbRemoteWritable.Margin = new Padding(0);
            this.cbRemoteWritable.Name = "cbRemoteWritable";
            this.cbRemoteWritable.Size = new Size(105, 17);
            this.cbRemoteWritable.TabIndex = 1;
            this.cbRemoteWritable.Text = "Remote Writable";
            this.cbRemoteWritable.UseVisualStyleBackColor = true;
            // 
            // selectDataType
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(322, 220);
            this.Controls.Add(this.cbRemoteWritable);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(2);
            this.Name = "selectDataType";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "selectDataType";
            this.Load += new EventHandler(this.selectDataType_Load);
            this.Paint += new PaintEventHandler(this.selectDataType_Paint);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
