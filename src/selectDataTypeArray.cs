/*
 * Opens as a dialog showing only the type buttons that the tag's element allows, sized to fit
 * those buttons and the title. The array size is limited from below by the typed index and the
 * element's required size. Clicking a type records it and the register source on the picker's
 * data. It then builds a connection with the array flag and size, adds it under the tag's address,
 * clears the address error, and closes with OK. Escape closes without adding anything.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    // asks the data type of a new tag, and whether it is an array and of what size; the chosen
    // type goes into the tag picker's data and the tag is added to the picker's dictionary
    public class selectDataTypeArray : Form
    {
        tagPicker parentTagPicker;
        bool bArrayRequired;
        string sText = "";
        /// <summary>
        /// The size is in pixels, so the title stays 15 pixels high whatever the display scaling.
        /// </summary>
        Font fontAddresses = new Font("Tahoma", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
        int iWidth;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        public ToolStripButton bnBit;
        public ToolStripButton bnChar;
        public ToolStripButton bnUnsignedI16;
        public ToolStripButton bnI16;
        public ToolStripButton bnI32;
        public ToolStripButton bnFloat;
        private CheckBox cbArray;
        private Label labelArraySize;
        private NumericUpDown udArraySize;

        public selectDataTypeArray(tagPicker inputTagPicker, bool bArrayAllowed, bool bRequired)
        {
            InitializeComponent();
            parentTagPicker = inputTagPicker;
            bArrayRequired = bRequired;

            sText = "Select '" + inputTagPicker.myTPData.sAddress + "' Data Type";

            using (Graphics g = this.CreateGraphics())
            {
                // The title's measured width plus a 38-pixel margin. Load uses it as the form
                // width when it is wider than 260.
                iWidth = 38 + drawingMain.getStringWidth(sText, fontAddresses, g);
            }

            // the array must hold the index typed and the size the field asks for
            int iMinimumSize = 1;
            int iIndex;
            // The index is parsed with invariant culture. For example, index 4 needs at least 5
            // elements. An empty, non-numeric or negative index leaves the minimum at 1.
            if (Int32.TryParse(inputTagPicker.myTPData.sIndex, NumberStyles.Integer, CultureInfo.InvariantCulture, out iIndex) && iIndex + 1 > iMinimumSize)
            {
                iMinimumSize = iIndex + 1;
            }
            // The element's required size wins when larger. For example, with index 4 and a
            // required size of 8, the minimum becomes 8.
            if (inputTagPicker.myTPData.vtElement.iRequiredArraySize > iMinimumSize)
            {
                iMinimumSize = inputTagPicker.myTPData.vtElement.iRequiredArraySize;
            }
            // Minimum is set before Value, because a Value below Minimum throws
            // ArgumentOutOfRangeException.
            udArraySize.Minimum = iMinimumSize;
            udArraySize.Value = iMinimumSize;

            // When an array is required, the box is ticked and locked. It still counts as ticked
            // even when arrays are not allowed and the box is hidden.
            cbArray.Visible = bArrayAllowed;
            cbArray.Checked = bRequired;
            cbArray.Enabled = !bRequired;
            udArraySize.Enabled = cbArray.Checked;
        }

        /// <summary>
        /// Escape closes the dialog without setting a result, so no type is recorded.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void selectDataTypeArray_Load(object sender, EventArgs e)
        {
            // Show the data types the element allows
            if (parentTagPicker.myTPData.vtElement.allowBit) { this.bnBit.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowUI8) { this.bnChar.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowI16) { this.bnI16.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowUI16) { this.bnUnsignedI16.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowI32) { this.bnI32.Visible = true; }
            if (parentTagPicker.myTPData.vtElement.allowFloat) { this.bnFloat.Visible = true; }

            int iHeightAdjustment = 0;
            // Counts the items that report Visible. Each adds 22 pixels to a 94-pixel base, with a
            // 150-pixel floor. So two items give 138, raised to 150, and six give 226.
            for (int n = 0; n < toolStrip1.Items.Count; n++)
            {
                if (toolStrip1.Items[n].Visible) { iHeightAdjustment = iHeightAdjustment + 1; }
            }
            this.Height = Math.Max(94 + (22 * iHeightAdjustment), 150);
            this.Width = Math.Max(iWidth, 260);
        }

        private void cbArray_CheckedChanged(object sender, EventArgs e)
        {
            udArraySize.Enabled = cbArray.Checked;
        }

        private void bnType_Click(object sender, EventArgs e)
        {
            // Each button's Tag holds the dataTypes value that newTypeButton assigned to it.
            dataTypes dtChosen = (dataTypes)((ToolStripButton)sender).Tag;

            parentTagPicker.myTPData.dtAddress = dtChosen;
            parentTagPicker.myTPData.dsAddress = dataSources.register;

            connection conn = new connection();
            conn.dataType = connection.transferDataTypesOnly(dtChosen);
            conn.dataSource = dataSources.register;
            // A required array is stored as an array even if the box was somehow cleared.
            conn.bIsArray = cbArray.Checked || bArrayRequired;
            if (conn.bIsArray)
            {
                // The size is read only for arrays; otherwise the connection keeps its own
                // default.
                conn.iArraySize = (int)udArraySize.Value;
            }
            parentTagPicker.dictParent.dict.Add(parentTagPicker.myTPData.sAddress, conn);
            parentTagPicker.myTPData.errorAddress = ValidTypes.myErrors.noError;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void selectDataTypeArray_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);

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

        /// <summary>
        /// Each type button starts hidden with its data type in Tag, and all share one click
        /// handler. Load reveals the buttons the element allows.
        /// </summary>
        private ToolStripButton newTypeButton(string sName, dataTypes dtType)
        {
            ToolStripButton bn = new ToolStripButton();
            // Negative top and bottom margins pack the stacked buttons with no gaps.
            bn.Margin = new Padding(0, -1, 0, -1);
            bn.Name = sName;
            bn.Size = new Size(101, 22);
            bn.Tag = dtType;
            bn.Text = connection.getDataTypesString(dtType);
            bn.Visible = false;
            bn.Click += new EventHandler(this.bnType_Click);
            return bn;
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.bnBit = newTypeButton("bnBit", dataTypes._bit);
            this.bnChar = newTypeButton("bnChar", dataTypes._ui8);
            this.bnUnsignedI16 = newTypeButton("bnUnsignedI16", dataTypes._ui16);
            this.bnI16 = newTypeButton("bnI16", dataTypes._i16);
            this.bnI32 = newTypeButton("bnI32", dataTypes._i32);
            this.bnFloat = newTypeButton("bnFloat", dataTypes._float);
            this.cbArray = new CheckBox();
            this.labelArraySize = new Label();
            this.udArraySize = new NumericUpDown();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udArraySize)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.FromArgb(235, 233, 237);
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.bnBit,
            this.bnChar,
            this.bnUnsignedI16,
            this.bnI16,
            this.bnI32,
            this.bnFloat});
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new Point(20, 48);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new Padding(0);
            this.toolStrip1.Size = new Size(102, 21);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.TabStop = true;
            // 
            // cbArray
            // 
            this.cbArray.AutoSize = true;
            this.cbArray.ForeColor = Color.White;
            this.cbArray.Location = new Point(140, 48);
            this.cbArray.Name = "cbArray";
            this.cbArray.TabIndex = 1;
            this.cbArray.Text = "Array";
            this.cbArray.UseVisualStyleBackColor = true;
            this.cbArray.CheckedChanged += new EventHandler(this.cbArray_CheckedChanged);
            // 
            // labelArraySize
            // 
            this.labelArraySize.AutoSize = true;
            this.labelArraySize.ForeColor = Color.White;
            this.labelArraySize.Location = new Point(137, 74);
            this.labelArraySize.Name = "labelArraySize";
            this.labelArraySize.Text = "Array Size";
            // 
            // udArraySize
            // 
            this.udArraySize.Location = new Point(140, 92);
            this.udArraySize.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.udArraySize.Name = "udArraySize";
            this.udArraySize.Size = new Size(90, 20);
            this.udArraySize.TabIndex = 2;
            // 
            // selectDataTypeArray
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(260, 160);
            this.Controls.Add(this.udArraySize);
            this.Controls.Add(this.labelArraySize);
            this.Controls.Add(this.cbArray);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(2);
            this.Name = "selectDataTypeArray";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "selectDataTypeArray";
            this.Load += new EventHandler(this.selectDataTypeArray_Load);
            this.Paint += new PaintEventHandler(this.selectDataTypeArray_Paint);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udArraySize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
