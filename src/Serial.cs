/*
 * A dialog that edits the serial-message settings of one cell as either a send or a receive
 * message. The constructor takes the cell's SerialData and a working copy of the parent form's tag
 * dictionary. It fills eight tag pickers with the current element text, and it fills the port list
 * from custom serial configurations found on RS232 and RS485 ports. RXTXChange enables only the
 * pickers for the chosen direction. On OK the pickers are validated, the dictionary is committed,
 * the chosen direction's elements are written back, and the cell's drawn height is recomputed
 * before closing.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Renrorio
{
    public class Serial : Form
    {
        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private RadioButton rbSend;
        private RadioButton rbReceive;
        private Label label1;
        private Label label2;
        private Label label3;
        private tagPicker tpSendArray;
        private tagPicker tpSendLength;
        private tagPicker tpSendDoneBit;
        private tagPicker tpReceiveMessageAvailableBit;
        private tagPicker tpReceiveMinBreak;
        private tagPicker tpReceiveArray;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private tagPicker tpReceiveStartChar;
        private Label label8;
        private ComboBox comboBox1;
        private Label label9;
        private tagPicker tpNumberBytesRX;
        private Label label10;

        /// <summary>
        /// Holds all eight pickers, including those of the disabled direction, and is handed to
        /// cell.validateFunction as one list on OK.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();
        /// <summary>
        /// Working copy that the pickers edit; it reaches form2Parent.dictTagsSoftwareLocal only
        /// through commitDictChanges in okFunction.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Replaced in the constructor by the cell's own specific object, so okFunction writes
        /// straight into the cell's data.
        /// </summary>
        SerialData dataParent = new SerialData();
        SerialData dataLocal = new SerialData();
        /// <summary>
        /// Type constraints handed to the pickers: array pickers share one set, and length and
        /// start char share another.
        /// </summary>
        ValidTypes vtUi8Array = SerialData.getVTUi8Array();
        ValidTypes vtDoneAvailableBit = SerialData.getVTDoneAvailableBit();
        ValidTypes vtUi8 = SerialData.getVTUi8();
        ValidTypes vtUi8RX = SerialData.getVTUi8Writable();
        ValidTypes vtMinMessageBreak = SerialData.getVTMinMessageBreak();
        Form2 form2Parent = null;
        cell cellParent = null;

        /// <summary>
        /// Order matters here: dataParent and dictTagsLocal must be set before initialData reads
        /// them, and InitializeComponent must run before any control is touched.
        /// </summary>
        public Serial(cell inputCell, Form2 inputForm2)
        {
            form2Parent = inputForm2;
            cellParent = inputCell;

            // Throws InvalidCastException if the cell's specific data is not a SerialData.
            dataParent = (SerialData)inputCell.specific;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            InitializeComponent();
            RXTXChange();
            vtUi8Array = SerialData.getVTUi8Array();

            // All eight pickers share one handler, and its body is empty.
            tpSendArray.eventUpdateTag += new delegateUpdateTag(tpSendArray_eventUpdateTag);
            tpSendLength.eventUpdateTag += new delegateUpdateTag(tpSendArray_eventUpdateTag);
            tpSendDoneBit.eventUpdateTag += new delegateUpdateTag(tpSendArray_eventUpdateTag);
            tpNumberBytesRX.eventUpdateTag += new delegateUpdateTag(tpSendArray_eventUpdateTag);
            tpReceiveArray.eventUpdateTag += new delegateUpdateTag(tpSendArray_eventUpdateTag);
            tpReceiveMessageAvailableBit.eventUpdateTag += new delegateUpdateTag(tpSendArray_eventUpdateTag);
            tpReceiveStartChar.eventUpdateTag += new delegateUpdateTag(tpSendArray_eventUpdateTag);
            tpReceiveMinBreak.eventUpdateTag += new delegateUpdateTag(tpSendArray_eventUpdateTag);

            // Any message type other than Send is shown as Receive.
            if (dataParent.mySerialMsgType == SerialData.SerialMessageType.Send)
                rbSend.Checked = true;
            else
                rbReceive.Checked = true;

            tpSendArray.initialData(dictTagsLocal, vtUi8Array, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule,
                Element.getText(dataParent.eSendArray, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpSendLength.initialData(dictTagsLocal, vtUi8, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule,
                Element.getText(dataParent.eSendNumberOfBytes, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpSendDoneBit.initialData(dictTagsLocal, vtDoneAvailableBit, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule,
                Element.getText(dataParent.eSendDoneBit, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpNumberBytesRX.initialData(dictTagsLocal, vtUi8RX, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule,
                Element.getText(dataParent.eReceiveBytesRX, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpReceiveArray.initialData(dictTagsLocal, vtUi8Array, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule,
                Element.getText(dataParent.eReceiveArray, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpReceiveMessageAvailableBit.initialData(dictTagsLocal, vtDoneAvailableBit, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule,
                Element.getText(dataParent.eReceiveAvailableBit, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpReceiveStartChar.initialData(dictTagsLocal, vtUi8, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule,
                Element.getText(dataParent.eReceiveStartChar, true, dictTagsLocal), true, form2Parent.myParentForm);
            tpReceiveMinBreak.initialData(dictTagsLocal, vtMinMessageBreak, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule,
                Element.getText(dataParent.eReceiveMinBreak, true, dictTagsLocal), false, form2Parent.myParentForm);

            alTPsForValidation.Add(tpSendArray);
            alTPsForValidation.Add(tpSendDoneBit);
            alTPsForValidation.Add(tpSendLength);
            alTPsForValidation.Add(tpNumberBytesRX);
            alTPsForValidation.Add(tpReceiveArray);
            alTPsForValidation.Add(tpReceiveMessageAvailableBit);
            alTPsForValidation.Add(tpReceiveMinBreak);
            alTPsForValidation.Add(tpReceiveStartChar);

            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel); ;
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp); ;
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK); ;

            // Stays 0 when the saved port is not found, so the first listed port is preselected.
            int checkSelected = 0;
            // Walks leaves, then their io buttons, then ports, then configurations. Only
            // custom-type configurations on RS232 or RS485 ports become list entries.
            for (int i = 0; i < inputForm2.myParentForm.alLeafs.Count; i++)
            {
                Leaf theLeaf = (Leaf)inputForm2.myParentForm.alLeafs[i];
                if (theLeaf.ioButton != null)
                {
                    for (int x = 0; x < theLeaf.ioButton.alPorts.Count; x++)
                    {
                        port thePort = (port)theLeaf.ioButton.alPorts[x];
                        if (thePort.PortType == port.portTypes.RS232 || thePort.PortType == port.portTypes.RS485)
                        {
                            for (int y = 0; y < thePort.alConfigs.Count; y++)
                            {
                                serialSetupData sdata = (serialSetupData)thePort.alConfigs[y];
                                if (sdata.mySerialType == serialSetupData.serialType.custom)
                                {
                                    comboBox1.Items.Add(sdata.sSubPort);
                                    // Case-sensitive whole-string match. If two entries match, the
                                    // later one wins.
                                    if (String.Compare(dataParent.sSerialPort, sdata.sSubPort) == 0)
                                        checkSelected = comboBox1.Items.Count - 1;
                                }
                            }
                        }
                    }
                }

                // Runs for every leaf, including leaves with no io button.
                theLeaf.alCopyFilesToWorkingDirectory.Clear();
            }
            // Guarded because setting SelectedIndex to 0 on an empty combo box throws
            // ArgumentOutOfRangeException.
            if (comboBox1.Items.Count > 0)
                comboBox1.SelectedIndex = checkSelected;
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
        /// Designer layout. Both radio buttons share one CheckedChanged handler, and rbSend starts
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbSend = new RadioButton();
            this.rbReceive = new RadioButton();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.comboBox1 = new ComboBox();
            this.label9 = new Label();
            this.tpReceiveStartChar = new tagPicker();
            this.tpReceiveMessageAvailableBit = new tagPicker();
            this.tpReceiveMinBreak = new tagPicker();
            this.tpReceiveArray = new tagPicker();
            this.tpSendDoneBit = new tagPicker();
            this.tpSendLength = new tagPicker();
            this.tpSendArray = new tagPicker();
            this.okCancelHelp1 = new OKCancelHelp();
            this.tpNumberBytesRX = new tagPicker();
            this.label10 = new Label();
            this.SuspendLayout();
            // 
            // rbSend
            // 
            this.rbSend.AutoSize = true;
            this.rbSend.Checked = true;
            this.rbSend.ForeColor = Color.White;
            this.rbSend.Location = new Point(23, 116);
            this.rbSend.Name = "rbSend";
            this.rbSend.Size = new Size(50, 17);
            this.rbSend.TabIndex = 145;
            this.rbSend.TabStop = true;
            this.rbSend.Text = "Send";
            this.rbSend.UseVisualStyleBackColor = true;
            this.rbSend.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            // 
            // rbReceive
            // 
            this.rbReceive.AutoSize = true;
            this.rbReceive.ForeColor = Color.White;
            this.rbReceive.Location = new Point(23, 261);
            this.rbReceive.Name = "rbReceive";
            this.rbReceive.Size = new Size(65, 17);
            this.rbReceive.TabIndex = 146;
            this.rbReceive.Text = "Receive";
            this.rbReceive.UseVisualStyleBackColor = true;
            this.rbReceive.CheckedChanged += new EventHandler(this.radioButton2_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(139, 118);
            this.label1.Name = "label1";
            this.label1.Size = new Size(86, 13);
            this.label1.TabIndex = 147;
            this.label1.Text = "ui8 Array to send";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(143, 155);
            this.label2.Name = "label2";
            this.label2.Size = new Size(81, 13);
            this.label2.TabIndex = 148;
            this.label2.Text = "message length";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(140, 194);
            this.label3.Name = "label3";
            this.label3.Size = new Size(85, 13);
            this.label3.TabIndex = 149;
            this.label3.Text = "done sending bit";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(111, 423);
            this.label4.Name = "label4";
            this.label4.Size = new Size(114, 13);
            this.label4.TabIndex = 155;
            this.label4.Text = "Messsage available bit";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(51, 341);
            this.label5.Name = "label5";
            this.label5.Size = new Size(174, 13);
            this.label5.TabIndex = 154;
            this.label5.Text = "minimum break between messages ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(133, 302);
            this.label6.Name = "label6";
            this.label6.Size = new Size(91, 13);
            this.label6.TabIndex = 153;
            this.label6.Text = "ui8 Receive Array";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(439, 344);
            this.label7.Name = "label7";
            this.label7.Size = new Size(34, 13);
            this.label7.TabIndex = 159;
            this.label7.Text = "mSec";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(109, 383);
            this.label8.Name = "label8";
            this.label8.Size = new Size(113, 13);
            this.label8.TabIndex = 163;
            this.label8.Text = "Start character (0-255)";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(231, 38);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(67, 21);
            this.comboBox1.TabIndex = 164;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(192, 41);
            this.label9.Name = "label9";
            this.label9.Size = new Size(29, 13);
            this.label9.TabIndex = 165;
            this.label9.Text = "Port:";
            // 
            // tpReceiveStartChar
            // 
            this.tpReceiveStartChar.BackColor = Color.FromArgb(120, 120, 120);
            this.tpReceiveStartChar.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpReceiveStartChar.Location = new Point(231, 379);
            this.tpReceiveStartChar.Name = "tpReceiveStartChar";
            this.tpReceiveStartChar.Size = new Size(205, 22);
            this.tpReceiveStartChar.TabIndex = 162;
            // 
            // tpReceiveMessageAvailableBit
            // 
            this.tpReceiveMessageAvailableBit.BackColor = Color.FromArgb(120, 120, 120);
            this.tpReceiveMessageAvailableBit.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpReceiveMessageAvailableBit.Location = new Point(231, 420);
            this.tpReceiveMessageAvailableBit.Name = "tpReceiveMessageAvailableBit";
            this.tpReceiveMessageAvailableBit.Size = new Size(205, 22);
            this.tpReceiveMessageAvailableBit.TabIndex = 158;
            // 
            // tpReceiveMinBreak
            // 
            this.tpReceiveMinBreak.BackColor = Color.FromArgb(120, 120, 120);
            this.tpReceiveMinBreak.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpReceiveMinBreak.Location = new Point(231, 338);
            this.tpReceiveMinBreak.Name = "tpReceiveMinBreak";
            this.tpReceiveMinBreak.Size = new Size(205, 22);
            this.tpReceiveMinBreak.TabIndex = 157;
            // 
            // tpReceiveArray
            // 
            this.tpReceiveArray.BackColor = Color.FromArgb(120, 120, 120);
            this.tpReceiveArray.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpReceiveArray.Location = new Point(231, 299);
            this.tpReceiveArray.Name = "tpReceiveArray";
            this.tpReceiveArray.Size = new Size(205, 22);
            this.tpReceiveArray.TabIndex = 156;
            // 
            // tpSendDoneBit
            // 
            this.tpSendDoneBit.BackColor = Color.FromArgb(120, 120, 120);
            this.tpSendDoneBit.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpSendDoneBit.Location = new Point(231, 190);
            this.tpSendDoneBit.Name = "tpSendDoneBit";
            this.tpSendDoneBit.Size = new Size(205, 22);
            this.tpSendDoneBit.TabIndex = 152;
            // 
            // tpSendLength
            // 
            this.tpSendLength.BackColor = Color.FromArgb(120, 120, 120);
            this.tpSendLength.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpSendLength.Location = new Point(231, 152);
            this.tpSendLength.Name = "tpSendLength";
            this.tpSendLength.Size = new Size(205, 22);
            this.tpSendLength.TabIndex = 151;
            // 
            // tpSendArray
            // 
            this.tpSendArray.BackColor = Color.FromArgb(120, 120, 120);
            this.tpSendArray.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpSendArray.Location = new Point(231, 114);
            this.tpSendArray.Name = "tpSendArray";
            this.tpSendArray.Size = new Size(205, 22);
            this.tpSendArray.TabIndex = 150;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new Point(0, 473);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(497, 30);
            this.okCancelHelp1.TabIndex = 144;
            // 
            // tpNumberBytesRX
            // 
            this.tpNumberBytesRX.BackColor = Color.FromArgb(120, 120, 120);
            this.tpNumberBytesRX.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpNumberBytesRX.Location = new Point(231, 260);
            this.tpNumberBytesRX.Name = "tpNumberBytesRX";
            this.tpNumberBytesRX.Size = new Size(205, 22);
            this.tpNumberBytesRX.TabIndex = 166;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(119, 264);
            this.label10.Name = "label10";
            this.label10.Size = new Size(104, 13);
            this.label10.TabIndex = 167;
            this.label10.Text = "# of Bytes Received";
            // 
            // Serial
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(497, 503);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tpNumberBytesRX);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tpReceiveStartChar);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tpReceiveMessageAvailableBit);
            this.Controls.Add(this.tpReceiveMinBreak);
            this.Controls.Add(this.tpReceiveArray);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tpSendDoneBit);
            this.Controls.Add(this.tpSendLength);
            this.Controls.Add(this.tpSendArray);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbReceive);
            this.Controls.Add(this.rbSend);
            this.Controls.Add(this.okCancelHelp1);
            this.Name = "Serial";
            this.Text = "Serial";
            this.Load += new EventHandler(this.Serial_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// If validation fails nothing is written and the dialog stays open.
        /// </summary>
        void okFunction()
        {
            if (cell.validateFunction(alTPsForValidation))
            {
                connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

                // Stores the combo box text as shown. That is an empty string when no port was
                // listed or selected.
                dataParent.sSerialPort = comboBox1.Text;

                // Only the chosen direction's elements are overwritten. The other direction's
                // elements in dataParent keep their earlier values.
                if (rbSend.Checked)
                {
                    dataParent.mySerialMsgType = SerialData.SerialMessageType.Send;
                    dataParent.eSendArray = Element.transferTagPickerDataToElement(tpSendArray.myTPData);
                    dataParent.eSendDoneBit = Element.transferTagPickerDataToElement(tpSendDoneBit.myTPData);
                    dataParent.eSendNumberOfBytes = Element.transferTagPickerDataToElement(tpSendLength.myTPData);
                } else
                {
                    dataParent.mySerialMsgType = SerialData.SerialMessageType.Receive;
                    dataParent.eReceiveBytesRX = Element.transferTagPickerDataToElement(tpNumberBytesRX.myTPData);
                    dataParent.eReceiveArray = Element.transferTagPickerDataToElement(tpReceiveArray.myTPData);
                    dataParent.eReceiveMinBreak = Element.transferTagPickerDataToElement(tpReceiveMinBreak.myTPData);
                    dataParent.eReceiveAvailableBit = Element.transferTagPickerDataToElement(tpReceiveMessageAvailableBit.myTPData);
                    dataParent.eReceiveStartChar = Element.transferTagPickerDataToElement(tpReceiveStartChar.myTPData);
                }

                // A temporary Graphics from this form is used to measure the redrawn cell, and the
                // using block disposes it. The result overrides the cell's height.
                drawingCell drawCell = new drawingCell();
                drawCell.myCell = cellParent;
                using (Graphics g = this.CreateGraphics())
                cellParent.iCellHeightOverride = drawingMain.drawDetailsSerialComm(drawCell, dictTagsLocal, g, new ArrayList(),
                    Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);

                // Signals the parent form that the popup ended with OK; Cancel leaves it unset.
                form2Parent.bPopupOK = true;
                this.Close();
            }
        }

        void okCancelHelp1_clickOK()
        {
            okFunction();
        }

        void okCancelHelp1_clickHelp()
        {
        }

        /// <summary>
        /// Closing here discards dictTagsLocal and leaves dataParent untouched.
        /// </summary>
        void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        private void tpSendArray_eventUpdateTag(tagPicker inputTP, string sValue)
        {                            
        }

        private void Serial_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fires for both radio buttons on each switch, once for the one unchecking and once for
        /// the one checking. RXTXChange reads only rbSend.Checked, so the repeat call gives the
        /// same result.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            RXTXChange();
        }
        /// <summary>
        /// Send mode enables the three send pickers and disables the five receive pickers, and
        /// Receive mode does the reverse.
        /// </summary>
        void RXTXChange()
        {
            if (rbSend.Checked)
            {
                tpSendArray.Enabled = true;
                tpSendLength.Enabled = true;
                tpSendDoneBit.Enabled = true;
                tpNumberBytesRX.Enabled = false;
                tpReceiveArray.Enabled = false;
                tpReceiveMessageAvailableBit.Enabled = false;
                tpReceiveStartChar.Enabled = false;
                tpReceiveMinBreak.Enabled = false;
            } else
            {
                tpSendArray.Enabled = false;
                tpSendLength.Enabled = false;
                tpSendDoneBit.Enabled = false;
                tpNumberBytesRX.Enabled = true;
                tpReceiveArray.Enabled = true;
                tpReceiveMessageAvailableBit.Enabled = true;
                tpReceiveStartChar.Enabled = true;
                tpReceiveMinBreak.Enabled = true;
            }
        }

    }
}
