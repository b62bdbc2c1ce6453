/*
 * Edits the settings of one data log element on a cell: which log it uses, whether it writes,
 * requests a read or transfers, and which program tags go with the record number, status bits,
 * date parts and each log tag. The constructor loads the saved settings while bLoading blocks the
 * change handler, then calls updateLayout once with the saved tag texts. Changing the log or the
 * type re-runs updateLayout, which rebuilds one picker per tag of the chosen log and resizes the
 * form. OK validates, commits the local tag dictionary, stores the settings, resets the cell
 * height and sets bPopupOK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Renrorio
{
    // the data log element: writes a record of program tags to a data log, asks for a record to be
    // read, or transfers the record read into program tags (one program tag per log tag)
    public class DataLogTool : Form
    {
        Form2 form2Parent;
        cell cellParent;
        DataLogToolData parentData;
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Every known data log by name; cbLog may still list a saved name missing from it, which
        /// getLog treats as no log.
        /// </summary>
        Dictionary<string, DataLogData> dictLogs;
        /// <summary>
        /// One picker per tag of the selected log, at the same index as in log.alElements; rebuilt
        /// by updateLayout.
        /// </summary>
        ArrayList alTagTPs = new ArrayList();
        /// <summary>
        /// The seven date and time pickers, filled once in InitializeComponent.
        /// </summary>
        ArrayList alDateTPs = new ArrayList();
        /// <summary>
        /// True until the constructor finishes, so the selection and radio changes made while
        /// loading don't rebuild the tag rows before the saved texts are ready.
        /// </summary>
        bool bLoading = true;

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel fpMain;
        public Label label1;
        private ComboBox cbLog;
        private FlowLayoutPanel fpType;
        private RadioButton rbWrite;
        private RadioButton rbRead;
        private RadioButton rbTransfer;
        private tagPicker tpRecord;
        private FlowLayoutPanel fpBits;
        private tagPicker tpReady;
        private tagPicker tpError;
        private FlowLayoutPanel fpDate;
        private tagPicker tpYear;
        private tagPicker tpMonth;
        private tagPicker tpDay;
        private tagPicker tpHour;
        private tagPicker tpMinute;
        private tagPicker tpSecond;
        private tagPicker tpWeekDay;
        public Label labelTags;
        private FlowLayoutPanel fpTags;

        public DataLogTool(cell inputCell, Form2 inputForm2)
        {
            form2Parent = inputForm2;
            cellParent = inputCell;
            parentData = (DataLogToolData)inputCell.specific;
            dictLogs = inputForm2.myParentForm.subEntriesWithEmbedded1.dictDataLogData;
            // Picker edits go to this dictionary and reach dictTagsSoftwareLocal only when OK
            // commits them.
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            // The record number takes a UI16 tag of any category; the ready and error bits must be
            // writeable bits.
            ValidTypes vtRecord = new ValidTypes();
            vtRecord.allowUI16 = true;
            vtRecord.allowedDataCategories = ValidTypes.dataCategories.all;
            ValidTypes vtBit = new ValidTypes();
            vtBit.allowBit = true;
            vtBit.allowedDataCategories = ValidTypes.dataCategories.writeable;

            initialTP(tpRecord, vtRecord, parentData.eRecordNumber, false);
            initialTP(tpReady, vtBit, parentData.eReadyBit, false);
            initialTP(tpError, vtBit, parentData.eErrorBit, false);
            // The date and time pickers are passed as optional, unlike the record number and bits.
            initialTP(tpYear, TimerData.getVTClockRead(), parentData.eYear, true);
            initialTP(tpMonth, TimerData.getVTClockRead(), parentData.eMonth, true);
            initialTP(tpDay, TimerData.getVTClockRead(), parentData.eDay, true);
            initialTP(tpHour, TimerData.getVTClockRead(), parentData.eHour, true);
            initialTP(tpMinute, TimerData.getVTClockRead(), parentData.eMinute, true);
            initialTP(tpSecond, TimerData.getVTClockRead(), parentData.eSecond, true);
            initialTP(tpWeekDay, TimerData.getVTClockRead(), parentData.eWeekDay, true);

            ArrayList alLogNames = getLogNames();
            // A saved log name not offered for the attached units is still added, so the element's
            // choice stays selected instead of switching to the first log.
            if (string.Compare(parentData.sLog, "") != 0 && !alLogNames.Contains(parentData.sLog))
            {
                alLogNames.Add(parentData.sLog);
            }
            cbLog.Items.AddRange(alLogNames.ToArray());
            // With no saved match the first log is picked; with no logs at all nothing is selected
            // and OK will refuse.
            if (cbLog.Items.Contains(parentData.sLog))
                cbLog.SelectedItem = parentData.sLog;
            else if (cbLog.Items.Count > 0)
                cbLog.SelectedIndex = 0;

            // Any type other than read request or transfer shows as Write.
            switch (parentData.myDataLogToolType)
            {
                case DataLogToolData.dataLogToolType.readRequest:
                    rbRead.Checked = true;
                    break;
                case DataLogToolData.dataLogToolType.transfer:
                    rbTransfer.Checked = true;
                    break;
                default:
                    rbWrite.Checked = true;
                    break;
            }

            ArrayList alTexts = new ArrayList();
            for (int i = 0; i < parentData.alElements.Count; i++)
            {
                alTexts.Add(Element.getText((Element)parentData.alElements[i], true, dictTagsLocal));
            }
            // Loading ends just before the single layout pass, which reuses the saved texts by
            // position.
            bLoading = false;
            updateLayout(alTexts);
            this.ActiveControl = cbLog;
        }

        void initialTP(tagPicker tp, ValidTypes vt, Element e, bool bOptional)
        {
            initialTP(tp, vt, Element.getText(e, true, dictTagsLocal), bOptional);
        }

        void initialTP(tagPicker tp, ValidTypes vt, string sTag, bool bOptional)
        {
            tp.initialData(dictTagsLocal, vt, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule,
                sTag, bOptional, form2Parent.myParentForm);
            tp.eventUpdateTag += new delegateUpdateTag(tp_eventUpdateTag);
        }

        void tp_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        // the logs set up for every unit this program is attached to (as when the element is placed)
        ArrayList getLogNames()
        {
            // Starts null so the first matching unit seeds the list, and each later match keeps
            // only the names it also has; for example {L1, L2} then {L2, L3} leaves {L2}, in the
            // first list's order.
            ArrayList alNames = null;
            for (int k = 0; k < form2Parent.myRuntimeInfo.alAttachedLeafs.Count; k++)
            {
                int iIndex = (int)form2Parent.myRuntimeInfo.alAttachedLeafs[k];
                for (int i = 0; i < form2Parent.myParentForm.subEntriesWithEmbedded1.alSubWithEmbeds.Count; i++)
                {
                    SubWithEmbed z = (SubWithEmbed)form2Parent.myParentForm.subEntriesWithEmbedded1.alSubWithEmbeds[i];
                    for (int j = 0; j < z.alLeafsWithSameESub.Count; j++)
                    {
                        if (((Leaf)z.alLeafsWithSameESub[j]).iIndex != iIndex)
                            continue;
                        if (alNames == null)
                        {
                            alNames = new ArrayList(z.alDataLogNamesAssociated);
                        }
                        else
                        {
                            for (int l = alNames.Count - 1; l >= 0; l--)
                            {
                                if (!z.alDataLogNamesAssociated.Contains(alNames[l]))
                                    alNames.RemoveAt(l);
                            }
                        }
                    }
                }
            }
            // With no attached unit found, no log is offered.
            if (alNames == null)
                alNames = new ArrayList();
            return alNames;
        }

        DataLogData getLog()
        {
            // Null when nothing is selected or when the name is no longer in dictLogs.
            if (cbLog.SelectedItem != null && dictLogs.ContainsKey((string)cbLog.SelectedItem))
                return dictLogs[(string)cbLog.SelectedItem];
            return null;
        }

        // a program tag takes the type of its log tag; it is read from (write) or written to (transfer)
        static ValidTypes getVTTag(Element eLog, bool bTransfer)
        {
            // Write mode widens the allowed categories to all; transfer keeps the ones getVTTags
            // gives.
            ValidTypes vt = DataLogData.getVTTags();
            if (!bTransfer)
                vt.allowedDataCategories = ValidTypes.dataCategories.all;
            dataTypes dt = eLog._dtAddress;
            // For one of these six types only that type is allowed, so an _i16 log tag takes only
            // I16 program tags; any other type keeps the getVTTags defaults.
            if (dt == dataTypes._bit || dt == dataTypes._ui8 || dt == dataTypes._i16 || dt == dataTypes._ui16 || dt == dataTypes._i32 || dt == dataTypes._float)
            {
                vt.allowBit = dt == dataTypes._bit;
                vt.allowUI8 = dt == dataTypes._ui8;
                vt.allowI16 = dt == dataTypes._i16;
                vt.allowUI16 = dt == dataTypes._ui16;
                vt.allowI32 = dt == dataTypes._i32;
                vt.allowFloat = dt == dataTypes._float;
            }
            return vt;
        }

        private void typeOrLogChanged(object sender, EventArgs e)
        {
            if (bLoading)
                return;
            // Current picker texts are kept by position so they carry over to the new layout. A
            // radio switch fires CheckedChanged on both buttons, so this runs twice, the second
            // time reading the pickers the first call just rebuilt.
            ArrayList alTexts = new ArrayList();
            for (int i = 0; i < alTagTPs.Count; i++)
            {
                alTexts.Add(((tagPicker)alTagTPs[i]).cb.Text);
            }
            updateLayout(alTexts);
        }

        void updateLayout(ArrayList alTexts)
        {
            DataLogData log = getLog();
            fpBits.Visible = !rbTransfer.Checked;
            // Ready and error bits are hidden for transfer; the date pickers show only for a
            // transfer from a log that records date and time.
            fpDate.Visible = rbTransfer.Checked && log != null && log.bIncludeDataTime;

            alTagTPs.Clear();
            // Disposing a control also removes it from fpTags.Controls, which is why index 0 is
            // taken until the panel is empty.
            while (fpTags.Controls.Count > 0)
            {
                fpTags.Controls[0].Dispose();
            }
            // Read requests have no per-tag rows, and neither does a missing log.
            bool bTags = !rbRead.Checked && log != null;
            labelTags.Visible = bTags;
            fpTags.Visible = bTags;
            if (bTags)
            {
                for (int i = 0; i < log.alElements.Count; i++)
                {
                    Element eLog = (Element)log.alElements[i];
                    Label l = new Label();
                    l.AutoSize = true;
                    l.ForeColor = Color.White;
                    l.Margin = new Padding(0, 5, 0, 0);
                    // The label names the log tag through the log's own dictionary, not the
                    // program's.
                    l.Text = (rbTransfer.Checked ? "From " : "To ") + Element.getText(eLog, true, log.myDictConns) + ":";
                    tagPicker tp = newTagPicker();
                    fpTags.Controls.Add(l);
                    fpTags.Controls.Add(tp);
                    // Texts are matched by index: extra old texts are dropped and new rows past
                    // them start blank.
                    initialTP(tp, getVTTag(eLog, rbTransfer.Checked), i < alTexts.Count ? (string)alTexts[i] : "", false);
                    alTagTPs.Add(tp);
                }
            }
            fpMain.PerformLayout();
            // Fits the form to its content; with fpMain at 20, a preferred height of 300 and the
            // 30-high button bar, the client height becomes 370.
            ClientSize = new Size(ClientSize.Width, fpMain.Top + fpMain.PreferredSize.Height + 20 + okCancelHelp1.Height);
        }

        /// <summary>
        /// Escape acts as Cancel and is reported as handled.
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
            DataLogData log = getLog();
            // With no usable log the dialog stays open and nothing is saved.
            if (log == null)
            {
                MessageBox.Show("Please create a Data Log using the 'Logs' Tab under 'Setup Hardware' button.");
                return;
            }
            // Hidden pickers are validated along with the visible ones; any failure leaves the
            // dialog open with nothing saved.
            ArrayList alTPs = new ArrayList();
            alTPs.Add(tpRecord);
            alTPs.Add(tpReady);
            alTPs.Add(tpError);
            alTPs.AddRange(alDateTPs);
            alTPs.AddRange(alTagTPs);
            if (!cell.validateFunction(alTPs))
                return;

            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            parentData.sLog = (string)cbLog.SelectedItem;
            if (rbRead.Checked)
                parentData.myDataLogToolType = DataLogToolData.dataLogToolType.readRequest;
            else if (rbTransfer.Checked)
                parentData.myDataLogToolType = DataLogToolData.dataLogToolType.transfer;
            else
                parentData.myDataLogToolType = DataLogToolData.dataLogToolType.write;

            parentData.eRecordNumber = Element.transferTagPickerDataToElement(tpRecord.myTPData);
            // Values of hidden pickers are replaced by empty elements rather than saved: the bits
            // are kept only outside transfer, the date parts only for a transfer with date and
            // time.
            bool bBits = !rbTransfer.Checked;
            bool bDate = rbTransfer.Checked && log.bIncludeDataTime;
            parentData.eReadyBit = bBits ? Element.transferTagPickerDataToElement(tpReady.myTPData) : new Element();
            parentData.eErrorBit = bBits ? Element.transferTagPickerDataToElement(tpError.myTPData) : new Element();
            parentData.alElements.Clear();
            // Every tag picker is stored, blank ones included, so index i stays matched to the
            // log's tag i; in read mode the list ends empty.
            for (int i = 0; i < alTagTPs.Count; i++)
            {
                parentData.alElements.Add(Element.transferTagPickerDataToElement(((tagPicker)alTagTPs[i]).myTPData));
            }
            parentData.eYear = bDate ? Element.transferTagPickerDataToElement(tpYear.myTPData) : new Element();
            parentData.eMonth = bDate ? Element.transferTagPickerDataToElement(tpMonth.myTPData) : new Element();
            parentData.eDay = bDate ? Element.transferTagPickerDataToElement(tpDay.myTPData) : new Element();
            parentData.eHour = bDate ? Element.transferTagPickerDataToElement(tpHour.myTPData) : new Element();
            parentData.eMinute = bDate ? Element.transferTagPickerDataToElement(tpMinute.myTPData) : new Element();
            parentData.eSecond = bDate ? Element.transferTagPickerDataToElement(tpSecond.myTPData) : new Element();
            parentData.eWeekDay = bDate ? Element.transferTagPickerDataToElement(tpWeekDay.myTPData) : new Element();

            // The element's details are drawn once against a temporary Graphics of this form to
            // get the height the cell needs, and that Graphics is disposed right after.
            drawingCell dc = new drawingCell();
            dc.myCell = cellParent;
            Graphics g = this.CreateGraphics();
            dc.myGraphics = g;
            cellParent.iCellHeightOverride = drawingMain.drawDetailsDataLog(dc, dictTagsLocal, g, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType, form2Parent.myParentForm);
            g.Dispose();

            // This form sets the flag only on this path, so Cancel or Escape leaves it unchanged.
            form2Parent.bPopupOK = true;
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
        }

        void okCancelHelp1_clickCancel()
        {
            Close();
        }

        private void DataLogTool_Paint(object sender, PaintEventArgs e)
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

        private tagPicker newTagPicker()
        {
            tagPicker tp = new tagPicker();
            tp.BackColor = Color.FromArgb(120, 120, 120);
            tp.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // No bottom margin; addRow spaces the rows with the label's top margin instead.
            tp.Margin = new Padding(3, 0, 0, 0);
            tp.Size = new Size(205, 22);
            return tp;
        }

        // a label with its tag picker below, added to a top-down panel
        private tagPicker addRow(FlowLayoutPanel fp, string sLabel)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.ForeColor = Color.White;
            l.Margin = new Padding(0, 5, 0, 0);
            l.Text = sLabel;
            fp.Controls.Add(l);
            tagPicker tp = newTagPicker();
            fp.Controls.Add(tp);
            return tp;
        }

        /// <summary>
        /// An auto-sized, non-wrapping top-down panel, so a hidden column takes no space and
        /// fpMain's preferred height follows what is shown.
        /// </summary>
        private FlowLayoutPanel newColumn(string sName)
        {
            FlowLayoutPanel fp = new FlowLayoutPanel();
            fp.AutoSize = true;
            fp.FlowDirection = FlowDirection.TopDown;
            fp.Margin = new Padding(0);
            fp.Name = sName;
            fp.WrapContents = false;
            return fp;
        }

        private RadioButton newRadio(string sName, string sText)
        {
            RadioButton rb = new RadioButton();
            rb.AutoSize = true;
            rb.ForeColor = Color.White;
            rb.Name = sName;
            rb.Text = sText;
            rb.UseVisualStyleBackColor = true;
            // Every type button shares the log selector's handler, which does nothing while
            // bLoading is set.
            rb.CheckedChanged += new EventHandler(this.typeOrLogChanged);
            return rb;
        }

        /// <summary>
        /// Controls are added to fpMain in display order: log selector, type buttons, record
        /// number, bits column, date column, then the tag label and the scrolling tag panel; the
        /// 600 height is replaced by updateLayout's fit.
        /// </summary>
        private void InitializeComponent()
        {
            this.fpMain = newColumn("fpMain");
            this.label1 = new Label();
            this.cbLog = new ComboBox();
            this.fpType = new FlowLayoutPanel();
            this.rbWrite = newRadio("rbWrite", "Write");
            this.rbRead = newRadio("rbRead", "Read Request");
            this.rbTransfer = newRadio("rbTransfer", "Transfer");
            this.fpBits = newColumn("fpBits");
            this.fpDate = newColumn("fpDate");
            this.labelTags = new Label();
            this.fpTags = new FlowLayoutPanel();
            this.okCancelHelp1 = new OKCancelHelp();
            this.SuspendLayout();
            // 
            // fpMain
            // 
            this.fpMain.BackColor = Color.Transparent;
            this.fpMain.Location = new Point(20, 20);
            this.fpMain.TabIndex = 0;
            this.fpMain.Controls.Add(this.label1);
            this.fpMain.Controls.Add(this.cbLog);
            this.fpMain.Controls.Add(this.fpType);
            this.tpRecord = addRow(this.fpMain, "Record Number:");
            this.fpMain.Controls.Add(this.fpBits);
            this.tpReady = addRow(this.fpBits, "Ready Bit:");
            this.tpError = addRow(this.fpBits, "Error Bit:");
            this.fpMain.Controls.Add(this.fpDate);
            this.tpYear = addRow(this.fpDate, "Year:");
            this.tpMonth = addRow(this.fpDate, "Month:");
            this.tpDay = addRow(this.fpDate, "Day:");
            this.tpHour = addRow(this.fpDate, "Hour:");
            this.tpMinute = addRow(this.fpDate, "Minute:");
            this.tpSecond = addRow(this.fpDate, "Second:");
            this.tpWeekDay = addRow(this.fpDate, "Week Day:");
            this.alDateTPs.AddRange(new tagPicker[] { tpYear, tpMonth, tpDay, tpHour, tpMinute, tpSecond, tpWeekDay });
            this.fpMain.Controls.Add(this.labelTags);
            this.fpMain.Controls.Add(this.fpTags);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            this.label1.Text = "Data Log:";
            // 
            // cbLog
            // 
            this.cbLog.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLog.Name = "cbLog";
            this.cbLog.Size = new Size(205, 22);
            this.cbLog.TabIndex = 0;
            this.cbLog.SelectedIndexChanged += new EventHandler(this.typeOrLogChanged);
            // 
            // fpType
            // 
            this.fpType.Controls.Add(this.rbWrite);
            this.fpType.Controls.Add(this.rbRead);
            this.fpType.Controls.Add(this.rbTransfer);
            this.fpType.Margin = new Padding(0);
            this.fpType.Name = "fpType";
            this.fpType.Size = new Size(300, 28);
            this.fpType.TabIndex = 1;
            // 
            // labelTags
            // 
            this.labelTags.AutoSize = true;
            this.labelTags.ForeColor = Color.White;
            this.labelTags.Margin = new Padding(0, 10, 0, 0);
            this.labelTags.Name = "labelTags";
            this.labelTags.Text = "Program Tags:";
            // 
            // fpTags
            // 
            this.fpTags.AutoScroll = true;
            this.fpTags.FlowDirection = FlowDirection.TopDown;
            this.fpTags.Margin = new Padding(0);
            this.fpTags.Name = "fpTags";
            this.fpTags.Size = new Size(240, 200);
            this.fpTags.WrapContents = false;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(340, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // DataLogTool
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(340, 600);
            this.Controls.Add(this.fpMain);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "DataLogTool";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Data Log";
            this.Paint += new PaintEventHandler(this.DataLogTool_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
