/*
 * Editor dialog for a statistics cell, with tag pickers for up to 16 inputs and for maximum,
 * minimum, median and average outputs, in a single-input or a multiple-input mode. The pickers
 * work on a private copy of the Form2's tag dictionary, so tags created while editing reach the
 * Form2 only when OK is accepted. OK validates every picker, commits the copy, writes the chosen
 * elements back into the cell's StatisticsData, recomputes the cell's drawn height and sets
 * bPopupOK on the Form2. Cancel or Escape closes without writing anything.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class Statistics : Form
    {
        Form2 form2Parent;
        cell parentCell;
        StatisticsData parentStatistics;
        /// <summary>
        /// The constructor replaces this with the copy made from the Form2's dictionary, and all
        /// pickers share that one instance.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Holds every picker passed through initTP, hidden ones included, so validation and
        /// refresh cover all 20.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();
        tagPicker[] tpInputs;

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel flowMain;
        private FlowLayoutPanel flowType;
        private RadioButton rbSingle;
        private RadioButton rbMultiple;
        private FlowLayoutPanel flowColumns;
        private FlowLayoutPanel flowInputs;
        private Label labelInputs;
        private tagPicker tpInput1;
        private tagPicker tpInput2;
        private tagPicker tpInput3;
        private tagPicker tpInput4;
        private tagPicker tpInput5;
        private tagPicker tpInput6;
        private tagPicker tpInput7;
        private tagPicker tpInput8;
        private tagPicker tpInput9;
        private tagPicker tpInput10;
        private tagPicker tpInput11;
        private tagPicker tpInput12;
        private tagPicker tpInput13;
        private tagPicker tpInput14;
        private tagPicker tpInput15;
        private tagPicker tpInput16;
        private FlowLayoutPanel flowOutputs;
        private Label labelMaximum;
        private tagPicker tpMaximum;
        private Label labelMinimum;
        private tagPicker tpMinimum;
        private FlowLayoutPanel flowMultipleOutputs;
        private Label labelMedian;
        private tagPicker tpMedian;
        private Label labelAverage;
        private tagPicker tpAverage;

        public Statistics(cell inputCell, Form2 inputForm2)
        {
            parentCell = inputCell;
            // A cell holding anything other than StatisticsData fails this cast.
            parentStatistics = (StatisticsData)inputCell.specific;
            form2Parent = inputForm2;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            personalInitializeRoutine();
            this.ActiveControl = tpInput1;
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

            tpInputs = new tagPicker[] { tpInput1, tpInput2, tpInput3, tpInput4, tpInput5, tpInput6, tpInput7, tpInput8,
                tpInput9, tpInput10, tpInput11, tpInput12, tpInput13, tpInput14, tpInput15, tpInput16 };
            for (int i = 0; i < tpInputs.Length; i++)
            {
                Element e = new Element();
                // Saved inputs fill the pickers in order, and the rest get a blank Element. For
                // example, three saved inputs fill pickers 1–3 and leave 4–16 empty.
                if (i < parentStatistics.alInputElements.Count)
                    e = (Element)parentStatistics.alInputElements[i];
                // Only the first input is required; i > 0 marks the others optional.
                initTP(tpInputs[i], StatisticsData.getVTInputs(), e, i > 0);
            }
            // All four outputs are optional.
            initTP(tpMaximum, StatisticsData.getVTOutput(), parentStatistics.eMaximum, true);
            initTP(tpMinimum, StatisticsData.getVTOutput(), parentStatistics.eMinimum, true);
            initTP(tpMedian, StatisticsData.getVTOutput(), parentStatistics.eMedian, true);
            initTP(tpAverage, StatisticsData.getVTOutput(), parentStatistics.eAverage, true);

            // Setting a radio button raises rb_CheckedChanged, which by now finds tpInputs
            // assigned.
            if (parentStatistics.myType == StatisticsData.Type.multiple)
                rbMultiple.Checked = true;
            else
                rbSingle.Checked = true;
            updateVisible();
        }

        /// <summary>
        /// Each picker gets the shared local dictionary and starts with the text of its element.
        /// </summary>
        void initTP(tagPicker tp, ValidTypes vt, Element e, bool bOptional)
        {
            tp.initialData(dictTagsLocal, vt, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false,
                form2Parent.myParentForm.ipModule, Element.getText(e, true, dictTagsLocal), bOptional, form2Parent.myParentForm);
            tp.eventUpdateTag += new delegateUpdateTag(tpUpdateTag);
            alTPsForValidation.Add(tp);
        }

        void tpUpdateTag(tagPicker inputTP, string sValue)
        {
            // A tag update in any picker makes every picker refresh, so they all reflect the local
            // dictionary's current state.
            foreach (tagPicker tp in alTPsForValidation)
                tp.updateTagPicker();
        }

        void updateVisible()
        {
            // The loop starts at 1 because the first input stays visible in both modes.
            for (int i = 1; i < tpInputs.Length; i++)
                tpInputs[i].Visible = rbMultiple.Checked;
            flowMultipleOutputs.Visible = rbMultiple.Checked;
            labelInputs.Text = rbMultiple.Checked ? "Inputs:" : "Input:";
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Skips CheckedChanged events raised before personalInitializeRoutine has built the
            // picker array.
            if (tpInputs != null)
                updateVisible();
        }

        void okCancelHelp1_clickOK()
        {
            // Nothing is written unless every picker passes validation. Pickers hidden in single
            // mode are checked too.
            if (cell.validateFunction(alTPsForValidation))
                okFunction();
        }

        void okFunction()
        {
            // Tags added to the local copy are committed to the Form2's dictionary before any
            // element is written to the cell.
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            parentStatistics.eMaximum = Element.transferTagPickerDataToElement(tpMaximum.myTPData);
            parentStatistics.eMinimum = Element.transferTagPickerDataToElement(tpMinimum.myTPData);
            // The list is rebuilt from scratch, and input 1 is always its first entry, even in
            // single mode.
            parentStatistics.alInputElements.Clear();
            parentStatistics.alInputElements.Add(Element.transferTagPickerDataToElement(tpInput1.myTPData));

            if (rbMultiple.Checked)
            {
                parentStatistics.myType = StatisticsData.Type.multiple;
                parentStatistics.eMedian = Element.transferTagPickerDataToElement(tpMedian.myTPData);
                parentStatistics.eAverage = Element.transferTagPickerDataToElement(tpAverage.myTPData);
                for (int i = 1; i < tpInputs.Length; i++)
                {
                    // Blank pickers are skipped, so gaps close up. Inputs filled in pickers 1, 3
                    // and 7 are saved as three entries and reload into pickers 1–3.
                    if (!tagPicker.tpBlank(tpInputs[i]))
                        parentStatistics.alInputElements.Add(Element.transferTagPickerDataToElement(tpInputs[i].myTPData));
                }
            }
            else
            {
                parentStatistics.myType = StatisticsData.Type.single;
                // Single mode clears median and average to blank Elements and drops inputs 2–16,
                // even if they were filled before the switch.
                parentStatistics.eMedian = new Element();
                parentStatistics.eAverage = new Element();
            }

            drawingCell dc = new drawingCell();
            dc.myCell = parentCell;
            // Creates a temporary Graphics for drawDetailsStatistics, whose return value becomes
            // the cell's height override. It is disposed right after.
            Graphics g = this.CreateGraphics();
            dc.myGraphics = g;
            parentCell.iCellHeightOverride = drawingMain.drawDetailsStatistics(dc, dictTagsLocal, g, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
            g.Dispose();

            // Tells the Form2 the dialog was accepted.
            form2Parent.bPopupOK = true;
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
            // Opens the help page through the shell.
            System.Diagnostics.Process.Start("http://help.example/statistics/");
        }

        void okCancelHelp1_clickCancel()
        {
            // Closes without committing, so the local dictionary copy and the picker edits are
            // dropped.
            this.Close();
        }

        private void Statistics_Paint(object sender, PaintEventArgs e)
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
        /// flowColumns does not wrap, which keeps the input column and the output column side by
        /// side. flowMultipleOutputs holds the median and average pickers that updateVisible hides
        /// in single mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowMain = new FlowLayoutPanel();
            this.flowType = new FlowLayoutPanel();
            this.rbSingle = new RadioButton();
            this.rbMultiple = new RadioButton();
            this.flowColumns = new FlowLayoutPanel();
            this.flowInputs = new FlowLayoutPanel();
            this.labelInputs = new Label();
            this.tpInput1 = new tagPicker();
            this.tpInput2 = new tagPicker();
            this.tpInput3 = new tagPicker();
            this.tpInput4 = new tagPicker();
            this.tpInput5 = new tagPicker();
            this.tpInput6 = new tagPicker();
            this.tpInput7 = new tagPicker();
            this.tpInput8 = new tagPicker();
            this.tpInput9 = new tagPicker();
            this.tpInput10 = new tagPicker();
            this.tpInput11 = new tagPicker();
            this.tpInput12 = new tagPicker();
            this.tpInput13 = new tagPicker();
            this.tpInput14 = new tagPicker();
            this.tpInput15 = new tagPicker();
            this.tpInput16 = new tagPicker();
            this.flowOutputs = new FlowLayoutPanel();
            this.labelMaximum = new Label();
            this.tpMaximum = new tagPicker();
            this.labelMinimum = new Label();
            this.tpMinimum = new tagPicker();
            this.flowMultipleOutputs = new FlowLayoutPanel();
            this.labelMedian = new Label();
            this.tpMedian = new tagPicker();
            this.labelAverage = new Label();
            this.tpAverage = new tagPicker();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowMain.SuspendLayout();
            this.flowType.SuspendLayout();
            this.flowColumns.SuspendLayout();
            this.flowInputs.SuspendLayout();
            this.flowOutputs.SuspendLayout();
            this.flowMultipleOutputs.SuspendLayout();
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
            this.flowType.Controls.Add(this.rbSingle);
            this.flowType.Controls.Add(this.rbMultiple);
            this.flowType.Margin = new Padding(0, 0, 0, 10);
            this.flowType.Name = "flowType";
            this.flowType.TabIndex = 0;
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.ForeColor = Color.White;
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Text = "Single Input";
            this.rbSingle.UseVisualStyleBackColor = true;
            this.rbSingle.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbSingle.TabIndex = 0;
            // 
            // rbMultiple
            // 
            this.rbMultiple.AutoSize = true;
            this.rbMultiple.ForeColor = Color.White;
            this.rbMultiple.Name = "rbMultiple";
            this.rbMultiple.Text = "Multiple Inputs";
            this.rbMultiple.UseVisualStyleBackColor = true;
            this.rbMultiple.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbMultiple.TabIndex = 1;
            // 
            // flowColumns
            // 
            this.flowColumns.AutoSize = true;
            this.flowColumns.Controls.Add(this.flowInputs);
            this.flowColumns.Controls.Add(this.flowOutputs);
            this.flowColumns.Margin = new Padding(0);
            this.flowColumns.Name = "flowColumns";
            this.flowColumns.WrapContents = false;
            this.flowColumns.TabIndex = 1;
            // 
            // flowInputs
            // 
            this.flowInputs.AutoSize = true;
            this.flowInputs.Controls.Add(this.labelInputs);
            this.flowInputs.Controls.Add(this.tpInput1);
            this.flowInputs.Controls.Add(this.tpInput2);
            this.flowInputs.Controls.Add(this.tpInput3);
            this.flowInputs.Controls.Add(this.tpInput4);
            this.flowInputs.Controls.Add(this.tpInput5);
            this.flowInputs.Controls.Add(this.tpInput6);
            this.flowInputs.Controls.Add(this.tpInput7);
            this.flowInputs.Controls.Add(this.tpInput8);
            this.flowInputs.Controls.Add(this.tpInput9);
            this.flowInputs.Controls.Add(this.tpInput10);
            this.flowInputs.Controls.Add(this.tpInput11);
            this.flowInputs.Controls.Add(this.tpInput12);
            this.flowInputs.Controls.Add(this.tpInput13);
            this.flowInputs.Controls.Add(this.tpInput14);
            this.flowInputs.Controls.Add(this.tpInput15);
            this.flowInputs.Controls.Add(this.tpInput16);
            this.flowInputs.FlowDirection = FlowDirection.TopDown;
            this.flowInputs.Margin = new Padding(0);
            this.flowInputs.Name = "flowInputs";
            this.flowInputs.WrapContents = false;
            this.flowInputs.TabIndex = 0;
            // 
            // labelInputs
            // 
            this.labelInputs.AutoSize = true;
            this.labelInputs.ForeColor = Color.White;
            this.labelInputs.Margin = new Padding(0, 5, 0, 0);
            this.labelInputs.Name = "labelInputs";
            this.labelInputs.Text = "Input:";
            this.labelInputs.TabIndex = 0;
            // 
            // tpInput1
            // 
            this.tpInput1.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput1.Margin = new Padding(3, 0, 0, 0);
            this.tpInput1.Name = "tpInput1";
            this.tpInput1.Size = new Size(205, 22);
            this.tpInput1.TabIndex = 1;
            // 
            // tpInput2
            // 
            this.tpInput2.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput2.Margin = new Padding(3, 0, 0, 0);
            this.tpInput2.Name = "tpInput2";
            this.tpInput2.Size = new Size(205, 22);
            this.tpInput2.TabIndex = 2;
            // 
            // tpInput3
            // 
            this.tpInput3.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput3.Margin = new Padding(3, 0, 0, 0);
            this.tpInput3.Name = "tpInput3";
            this.tpInput3.Size = new Size(205, 22);
            this.tpInput3.TabIndex = 3;
            // 
            // tpInput4
            // 
            this.tpInput4.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput4.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput4.Margin = new Padding(3, 0, 0, 0);
            this.tpInput4.Name = "tpInput4";
            this.tpInput4.Size = new Size(205, 22);
            this.tpInput4.TabIndex = 4;
            // 
            // tpInput5
            // 
            this.tpInput5.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput5.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput5.Margin = new Padding(3, 0, 0, 0);
            this.tpInput5.Name = "tpInput5";
            this.tpInput5.Size = new Size(205, 22);
            this.tpInput5.TabIndex = 5;
            // 
            // tpInput6
            // 
            this.tpInput6.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput6.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput6.Margin = new Padding(3, 0, 0, 0);
            this.tpInput6.Name = "tpInput6";
            this.tpInput6.Size = new Size(205, 22);
            this.tpInput6.TabIndex = 6;
            // 
            // tpInput7
            // 
            this.tpInput7.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput7.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput7.Margin = new Padding(3, 0, 0, 0);
            this.tpInput7.Name = "tpInput7";
            this.tpInput7.Size = new Size(205, 22);
            this.tpInput7.TabIndex = 7;
            // 
            // tpInput8
            // 
            this.tpInput8.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput8.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput8.Margin = new Padding(3, 0, 0, 0);
            this.tpInput8.Name = "tpInput8";
            this.tpInput8.Size = new Size(205, 22);
            this.tpInput8.TabIndex = 8;
            // 
            // tpInput9
            // 
            this.tpInput9.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput9.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput9.Margin = new Padding(3, 0, 0, 0);
            this.tpInput9.Name = "tpInput9";
            this.tpInput9.Size = new Size(205, 22);
            this.tpInput9.TabIndex = 9;
            // 
            // tpInput10
            // 
            this.tpInput10.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput10.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput10.Margin = new Padding(3, 0, 0, 0);
            this.tpInput10.Name = "tpInput10";
            this.tpInput10.Size = new Size(205, 22);
            this.tpInput10.TabIndex = 10;
            // 
            // tpInput11
            // 
            this.tpInput11.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput11.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput11.Margin = new Padding(3, 0, 0, 0);
            this.tpInput11.Name = "tpInput11";
            this.tpInput11.Size = new Size(205, 22);
            this.tpInput11.TabIndex = 11;
            // 
            // tpInput12
            // 
            this.tpInput12.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput12.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput12.Margin = new Padding(3, 0, 0, 0);
            this.tpInput12.Name = "tpInput12";
            this.tpInput12.Size = new Size(205, 22);
            this.tpInput12.TabIndex = 12;
            // 
            // tpInput13
            // 
            this.tpInput13.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput13.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput13.Margin = new Padding(3, 0, 0, 0);
            this.tpInput13.Name = "tpInput13";
            this.tpInput13.Size = new Size(205, 22);
            this.tpInput13.TabIndex = 13;
            // 
            // tpInput14
            // 
            this.tpInput14.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput14.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput14.Margin = new Padding(3, 0, 0, 0);
            this.tpInput14.Name = "tpInput14";
            this.tpInput14.Size = new Size(205, 22);
            this.tpInput14.TabIndex = 14;
            // 
            // tpInput15
            // 
            this.tpInput15.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput15.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput15.Margin = new Padding(3, 0, 0, 0);
            this.tpInput15.Name = "tpInput15";
            this.tpInput15.Size = new Size(205, 22);
            this.tpInput15.TabIndex = 15;
            // 
            // tpInput16
            // 
            this.tpInput16.BackColor = Color.FromArgb(120, 120, 120);
            this.tpInput16.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpInput16.Margin = new Padding(3, 0, 0, 0);
            this.tpInput16.Name = "tpInput16";
            this.tpInput16.Size = new Size(205, 22);
            this.tpInput16.TabIndex = 16;
            // 
            // flowOutputs
            // 
            this.flowOutputs.AutoSize = true;
            this.flowOutputs.Controls.Add(this.labelMaximum);
            this.flowOutputs.Controls.Add(this.tpMaximum);
            this.flowOutputs.Controls.Add(this.labelMinimum);
            this.flowOutputs.Controls.Add(this.tpMinimum);
            this.flowOutputs.Controls.Add(this.flowMultipleOutputs);
            this.flowOutputs.FlowDirection = FlowDirection.TopDown;
            this.flowOutputs.Margin = new Padding(10, 0, 0, 0);
            this.flowOutputs.Name = "flowOutputs";
            this.flowOutputs.WrapContents = false;
            this.flowOutputs.TabIndex = 1;
            // 
            // labelMaximum
            // 
            this.labelMaximum.AutoSize = true;
            this.labelMaximum.ForeColor = Color.White;
            this.labelMaximum.Margin = new Padding(0, 5, 0, 0);
            this.labelMaximum.Name = "labelMaximum";
            this.labelMaximum.Text = "Maximum:";
            this.labelMaximum.TabIndex = 0;
            // 
            // tpMaximum
            // 
            this.tpMaximum.BackColor = Color.FromArgb(120, 120, 120);
            this.tpMaximum.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpMaximum.Margin = new Padding(3, 0, 0, 0);
            this.tpMaximum.Name = "tpMaximum";
            this.tpMaximum.Size = new Size(205, 22);
            this.tpMaximum.TabIndex = 1;
            // 
            // labelMinimum
            // 
            this.labelMinimum.AutoSize = true;
            this.labelMinimum.ForeColor = Color.White;
            this.labelMinimum.Margin = new Padding(0, 5, 0, 0);
            this.labelMinimum.Name = "labelMinimum";
            this.labelMinimum.Text = "Minimum:";
            this.labelMinimum.TabIndex = 2;
            // 
            // tpMinimum
            // 
            this.tpMinimum.BackColor = Color.FromArgb(120, 120, 120);
            this.tpMinimum.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpMinimum.Margin = new Padding(3, 0, 0, 0);
            this.tpMinimum.Name = "tpMinimum";
            this.tpMinimum.Size = new Size(205, 22);
            this.tpMinimum.TabIndex = 3;
            // 
            // flowMultipleOutputs
            // 
            this.flowMultipleOutputs.AutoSize = true;
            this.flowMultipleOutputs.Controls.Add(this.labelMedian);
            this.flowMultipleOutputs.Controls.Add(this.tpMedian);
            this.flowMultipleOutputs.Controls.Add(this.labelAverage);
            this.flowMultipleOutputs.Controls.Add(this.tpAverage);
            this.flowMultipleOutputs.FlowDirection = FlowDirection.TopDown;
            this.flowMultipleOutputs.Margin = new Padding(0);
            this.flowMultipleOutputs.Name = "flowMultipleOutputs";
            this.flowMultipleOutputs.TabIndex = 4;
            // 
            // labelMedian
            // 
            this.labelMedian.AutoSize = true;
            this.labelMedian.ForeColor = Color.White;
            this.labelMedian.Margin = new Padding(0, 5, 0, 0);
            this.labelMedian.Name = "labelMedian";
            this.labelMedian.Text = "Median:";
            this.labelMedian.TabIndex = 0;
            // 
            // tpMedian
            // 
            this.tpMedian.BackColor = Color.FromArgb(120, 120, 120);
            this.tpMedian.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpMedian.Margin = new Padding(3, 0, 0, 0);
            this.tpMedian.Name = "tpMedian";
            this.tpMedian.Size = new Size(205, 22);
            this.tpMedian.TabIndex = 1;
            // 
            // labelAverage
            // 
            this.labelAverage.AutoSize = true;
            this.labelAverage.ForeColor = Color.White;
            this.labelAverage.Margin = new Padding(0, 5, 0, 0);
            this.labelAverage.Name = "labelAverage";
            this.labelAverage.Text = "Average:";
            this.labelAverage.TabIndex = 2;
            // 
            // tpAverage
            // 
            this.tpAverage.BackColor = Color.FromArgb(120, 120, 120);
            this.tpAverage.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpAverage.Margin = new Padding(3, 0, 0, 0);
            this.tpAverage.Name = "tpAverage";
            this.tpAverage.Size = new Size(205, 22);
            this.tpAverage.TabIndex = 3;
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
            // Statistics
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
            this.Name = "Statistics";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Statistics";
            this.Paint += new PaintEventHandler(this.Statistics_Paint);
            this.flowMain.ResumeLayout(false);
            this.flowMain.PerformLayout();
            this.flowType.ResumeLayout(false);
            this.flowType.PerformLayout();
            this.flowColumns.ResumeLayout(false);
            this.flowColumns.PerformLayout();
            this.flowInputs.ResumeLayout(false);
            this.flowInputs.PerformLayout();
            this.flowOutputs.ResumeLayout(false);
            this.flowOutputs.PerformLayout();
            this.flowMultipleOutputs.ResumeLayout(false);
            this.flowMultipleOutputs.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
