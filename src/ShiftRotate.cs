/*
 * A Windows Forms dialog edits one shift/rotate cell: it reads the cell's shiftRotateData, lets
 * the user choose Shift or Rotate, left or right, and three tags (input bit, bit count, output),
 * and writes them back only when OK passes tag validation. While the dialog is open, edits go to
 * localSRData and dictTagsLocal rather than to the cell, so Cancel or Escape just closes without
 * touching parentShiftRotateData or committing the dictionary. On OK, okFunction moves the tag
 * elements, sign-bit flag, type and direction into the parent data and commits the local
 * dictionary to the parent form. It then sets the cell's width override from a table and its
 * height override from a trial draw. The Exclude Sign Bit checkbox is shown only while the output
 * tag names an i16 or i32 connection in the local dictionary, and that visibility also decides
 * what is saved and how wide the cell becomes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Renrorio
{
    public class ShiftRotate : Form
    {
        #region global variables
        /// <summary>
        /// These three initial values are replaced in the constructor by the
        /// shiftRotateData.getVT... results, which are then passed to the matching tag pickers'
        /// initialData.
        /// </summary>
        ValidTypes vtInputBit = new ValidTypes();
        ValidTypes vtBitsToShift = new ValidTypes();
        ValidTypes vtOutput = new ValidTypes();

        /// <summary>
        /// Working tag dictionary: the tag pickers and updateCBVisiableStatus read it, and
        /// okFunction commits it to form2Parent.dictTagsSoftwareLocal.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Holds the type and direction while the user toggles the panels and radio buttons;
        /// okFunction copies them to parentShiftRotateData only on OK.
        /// </summary>
        shiftRotateData localSRData = new shiftRotateData();

        cell parentCell;
        /// <summary>
        /// The cell's own specific data, assigned only in okFunction, so any exit other than OK
        /// leaves it as it was.
        /// </summary>
        shiftRotateData parentShiftRotateData;
        Form2 form2Parent;
        #endregion
        public ShiftRotate(cell inputCell, Form2 inputForm2)
        {
            #region setup connection parameters
            // Replaces the field initializer's dictionary before any picker is set up, because
            // initialData and Element.getText below both take dictTagsLocal.
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            form2Parent = inputForm2;
            #endregion

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            #region pair up data
            parentCell = inputCell;
            // The cast throws InvalidCastException if the cell's specific object is not a
            // shiftRotateData, so this form only opens on shift/rotate cells.
            parentShiftRotateData = (shiftRotateData)inputCell.specific;
            localSRData = shiftRotateData.transferSRDataOnly((shiftRotateData)inputCell.specific);
            #endregion

            #region setup flicker less painting
            // Double buffering with all painting done in WM_PAINT keeps the fade drawn by
            // ShiftRotate_Paint from flickering on resize or repaint.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
            #endregion

            #region create validType objects
            vtInputBit = shiftRotateData.getVTInputBit();
            vtBitsToShift = shiftRotateData.getVTBitsToShift();
            vtOutput = shiftRotateData.getVTOutput();
            #endregion

            #region transparent panels
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Transparent backgrounds let the painted fade show behind the toggle panels and
            // spacer layouts instead of a flat fill.
            panelShift.BackColor = Color.Transparent;
            panelRotate.BackColor = Color.Transparent;
            flowLayoutPanel4.BackColor = Color.Transparent;
            flowLayoutPanel5.BackColor = Color.Transparent;
            flowLayoutPanel6.BackColor = Color.Transparent;
            flowLayoutPanel9.BackColor = Color.Transparent;
            #endregion

            #region Data Loads
            // Each picker starts with the parent element's text as resolved by Element.getText
            // against the local dictionary; the third argument is bIsProject OR bIsEmbeddedSub,
            // with both sides evaluated.
            tpInputBit.initialData(dictTagsLocal, vtInputBit, form2Parent.bIsProject | form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule, Element.getText(parentShiftRotateData.eInputBit, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpOutput.initialData(dictTagsLocal, vtOutput, form2Parent.bIsProject | form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule, Element.getText(parentShiftRotateData.eOutput, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpBitsToShift.initialData(dictTagsLocal, vtBitsToShift, form2Parent.bIsProject | form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule, Element.getText(parentShiftRotateData.eNumberOfBits, true, dictTagsLocal), false, form2Parent.myParentForm);
            #endregion

            #region delegates
            // The OK, Cancel and Help buttons of the custom strip raise these delegates; OK is the
            // only path that writes to the cell.
            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            tpBitsToShift.eventUpdateTag += new delegateUpdateTag(tpBitsToShift_eventUpdateTag);
            tpInputBit.eventUpdateTag += new delegateUpdateTag(tpInputBit_eventUpdateTag);
            tpOutput.eventUpdateTag += new delegateUpdateTag(tpOutput_eventUpdateTag);
            // Both a finished tag update and any text change on tpOutput rerun
            // updateCBVisiableStatus, so the checkbox follows the output tag while the user types.
            tpOutput.eventTextAltered += new delegateTextAltered(tpOutput_eventTextAltered);
            #endregion

            #region loading data
            // Must be on for tpOutput to raise eventTextAltered, which the handler wired above
            // depends on.
            tpOutput.bThrowTextAlteredEvents = true;
            // Checking rbLeft or rbRight here fires their CheckedChanged handlers, which write the
            // direction back into localSRData and call mainImageChange, so the example image
            // matches the loaded data.
            SetInitialData();
            // Run once after loading so the checkbox reflects the output tag the dialog opened
            // with.
            updateCBVisiableStatus();
            #endregion

            this.ActiveControl = tpInputBit;
        }

        /// <summary>
        /// Escape is caught before normal key handling and treated as Cancel; returning true marks
        /// the key as handled so the base class does not process it too.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                okCancelHelp1_clickCancel();
                return true;
            }

            // Call the base class
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region update checkbox visible status
        void tpOutput_eventTextAltered(string sInput, tagPicker inputTP)
        {
            updateCBVisiableStatus();
        }
        void tpOutput_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            updateCBVisiableStatus();
        }
        /// <summary>
        /// Visible only when the output text is a key of the local dictionary whose connection type
        /// is _i16 or _i32; for example a tag of type _i16 shows it, while an unknown name or any
        /// other type hides it.
        /// </summary>
        void updateCBVisiableStatus()
        {
            if (dictTagsLocal.dict.ContainsKey(tpOutput.cb.Text))
            {
                dataTypes type = dictTagsLocal.GetConn(tpOutput.cb.Text).dataType;

                if (type == dataTypes._i16 || type == dataTypes._i32)
                {
                    cbExcludeSignBit.Visible = true;
                }
                else
                {
                    cbExcludeSignBit.Visible = false;
                }
            }
            else
            {
                cbExcludeSignBit.Visible = false;
            }
        }
        #endregion

        void tpInputBit_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            
        }
        void tpBitsToShift_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            
        }

        #region okcance helps

        /// <summary>
        /// All three tags must pass; the two leading calls make sure getTagValid runs on the
        /// bit-count and output pickers even when the &amp;&amp; chain stops early at the input
        /// bit.
        /// </summary>
        void okCancelHelp1_clickOK()
        {
            tpBitsToShift.getTagValid();
            tpOutput.getTagValid();

            if (tpInputBit.getTagValid() && tpBitsToShift.getTagValid() && tpOutput.getTagValid())
            {
                okFunction();
            }
        }
        void okFunction()
        {
            // Tells the parent Form2 the dialog was accepted.
            form2Parent.bPopupOK = true;
            parentShiftRotateData.eInputBit = Element.transferTagPickerDataToElement(tpInputBit.myTPData);
            parentShiftRotateData.eOutput = Element.transferTagPickerDataToElement(tpOutput.myTPData);
            parentShiftRotateData.eNumberOfBits = Element.transferTagPickerDataToElement(tpBitsToShift.myTPData);
            // A hidden checkbox forces false, so a tick left over from an earlier i16/i32 output
            // is not saved for another type.
            if (cbExcludeSignBit.Visible == true)
            {
                parentShiftRotateData.bExcludeSignBit = cbExcludeSignBit.Checked;
            }
            else
            {
                parentShiftRotateData.bExcludeSignBit = false;
            }


            // Width override per type and layout: Shift is 7 in a FlowChart and 2 otherwise;
            // Rotate in a FlowChart is 5 with the sign-bit checkbox visible and 3 without, and
            // outside a FlowChart 2 or 1.
            switch (localSRData.mySRType)
            {
                case shiftRotateData.ShiftRotateType.Shift:
                    parentShiftRotateData.mySRType = shiftRotateData.ShiftRotateType.Shift;
                    if (form2Parent.myType == Form2.ProjectType.FlowChart)
                    {
                        parentCell.iCellsWideOverride = 7;
                    }
                    else
                    {
                        parentCell.iCellsWideOverride = 2;
                    }
                    break;
                case shiftRotateData.ShiftRotateType.Rotate:
                    parentShiftRotateData.mySRType = shiftRotateData.ShiftRotateType.Rotate;
                    if (form2Parent.myType == Form2.ProjectType.FlowChart)
                    {
                        if (cbExcludeSignBit.Visible == true)
                        {
                            parentCell.iCellsWideOverride = 5;
                        }
                        else
                        {
                            parentCell.iCellsWideOverride = 3; 
                        }
                    }
                    else
                    {
                        if (cbExcludeSignBit.Visible == true)
                        {
                            parentCell.iCellsWideOverride = 2;
                        }
                        else
                        {
                            parentCell.iCellsWideOverride = 1;
                        }
                    }
                    break;
                default:
                    break;
            }
            // Any state other than rbLeft checked, including neither button checked, saves Right.
            if (rbLeft.Checked)
            {
                parentShiftRotateData.myDirection = shiftRotateData.Direction.Left;
            }
            else
            {
                parentShiftRotateData.myDirection = shiftRotateData.Direction.Right;
            }


            // Commits the tag changes made through the pickers to the parent form's dictionary,
            // passing bIsProject through.
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            #region determine new height
            // The height is found by running the shift/rotate detail drawing on a temporary
            // drawingCell wrapping parentCell, so it must come after the type, direction and width
            // written above; the graphics object is disposed once the value is returned.
            drawingCell tempDC = new drawingCell();
            tempDC.myCell = parentCell;
            Graphics g = this.CreateGraphics();
            System.Collections.ArrayList arr = new System.Collections.ArrayList();
            parentCell.iCellHeightOverride = drawingMain.drawDetailsShiftRotate(tempDC, dictTagsLocal, g, arr, Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
            g.Dispose();
            #endregion

            this.Close();
        }
        void okCancelHelp1_clickHelp()
        {
            // Opens the help page through Process.Start, which hands the address to the system's
            // default handler.
            Process.Start("http://vendor.example/shift_rotate/");
        }
        void okCancelHelp1_clickCancel()
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// Applies the loaded type, direction and sign-bit flag to the controls; it uses the
        /// selected-state image only for the chosen type's panel, and the other panel keeps its
        /// designer image.
        /// </summary>
        void SetInitialData()
        {
            switch (localSRData.mySRType)
            {
                case shiftRotateData.ShiftRotateType.Shift:
                    panelShift.BackgroundImage = Renrorio.Properties.Resources.shift4;
                    break;
                case shiftRotateData.ShiftRotateType.Rotate:
                    panelRotate.BackgroundImage = Renrorio.Properties.Resources.rotate4;
                    // Rotate mode hides the input-bit picker and its label; panelShift_MouseUp
                    // shows them again.
                    tpInputBit.Visible = false;
                    labelInputBit.Visible = false;
                    break;
                default:
                    break;
            }

            // A direction matching neither case leaves both radio buttons as the designer set
            // them, and then mainImageChange is not triggered here.
            switch (localSRData.myDirection)
            {
                case shiftRotateData.Direction.Left:
                    rbLeft.Checked = true;
                    break;
                case shiftRotateData.Direction.Right:
                    rbRight.Checked = true;
                    break;
                default:
                    break;
            }

            // Only ever sets the tick; the designer leaves the checkbox unchecked, so a false flag
            // needs no action.
            if (parentShiftRotateData.bExcludeSignBit == true)
            {
                cbExcludeSignBit.Checked = true;
            }
        }

        #region maniputating Shift and Rotate Panels
        /// <summary>
        /// Across these handlers image 1 is idle, 2 hover, 3 pressed and 4 selected; the selected
        /// panel is skipped so it keeps image 4 under the mouse.
        /// </summary>
        void panelShift_MouseEnter(object sender, EventArgs e)
        {
            if (localSRData.mySRType != shiftRotateData.ShiftRotateType.Shift)
            {
                panelShift.BackgroundImage = Renrorio.Properties.Resources.shift2;
            }
        }
        void panelShift_MouseLeave(object sender, EventArgs e)
        {
            if (localSRData.mySRType != shiftRotateData.ShiftRotateType.Shift)
            {
                panelShift.BackgroundImage = Renrorio.Properties.Resources.shift1;
            }
        }
        void panelShift_MouseDown(object sender, MouseEventArgs e)
        {
            if (localSRData.mySRType != shiftRotateData.ShiftRotateType.Shift)
            {
                panelShift.BackgroundImage = Renrorio.Properties.Resources.shift3;
            }
        }
        void panelShift_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp reaches the panel even when the button is released elsewhere, so the bounds
            // test makes a press that ends outside, for example at X = -5, do nothing.
            if (e.X >= 0 && e.X <= panelShift.Width && e.Y >= 0 && e.Y <= panelShift.Height)  //mouse up within button?
            {
                tpInputBit.Visible = true;
                labelInputBit.Visible = true;
                localSRData.mySRType = shiftRotateData.ShiftRotateType.Shift;
                panelShift.BackgroundImage = Renrorio.Properties.Resources.shift4;
                panelRotate.BackgroundImage = Renrorio.Properties.Resources.rotate1;
                // The bit-count label follows the mode, replacing the designer's combined
                // Shift/Rotate text.
                labelBitsToShift.Text = "Number of Bits to Shift";
                // Refreshes the example picture for the new type with the current direction.
                mainImageChange();
            }
        }
        void panelRotate_MouseEnter(object sender, EventArgs e)
        {
            if (localSRData.mySRType != shiftRotateData.ShiftRotateType.Rotate)
            {
                panelRotate.BackgroundImage = Renrorio.Properties.Resources.rotate2;
            }
        }
        void panelRotate_MouseLeave(object sender, EventArgs e)
        {
            if (localSRData.mySRType != shiftRotateData.ShiftRotateType.Rotate)
            {
                panelRotate.BackgroundImage = Renrorio.Properties.Resources.rotate1;
            }
        }
        void panelRotate_MouseDown(object sender, MouseEventArgs e)
        {
            if (localSRData.mySRType != shiftRotateData.ShiftRotateType.Rotate)
            {
                panelRotate.BackgroundImage = Renrorio.Properties.Resources.rotate3;
            }
        }
        void panelRotate_MouseUp(object sender, MouseEventArgs e)
        {
            // Same inside-the-panel check as for Shift; a release outside leaves the mode
            // unchanged.
            if (e.X >= 0 && e.X <= panelRotate.Width && e.Y >= 0 && e.Y <= panelRotate.Height)  //mouse up within button?
            {
                tpInputBit.Visible = false;
                labelInputBit.Visible = false;
                localSRData.mySRType = shiftRotateData.ShiftRotateType.Rotate;
                panelShift.BackgroundImage = Renrorio.Properties.Resources.shift1;
                panelRotate.BackgroundImage = Renrorio.Properties.Resources.rotate4;
                labelBitsToShift.Text = "Number of Bits to Rotate";
                mainImageChange();
            }
        }
        /// <summary>
        /// Picks one of four example images from type and direction, returning once set; any other
        /// combination leaves the current image in place.
        /// </summary>
        void mainImageChange()
        {   //hate doing too much image modification but its far easier this way
            if (localSRData.mySRType == shiftRotateData.ShiftRotateType.Shift)
            {
                if (localSRData.myDirection == shiftRotateData.Direction.Left)
                {
                    panelExample.BackgroundImage = Renrorio.Properties.Resources.shiftLeft;
                    return;
                }
                else if (localSRData.myDirection == shiftRotateData.Direction.Right)
                {
                    panelExample.BackgroundImage = Renrorio.Properties.Resources.shiftRight;
                    return;
                }
            }
            else if (localSRData.mySRType == shiftRotateData.ShiftRotateType.Rotate)
            {
                if (localSRData.myDirection == shiftRotateData.Direction.Left)
                {
                    panelExample.BackgroundImage = Renrorio.Properties.Resources.rotateLeft;
                    return;
                }
                else if (localSRData.myDirection == shiftRotateData.Direction.Right)
                {
                    panelExample.BackgroundImage = Renrorio.Properties.Resources.rotateRight;
                    return;
                }
            }
        }
        /// <summary>
        /// CheckedChanged fires on both the button that loses and the one that gains the check, so
        /// only the newly checked side updates the direction.
        /// </summary>
        void rbLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (rbLeft.Checked == true)
            {
                localSRData.myDirection = shiftRotateData.Direction.Left;
                mainImageChange();
            }
        }
        void rbRight_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRight.Checked == true)
            {
                localSRData.myDirection = shiftRotateData.Direction.Right;
                mainImageChange();
            }
        }

        #endregion
        private void okCancelHelp1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws the fade over the whole client area each time the form paints.
        /// </summary>
        private void ShiftRotate_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container for components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is built from nested top-down FlowLayoutPanels; several of them, such as
        /// flowLayoutPanel5, 8, 9 and 10, hold no controls and act only as fixed-size gaps between
        /// the real controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShiftRotate));
            this.panelExample = new System.Windows.Forms.Panel();
            this.labelInputBit = new System.Windows.Forms.Label();
            this.labelOutput = new System.Windows.Forms.Label();
            this.rbRight = new System.Windows.Forms.RadioButton();
            this.rbLeft = new System.Windows.Forms.RadioButton();
            this.labelBitsToShift = new System.Windows.Forms.Label();
            this.cbExcludeSignBit = new System.Windows.Forms.CheckBox();
            this.panelShift = new System.Windows.Forms.Panel();
            this.panelRotate = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpBitsToShift = new tagPicker();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpInputBit = new tagPicker();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpOutput = new tagPicker();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExample
            // 
            this.panelExample.BackgroundImage = Renrorio.Properties.Resources.shiftLeft;
            this.panelExample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelExample.Location = new System.Drawing.Point(0, 94);
            this.panelExample.Margin = new System.Windows.Forms.Padding(0);
            this.panelExample.Name = "panelExample";
            this.panelExample.Size = new System.Drawing.Size(456, 106);
            this.panelExample.TabIndex = 35;
            // 
            // labelInputBit
            // 
            this.labelInputBit.AutoSize = true;
            this.labelInputBit.ForeColor = System.Drawing.Color.White;
            this.labelInputBit.Location = new System.Drawing.Point(0, 0);
            this.labelInputBit.Margin = new System.Windows.Forms.Padding(0);
            this.labelInputBit.Name = "labelInputBit";
            this.labelInputBit.Size = new System.Drawing.Size(55, 14);
            this.labelInputBit.TabIndex = 43;
            this.labelInputBit.Text = "Input Bit";
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.ForeColor = System.Drawing.Color.White;
            this.labelOutput.Location = new System.Drawing.Point(0, 0);
            this.labelOutput.Margin = new System.Windows.Forms.Padding(0);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(47, 14);
            this.labelOutput.TabIndex = 42;
            this.labelOutput.Text = "Output";
            // 
            // rbRight
            // 
            this.rbRight.AutoSize = true;
            this.rbRight.ForeColor = System.Drawing.Color.White;
            this.rbRight.Location = new System.Drawing.Point(0, 66);
            this.rbRight.Margin = new System.Windows.Forms.Padding(0);
            this.rbRight.Name = "rbRight";
            this.rbRight.Size = new System.Drawing.Size(50, 18);
            this.rbRight.TabIndex = 3;
            this.rbRight.TabStop = true;
            this.rbRight.Text = "right";
            this.rbRight.UseVisualStyleBackColor = true;
            this.rbRight.CheckedChanged += new System.EventHandler(this.rbRight_CheckedChanged);
            // 
            // rbLeft
            // 
            this.rbLeft.AutoSize = true;
            this.rbLeft.ForeColor = System.Drawing.Color.White;
            this.rbLeft.Location = new System.Drawing.Point(0, 48);
            this.rbLeft.Margin = new System.Windows.Forms.Padding(0);
            this.rbLeft.Name = "rbLeft";
            this.rbLeft.Size = new System.Drawing.Size(43, 18);
            this.rbLeft.TabIndex = 2;
            this.rbLeft.TabStop = true;
            this.rbLeft.Text = "left";
            this.rbLeft.UseVisualStyleBackColor = true;
            this.rbLeft.CheckedChanged += new System.EventHandler(this.rbLeft_CheckedChanged);
            // 
            // labelBitsToShift
            // 
            this.labelBitsToShift.AutoSize = true;
            this.labelBitsToShift.ForeColor = System.Drawing.Color.White;
            this.labelBitsToShift.Location = new System.Drawing.Point(0, 0);
            this.labelBitsToShift.Margin = new System.Windows.Forms.Padding(0);
            this.labelBitsToShift.Name = "labelBitsToShift";
            this.labelBitsToShift.Size = new System.Drawing.Size(175, 14);
            this.labelBitsToShift.TabIndex = 256;
            this.labelBitsToShift.Text = "Number of Bits to Shift/Rotate";
            // 
            // cbExcludeSignBit
            // 
            this.cbExcludeSignBit.AutoSize = true;
            this.cbExcludeSignBit.ForeColor = System.Drawing.Color.White;
            this.cbExcludeSignBit.Location = new System.Drawing.Point(3, 81);
            this.cbExcludeSignBit.Name = "cbExcludeSignBit";
            this.cbExcludeSignBit.Size = new System.Drawing.Size(113, 18);
            this.cbExcludeSignBit.TabIndex = 5;
            this.cbExcludeSignBit.Text = "Exclude Sign Bit";
            this.cbExcludeSignBit.UseVisualStyleBackColor = true;
            // 
            // panelShift
            // 
            this.panelShift.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelShift.BackgroundImage")));
            this.panelShift.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelShift.Location = new System.Drawing.Point(0, 0);
            this.panelShift.Margin = new System.Windows.Forms.Padding(0);
            this.panelShift.Name = "panelShift";
            this.panelShift.Size = new System.Drawing.Size(220, 38);
            this.panelShift.TabIndex = 0;
            this.panelShift.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelShift_MouseDown);
            this.panelShift.MouseEnter += new System.EventHandler(this.panelShift_MouseEnter);
            this.panelShift.MouseLeave += new System.EventHandler(this.panelShift_MouseLeave);
            this.panelShift.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelShift_MouseUp);
            // 
            // panelRotate
            // 
            this.panelRotate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelRotate.BackgroundImage")));
            this.panelRotate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelRotate.Location = new System.Drawing.Point(236, 0);
            this.panelRotate.Margin = new System.Windows.Forms.Padding(0);
            this.panelRotate.Name = "panelRotate";
            this.panelRotate.Size = new System.Drawing.Size(220, 38);
            this.panelRotate.TabIndex = 1;
            this.panelRotate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelRotate_MouseDown);
            this.panelRotate.MouseEnter += new System.EventHandler(this.panelRotate_MouseEnter);
            this.panelRotate.MouseLeave += new System.EventHandler(this.panelRotate_MouseLeave);
            this.panelRotate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelRotate_MouseUp);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labelBitsToShift);
            this.flowLayoutPanel1.Controls.Add(this.tpBitsToShift);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 67);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(211, 47);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // tpBitsToShift
            // 
            this.tpBitsToShift.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpBitsToShift.Location = new System.Drawing.Point(3, 16);
            this.tpBitsToShift.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.tpBitsToShift.Name = "tpBitsToShift";
            this.tpBitsToShift.Size = new System.Drawing.Size(208, 22);
            this.tpBitsToShift.TabIndex = 255;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.labelInputBit);
            this.flowLayoutPanel2.Controls.Add(this.tpInputBit);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(211, 47);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // tpInputBit
            // 
            this.tpInputBit.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpInputBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpInputBit.Location = new System.Drawing.Point(3, 16);
            this.tpInputBit.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.tpInputBit.Name = "tpInputBit";
            this.tpInputBit.Size = new System.Drawing.Size(208, 22);
            this.tpInputBit.TabIndex = 2;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.labelOutput);
            this.flowLayoutPanel3.Controls.Add(this.tpOutput);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(215, 47);
            this.flowLayoutPanel3.TabIndex = 4;
            // 
            // tpOutput
            // 
            this.tpOutput.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.tpOutput.Location = new System.Drawing.Point(3, 16);
            this.tpOutput.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.tpOutput.Name = "tpOutput";
            this.tpOutput.Size = new System.Drawing.Size(208, 22);
            this.tpOutput.TabIndex = 40;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.panelShift);
            this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel4.Controls.Add(this.panelRotate);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(456, 38);
            this.flowLayoutPanel4.TabIndex = 261;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Location = new System.Drawing.Point(220, 0);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(16, 38);
            this.flowLayoutPanel5.TabIndex = 262;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanel6.Controls.Add(this.rbLeft);
            this.flowLayoutPanel6.Controls.Add(this.rbRight);
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel16);
            this.flowLayoutPanel6.Controls.Add(this.panelExample);
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel15);
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel13);
            this.flowLayoutPanel6.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(9, 9);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(462, 367);
            this.flowLayoutPanel6.TabIndex = 262;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel9.Location = new System.Drawing.Point(0, 38);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(456, 10);
            this.flowLayoutPanel9.TabIndex = 269;
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel16.Location = new System.Drawing.Point(0, 84);
            this.flowLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.Size = new System.Drawing.Size(456, 10);
            this.flowLayoutPanel16.TabIndex = 270;
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel15.Location = new System.Drawing.Point(0, 200);
            this.flowLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(456, 10);
            this.flowLayoutPanel15.TabIndex = 268;
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.Controls.Add(this.flowLayoutPanel7);
            this.flowLayoutPanel13.Controls.Add(this.flowLayoutPanel14);
            this.flowLayoutPanel13.Controls.Add(this.flowLayoutPanel11);
            this.flowLayoutPanel13.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel13.Location = new System.Drawing.Point(0, 210);
            this.flowLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Size = new System.Drawing.Size(460, 143);
            this.flowLayoutPanel13.TabIndex = 267;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel10);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel7.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(211, 129);
            this.flowLayoutPanel7.TabIndex = 263;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(0, 47);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(211, 10);
            this.flowLayoutPanel8.TabIndex = 264;
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel10.Location = new System.Drawing.Point(0, 57);
            this.flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Size = new System.Drawing.Size(211, 10);
            this.flowLayoutPanel10.TabIndex = 265;
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel14.Location = new System.Drawing.Point(211, 0);
            this.flowLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.Size = new System.Drawing.Size(29, 129);
            this.flowLayoutPanel14.TabIndex = 264;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel11.Controls.Add(this.flowLayoutPanel12);
            this.flowLayoutPanel11.Controls.Add(this.cbExcludeSignBit);
            this.flowLayoutPanel11.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel11.Location = new System.Drawing.Point(240, 0);
            this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(215, 129);
            this.flowLayoutPanel11.TabIndex = 266;
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel12.Location = new System.Drawing.Point(0, 53);
            this.flowLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(211, 25);
            this.flowLayoutPanel12.TabIndex = 265;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 383);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(482, 30);
            this.okCancelHelp1.TabIndex = 34;
            this.okCancelHelp1.Load += new System.EventHandler(this.okCancelHelp1_Load);
            // 
            // ShiftRotate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.ClientSize = new System.Drawing.Size(482, 413);
            this.Controls.Add(this.flowLayoutPanel6);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ShiftRotate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ShiftRotate";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ShiftRotate_Paint);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Designer-created controls; the tag pickers and panels listed here are the ones the
        /// constructor and handlers above read and change.
        /// </summary>
        private OKCancelHelp okCancelHelp1;
        private System.Windows.Forms.Panel panelExample;
        private System.Windows.Forms.RadioButton rbLeft;
        private System.Windows.Forms.RadioButton rbRight;
        private System.Windows.Forms.Label labelInputBit;
        private System.Windows.Forms.Label labelOutput;
        private tagPicker tpInputBit;
        private tagPicker tpOutput;
        private System.Windows.Forms.Label labelBitsToShift;
        private tagPicker tpBitsToShift;
        private System.Windows.Forms.CheckBox cbExcludeSignBit;
        private System.Windows.Forms.Panel panelShift;
        private System.Windows.Forms.Panel panelRotate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;

        #endregion
    }
}
