/*
 * Edits a drum cell through working copies, so nothing reaches the caller's data until OK
 * succeeds. The constructor copies the cell's DrumData and the parent form's tag dictionary. It
 * then loads the 16 step pickers, the 16 output pickers, the four key pickers and the 16×16 dot
 * grid from the parent's DrumData. While the user edits, row and column validity are kept in
 * drumDataLocal, and any dot in an invalid row or column is cleared. drumDotTool1 draws from the
 * same lists this form changes. OK validates every picker, writes the lists back to the parent
 * DrumData, resizes the parent cell and commits the tag dictionary. Cancel or Escape just closes.
 * The public static helpers draw grid lines, gray bands, dots and step text from a cell width and
 * an origin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class Drum : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owning editor form: supplies the project flags, module and tag dictionary, and receives
        /// bPopupOK = true when OK commits.
        /// </summary>
        public Form2 form2Parent;
        public bool bAddressOK;

        /// <summary>
        /// The cell being edited; okFunction writes its size overrides, and its DrumData is
        /// drumDataParent.
        /// </summary>
        private cell cellParent;
        /// <summary>
        /// Each ValidTypes field is replaced in personalInitializeRoutine by the matching
        /// DrumData.getVT* result before any picker receives it.
        /// </summary>
        private ValidTypes vtCurrentStep = new ValidTypes();
        private ValidTypes vtTimerValue = new ValidTypes();
        private ValidTypes vtCompletionBit = new ValidTypes();
        private ValidTypes vtDrumDurationEvent = new ValidTypes();
        private ValidTypes vtDrumDurationTimer = new ValidTypes();
        private ValidTypes vtDrumOutput = new ValidTypes();
        private ValidTypes vtLoopCount = new ValidTypes();

        public System.Windows.Forms.ComboBox cbTimerUnit;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lTimerValue;
        public System.Windows.Forms.Label lTimerUnit;
        private OKCancelHelp okCancelHelp1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private tagPicker tpCompletionBit;
        private tagPicker tpCurrentStep;
        private tagPicker tpTimerValue;
        private tagPickerVertical tpOutput1;
        private tagPickerVertical tpOutput2;
        private tagPickerVertical tpOutput4;
        private tagPickerVertical tpOutput3;
        private tagPickerVertical tpOutput8;
        private tagPickerVertical tpOutput7;
        private tagPickerVertical tpOutput6;
        private tagPickerVertical tpOutput5;
        private tagPickerVertical tpOutput16;
        private tagPickerVertical tpOutput15;
        private tagPickerVertical tpOutput14;
        private tagPickerVertical tpOutput13;
        private tagPickerVertical tpOutput12;
        private tagPickerVertical tpOutput11;
        private tagPickerVertical tpOutput10;
        private tagPickerVertical tpOutput9;
        private tagPickerDrumHorizontal tpStep16;
        private tagPickerDrumHorizontal tpStep15;
        private tagPickerDrumHorizontal tpStep13;
        private tagPickerDrumHorizontal tpStep14;
        private tagPickerDrumHorizontal tpStep9;
        private tagPickerDrumHorizontal tpStep10;
        private tagPickerDrumHorizontal tpStep11;
        private tagPickerDrumHorizontal tpStep12;
        private tagPickerDrumHorizontal tpStep1;
        private tagPickerDrumHorizontal tpStep2;
        private tagPickerDrumHorizontal tpStep3;
        private tagPickerDrumHorizontal tpStep4;
        private tagPickerDrumHorizontal tpStep5;
        private tagPickerDrumHorizontal tpStep6;
        private tagPickerDrumHorizontal tpStep7;
        private tagPickerDrumHorizontal tpStep8;
        public System.Windows.Forms.Label labelOutputs;
        private tagPicker tpLoopCount;
        public System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rbRunContinuous;
        private System.Windows.Forms.RadioButton rbRunOnce;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel17;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel18;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel19;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel27;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel28;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel31;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel29;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel30;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel32;
        /// <summary>
        /// Working copy of the parent's software tag dictionary. Pickers resolve and add tags here,
        /// and connection.commitDictChanges merges it back only on a successful OK.
        /// </summary>
        private dictionaryConnections dictTagsLocal = new dictionaryConnections();
        private DrumDotTool drumDotTool1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel33;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel34;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel35;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel37;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel38;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel39;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel40;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel41;
        private System.Windows.Forms.Panel panel2;
        private FlowLayoutPanel flowLayoutPanel20;
        /// <summary>
        /// The four key pickers (completion bit, current step, timer value, loop count) that
        /// cell.validateFunction checks on OK.
        /// </summary>
        private System.Collections.ArrayList alTPsForValidation = new System.Collections.ArrayList();
        /// <summary>
        /// drumDataLocal takes the edits while the dialog is open. drumDataParent is the cell's own
        /// DrumData and is changed only inside okFunction.
        /// </summary>
        private DrumData drumDataLocal = new DrumData();
        private DrumData drumDataParent = new DrumData();
        /// <summary>
        /// Index order matters: alTPSteps[i] is step i+1 and alTPOutputs[j] is output j+1. That
        /// matches row i and column j of the DrumData lists.
        /// </summary>
        private System.Collections.ArrayList alTPSteps = new System.Collections.ArrayList();
        private System.Collections.ArrayList alTPOutputs = new System.Collections.ArrayList();
        private System.Drawing.Font fontAddresses = new Font("Tahoma", 15, FontStyle.Regular, GraphicsUnit.Pixel);
        static int iXOffset = 519;
        static int iYOffset = 193;
        static int iWidth = 26;

        /// <summary>
        /// The parent DrumData is kept by reference, while drumDataLocal comes from a data-only
        /// copy of the cell, so the parent stays untouched if the dialog is cancelled.
        /// </summary>
        public Drum(cell inputCell, Form2 inputForm2)
        {
            this.form2Parent = inputForm2;
            this.cellParent = inputCell;
            this.drumDataParent = (DrumData)inputCell.specific;

            cell cellLocal = cell.transferDataOnly(inputCell);
            this.drumDataLocal = (DrumData)cellLocal.specific;

            // The picker edits go to a copied dictionary so that Cancel leaves the project's tags
            // as they were.
            this.dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);

            // User painting with double buffering lets Drum_Paint draw the fade background without
            // flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // AutoScaleDimensions is set to 7×14 in InitializeComponent, so the factor is 7 / 8 =
            // 0.875. Each top-level control, and through Scale its children, is scaled by that
            // factor.
            float DPIScaling = this.AutoScaleDimensions.Width / 8;

            for (int x = 0; x < this.Controls.Count; x++)
            {
                this.Controls[x].Scale(DPIScaling, DPIScaling);
            }

            // Must run after InitializeComponent, since it wires events on designer-created
            // pickers. It also runs after scaling, so drumDotTool1 picks up the scaled step-picker
            // height.
            personalInitializeRoutine();

            // The dot grid is sized to span from the left edge of output 1 to the right edge of
            // output 16, and from the top of step 1 to the bottom of step 16. This lines its cells
            // up with the scaled pickers.
            int iWidthToRightmostButton = this.tpOutput16.Location.X + this.tpOutput16.Width - this.tpOutput1.Location.X;
            int iHeightToBottomButton = this.tpStep16.Location.Y + this.tpStep16.Height - this.tpStep1.Location.Y;
            System.Drawing.Size sizeDrum = new System.Drawing.Size(iWidthToRightmostButton, iHeightToBottomButton);
            this.drumDotTool1.Size = sizeDrum;
            // Window height equals the non-client height, plus the bottom of the main layout
            // panel, plus the docked OK/Cancel/Help bar. Width adds the panel's left offset on
            // both sides.
            this.Height = this.Height - this.ClientRectangle.Height + flowLayoutPanel32.Height + flowLayoutPanel32.Location.Y + okCancelHelp1.Height;
            this.Width = this.Width - this.ClientRectangle.Width + flowLayoutPanel32.Width + 2 * flowLayoutPanel32.Location.X;
            this.ActiveControl = tpCompletionBit;
        } //small constructor for Drum

        /// <summary>
        /// Intercepts Escape before child controls see it and routes it to the same close path as
        /// Cancel. Returning true marks the key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.okCancelHelp1_clickCancel();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets up all state after the designer has run. Order matters: arrays are filled before
        /// any indexed loop, handlers are wired before values are loaded, and the parent's grid is
        /// copied last so the dot tool sees the final lists.
        /// </summary>
        private void personalInitializeRoutine()
        {
            //set up transparent controls
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.labelOutputs.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel12.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel13.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel19.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel27.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel28.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel29.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel30.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel31.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel32.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel35.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel6.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel20.BackColor = System.Drawing.Color.Transparent;
            this.labelOutputs.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput1.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput2.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput3.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput4.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput5.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput6.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput7.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput8.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput9.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput10.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput11.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput12.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput13.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput14.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput15.BackColor = System.Drawing.Color.Transparent;
            this.tpOutput16.BackColor = System.Drawing.Color.Transparent;

            // Gives drumDataLocal its default 16-entry lists, which the loops below index from 0
            // to 15.
            DrumData.initializeDrumData(this.drumDataLocal);
            // Must precede the loops, which cast alTPSteps[x] and alTPOutputs[x] and would fail on
            // empty lists.
            placeTPsInArrayLists();
            // For each of the 16 steps and outputs this subscribes to update and text events and
            // marks the picker optional. It also seeds the step text and output element from
            // drumDataLocal.
            for (int x = 0; x < 16; x++)
            {
                ((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1.eventUpdateTag += new delegateUpdateTag(tagPickerStepUpdate);
                ((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1.eventTextAltered += new delegateTextAltered(tagPickerTextAltered);
                ((tagPickerVertical)alTPOutputs[x]).eventUpdateTag += new delegateUpdateTag(tagPickerStepUpdate);

                ((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1.setOptional(true, true);
                ((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1.bThrowTextAlteredEvents = true;
                ((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1.cb.Text = Element.getText((Element)drumDataLocal.alElementInputs[x], true, dictTagsLocal);
                ((tagPickerDrumHorizontal)alTPSteps[x]).eventEventDurationChange += new delegateEventDurationChange(Drum_eventEventDurationChange);
                ((tagPickerVertical)alTPOutputs[x]).elementTPV = (Element)drumDataLocal.alElementOutputs[x];
            }
            ((tagPickerDrumHorizontal)alTPSteps[0]).tagPicker1.setOptional(false, true);
            ((tagPickerVertical)alTPOutputs[0]).setOptional(false); //whether it's valid or not, and whether we're throwing events or not

            tpCompletionBit.eventUpdateTag += new delegateUpdateTag(this.tpCompletionBitUpdate);
            tpCurrentStep.eventUpdateTag += new delegateUpdateTag(this.tpCurrentStep_eventUpdateTag);
            tpTimerValue.eventUpdateTag += new delegateUpdateTag(this.tpTimerValue_eventUpdateTag);
            tpLoopCount.eventUpdateTag += new delegateUpdateTag(this.tpLoopCount_eventUpdateTag);

            okCancelHelp1.clickCancel += new clickDelegateOK(this.okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(this.okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(this.okCancelHelp1_clickOK);

            // The dot tool takes its cell size from the height of one step row, so grid cells
            // match the step pickers.
            this.drumDotTool1.iWidth = ((tagPickerDrumHorizontal)alTPSteps[0]).Height;
            this.vtLoopCount = DrumData.getVTLoopCount();
            this.vtCurrentStep = DrumData.getVTCurrentStep();
            this.vtCompletionBit = DrumData.getVTCompletionBit();
            this.vtTimerValue = DrumData.getVTTimerValue();
            this.vtDrumDurationEvent = DrumData.getVTDrumDurationEvent();
            this.vtDrumDurationTimer = DrumData.getVTDrumDurationTimer();
            this.vtDrumOutput = DrumData.getVTDrumOutput();

            // Outputs resolve tags in the local dictionary and know whether the editor is a
            // project or embedded subroutine. Each output button's MouseUp triggers a recount of
            // valid columns.
            for (int x = 0; x < 16; x++)
            {
                ((tagPickerVertical)alTPOutputs[x]).initialData(this.dictTagsLocal, (Element)drumDataLocal.alElementOutputs[x], form2Parent.bIsProject | this.form2Parent.bIsEmbeddedSub, form2Parent.myParentForm.ipModule);
                ((tagPickerVertical)alTPOutputs[x]).setForm1Parent(this.form2Parent.myParentForm);
                ((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1.dictParent = this.dictTagsLocal;
                ((tagPickerDrumHorizontal)alTPSteps[x]).setValidTypes(this.vtDrumDurationEvent, this.vtDrumDurationTimer);
                ((tagPickerVertical)alTPOutputs[x]).bn.MouseUp += new MouseEventHandler(this.bn_MouseUp);
            }

            // Only the field for the saved mode gets its stored tag: the completion bit in
            // run-once mode, the loop count in continuous mode. The other field starts empty.
            string strCompletionBit = "";
            string strLoopCount = "";
            // Checking a radio button raises CheckedChanged, which runs rbChanged and enables the
            // matching picker.
            if (this.drumDataParent.bContinuousMode)
            {
                this.rbRunContinuous.Checked = true;
                strLoopCount = Element.getText(this.drumDataParent.eKeyLoopCount, true, dictTagsLocal);
            }
            else
            {
                this.rbRunOnce.Checked = true;
                strCompletionBit = Element.getText(this.drumDataParent.eKeyCompletionBit, true, dictTagsLocal);
            }
            this.tpCompletionBit.initialData(dictTagsLocal, this.vtCompletionBit, this.form2Parent.bIsProject | this.form2Parent.bIsEmbeddedSub,
                false, form2Parent.myParentForm.ipModule, strCompletionBit, false, form2Parent.myParentForm);
            this.tpCurrentStep.initialData(dictTagsLocal, this.vtCurrentStep, this.form2Parent.bIsProject | this.form2Parent.bIsEmbeddedSub,
                false, form2Parent.myParentForm.ipModule, Element.getText(this.drumDataParent.eKeyCurrentStep, true, dictTagsLocal), false, form2Parent.myParentForm);
            this.tpTimerValue.initialData(dictTagsLocal, this.vtTimerValue, this.form2Parent.bIsProject | this.form2Parent.bIsEmbeddedSub,
                false, form2Parent.myParentForm.ipModule, Element.getText(this.drumDataParent.eKeyTimerValue, true, dictTagsLocal), false, form2Parent.myParentForm);
            this.tpLoopCount.initialData(dictTagsLocal, this.vtLoopCount, this.form2Parent.bIsProject | this.form2Parent.bIsEmbeddedSub,
                false, form2Parent.myParentForm.ipModule, strLoopCount, false, form2Parent.myParentForm);
            

            // Setting SelectedIndex fires cbTimerUnit_SelectedIndexChanged. That copies the unit
            // into drumDataLocal.timeUnit and pushes the abbreviation to every step. A unit
            // outside these five cases leaves the combo unselected.
            switch (this.drumDataParent.timeUnit)
            {
                case Units.TimeUnits.ms:
                    this.cbTimerUnit.SelectedIndex = this.cbTimerUnit.Items.IndexOf("ms");
                    break;
                case Units.TimeUnits.sec:
                    this.cbTimerUnit.SelectedIndex = this.cbTimerUnit.Items.IndexOf("sec");
                    break;
                case Units.TimeUnits.min:
                    this.cbTimerUnit.SelectedIndex = this.cbTimerUnit.Items.IndexOf("min");
                    break;
                case Units.TimeUnits.hr:
                    this.cbTimerUnit.SelectedIndex = this.cbTimerUnit.Items.IndexOf("hr");
                    break;
                case Units.TimeUnits.day:
                    this.cbTimerUnit.SelectedIndex = this.cbTimerUnit.Items.IndexOf("day");
                    break;
            }

            // Restores whether each step advances on an event or a timed duration. The bGlobal
            // flag follows whether the editor is a project.
            for (int x = 0; x < 16; x++)
            {
                if ((bool)this.drumDataParent.alBoolIsEventNotTime[x])
                    ((tagPickerDrumHorizontal)alTPSteps[x]).rbEvent.Checked = true;
                else
                    ((tagPickerDrumHorizontal)alTPSteps[x]).rbDuration.Checked = true;

                ((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1.bGlobal = this.form2Parent.bIsProject;
            }

            // A non-empty input list marks a drum that has been saved before. In that case the
            // grid is rebuilt as 16 rows of 16 false values, and outputs, column validity and dots
            // are copied from the parent. A new drum keeps the defaults from initializeDrumData.
            if (this.drumDataParent.alElementInputs.Count > 0)
            {
                drumDataLocal.alRows.Clear();
                for (int i = 0; i < 16; i++)
                {
                    System.Collections.ArrayList al = new System.Collections.ArrayList();
                    for (int j = 0; j < 16; j++)
                    {
                        al.Add(false);
                    }
                    drumDataLocal.alRows.Add(al);
                }

                //for each column
                for (int x = 0; x < 16; x++)
                {
                    Element z = (Element)this.drumDataParent.alElementInputs[x];
                    if (!Element.getIsBlank(z))
                    {
                        ((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1.cb.Text = Element.getText(z, true, dictTagsLocal);
                    }
                    // Output elements are copied data-only, so edits in the dialog do not reach
                    // the parent's elements before OK.
                    drumDataLocal.alElementOutputs[x] = Element.transferDataOnly((Element)this.drumDataParent.alElementOutputs[x]);
                    ((tagPickerVertical)alTPOutputs[x]).elementTPV = (Element)drumDataLocal.alElementOutputs[x];
                    ((tagPickerVertical)alTPOutputs[x]).initialData(this.dictTagsLocal, (Element)drumDataLocal.alElementOutputs[x], form2Parent.bIsProject | this.form2Parent.bIsEmbeddedSub, form2Parent.myParentForm.ipModule);
                    drumDataLocal.alColumnsValid[x] = (bool)this.drumDataParent.alColumnsValid[x];
                    ((tagPickerVertical)alTPOutputs[x]).bn.Refresh();
                }

                // Copies values cell by cell into the fresh local rows instead of sharing the
                // parent's row lists.
                for (int i = 0; i < 16; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        System.Collections.ArrayList alTemp = (System.Collections.ArrayList)drumDataLocal.alRows[i];
                        alTemp[j] = (bool)((System.Collections.ArrayList)this.drumDataParent.alRows[i])[j];
                    }
                }
                this.Invalidate();
            } //end if it is a drum that has already been initialized

            // The dot tool gets the same list instances the form changes, so validity changes and
            // flushes show on its next Refresh.
            drumDotTool1.alTPSteps = this.alTPSteps;
            drumDotTool1.alTPOutputs = this.alTPOutputs;
            drumDotTool1.drumDataLocal = this.drumDataLocal;
            this.Refresh();
        }

        /// <summary>
        /// Shows the timer-value picker and its spacer panel only when at least one step is set to
        /// Duration. If every step is event-driven, both are hidden.
        /// </summary>
        void Drum_eventEventDurationChange()
        {
            bool bDurationAnywhere = false;
            for (int x = 0; x < 16; x++)
            {
                if(((tagPickerDrumHorizontal)alTPSteps[x]).rbDuration.Checked)
                    bDurationAnywhere = true;
            }

            if (bDurationAnywhere)
            {
                this.flowLayoutPanel10.Visible = true;
                this.flowLayoutPanel17.Visible = true;
            }
            else
            {
                this.flowLayoutPanel10.Visible = false;
                this.flowLayoutPanel17.Visible = false;
            }
        }

        /// <summary>
        /// An output button click can change that column's tag and color, so column validity and
        /// the dot grid are recomputed after it.
        /// </summary>
        private void bn_MouseUp(object sender, MouseEventArgs e)
        {
            this.updateAlColumnsValid();
        }

        /// <summary>
        /// Fixes the index mapping used by the whole form: element k of each list is step or output
        /// k+1.
        /// </summary>
        private void placeTPsInArrayLists()
        {
            alTPSteps.Add(tpStep1);
            alTPSteps.Add(tpStep2);
            alTPSteps.Add(tpStep3);
            alTPSteps.Add(tpStep4);

            alTPSteps.Add(tpStep5);
            alTPSteps.Add(tpStep6);
            alTPSteps.Add(tpStep7);
            alTPSteps.Add(tpStep8);

            alTPSteps.Add(tpStep9);
            alTPSteps.Add(tpStep10);
            alTPSteps.Add(tpStep11);
            alTPSteps.Add(tpStep12);

            alTPSteps.Add(tpStep13);
            alTPSteps.Add(tpStep14);
            alTPSteps.Add(tpStep15);
            alTPSteps.Add(tpStep16);

            alTPOutputs.Add(tpOutput1);
            alTPOutputs.Add(tpOutput2);
            alTPOutputs.Add(tpOutput3);
            alTPOutputs.Add(tpOutput4);

            alTPOutputs.Add(tpOutput5);
            alTPOutputs.Add(tpOutput6);
            alTPOutputs.Add(tpOutput7);
            alTPOutputs.Add(tpOutput8);

            alTPOutputs.Add(tpOutput9);
            alTPOutputs.Add(tpOutput10);
            alTPOutputs.Add(tpOutput11);
            alTPOutputs.Add(tpOutput12);

            alTPOutputs.Add(tpOutput13);
            alTPOutputs.Add(tpOutput14);
            alTPOutputs.Add(tpOutput15);
            alTPOutputs.Add(tpOutput16);

            alTPsForValidation.Add(tpCompletionBit);
            alTPsForValidation.Add(tpCurrentStep);
            alTPsForValidation.Add(tpTimerValue);
            alTPsForValidation.Add(tpLoopCount);

            this.drumDotTool1.alTPSteps = alTPSteps;
            this.drumDotTool1.alTPOutputs = alTPOutputs;
        }

        /// <summary>
        /// Raised while a step's text is typed. Every step whose text exactly equals sInput
        /// (case-sensitive) has its row validity re-read from its color. Dots in newly invalid rows
        /// are then cleared and the grid is redrawn.
        /// </summary>
        private void tagPickerTextAltered(string sInput, tagPicker inpuTP)
        {
            for (int x = 0; x < 16; x++)
            {
                if (string.Compare(((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1.cb.Text, sInput) == 0)
                {
                    assignRowValid(((tagPickerDrumHorizontal)alTPSteps[x]).tagPicker1, x);
                }
            }
            flushDotsInInvalidLocation();
            this.drumDotTool1.Refresh();
        }


        /// <summary>
        /// Each key-picker handler re-runs updateTagPicker on its own picker so its display and
        /// color follow the new tag.
        /// </summary>
        private void tpLoopCount_eventUpdateTag(tagPicker inputTP, string sText)
        {
            this.tpLoopCount.updateTagPicker();
        }

        private void tpTimerValue_eventUpdateTag(tagPicker inputTP, string sText)
        {
            this.tpTimerValue.updateTagPicker();
        }

        private void tpCurrentStep_eventUpdateTag(tagPicker inputTP, string sText)
        {
            this.tpCurrentStep.updateTagPicker();
        }

        private void tpCompletionBitUpdate(tagPicker inputTP, string sText)
        {
            this.tpCompletionBit.updateTagPicker();
        }

        /// <summary>
        /// Shared by the step pickers and the output pickers: any change refreshes all 16 step
        /// pickers, because the same tag may appear on several steps.
        /// </summary>
        private void tagPickerStepUpdate(tagPicker inputTP, string sText)
        {
            for (int i = 0; i < 16; i++)
            {
                ((tagPickerDrumHorizontal)alTPSteps[i]).tagPicker1.updateTagPicker();
            }
        }

        private void okCancelHelp1_clickOK()
        {
            this.okFunction();
        }

        /// <summary>
        /// Commits only when the step pickers, the four key pickers and output 1 all validate.
        /// Otherwise nothing is written and the dialog stays open.
        /// </summary>
        private void okFunction()
        {
            cell.validateFunction(this.alTPsForValidation);
            ((tagPickerVertical)alTPOutputs[0]).getTagValid();

            if (cell.validateFunctionDrumHorizontal(this.alTPSteps) && cell.validateFunction(this.alTPsForValidation) && ((tagPickerVertical)alTPOutputs[0]).getTagValid())
            {
                // The parent now refers to the same validity lists as drumDataLocal.
                drumDataParent.alColumnsValid = this.drumDataLocal.alColumnsValid;
                drumDataParent.alRowsValid = this.drumDataLocal.alRowsValid;

                // Each step's picker data becomes a new Element and each output's element is
                // copied data-only, so the parent holds no reference to picker state.
                for (int x = 0; x < 16; x++)
                {
                    Element eInput = new Element();
                    eInput = Element.transferTagPickerDataToElement(((tagPickerDrumHorizontal)this.alTPSteps[x]).tagPicker1.myTPData);
                    this.drumDataParent.alElementInputs[x] = Element.transferDataOnly(eInput);

                    Element eOutput = new Element();
                    eOutput = Element.transferDataOnly(((tagPickerVertical)alTPOutputs[x]).elementTPV);
                    this.drumDataParent.alElementOutputs[x] = Element.transferDataOnly(eOutput);
                } // done assigning to the data parent

                for (int x = 0; x < 16; x++)
                {
                    if (((tagPickerDrumHorizontal)alTPSteps[x]).rbEvent.Checked)
                        this.drumDataParent.alBoolIsEventNotTime[x] = true;
                    else
                        this.drumDataParent.alBoolIsEventNotTime[x] = false;
                }

                this.drumDataParent.alRows = this.drumDataLocal.alRows;
                this.drumDataParent.eKeyCompletionBit = Element.transferTagPickerDataToElement(this.tpCompletionBit.myTPData);
                this.drumDataParent.eKeyCurrentStep = Element.transferTagPickerDataToElement(this.tpCurrentStep.myTPData);
                this.drumDataParent.eKeyTimerValue = Element.transferTagPickerDataToElement(this.tpTimerValue.myTPData);
                this.drumDataParent.timeUnit = this.drumDataLocal.timeUnit;
                // In continuous mode the user's loop-count tag is saved. In run-once mode the
                // loop-count key gets a fixed internal address typed as an unsigned 16-bit value
                // instead.
                if (rbRunContinuous.Checked)
                {
                    this.drumDataParent.bContinuousMode = true;
                    this.drumDataParent.eKeyLoopCount = Element.transferTagPickerDataToElement(this.tpLoopCount.myTPData);
                }
                else
                {
                    this.drumDataParent.bContinuousMode = false;
                    this.drumDataParent.eKeyLoopCount.sAddress = "VE_TempDrumLoop";
                    this.drumDataParent.eKeyLoopCount.dtAddress = dataTypes._ui16;
                }

                for (int x = 0; x < this.drumDataLocal.alRows.Count; x++)
                {
                    System.Collections.ArrayList alTemp = (System.Collections.ArrayList)this.drumDataLocal.alRows[x];
                    for (int y = 0; y < alTemp.Count; y++)
                    {
                        ((System.Collections.ArrayList)drumDataParent.alRows[x])[y] = (bool)alTemp[y];
                    }
                }

                // The parent cell is re-measured through a temporary drawingCell. drawDetailsDrum
                // returns the height stored as the cell's height override.
                drawingCell dc = new drawingCell();
                dc.myCell = this.cellParent;
                
                Graphics gfx = CreateGraphics();
                cellParent.iCellHeightOverride = drawingMain.drawDetailsDrum(dc, dictTagsLocal,  gfx, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, this.form2Parent.myType);
                gfx.Dispose();

                // The cell width depends on how many output columns are valid. In ladder logic, up
                // to 13 columns gives 3 cells and more gives 4. Otherwise, up to 4 gives 5, up to
                // 13 gives 7, and more gives 9. For example, 10 valid columns gives 3 in ladder
                // logic and 7 otherwise.
                int count = 0;
                for (int x = 0; x < this.drumDataParent.alColumnsValid.Count; x++)
                {
                    if ((bool)this.drumDataParent.alColumnsValid[x] == true)
                        count = count + 1;
                }
                if (this.form2Parent.myType == Form2.ProjectType.LadderLogic)
                {
                    if (count <= 13)
                        cellParent.iCellsWideOverride = 3;
                    else
                        cellParent.iCellsWideOverride = 4;
                }
                else
                {
                    if (count <= 4)
                        cellParent.iCellsWideOverride = 5;
                    else if (count <= 13)
                        cellParent.iCellsWideOverride = 7;
                    else
                        cellParent.iCellsWideOverride = 9;
                }
                // The tag changes reach the parent dictionary only here, after validation passed
                // and the drum data was written.
                connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

                // Tells the owning form that the popup ended with a commit, not a cancel.
                this.form2Parent.bPopupOK = true;
                this.Close();
            }
        }

        private void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://renrorio.example/ladder-logic/");
        }

        /// <summary>
        /// Closing without writing anything leaves the parent DrumData and tag dictionary
        /// unchanged.
        /// </summary>
        private void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        /// <summary>
        /// Draws buttonImage at every true cell of the grid: row i sets y and column j sets x, each
        /// step being iCellWidth. For example, with origin (0,0) and width 26, row 2 column 3 is
        /// drawn at (78,52). Each row must hold at least 16 entries.
        /// </summary>
        public static void drawCurrentDotLocation(Graphics inputGFX, DrumData inputDrumData, int iDiameter, Image buttonImage, int iXStart, int iYStart, int iCellWidth)
        {
            for (int i = 0; i < inputDrumData.alRows.Count; i++)
            {
                System.Collections.ArrayList al = (System.Collections.ArrayList)inputDrumData.alRows[i];
                for (int j = 0; j < 16; j++)
                {
                    if ((bool)al[j]) // dot is here
                    {
                        int iX = iXStart + j * iCellWidth;
                        int iY = iYStart + i * iCellWidth;
                        inputGFX.DrawImage(buttonImage, iX, iY, iDiameter, iDiameter);
                    }
                }
            }
        }

        /// <summary>
        /// Grays a whole output column unless its picker's color is PaleGreen. iIndex is 1-based
        /// and gives the position in drawGrayVertical.
        /// </summary>
        public static void blackoutColumn(tagPickerVertical inputTPV, int iIndex, Graphics inputGFX, int iWidth, int iX, int iY, Color inputColor)
        {
            if (inputTPV.myColor != Color.PaleGreen)
                drawGrayVertical(inputGFX, iWidth, iX, iY, inputColor, iIndex);
        }

        /// <summary>
        /// Passes i + 1 because the gray-band helpers count columns from 1.
        /// </summary>
        public static void blackoutColumns(Graphics inputGFX, int iWidth, int iX, int iY, Color inputColor,  System.Collections.ArrayList alTPOutputs)
        {
            for (int i = 0; i < alTPOutputs.Count; i++)
            {
                blackoutColumn((tagPickerVertical)alTPOutputs[i], i + 1, inputGFX, iWidth, iX, iY, inputColor);
            }
        }

        /// <summary>
        /// Grays a step row whenever its combo background is not the valid color, so rows that are
        /// blank or have errors are both covered.
        /// </summary>
        public static void blackoutRow(tagPicker inputTP, int iIndex, Graphics inputGFX, int iWidth, int iX, int iY, Color inputColor)
        {
            if (inputTP.cb.BackColor != ValidTypes.getColor(ValidTypes.myColors.valid))
                drawGrayHorizontal(inputGFX, iWidth, iX, iY, inputColor, iIndex);
       }

        public static void blackoutRows(Graphics inputGFX, int iWidth, int iX, int iY, Color inputColor, System.Collections.ArrayList alTPSteps)
        {
            for (int i = 0; i < alTPSteps.Count; i++)
            {
                blackoutRow(((tagPickerDrumHorizontal)alTPSteps[i]).tagPicker1, i + 1, inputGFX, iWidth, iX, iY, inputColor);
            }
        }

        /// <summary>
        /// Lines are drawn from index 1 up to the count, so no line is drawn at the origin edge.
        /// Each line spans the full width or height of the other dimension.
        /// </summary>
        public static void drawGridLines(Graphics inputGFX, int iWidth, int iXOffset, int iYOffset, Color inputColor, int iHorizontalLines, int iVerticalLines)
        {
            for (int i = 1; i <= iHorizontalLines; i++)
            {
                drawHorizontalLine(inputGFX, i, iWidth, iXOffset, iYOffset, inputColor, iVerticalLines);
            }

            for (int j = 1; j <= iVerticalLines; j++)
            {
                drawVerticalLine(inputGFX, j, iWidth, iXOffset, iYOffset, inputColor, iHorizontalLines);
            }
        }

        /// <summary>
        /// Writes each of the 16 step texts on its own row, iWidth pixels apart, starting at the
        /// cell's position plus the offsets. When both the text and sUnit are non-empty they are
        /// joined with a space, for example "5" and "sec" give "5 sec".
        /// </summary>
        public static void drawDurOrTimeText(drawingCell inputDrawingCell, int iWidth, int iXOffset, int iYOffset,  dictionaryConnections inputDictConn, string sUnit)
        {
            Font fontForText = new System.Drawing.Font("Tahoma", 12, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);

            DrumData dd = (DrumData)inputDrawingCell.myCell.specific;
            for (int i = 0; i < 16; i++)
            {
                Element z = (Element)dd.alElementInputs[i];
                string sText = Element.getText(z, true, inputDictConn);
                
                if (sText != "" && sText != null && sUnit != "" && sUnit != null)
                {
                    sText = sText + " " + sUnit;
                }

                inputDrawingCell.myGraphics.DrawString(sText, fontForText, Brushes.Black, inputDrawingCell.x + iXOffset, inputDrawingCell.y + iYOffset + iWidth * i);
            }
            fontForText.Dispose();
        }

        /// <summary>
        /// The line sits iIncrement cells below iYOffset and runs iVerticalLines cells to the
        /// right.
        /// </summary>
        public static void drawHorizontalLine(System.Drawing.Graphics inputGFX, int iIncrement, int iWidth, int iXOffset, int iYOffset, System.Drawing.Color inputColor, int iVerticalLines)
        {
            Pen inputPen = new Pen(inputColor, 1.0F);
            int iY = iYOffset + iIncrement * iWidth;
            inputGFX.DrawLine(inputPen, iXOffset, iY, iXOffset + iVerticalLines * iWidth, iY);
            inputPen.Dispose();
        }

        /// <summary>
        /// The line sits iIncrement cells right of iXOffset, one pixel left, and runs
        /// iHorizontalLines cells down.
        /// </summary>
        public static void drawVerticalLine(Graphics inputGFX, int iIncrement, int iWidth, int iXOffset, int iYOffset, Color inputColor, int iHorizontalLines)
        {
            Pen inputPen = new Pen(inputColor, 1.0F);
            int iX = iXOffset + iIncrement * iWidth - 1;
            inputGFX.DrawLine(inputPen, iX, iYOffset, iX, iYOffset + iHorizontalLines * iWidth);
            inputPen.Dispose();
        }

        /// <summary>
        /// The pen is one pixel narrower than a cell, so the band fills the row. For row 1 with
        /// iWidth 26 the centre line is at iY + 12, and the band runs 16 cells minus 3 pixels from
        /// iX + 1.
        /// </summary>
        public static void drawGrayHorizontal(System.Drawing.Graphics inputGFX, int iWidth, int iX, int iY, System.Drawing.Color inputColor, int iRowCount)
        {
            Pen inputPen = new Pen(inputColor, iWidth - 1);
            int iYUse = iY - 14 + iRowCount * iWidth;
            int iXStart = iX + 1;
            inputGFX.DrawLine(inputPen, iXStart, iYUse, iXStart + 16 * iWidth - 3, iYUse);
            inputPen.Dispose();
        }

        /// <summary>
        /// For column 1 with iWidth 26 the centre line is at iX + 13. The band runs 16 cells minus
        /// one pixel down from iY, with a pen one pixel narrower than a cell.
        /// </summary>
        public static void drawGrayVertical(System.Drawing.Graphics inputGFX, int iWidth, int iX, int iY, System.Drawing.Color inputColor, int iColumnCount)
        {
            Pen inputPen = new Pen(inputColor, iWidth - 1);
            int iYStart = iY;
            int iXUse = iX - 13 + iColumnCount * iWidth;
            inputGFX.DrawLine(inputPen, iXUse, iYStart, iXUse, iYStart + 16 * iWidth - 1);
            inputPen.Dispose();
        }

        /// <summary>
        /// Row validity comes only from the picker's combo background color, so the picker's own
        /// coloring decides whether a row may hold dots.
        /// </summary>
        private void assignRowValid(tagPicker inputTP, int iRowNumber)
        {
            if (inputTP.cb.BackColor == ValidTypes.getColor(ValidTypes.myColors.valid))
            {
                this.drumDataLocal.alRowsValid[iRowNumber] = true;
            }
            else
            {
                this.drumDataLocal.alRowsValid[iRowNumber] = false;
            }
        }

        /// <summary>
        /// Column validity likewise comes from the output picker's color only.
        /// </summary>
        private void assignColumnValid(tagPickerVertical inputTPV, int iColNumber)
        {
            if (inputTPV.myColor == ValidTypes.getColor(ValidTypes.myColors.valid))
            {
                this.drumDataLocal.alColumnsValid[iColNumber] = true;
            }
            else
            {
                this.drumDataLocal.alColumnsValid[iColNumber] = false;
            }
        }

        /// <summary>
        /// Re-reads all 16 column flags, clears dots that lost their column, and redraws the grid.
        /// </summary>
        private void updateAlColumnsValid()
        {
            for (int i = 0; i < 16; i++)
            {
                assignColumnValid((tagPickerVertical)alTPOutputs[i], i);
            }
            flushDotsInInvalidLocation();
            this.drumDotTool1.Refresh();
        }

        /// <summary>
        /// Keeps the rule that a dot can exist only where both its row and its column are valid.
        /// For example, if row 3 is invalid, all 16 cells of row 3 are set to false.
        /// </summary>
        private void flushDotsInInvalidLocation()
        {
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    bool bRowValid = (bool)drumDataLocal.alRowsValid[i];
                    bool bColumnValid = (bool)drumDataLocal.alColumnsValid[j];
                    if (!bRowValid | !bColumnValid)
                    {
                        System.Collections.ArrayList alTemp = (System.Collections.ArrayList)drumDataLocal.alRows[i];
                        alTemp[j] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Passing false sends an empty string, which clears the unit shown on each step. Passing
        /// true sends the combo's current text.
        /// </summary>
        private void setTagAbbreviations(bool bUseAbbrev)
        {
            System.String timeAbbrev = "";
            if (bUseAbbrev)
                timeAbbrev = cbTimerUnit.Text;

            for (int i = 0; i < 16; i++)
            {
                ((tagPickerDrumHorizontal)alTPSteps[i]).updateTimeAbbrev(timeAbbrev);
            }
        } //end setTagAbbreviations

        /// <summary>
        /// Units.getTimerUnits turns the combo text into a TimeUnits value. okFunction copies that
        /// value to the parent.
        /// </summary>
        private void cbTimerUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.drumDataLocal.timeUnit = Units.getTimerUnits(this.cbTimerUnit.Text);
            setTagAbbreviations(true);
        } //end cbTimerUnit_SelectedIndexChanged

        private void bnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        } //end method bnCancel_Click
        private void backgroundPanel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void backgroundPanel1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        /// <summary>
        /// Paints the faded upper background across the whole client area on every repaint.
        /// </summary>
        private void Drum_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics gfx = e.Graphics;
            drawingMain.drawFormUpperFade(gfx, this.ClientSize.Height, this.ClientSize.Width);
        }

        private void rbRunOnce_CheckedChanged(object sender, EventArgs e)
        {
            rbChanged();
        }

        private void rbRunContinuous_CheckedChanged(object sender, EventArgs e)
        {
            rbChanged();
        }

        /// <summary>
        /// Only one mode field is editable at a time: the completion bit for run-once, the loop
        /// count for continuous. The loop-count picker starts disabled in the designer to match.
        /// </summary>
        private void rbChanged()
        {
            if (rbRunOnce.Checked)
            {
                tpCompletionBit.Enabled = true;
                tpLoopCount.Enabled = false;
            }
            else
            {
                tpCompletionBit.Enabled = false;
                tpLoopCount.Enabled = true;
            }
        }

        private void Drum_Shown(object sender, EventArgs e)
        {
        }

        private void tpStep12_Load(object sender, EventArgs e)
        {

        }

        private void Drum_ControlRemoved(object sender, ControlEventArgs e)
        {
            this.fontAddresses.Dispose();
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the tooltip, before the base
        /// form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The root flow panel holds four columns: the key and mode pickers, a spacer, the 16 step
        /// rows, and the output header above drumDotTool1. Their sizes feed the window sizing in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Drum));
            this.cbTimerUnit = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lTimerValue = new System.Windows.Forms.Label();
            this.lTimerUnit = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.labelOutputs = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rbRunContinuous = new System.Windows.Forms.RadioButton();
            this.rbRunOnce = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpCompletionBit = new Renrorio.tagPicker();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpLoopCount = new Renrorio.tagPicker();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpTimerValue = new Renrorio.tagPicker();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.tpCurrentStep = new Renrorio.tagPicker();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel17 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel19 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel20 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel33 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel34 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel35 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel39 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel40 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel41 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel37 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel38 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.tpStep1 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep2 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep3 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep4 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep5 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep6 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep7 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep8 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep9 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep10 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep11 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep12 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep13 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep14 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep15 = new Renrorio.tagPickerDrumHorizontal();
            this.tpStep16 = new Renrorio.tagPickerDrumHorizontal();
            this.flowLayoutPanel27 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel28 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel31 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel29 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tpOutput16 = new Renrorio.tagPickerVertical();
            this.tpOutput15 = new Renrorio.tagPickerVertical();
            this.tpOutput14 = new Renrorio.tagPickerVertical();
            this.tpOutput13 = new Renrorio.tagPickerVertical();
            this.tpOutput12 = new Renrorio.tagPickerVertical();
            this.tpOutput11 = new Renrorio.tagPickerVertical();
            this.tpOutput10 = new Renrorio.tagPickerVertical();
            this.tpOutput9 = new Renrorio.tagPickerVertical();
            this.tpOutput8 = new Renrorio.tagPickerVertical();
            this.tpOutput7 = new Renrorio.tagPickerVertical();
            this.tpOutput6 = new Renrorio.tagPickerVertical();
            this.tpOutput5 = new Renrorio.tagPickerVertical();
            this.tpOutput4 = new Renrorio.tagPickerVertical();
            this.tpOutput3 = new Renrorio.tagPickerVertical();
            this.tpOutput2 = new Renrorio.tagPickerVertical();
            this.tpOutput1 = new Renrorio.tagPickerVertical();
            this.drumDotTool1 = new Renrorio.DrumDotTool();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel30 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel32 = new System.Windows.Forms.FlowLayoutPanel();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.flowLayoutPanel19.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel33.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.flowLayoutPanel35.SuspendLayout();
            this.flowLayoutPanel40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.flowLayoutPanel37.SuspendLayout();
            this.flowLayoutPanel27.SuspendLayout();
            this.flowLayoutPanel28.SuspendLayout();
            this.flowLayoutPanel29.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel32.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbTimerUnit
            // 
            this.cbTimerUnit.BackColor = System.Drawing.Color.White;
            this.cbTimerUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimerUnit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTimerUnit.FormattingEnabled = true;
            this.cbTimerUnit.Items.AddRange(new object[] {
            "ms",
            "sec",
            "min",
            "hr",
            "day"});
            this.cbTimerUnit.Location = new System.Drawing.Point(3, 16);
            this.cbTimerUnit.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.cbTimerUnit.Name = "cbTimerUnit";
            this.cbTimerUnit.Size = new System.Drawing.Size(94, 22);
            this.cbTimerUnit.TabIndex = 85;
            this.cbTimerUnit.SelectedIndexChanged += new System.EventHandler(this.cbTimerUnit_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 14);
            this.label4.TabIndex = 111;
            this.label4.Text = "Completion Bit:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 14);
            this.label5.TabIndex = 112;
            this.label5.Text = "Current Step:";
            // 
            // lTimerValue
            // 
            this.lTimerValue.AutoSize = true;
            this.lTimerValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.lTimerValue.ForeColor = System.Drawing.Color.White;
            this.lTimerValue.Location = new System.Drawing.Point(0, 0);
            this.lTimerValue.Margin = new System.Windows.Forms.Padding(0);
            this.lTimerValue.Name = "lTimerValue";
            this.lTimerValue.Size = new System.Drawing.Size(76, 14);
            this.lTimerValue.TabIndex = 113;
            this.lTimerValue.Text = "Timer Value:";
            // 
            // lTimerUnit
            // 
            this.lTimerUnit.AutoSize = true;
            this.lTimerUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.lTimerUnit.ForeColor = System.Drawing.Color.White;
            this.lTimerUnit.Location = new System.Drawing.Point(0, 0);
            this.lTimerUnit.Margin = new System.Windows.Forms.Padding(0);
            this.lTimerUnit.Name = "lTimerUnit";
            this.lTimerUnit.Size = new System.Drawing.Size(68, 14);
            this.lTimerUnit.TabIndex = 114;
            this.lTimerUnit.Text = "Timer Unit:";
            // 
            // labelOutputs
            // 
            this.labelOutputs.AutoSize = true;
            this.labelOutputs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.labelOutputs.ForeColor = System.Drawing.Color.White;
            this.labelOutputs.Location = new System.Drawing.Point(87, 0);
            this.labelOutputs.Name = "labelOutputs";
            this.labelOutputs.Size = new System.Drawing.Size(212, 14);
            this.labelOutputs.TabIndex = 208;
            this.labelOutputs.Text = "Outputs (click buttons to set/delete)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 14);
            this.label2.TabIndex = 213;
            this.label2.Text = "Loop Count:";
            // 
            // rbRunContinuous
            // 
            this.rbRunContinuous.AutoSize = true;
            this.rbRunContinuous.Location = new System.Drawing.Point(0, 75);
            this.rbRunContinuous.Margin = new System.Windows.Forms.Padding(0);
            this.rbRunContinuous.Name = "rbRunContinuous";
            this.rbRunContinuous.Size = new System.Drawing.Size(111, 18);
            this.rbRunContinuous.TabIndex = 215;
            this.rbRunContinuous.TabStop = true;
            this.rbRunContinuous.Text = "Run Continuous";
            this.rbRunContinuous.UseVisualStyleBackColor = true;
            this.rbRunContinuous.CheckedChanged += new System.EventHandler(this.rbRunContinuous_CheckedChanged);
            // 
            // rbRunOnce
            // 
            this.rbRunOnce.AutoSize = true;
            this.rbRunOnce.Location = new System.Drawing.Point(0, 0);
            this.rbRunOnce.Margin = new System.Windows.Forms.Padding(0);
            this.rbRunOnce.Name = "rbRunOnce";
            this.rbRunOnce.Size = new System.Drawing.Size(79, 18);
            this.rbRunOnce.TabIndex = 216;
            this.rbRunOnce.TabStop = true;
            this.rbRunOnce.Text = "Run Once";
            this.rbRunOnce.UseVisualStyleBackColor = true;
            this.rbRunOnce.CheckedChanged += new System.EventHandler(this.rbRunOnce_CheckedChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lTimerUnit);
            this.flowLayoutPanel1.Controls.Add(this.cbTimerUnit);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 162);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(97, 46);
            this.flowLayoutPanel1.TabIndex = 217;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 18);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(210, 48);
            this.flowLayoutPanel2.TabIndex = 218;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(26, 48);
            this.flowLayoutPanel3.TabIndex = 219;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.label4);
            this.flowLayoutPanel4.Controls.Add(this.tpCompletionBit);
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(26, 0);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(184, 48);
            this.flowLayoutPanel4.TabIndex = 219;
            // 
            // tpCompletionBit
            // 
            this.tpCompletionBit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpCompletionBit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpCompletionBit.Location = new System.Drawing.Point(3, 16);
            this.tpCompletionBit.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.tpCompletionBit.Name = "tpCompletionBit";
            this.tpCompletionBit.Size = new System.Drawing.Size(181, 22);
            this.tpCompletionBit.TabIndex = 1;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.rbRunOnce);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel15);
            this.flowLayoutPanel5.Controls.Add(this.rbRunContinuous);
            this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel7);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 217);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(210, 149);
            this.flowLayoutPanel5.TabIndex = 219;
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.Location = new System.Drawing.Point(0, 66);
            this.flowLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(210, 9);
            this.flowLayoutPanel15.TabIndex = 222;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel9);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(0, 93);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(210, 48);
            this.flowLayoutPanel7.TabIndex = 218;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(26, 48);
            this.flowLayoutPanel8.TabIndex = 219;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.label2);
            this.flowLayoutPanel9.Controls.Add(this.tpLoopCount);
            this.flowLayoutPanel9.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel9.Location = new System.Drawing.Point(26, 0);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(184, 48);
            this.flowLayoutPanel9.TabIndex = 219;
            // 
            // tpLoopCount
            // 
            this.tpLoopCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpLoopCount.Enabled = false;
            this.tpLoopCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpLoopCount.Location = new System.Drawing.Point(3, 16);
            this.tpLoopCount.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.tpLoopCount.Name = "tpLoopCount";
            this.tpLoopCount.Size = new System.Drawing.Size(181, 22);
            this.tpLoopCount.TabIndex = 2;
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.Controls.Add(this.lTimerValue);
            this.flowLayoutPanel10.Controls.Add(this.tpTimerValue);
            this.flowLayoutPanel10.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel10.Location = new System.Drawing.Point(0, 396);
            this.flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Size = new System.Drawing.Size(210, 48);
            this.flowLayoutPanel10.TabIndex = 221;
            // 
            // tpTimerValue
            // 
            this.tpTimerValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpTimerValue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpTimerValue.Location = new System.Drawing.Point(3, 16);
            this.tpTimerValue.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.tpTimerValue.Name = "tpTimerValue";
            this.tpTimerValue.Size = new System.Drawing.Size(207, 22);
            this.tpTimerValue.TabIndex = 3;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.Controls.Add(this.label5);
            this.flowLayoutPanel11.Controls.Add(this.tpCurrentStep);
            this.flowLayoutPanel11.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel11.Location = new System.Drawing.Point(0, 474);
            this.flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(210, 48);
            this.flowLayoutPanel11.TabIndex = 222;
            // 
            // tpCurrentStep
            // 
            this.tpCurrentStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpCurrentStep.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpCurrentStep.Location = new System.Drawing.Point(3, 16);
            this.tpCurrentStep.Margin = new System.Windows.Forms.Padding(3, 2, 0, 0);
            this.tpCurrentStep.Name = "tpCurrentStep";
            this.tpCurrentStep.Size = new System.Drawing.Size(207, 22);
            this.tpCurrentStep.TabIndex = 4;
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel13);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel14);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel16);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel10);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel17);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel11);
            this.flowLayoutPanel12.Controls.Add(this.flowLayoutPanel18);
            this.flowLayoutPanel12.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel12.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.Size = new System.Drawing.Size(210, 631);
            this.flowLayoutPanel12.TabIndex = 223;
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Size = new System.Drawing.Size(210, 162);
            this.flowLayoutPanel13.TabIndex = 220;
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.Location = new System.Drawing.Point(0, 208);
            this.flowLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.Size = new System.Drawing.Size(210, 9);
            this.flowLayoutPanel14.TabIndex = 221;
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.Location = new System.Drawing.Point(0, 366);
            this.flowLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.Size = new System.Drawing.Size(210, 30);
            this.flowLayoutPanel16.TabIndex = 223;
            // 
            // flowLayoutPanel17
            // 
            this.flowLayoutPanel17.Location = new System.Drawing.Point(0, 444);
            this.flowLayoutPanel17.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            this.flowLayoutPanel17.Size = new System.Drawing.Size(210, 30);
            this.flowLayoutPanel17.TabIndex = 224;
            // 
            // flowLayoutPanel18
            // 
            this.flowLayoutPanel18.Location = new System.Drawing.Point(0, 522);
            this.flowLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            this.flowLayoutPanel18.Size = new System.Drawing.Size(210, 9);
            this.flowLayoutPanel18.TabIndex = 225;
            // 
            // flowLayoutPanel19
            // 
            this.flowLayoutPanel19.Controls.Add(this.flowLayoutPanel6);
            this.flowLayoutPanel19.Controls.Add(this.tpStep1);
            this.flowLayoutPanel19.Controls.Add(this.tpStep2);
            this.flowLayoutPanel19.Controls.Add(this.tpStep3);
            this.flowLayoutPanel19.Controls.Add(this.tpStep4);
            this.flowLayoutPanel19.Controls.Add(this.tpStep5);
            this.flowLayoutPanel19.Controls.Add(this.tpStep6);
            this.flowLayoutPanel19.Controls.Add(this.tpStep7);
            this.flowLayoutPanel19.Controls.Add(this.tpStep8);
            this.flowLayoutPanel19.Controls.Add(this.tpStep9);
            this.flowLayoutPanel19.Controls.Add(this.tpStep10);
            this.flowLayoutPanel19.Controls.Add(this.tpStep11);
            this.flowLayoutPanel19.Controls.Add(this.tpStep12);
            this.flowLayoutPanel19.Controls.Add(this.tpStep13);
            this.flowLayoutPanel19.Controls.Add(this.tpStep14);
            this.flowLayoutPanel19.Controls.Add(this.tpStep15);
            this.flowLayoutPanel19.Controls.Add(this.tpStep16);
            this.flowLayoutPanel19.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel19.Location = new System.Drawing.Point(269, 0);
            this.flowLayoutPanel19.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            this.flowLayoutPanel19.Size = new System.Drawing.Size(253, 640);
            this.flowLayoutPanel19.TabIndex = 224;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel20);
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel33);
            this.flowLayoutPanel6.Controls.Add(this.flowLayoutPanel35);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(253, 182);
            this.flowLayoutPanel6.TabIndex = 228;
            // 
            // flowLayoutPanel20
            // 
            this.flowLayoutPanel20.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel20.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel20.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel20.Name = "flowLayoutPanel20";
            this.flowLayoutPanel20.Size = new System.Drawing.Size(4, 177);
            this.flowLayoutPanel20.TabIndex = 230;
            // 
            // flowLayoutPanel33
            // 
            this.flowLayoutPanel33.Controls.Add(this.flowLayoutPanel34);
            this.flowLayoutPanel33.Controls.Add(this.pictureBox3);
            this.flowLayoutPanel33.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel33.Location = new System.Drawing.Point(4, 0);
            this.flowLayoutPanel33.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel33.Name = "flowLayoutPanel33";
            this.flowLayoutPanel33.Size = new System.Drawing.Size(41, 182);
            this.flowLayoutPanel33.TabIndex = 229;
            // 
            // flowLayoutPanel34
            // 
            this.flowLayoutPanel34.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel34.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel34.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel34.Name = "flowLayoutPanel34";
            this.flowLayoutPanel34.Size = new System.Drawing.Size(40, 97);
            this.flowLayoutPanel34.TabIndex = 230;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImage = global::Renrorio.Properties.Resources.DrumDurationEvent;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox3.Location = new System.Drawing.Point(0, 97);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 85);
            this.pictureBox3.TabIndex = 229;
            this.pictureBox3.TabStop = false;
            // 
            // flowLayoutPanel35
            // 
            this.flowLayoutPanel35.Controls.Add(this.flowLayoutPanel39);
            this.flowLayoutPanel35.Controls.Add(this.flowLayoutPanel40);
            this.flowLayoutPanel35.Controls.Add(this.flowLayoutPanel37);
            this.flowLayoutPanel35.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel35.Location = new System.Drawing.Point(45, 0);
            this.flowLayoutPanel35.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel35.Name = "flowLayoutPanel35";
            this.flowLayoutPanel35.Size = new System.Drawing.Size(184, 182);
            this.flowLayoutPanel35.TabIndex = 231;
            // 
            // flowLayoutPanel39
            // 
            this.flowLayoutPanel39.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel39.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel39.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel39.Name = "flowLayoutPanel39";
            this.flowLayoutPanel39.Size = new System.Drawing.Size(184, 23);
            this.flowLayoutPanel39.TabIndex = 233;
            // 
            // flowLayoutPanel40
            // 
            this.flowLayoutPanel40.Controls.Add(this.flowLayoutPanel41);
            this.flowLayoutPanel40.Controls.Add(this.pictureBox2);
            this.flowLayoutPanel40.Location = new System.Drawing.Point(0, 23);
            this.flowLayoutPanel40.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel40.Name = "flowLayoutPanel40";
            this.flowLayoutPanel40.Size = new System.Drawing.Size(184, 139);
            this.flowLayoutPanel40.TabIndex = 234;
            // 
            // flowLayoutPanel41
            // 
            this.flowLayoutPanel41.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel41.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel41.Name = "flowLayoutPanel41";
            this.flowLayoutPanel41.Size = new System.Drawing.Size(109, 133);
            this.flowLayoutPanel41.TabIndex = 235;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImage = global::Renrorio.Properties.Resources.DrumKey;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(109, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(72, 87);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // flowLayoutPanel37
            // 
            this.flowLayoutPanel37.Controls.Add(this.flowLayoutPanel38);
            this.flowLayoutPanel37.Controls.Add(this.label3);
            this.flowLayoutPanel37.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel37.Location = new System.Drawing.Point(0, 162);
            this.flowLayoutPanel37.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel37.Name = "flowLayoutPanel37";
            this.flowLayoutPanel37.Size = new System.Drawing.Size(184, 18);
            this.flowLayoutPanel37.TabIndex = 233;
            // 
            // flowLayoutPanel38
            // 
            this.flowLayoutPanel38.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel38.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel38.Name = "flowLayoutPanel38";
            this.flowLayoutPanel38.Size = new System.Drawing.Size(20, 18);
            this.flowLayoutPanel38.TabIndex = 232;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(20, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 14);
            this.label3.TabIndex = 231;
            this.label3.Text = "Causes Drum to Cycle";
            // 
            // tpStep1
            // 
            this.tpStep1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep1.Location = new System.Drawing.Point(0, 182);
            this.tpStep1.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep1.Name = "tpStep1";
            this.tpStep1.Size = new System.Drawing.Size(253, 27);
            this.tpStep1.TabIndex = 5;
            // 
            // tpStep2
            // 
            this.tpStep2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep2.Location = new System.Drawing.Point(0, 209);
            this.tpStep2.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep2.Name = "tpStep2";
            this.tpStep2.Size = new System.Drawing.Size(253, 27);
            this.tpStep2.TabIndex = 6;
            // 
            // tpStep3
            // 
            this.tpStep3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep3.Location = new System.Drawing.Point(0, 236);
            this.tpStep3.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep3.Name = "tpStep3";
            this.tpStep3.Size = new System.Drawing.Size(253, 27);
            this.tpStep3.TabIndex = 7;
            // 
            // tpStep4
            // 
            this.tpStep4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep4.Location = new System.Drawing.Point(0, 263);
            this.tpStep4.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep4.Name = "tpStep4";
            this.tpStep4.Size = new System.Drawing.Size(253, 27);
            this.tpStep4.TabIndex = 8;
            // 
            // tpStep5
            // 
            this.tpStep5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep5.Location = new System.Drawing.Point(0, 290);
            this.tpStep5.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep5.Name = "tpStep5";
            this.tpStep5.Size = new System.Drawing.Size(253, 27);
            this.tpStep5.TabIndex = 9;
            // 
            // tpStep6
            // 
            this.tpStep6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep6.Location = new System.Drawing.Point(0, 317);
            this.tpStep6.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep6.Name = "tpStep6";
            this.tpStep6.Size = new System.Drawing.Size(253, 27);
            this.tpStep6.TabIndex = 10;
            // 
            // tpStep7
            // 
            this.tpStep7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep7.Location = new System.Drawing.Point(0, 344);
            this.tpStep7.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep7.Name = "tpStep7";
            this.tpStep7.Size = new System.Drawing.Size(253, 27);
            this.tpStep7.TabIndex = 11;
            // 
            // tpStep8
            // 
            this.tpStep8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep8.Location = new System.Drawing.Point(0, 371);
            this.tpStep8.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep8.Name = "tpStep8";
            this.tpStep8.Size = new System.Drawing.Size(253, 27);
            this.tpStep8.TabIndex = 12;
            // 
            // tpStep9
            // 
            this.tpStep9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep9.Location = new System.Drawing.Point(0, 398);
            this.tpStep9.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep9.Name = "tpStep9";
            this.tpStep9.Size = new System.Drawing.Size(253, 27);
            this.tpStep9.TabIndex = 13;
            // 
            // tpStep10
            // 
            this.tpStep10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep10.Location = new System.Drawing.Point(0, 425);
            this.tpStep10.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep10.Name = "tpStep10";
            this.tpStep10.Size = new System.Drawing.Size(253, 27);
            this.tpStep10.TabIndex = 14;
            // 
            // tpStep11
            // 
            this.tpStep11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep11.Location = new System.Drawing.Point(0, 452);
            this.tpStep11.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep11.Name = "tpStep11";
            this.tpStep11.Size = new System.Drawing.Size(253, 27);
            this.tpStep11.TabIndex = 16;
            // 
            // tpStep12
            // 
            this.tpStep12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep12.Location = new System.Drawing.Point(0, 479);
            this.tpStep12.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep12.Name = "tpStep12";
            this.tpStep12.Size = new System.Drawing.Size(253, 27);
            this.tpStep12.TabIndex = 17;
            this.tpStep12.Load += new System.EventHandler(this.tpStep12_Load);
            // 
            // tpStep13
            // 
            this.tpStep13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep13.Location = new System.Drawing.Point(0, 506);
            this.tpStep13.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep13.Name = "tpStep13";
            this.tpStep13.Size = new System.Drawing.Size(253, 27);
            this.tpStep13.TabIndex = 18;
            // 
            // tpStep14
            // 
            this.tpStep14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep14.Location = new System.Drawing.Point(0, 533);
            this.tpStep14.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep14.Name = "tpStep14";
            this.tpStep14.Size = new System.Drawing.Size(253, 27);
            this.tpStep14.TabIndex = 19;
            // 
            // tpStep15
            // 
            this.tpStep15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep15.Location = new System.Drawing.Point(0, 560);
            this.tpStep15.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep15.Name = "tpStep15";
            this.tpStep15.Size = new System.Drawing.Size(253, 27);
            this.tpStep15.TabIndex = 20;
            // 
            // tpStep16
            // 
            this.tpStep16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tpStep16.Location = new System.Drawing.Point(0, 587);
            this.tpStep16.Margin = new System.Windows.Forms.Padding(0);
            this.tpStep16.Name = "tpStep16";
            this.tpStep16.Size = new System.Drawing.Size(253, 27);
            this.tpStep16.TabIndex = 21;
            // 
            // flowLayoutPanel27
            // 
            this.flowLayoutPanel27.Controls.Add(this.flowLayoutPanel28);
            this.flowLayoutPanel27.Controls.Add(this.flowLayoutPanel29);
            this.flowLayoutPanel27.Controls.Add(this.drumDotTool1);
            this.flowLayoutPanel27.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel27.Location = new System.Drawing.Point(522, 0);
            this.flowLayoutPanel27.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel27.Name = "flowLayoutPanel27";
            this.flowLayoutPanel27.Size = new System.Drawing.Size(447, 626);
            this.flowLayoutPanel27.TabIndex = 225;
            // 
            // flowLayoutPanel28
            // 
            this.flowLayoutPanel28.Controls.Add(this.flowLayoutPanel31);
            this.flowLayoutPanel28.Controls.Add(this.labelOutputs);
            this.flowLayoutPanel28.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel28.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel28.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel28.Name = "flowLayoutPanel28";
            this.flowLayoutPanel28.Size = new System.Drawing.Size(416, 18);
            this.flowLayoutPanel28.TabIndex = 226;
            // 
            // flowLayoutPanel31
            // 
            this.flowLayoutPanel31.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel31.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel31.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel31.Name = "flowLayoutPanel31";
            this.flowLayoutPanel31.Size = new System.Drawing.Size(84, 18);
            this.flowLayoutPanel31.TabIndex = 227;
            // 
            // flowLayoutPanel29
            // 
            this.flowLayoutPanel29.Controls.Add(this.panel2);
            this.flowLayoutPanel29.Location = new System.Drawing.Point(0, 18);
            this.flowLayoutPanel29.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel29.Name = "flowLayoutPanel29";
            this.flowLayoutPanel29.Size = new System.Drawing.Size(485, 165);
            this.flowLayoutPanel29.TabIndex = 227;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tpOutput16);
            this.panel2.Controls.Add(this.tpOutput15);
            this.panel2.Controls.Add(this.tpOutput14);
            this.panel2.Controls.Add(this.tpOutput13);
            this.panel2.Controls.Add(this.tpOutput12);
            this.panel2.Controls.Add(this.tpOutput11);
            this.panel2.Controls.Add(this.tpOutput10);
            this.panel2.Controls.Add(this.tpOutput9);
            this.panel2.Controls.Add(this.tpOutput8);
            this.panel2.Controls.Add(this.tpOutput7);
            this.panel2.Controls.Add(this.tpOutput6);
            this.panel2.Controls.Add(this.tpOutput5);
            this.panel2.Controls.Add(this.tpOutput4);
            this.panel2.Controls.Add(this.tpOutput3);
            this.panel2.Controls.Add(this.tpOutput2);
            this.panel2.Controls.Add(this.tpOutput1);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(473, 165);
            this.panel2.TabIndex = 0;
            // 
            // tpOutput16
            // 
            this.tpOutput16.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput16.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput16.Location = new System.Drawing.Point(405, 0);
            this.tpOutput16.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput16.Name = "tpOutput16";
            this.tpOutput16.Size = new System.Drawing.Size(27, 165);
            this.tpOutput16.TabIndex = 188;
            // 
            // tpOutput15
            // 
            this.tpOutput15.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput15.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput15.Location = new System.Drawing.Point(378, 0);
            this.tpOutput15.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput15.Name = "tpOutput15";
            this.tpOutput15.Size = new System.Drawing.Size(27, 165);
            this.tpOutput15.TabIndex = 187;
            // 
            // tpOutput14
            // 
            this.tpOutput14.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput14.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput14.Location = new System.Drawing.Point(351, 0);
            this.tpOutput14.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput14.Name = "tpOutput14";
            this.tpOutput14.Size = new System.Drawing.Size(27, 165);
            this.tpOutput14.TabIndex = 186;
            // 
            // tpOutput13
            // 
            this.tpOutput13.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput13.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput13.Location = new System.Drawing.Point(324, 0);
            this.tpOutput13.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput13.Name = "tpOutput13";
            this.tpOutput13.Size = new System.Drawing.Size(27, 165);
            this.tpOutput13.TabIndex = 185;
            // 
            // tpOutput12
            // 
            this.tpOutput12.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput12.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput12.Location = new System.Drawing.Point(297, 0);
            this.tpOutput12.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput12.Name = "tpOutput12";
            this.tpOutput12.Size = new System.Drawing.Size(27, 165);
            this.tpOutput12.TabIndex = 184;
            // 
            // tpOutput11
            // 
            this.tpOutput11.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput11.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput11.Location = new System.Drawing.Point(270, 0);
            this.tpOutput11.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput11.Name = "tpOutput11";
            this.tpOutput11.Size = new System.Drawing.Size(27, 165);
            this.tpOutput11.TabIndex = 183;
            // 
            // tpOutput10
            // 
            this.tpOutput10.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput10.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput10.Location = new System.Drawing.Point(243, 0);
            this.tpOutput10.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput10.Name = "tpOutput10";
            this.tpOutput10.Size = new System.Drawing.Size(27, 165);
            this.tpOutput10.TabIndex = 182;
            // 
            // tpOutput9
            // 
            this.tpOutput9.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput9.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput9.Location = new System.Drawing.Point(216, 0);
            this.tpOutput9.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput9.Name = "tpOutput9";
            this.tpOutput9.Size = new System.Drawing.Size(27, 165);
            this.tpOutput9.TabIndex = 181;
            // 
            // tpOutput8
            // 
            this.tpOutput8.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput8.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput8.Location = new System.Drawing.Point(189, 0);
            this.tpOutput8.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput8.Name = "tpOutput8";
            this.tpOutput8.Size = new System.Drawing.Size(27, 165);
            this.tpOutput8.TabIndex = 180;
            // 
            // tpOutput7
            // 
            this.tpOutput7.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput7.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput7.Location = new System.Drawing.Point(162, 0);
            this.tpOutput7.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput7.Name = "tpOutput7";
            this.tpOutput7.Size = new System.Drawing.Size(27, 165);
            this.tpOutput7.TabIndex = 179;
            // 
            // tpOutput6
            // 
            this.tpOutput6.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput6.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput6.Location = new System.Drawing.Point(135, 0);
            this.tpOutput6.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput6.Name = "tpOutput6";
            this.tpOutput6.Size = new System.Drawing.Size(27, 165);
            this.tpOutput6.TabIndex = 178;
            // 
            // tpOutput5
            // 
            this.tpOutput5.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput5.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput5.Location = new System.Drawing.Point(108, 0);
            this.tpOutput5.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput5.Name = "tpOutput5";
            this.tpOutput5.Size = new System.Drawing.Size(27, 165);
            this.tpOutput5.TabIndex = 177;
            // 
            // tpOutput4
            // 
            this.tpOutput4.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput4.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput4.Location = new System.Drawing.Point(81, 0);
            this.tpOutput4.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput4.Name = "tpOutput4";
            this.tpOutput4.Size = new System.Drawing.Size(27, 165);
            this.tpOutput4.TabIndex = 176;
            // 
            // tpOutput3
            // 
            this.tpOutput3.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput3.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput3.Location = new System.Drawing.Point(54, 0);
            this.tpOutput3.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput3.Name = "tpOutput3";
            this.tpOutput3.Size = new System.Drawing.Size(27, 165);
            this.tpOutput3.TabIndex = 175;
            // 
            // tpOutput2
            // 
            this.tpOutput2.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput2.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput2.Location = new System.Drawing.Point(27, 0);
            this.tpOutput2.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput2.Name = "tpOutput2";
            this.tpOutput2.Size = new System.Drawing.Size(27, 165);
            this.tpOutput2.TabIndex = 174;
            // 
            // tpOutput1
            // 
            this.tpOutput1.BackColor = System.Drawing.Color.LightGray;
            this.tpOutput1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tpOutput1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpOutput1.Location = new System.Drawing.Point(0, 0);
            this.tpOutput1.Margin = new System.Windows.Forms.Padding(0);
            this.tpOutput1.Name = "tpOutput1";
            this.tpOutput1.Size = new System.Drawing.Size(27, 165);
            this.tpOutput1.TabIndex = 173;
            // 
            // drumDotTool1
            // 
            this.drumDotTool1.Location = new System.Drawing.Point(0, 183);
            this.drumDotTool1.Margin = new System.Windows.Forms.Padding(0);
            this.drumDotTool1.Name = "drumDotTool1";
            this.drumDotTool1.Size = new System.Drawing.Size(432, 431);
            this.drumDotTool1.TabIndex = 228;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(1110, 518);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(416, 416);
            this.panel1.TabIndex = 228;
            // 
            // flowLayoutPanel30
            // 
            this.flowLayoutPanel30.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel30.Location = new System.Drawing.Point(210, 0);
            this.flowLayoutPanel30.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel30.Name = "flowLayoutPanel30";
            this.flowLayoutPanel30.Size = new System.Drawing.Size(59, 607);
            this.flowLayoutPanel30.TabIndex = 226;
            // 
            // flowLayoutPanel32
            // 
            this.flowLayoutPanel32.Controls.Add(this.flowLayoutPanel12);
            this.flowLayoutPanel32.Controls.Add(this.flowLayoutPanel30);
            this.flowLayoutPanel32.Controls.Add(this.flowLayoutPanel19);
            this.flowLayoutPanel32.Controls.Add(this.flowLayoutPanel27);
            this.flowLayoutPanel32.Location = new System.Drawing.Point(19, 9);
            this.flowLayoutPanel32.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel32.Name = "flowLayoutPanel32";
            this.flowLayoutPanel32.Size = new System.Drawing.Size(982, 626);
            this.flowLayoutPanel32.TabIndex = 227;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 655);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(1007, 30);
            this.okCancelHelp1.TabIndex = 116;
            // 
            // Drum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(1007, 685);
            this.Controls.Add(this.flowLayoutPanel32);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Drum";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drum";
            this.Shown += new System.EventHandler(this.Drum_Shown);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.Drum_ControlRemoved);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Drum_Paint);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.flowLayoutPanel10.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.flowLayoutPanel11.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.flowLayoutPanel19.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel33.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.flowLayoutPanel35.ResumeLayout(false);
            this.flowLayoutPanel40.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.flowLayoutPanel37.ResumeLayout(false);
            this.flowLayoutPanel37.PerformLayout();
            this.flowLayoutPanel27.ResumeLayout(false);
            this.flowLayoutPanel28.ResumeLayout(false);
            this.flowLayoutPanel28.PerformLayout();
            this.flowLayoutPanel29.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel32.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
