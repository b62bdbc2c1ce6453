/*
 * Edits the Modbus numbering of project tags in a dialog with two modbusTools panels. One panel
 * takes only bit tags and the other takes register-sized types. Both panels edit one working copy
 * of the caller's connections dictionary. OK writes that copy back to the caller only when both
 * panels report valid. Cancel and Escape close the dialog without writing, so the caller's
 * dictionary stays as it was.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    // gives tags of the project a Modbus number (connection.iModbusStart / iModbusEnd):
    // bits in one list, registers in the other
    public class Modbus : Form
    {
        /// <summary>
        /// The caller's dictionary, changed only through commitDictChanges after OK passes
        /// validation.
        /// </summary>
        dictionaryConnections dictParent;
        /// <summary>
        /// Working copy, replaced in the constructor; both panels edit this same instance.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        Form1 form1Parent;

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        public Label label1;
        public Label label2;
        private modbusTools modbusBits;
        private modbusTools modbusRegisters;

        public Modbus(dictionaryConnections inputDictConns, IPAddress inputIPModule, Form1 inputForm1)
        {
            dictParent = inputDictConns;
            // Must be set before InitializeComponent, which passes form1Parent to both modbusTools
            // constructors.
            form1Parent = inputForm1;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputDictConns);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            // The bit panel accepts only Bit tags; the register panel accepts UI8, I16, UI16, I32
            // and Float.
            ValidTypes vtBits = new ValidTypes();
            vtBits.allowBit = true;
            ValidTypes vtRegisters = new ValidTypes();
            vtRegisters.allowUI8 = true;
            vtRegisters.allowI16 = true;
            vtRegisters.allowUI16 = true;
            vtRegisters.allowI32 = true;
            vtRegisters.allowFloat = true;

            initialTools(modbusBits, vtBits, true, inputIPModule);
            initialTools(modbusRegisters, vtRegisters, false, inputIPModule);
        }

        /// <summary>
        /// Sets the panel's types, address, bit mode and shared working copy first, then calls
        /// addInitialData and setToolLocations.
        /// </summary>
        void initialTools(modbusTools tools, ValidTypes vt, bool bBitsOnly, IPAddress ip)
        {
            tools.validTypes = vt;
            tools.ipAddress = ip;
            tools.BitsOnly = bBitsOnly;
            tools.dictConns = dictTagsLocal;
            tools.addInitialData();
            tools.setToolLocations();
        }

        /// <summary>
        /// Escape goes through the Cancel handler, and returning true stops further handling of the
        /// key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                okCancelHelp1_clickCancel();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void okCancelHelp1_clickOK()
        {
            // Both panels are validated in separate statements, so each runs its check even when
            // the other has already failed.
            bool bBitsValid = modbusBits.GetValid();
            bool bRegistersValid = modbusRegisters.GetValid();
            if (bBitsValid && bRegistersValid)
            {
                // When either panel is invalid this branch is skipped and the dialog stays open
                // with nothing committed.
                connection.commitDictChanges(dictParent, dictTagsLocal, true);
                Close();
            }
        }

        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        private void Modbus_Paint(object sender, PaintEventArgs e)
        {
            drawingMain.drawFormUpperFade(e.Graphics, this.ClientSize.Height, this.ClientSize.Width);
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
        /// The transparent back color lets the fade drawn in Modbus_Paint show behind the label.
        /// </summary>
        private Label newLabel(string sName, string sText, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.BackColor = Color.Transparent;
            label.ForeColor = Color.White;
            label.Location = new Point(x, y);
            label.Name = sName;
            label.Text = sText;
            return label;
        }

        private void InitializeComponent()
        {
            this.label1 = newLabel("label1", "Bits: tag, Modbus number, writable", 20, 25);
            this.label2 = newLabel("label2", "Registers: tag, first and last Modbus number, writable", 440, 25);
            this.modbusBits = new modbusTools(form1Parent);
            this.modbusRegisters = new modbusTools(form1Parent);
            this.okCancelHelp1 = new OKCancelHelp();
            this.SuspendLayout();
            // 
            // modbusBits
            // 
            this.modbusBits.Location = new Point(20, 55);
            this.modbusBits.Name = "modbusBits";
            this.modbusBits.Size = new Size(400, 355);
            this.modbusBits.TabIndex = 0;
            // 
            // modbusRegisters
            // 
            this.modbusRegisters.Location = new Point(440, 55);
            this.modbusRegisters.Name = "modbusRegisters";
            this.modbusRegisters.Size = new Size(420, 355);
            this.modbusRegisters.TabIndex = 1;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(880, 30);
            this.okCancelHelp1.TabIndex = 2;
            // 
            // Modbus
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(880, 450);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.modbusBits);
            this.Controls.Add(this.modbusRegisters);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "Modbus";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modbus";
            this.Paint += new PaintEventHandler(this.Modbus_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
