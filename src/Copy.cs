/*
 * Edits a Copy cell in one of three modes: standard copy by rows, pack (up to 16 sources into one
 * destination) and unpack (one source into up to 16 destinations). The tag pickers work against
 * dictTagsLocal, built from the parent's dictTagsSoftwareLocal by transferDictConnsDataOnly and
 * committed back only on OK. Changing the mode resets every picker's valid types and optional flag
 * and hides the rows that mode does not use. OK enforces row pairing for standard copy and
 * validates all 32 pickers. It then writes the elements back to CopyData, remeasures the cell's
 * height and sets form2Parent.bPopupOK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class Copy : Form
    {
        Form2 form2Parent;
        cell parentCell;
        CopyData parentCopy;
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Holds all 32 pickers, From and To alike, for validation and for refreshing after a tag
        /// change.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();
        tagPicker[] tpFrom;
        tagPicker[] tpTo;

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel flowMain;
        private FlowLayoutPanel flowType;
        private RadioButton rbStandard;
        private RadioButton rbPack;
        private RadioButton rbUnpack;
        private FlowLayoutPanel flowColumns;
        private FlowLayoutPanel flowFrom;
        private Label labelFrom;
        private tagPicker tpFrom1;
        private tagPicker tpFrom2;
        private tagPicker tpFrom3;
        private tagPicker tpFrom4;
        private tagPicker tpFrom5;
        private tagPicker tpFrom6;
        private tagPicker tpFrom7;
        private tagPicker tpFrom8;
        private tagPicker tpFrom9;
        private tagPicker tpFrom10;
        private tagPicker tpFrom11;
        private tagPicker tpFrom12;
        private tagPicker tpFrom13;
        private tagPicker tpFrom14;
        private tagPicker tpFrom15;
        private tagPicker tpFrom16;
        private FlowLayoutPanel flowTo;
        private Label labelTo;
        private tagPicker tpTo1;
        private tagPicker tpTo2;
        private tagPicker tpTo3;
        private tagPicker tpTo4;
        private tagPicker tpTo5;
        private tagPicker tpTo6;
        private tagPicker tpTo7;
        private tagPicker tpTo8;
        private tagPicker tpTo9;
        private tagPicker tpTo10;
        private tagPicker tpTo11;
        private tagPicker tpTo12;
        private tagPicker tpTo13;
        private tagPicker tpTo14;
        private tagPicker tpTo15;
        private tagPicker tpTo16;

        public Copy(cell inputCell, Form2 inputForm2)
        {
            parentCell = inputCell;
            parentCopy = (CopyData)inputCell.specific;
            form2Parent = inputForm2;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // personalInitializeRoutine uses the controls that InitializeComponent creates, so it
            // must run second.
            personalInitializeRoutine();
            this.ActiveControl = tpFrom1;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                okCancelHelp1_clickCancel();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void personalInitializeRoutine()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            flowMain.BackColor = Color.Transparent;

            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            // Checking a radio button here raises rb_CheckedChanged. That handler returns at once
            // because tpFrom is still null, so the pickers are set up by the loop below instead.
            if (parentCopy.myType == CopyData.copyType.pack)
                rbPack.Checked = true;
            else if (parentCopy.myType == CopyData.copyType.unpack)
                rbUnpack.Checked = true;
            else
                rbStandard.Checked = true;

            tpFrom = new tagPicker[] { tpFrom1, tpFrom2, tpFrom3, tpFrom4, tpFrom5, tpFrom6, tpFrom7, tpFrom8,
                tpFrom9, tpFrom10, tpFrom11, tpFrom12, tpFrom13, tpFrom14, tpFrom15, tpFrom16 };
            tpTo = new tagPicker[] { tpTo1, tpTo2, tpTo3, tpTo4, tpTo5, tpTo6, tpTo7, tpTo8,
                tpTo9, tpTo10, tpTo11, tpTo12, tpTo13, tpTo14, tpTo15, tpTo16 };

            // Pickers past the stored element counts start blank. Example: a standard copy with 2
            // rows fills tpFrom1–2 and tpTo1–2 and leaves the other 14 pairs empty.
            for (int i = 0; i < tpFrom.Length; i++)
            {
                string sFrom = "";
                string sTo = "";
                if (i < parentCopy.alElementSource.Count)
                    sFrom = Element.getText((Element)parentCopy.alElementSource[i], true, dictTagsLocal);
                if (i < parentCopy.alElementDestination.Count)
                    sTo = Element.getText((Element)parentCopy.alElementDestination[i], true, dictTagsLocal);
                setTP(tpFrom[i], CopyData.getVTFrom(getType()), sFrom, bOptionalFrom(i));
                setTP(tpTo[i], CopyData.getVTTo(getType()), sTo, bOptionalTo(i));
                // A tag change in any picker makes every picker refresh through tpUpdateTag.
                tpFrom[i].eventUpdateTag += new delegateUpdateTag(tpUpdateTag);
                tpTo[i].eventUpdateTag += new delegateUpdateTag(tpUpdateTag);
                alTPsForValidation.Add(tpFrom[i]);
                alTPsForValidation.Add(tpTo[i]);
            }
            updateVisible();
        }

        /// <summary>
        /// Pack takes priority over unpack, and standard is the fallback when neither is checked.
        /// </summary>
        CopyData.copyType getType()
        {
            if (rbPack.Checked)
                return CopyData.copyType.pack;
            if (rbUnpack.Checked)
                return CopyData.copyType.unpack;
            return CopyData.copyType.standard;
        }

        // the first source and the first destination are needed, but for the bits of a pack or an unpack
        bool bOptionalFrom(int i)
        {
            // Example: in pack mode even source 0 is optional; in standard or unpack mode only
            // sources 1–15 are.
            return i > 0 || rbPack.Checked;
        }

        bool bOptionalTo(int i)
        {
            // Mirrors bOptionalFrom for destinations: unpack makes every destination optional.
            return i > 0 || rbUnpack.Checked;
        }

        void setTP(tagPicker tp, ValidTypes vt, string sText, bool bOptional)
        {
            // The picker gets the local dictionary, so tags it creates stay local until OK. The
            // third argument is true for projects and embedded subs.
            tp.initialData(dictTagsLocal, vt, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false,
                form2Parent.myParentForm.ipModule, sText, bOptional, form2Parent.myParentForm);
            // The error status is recomputed after every setup, including the re-setups done on a
            // mode change.
            tp.adjustErrorStatus();
        }

        void tpUpdateTag(tagPicker inputTP, string sValue)
        {
            // inputTP and sValue are not used; every picker refreshes, including the one that
            // raised the event.
            foreach (tagPicker tp in alTPsForValidation)
                tp.updateTagPicker();
        }

        void updateVisible()
        {
            // Row 0 stays visible in every mode. From row 1 on, pack hides the extra destinations
            // and unpack hides the extra sources.
            for (int i = 1; i < tpFrom.Length; i++)
            {
                tpFrom[i].Visible = !rbUnpack.Checked;
                tpTo[i].Visible = !rbPack.Checked;
            }
            labelFrom.Text = rbPack.Checked ? "From (Bits 1-16):" : "From:";
            labelTo.Text = rbUnpack.Checked ? "To (Bits 1-16):" : "To:";
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking a button also raises CheckedChanged, so only the newly checked button
            // acts. Events raised during construction are ignored while tpFrom is null.
            if (tpFrom == null || !((RadioButton)sender).Checked)
                return;
            for (int i = 0; i < tpFrom.Length; i++)
            {
                // Each picker keeps its current text but gets the new mode's valid types and
                // optional flag.
                setTP(tpFrom[i], CopyData.getVTFrom(getType()), tpFrom[i].cb.Text, bOptionalFrom(i));
                setTP(tpTo[i], CopyData.getVTTo(getType()), tpTo[i].cb.Text, bOptionalTo(i));
            }
            updateVisible();
        }

        void okCancelHelp1_clickOK()
        {
            if (rbStandard.Checked)
            {
                // a copy row needs both its source and its destination, or neither
                for (int i = 1; i < tpFrom.Length; i++)
                {
                    // Example: a row with a source but no destination makes the destination
                    // required, so validation fails until it is filled or the source is cleared.
                    // When both are blank, both stay optional.
                    tpFrom[i].setOptional(tagPicker.tpBlank(tpTo[i]), true);
                    tpTo[i].setOptional(tagPicker.tpBlank(tpFrom[i]), true);
                }
            }
            // okFunction runs only when every picker passes; otherwise the dialog stays open.
            if (cell.validateFunction(alTPsForValidation))
                okFunction();
        }

        void okFunction()
        {
            // Local tag changes are committed before the elements are rebuilt from the pickers.
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            parentCopy.myType = getType();
            // Both lists are cleared and rebuilt, so rows left blank are dropped rather than kept.
            parentCopy.alElementSource.Clear();
            parentCopy.alElementDestination.Clear();
            for (int i = 0; i < tpFrom.Length; i++)
            {
                if (rbStandard.Checked)
                {
                    // Standard copy skips rows after the first whose source is blank, while row 0
                    // is always written. After the pairing rule above, a blank source means a
                    // blank destination too.
                    if (i > 0 && tagPicker.tpBlank(tpFrom[i]))
                        continue;
                    parentCopy.alElementSource.Add(Element.transferTagPickerDataToElement(tpFrom[i].myTPData));
                    parentCopy.alElementDestination.Add(Element.transferTagPickerDataToElement(tpTo[i].myTPData));
                }
                else if (rbPack.Checked)
                {
                    // Pack writes all 16 sources, blanks included, and only the first destination.
                    // The unpack branch below does the reverse.
                    parentCopy.alElementSource.Add(Element.transferTagPickerDataToElement(tpFrom[i].myTPData));
                    if (i == 0)
                        parentCopy.alElementDestination.Add(Element.transferTagPickerDataToElement(tpTo[i].myTPData));
                }
                else
                {
                    if (i == 0)
                        parentCopy.alElementSource.Add(Element.transferTagPickerDataToElement(tpFrom[i].myTPData));
                    parentCopy.alElementDestination.Add(Element.transferTagPickerDataToElement(tpTo[i].myTPData));
                }
            }

            drawingCell dc = new drawingCell();
            dc.myCell = parentCell;
            Graphics g = this.CreateGraphics();
            dc.myGraphics = g;
            // The drawn copy details set iCellHeightOverride, measured with this form's graphics,
            // which are disposed right after.
            parentCell.iCellHeightOverride = drawingMain.drawDetailsCopy(dc, dictTagsLocal, g, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
            g.Dispose();

            // bPopupOK is set only on this path; Cancel and Escape close without it.
            form2Parent.bPopupOK = true;
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://help.example/copy/");
        }

        void okCancelHelp1_clickCancel()
        {
            // Cancel drops dictTagsLocal and leaves CopyData unchanged.
            this.Close();
        }

        private void Copy_Paint(object sender, PaintEventArgs e)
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

        private void InitializeComponent()
        {
            this.flowMain = new FlowLayoutPanel();
            this.flowType = new FlowLayoutPanel();
            this.rbStandard = new RadioButton();
            this.rbPack = new RadioButton();
            this.rbUnpack = new RadioButton();
            this.flowColumns = new FlowLayoutPanel();
            this.flowFrom = new FlowLayoutPanel();
            this.labelFrom = new Label();
            this.tpFrom1 = new tagPicker();
            this.tpFrom2 = new tagPicker();
            this.tpFrom3 = new tagPicker();
            this.tpFrom4 = new tagPicker();
            this.tpFrom5 = new tagPicker();
            this.tpFrom6 = new tagPicker();
            this.tpFrom7 = new tagPicker();
            this.tpFrom8 = new tagPicker();
            this.tpFrom9 = new tagPicker();
            this.tpFrom10 = new tagPicker();
            this.tpFrom11 = new tagPicker();
            this.tpFrom12 = new tagPicker();
            this.tpFrom13 = new tagPicker();
            this.tpFrom14 = new tagPicker();
            this.tpFrom15 = new tagPicker();
            this.tpFrom16 = new tagPicker();
            this.flowTo = new FlowLayoutPanel();
            this.labelTo = new Label();
            this.tpTo1 = new tagPicker();
            this.tpTo2 = new tagPicker();
            this.tpTo3 = new tagPicker();
            this.tpTo4 = new tagPicker();
            this.tpTo5 = new tagPicker();
            this.tpTo6 = new tagPicker();
            this.tpTo7 = new tagPicker();
            this.tpTo8 = new tagPicker();
            this.tpTo9 = new tagPicker();
            this.tpTo10 = new tagPicker();
            this.tpTo11 = new tagPicker();
            this.tpTo12 = new tagPicker();
            this.tpTo13 = new tagPicker();
            this.tpTo14 = new tagPicker();
            this.tpTo15 = new tagPicker();
            this.tpTo16 = new tagPicker();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowMain.SuspendLayout();
            this.flowType.SuspendLayout();
            this.flowColumns.SuspendLayout();
            this.flowFrom.SuspendLayout();
            this.flowTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowMain
            // 
            this.flowMain.Controls.Add(this.flowType);
            this.flowMain.Controls.Add(this.flowColumns);
            this.flowMain.FlowDirection = FlowDirection.TopDown;
            this.flowMain.Location = new Point(22, 22);
            this.flowMain.Name = "flowMain";
            this.flowMain.Size = new Size(450, 420);
            // 
            // flowType
            // 
            this.flowType.AutoSize = true;
            this.flowType.Controls.Add(this.rbStandard);
            this.flowType.Controls.Add(this.rbPack);
            this.flowType.Controls.Add(this.rbUnpack);
            this.flowType.Margin = new Padding(0, 0, 0, 10);
            this.flowType.Name = "flowType";
            this.flowType.TabIndex = 0;
            // 
            // rbStandard
            // 
            this.rbStandard.AutoSize = true;
            this.rbStandard.ForeColor = Color.White;
            this.rbStandard.Name = "rbStandard";
            this.rbStandard.Text = "Copy";
            this.rbStandard.UseVisualStyleBackColor = true;
            this.rbStandard.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbStandard.TabIndex = 0;
            // 
            // rbPack
            // 
            this.rbPack.AutoSize = true;
            this.rbPack.ForeColor = Color.White;
            this.rbPack.Name = "rbPack";
            this.rbPack.Text = "Pack";
            this.rbPack.UseVisualStyleBackColor = true;
            this.rbPack.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbPack.TabIndex = 1;
            // 
            // rbUnpack
            // 
            this.rbUnpack.AutoSize = true;
            this.rbUnpack.ForeColor = Color.White;
            this.rbUnpack.Name = "rbUnpack";
            this.rbUnpack.Text = "Unpack";
            this.rbUnpack.UseVisualStyleBackColor = true;
            this.rbUnpack.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbUnpack.TabIndex = 2;
            // 
            // flowColumns
            // 
            this.flowColumns.AutoSize = true;
            this.flowColumns.Controls.Add(this.flowFrom);
            this.flowColumns.Controls.Add(this.flowTo);
            this.flowColumns.Margin = new Padding(0);
            this.flowColumns.Name = "flowColumns";
            this.flowColumns.WrapContents = false;
            this.flowColumns.TabIndex = 1;
            // 
            // flowFrom
            // 
            this.flowFrom.AutoSize = true;
            this.flowFrom.Controls.Add(this.labelFrom);
            this.flowFrom.Controls.Add(this.tpFrom1);
            this.flowFrom.Controls.Add(this.tpFrom2);
            this.flowFrom.Controls.Add(this.tpFrom3);
            this.flowFrom.Controls.Add(this.tpFrom4);
            this.flowFrom.Controls.Add(this.tpFrom5);
            this.flowFrom.Controls.Add(this.tpFrom6);
            this.flowFrom.Controls.Add(this.tpFrom7);
            this.flowFrom.Controls.Add(this.tpFrom8);
            this.flowFrom.Controls.Add(this.tpFrom9);
            this.flowFrom.Controls.Add(this.tpFrom10);
            this.flowFrom.Controls.Add(this.tpFrom11);
            this.flowFrom.Controls.Add(this.tpFrom12);
            this.flowFrom.Controls.Add(this.tpFrom13);
            this.flowFrom.Controls.Add(this.tpFrom14);
            this.flowFrom.Controls.Add(this.tpFrom15);
            this.flowFrom.Controls.Add(this.tpFrom16);
            this.flowFrom.FlowDirection = FlowDirection.TopDown;
            this.flowFrom.Margin = new Padding(0);
            this.flowFrom.Name = "flowFrom";
            this.flowFrom.WrapContents = false;
            this.flowFrom.TabIndex = 0;
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.ForeColor = Color.White;
            this.labelFrom.Margin = new Padding(0, 5, 0, 0);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Text = "From:";
            this.labelFrom.TabIndex = 0;
            // 
            // tpFrom1
            // 
            this.tpFrom1.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom1.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom1.Name = "tpFrom1";
            this.tpFrom1.Size = new Size(205, 22);
            this.tpFrom1.TabIndex = 1;
            // 
            // tpFrom2
            // 
            this.tpFrom2.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom2.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom2.Name = "tpFrom2";
            this.tpFrom2.Size = new Size(205, 22);
            this.tpFrom2.TabIndex = 2;
            // 
            // tpFrom3
            // 
            this.tpFrom3.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom3.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom3.Name = "tpFrom3";
            this.tpFrom3.Size = new Size(205, 22);
            this.tpFrom3.TabIndex = 3;
            // 
            // tpFrom4
            // 
            this.tpFrom4.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom4.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom4.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom4.Name = "tpFrom4";
            this.tpFrom4.Size = new Size(205, 22);
            this.tpFrom4.TabIndex = 4;
            // 
            // tpFrom5
            // 
            this.tpFrom5.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom5.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom5.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom5.Name = "tpFrom5";
            this.tpFrom5.Size = new Size(205, 22);
            this.tpFrom5.TabIndex = 5;
            // 
            // tpFrom6
            // 
            this.tpFrom6.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom6.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom6.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom6.Name = "tpFrom6";
            this.tpFrom6.Size = new Size(205, 22);
            this.tpFrom6.TabIndex = 6;
            // 
            // tpFrom7
            // 
            this.tpFrom7.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom7.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom7.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom7.Name = "tpFrom7";
            this.tpFrom7.Size = new Size(205, 22);
            this.tpFrom7.TabIndex = 7;
            // 
            // tpFrom8
            // 
            this.tpFrom8.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom8.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom8.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom8.Name = "tpFrom8";
            this.tpFrom8.Size = new Size(205, 22);
            this.tpFrom8.TabIndex = 8;
            // 
            // tpFrom9
            // 
            this.tpFrom9.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom9.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom9.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom9.Name = "tpFrom9";
            this.tpFrom9.Size = new Size(205, 22);
            this.tpFrom9.TabIndex = 9;
            // 
            // tpFrom10
            // 
            this.tpFrom10.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom10.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom10.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom10.Name = "tpFrom10";
            this.tpFrom10.Size = new Size(205, 22);
            this.tpFrom10.TabIndex = 10;
            // 
            // tpFrom11
            // 
            this.tpFrom11.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom11.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom11.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom11.Name = "tpFrom11";
            this.tpFrom11.Size = new Size(205, 22);
            this.tpFrom11.TabIndex = 11;
            // 
            // tpFrom12
            // 
            this.tpFrom12.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom12.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom12.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom12.Name = "tpFrom12";
            this.tpFrom12.Size = new Size(205, 22);
            this.tpFrom12.TabIndex = 12;
            // 
            // tpFrom13
            // 
            this.tpFrom13.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom13.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom13.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom13.Name = "tpFrom13";
            this.tpFrom13.Size = new Size(205, 22);
            this.tpFrom13.TabIndex = 13;
            // 
            // tpFrom14
            // 
            this.tpFrom14.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom14.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom14.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom14.Name = "tpFrom14";
            this.tpFrom14.Size = new Size(205, 22);
            this.tpFrom14.TabIndex = 14;
            // 
            // tpFrom15
            // 
            this.tpFrom15.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom15.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom15.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom15.Name = "tpFrom15";
            this.tpFrom15.Size = new Size(205, 22);
            this.tpFrom15.TabIndex = 15;
            // 
            // tpFrom16
            // 
            this.tpFrom16.BackColor = Color.FromArgb(120, 120, 120);
            this.tpFrom16.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpFrom16.Margin = new Padding(3, 0, 0, 0);
            this.tpFrom16.Name = "tpFrom16";
            this.tpFrom16.Size = new Size(205, 22);
            this.tpFrom16.TabIndex = 16;
            // 
            // flowTo
            // 
            this.flowTo.AutoSize = true;
            this.flowTo.Controls.Add(this.labelTo);
            this.flowTo.Controls.Add(this.tpTo1);
            this.flowTo.Controls.Add(this.tpTo2);
            this.flowTo.Controls.Add(this.tpTo3);
            this.flowTo.Controls.Add(this.tpTo4);
            this.flowTo.Controls.Add(this.tpTo5);
            this.flowTo.Controls.Add(this.tpTo6);
            this.flowTo.Controls.Add(this.tpTo7);
            this.flowTo.Controls.Add(this.tpTo8);
            this.flowTo.Controls.Add(this.tpTo9);
            this.flowTo.Controls.Add(this.tpTo10);
            this.flowTo.Controls.Add(this.tpTo11);
            this.flowTo.Controls.Add(this.tpTo12);
            this.flowTo.Controls.Add(this.tpTo13);
            this.flowTo.Controls.Add(this.tpTo14);
            this.flowTo.Controls.Add(this.tpTo15);
            this.flowTo.Controls.Add(this.tpTo16);
            this.flowTo.FlowDirection = FlowDirection.TopDown;
            this.flowTo.Margin = new Padding(10, 0, 0, 0);
            this.flowTo.Name = "flowTo";
            this.flowTo.WrapContents = false;
            this.flowTo.TabIndex = 1;
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.ForeColor = Color.White;
            this.labelTo.Margin = new Padding(0, 5, 0, 0);
            this.labelTo.Name = "labelTo";
            this.labelTo.Text = "To:";
            this.labelTo.TabIndex = 0;
            // 
            // tpTo1
            // 
            this.tpTo1.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo1.Margin = new Padding(3, 0, 0, 0);
            this.tpTo1.Name = "tpTo1";
            this.tpTo1.Size = new Size(205, 22);
            this.tpTo1.TabIndex = 1;
            // 
            // tpTo2
            // 
            this.tpTo2.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo2.Margin = new Padding(3, 0, 0, 0);
            this.tpTo2.Name = "tpTo2";
            this.tpTo2.Size = new Size(205, 22);
            this.tpTo2.TabIndex = 2;
            // 
            // tpTo3
            // 
            this.tpTo3.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo3.Margin = new Padding(3, 0, 0, 0);
            this.tpTo3.Name = "tpTo3";
            this.tpTo3.Size = new Size(205, 22);
            this.tpTo3.TabIndex = 3;
            // 
            // tpTo4
            // 
            this.tpTo4.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo4.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo4.Margin = new Padding(3, 0, 0, 0);
            this.tpTo4.Name = "tpTo4";
            this.tpTo4.Size = new Size(205, 22);
            this.tpTo4.TabIndex = 4;
            // 
            // tpTo5
            // 
            this.tpTo5.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo5.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo5.Margin = new Padding(3, 0, 0, 0);
            this.tpTo5.Name = "tpTo5";
            this.tpTo5.Size = new Size(205, 22);
            this.tpTo5.TabIndex = 5;
            // 
            // tpTo6
            // 
            this.tpTo6.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo6.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo6.Margin = new Padding(3, 0, 0, 0);
            this.tpTo6.Name = "tpTo6";
            this.tpTo6.Size = new Size(205, 22);
            this.tpTo6.TabIndex = 6;
            // 
            // tpTo7
            // 
            this.tpTo7.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo7.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo7.Margin = new Padding(3, 0, 0, 0);
            this.tpTo7.Name = "tpTo7";
            this.tpTo7.Size = new Size(205, 22);
            this.tpTo7.TabIndex = 7;
            // 
            // tpTo8
            // 
            this.tpTo8.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo8.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo8.Margin = new Padding(3, 0, 0, 0);
            this.tpTo8.Name = "tpTo8";
            this.tpTo8.Size = new Size(205, 22);
            this.tpTo8.TabIndex = 8;
            // 
            // tpTo9
            // 
            this.tpTo9.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo9.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo9.Margin = new Padding(3, 0, 0, 0);
            this.tpTo9.Name = "tpTo9";
            this.tpTo9.Size = new Size(205, 22);
            this.tpTo9.TabIndex = 9;
            // 
            // tpTo10
            // 
            this.tpTo10.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo10.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo10.Margin = new Padding(3, 0, 0, 0);
            this.tpTo10.Name = "tpTo10";
            this.tpTo10.Size = new Size(205, 22);
            this.tpTo10.TabIndex = 10;
            // 
            // tpTo11
            // 
            this.tpTo11.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo11.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo11.Margin = new Padding(3, 0, 0, 0);
            this.tpTo11.Name = "tpTo11";
            this.tpTo11.Size = new Size(205, 22);
            this.tpTo11.TabIndex = 11;
            // 
            // tpTo12
            // 
            this.tpTo12.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo12.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo12.Margin = new Padding(3, 0, 0, 0);
            this.tpTo12.Name = "tpTo12";
            this.tpTo12.Size = new Size(205, 22);
            this.tpTo12.TabIndex = 12;
            // 
            // tpTo13
            // 
            this.tpTo13.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo13.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo13.Margin = new Padding(3, 0, 0, 0);
            this.tpTo13.Name = "tpTo13";
            this.tpTo13.Size = new Size(205, 22);
            this.tpTo13.TabIndex = 13;
            // 
            // tpTo14
            // 
            this.tpTo14.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo14.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo14.Margin = new Padding(3, 0, 0, 0);
            this.tpTo14.Name = "tpTo14";
            this.tpTo14.Size = new Size(205, 22);
            this.tpTo14.TabIndex = 14;
            // 
            // tpTo15
            // 
            this.tpTo15.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo15.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo15.Margin = new Padding(3, 0, 0, 0);
            this.tpTo15.Name = "tpTo15";
            this.tpTo15.Size = new Size(205, 22);
            this.tpTo15.TabIndex = 15;
            // 
            // tpTo16
            // 
            this.tpTo16.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTo16.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTo16.Margin = new Padding(3, 0, 0, 0);
            this.tpTo16.Name = "tpTo16";
            this.tpTo16.Size = new Size(205, 22);
            this.tpTo16.TabIndex = 16;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = DockStyle.Bottom;
            this.okCancelHelp1.Font = new Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new Size(494, 30);
            this.okCancelHelp1.TabIndex = 1;
            // 
            // Copy
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(494, 472);
            this.Controls.Add(this.flowMain);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Copy";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Copy";
            this.Paint += new PaintEventHandler(this.Copy_Paint);
            this.flowMain.ResumeLayout(false);
            this.flowMain.PerformLayout();
            this.flowType.ResumeLayout(false);
            this.flowType.PerformLayout();
            this.flowColumns.ResumeLayout(false);
            this.flowColumns.PerformLayout();
            this.flowFrom.ResumeLayout(false);
            this.flowFrom.PerformLayout();
            this.flowTo.ResumeLayout(false);
            this.flowTo.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
