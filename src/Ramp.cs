/*
 * Edits the motion settings stored on one cell. The constructor loads the cell's rampData and a
 * tag dictionary derived from the parent form's, fills four tag pickers from the stored elements,
 * and sizes the window around the main layout panel and the button bar. Two image panels act as a
 * Ramp/Stop toggle: mouse handlers set hover, pressed and selected type fields, then call
 * selectTypeImages, which swaps the panel images and shows or hides the ramp-only rows. On OK the
 * pickers are validated, the dictionary is committed back, the values are written into the cell's
 * data and the cell's size override is set before closing. Cancel and Escape close without writing
 * anything.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Renrorio.Properties;

namespace Renrorio
{
    public partial class Ramp : Form
    {
        /// <summary>
        /// All four pickers are validated together on OK; a picker not added here would be saved
        /// without being checked.
        /// </summary>
        private ArrayList alTPsForValidation = new ArrayList();

        private Form2 form2Parent;
        private cell cellParent;

        /// <summary>
        /// The pickers are given this dictionary, not the parent's; its changes reach
        /// form2Parent.dictTagsSoftwareLocal only through commitDictChanges in okFunction.
        /// </summary>
        private dictionaryConnections dictTagsLocal = new dictionaryConnections();

        private rampData dataParent = new rampData();
        private rampData dataLocal = new rampData();

        private ValidTypes vtOutput = new ValidTypes();
        private ValidTypes vtRampTo = new ValidTypes();
        private ValidTypes vtAccelerationRate = new ValidTypes();
        private ValidTypes vtSoftStartRate = new ValidTypes();

        /// <summary>
        /// The new* fields hold the states applied by the latest selectTypeImages call, and the
        /// old* fields hold the ones before it; comparing the two decides which panel images get
        /// reassigned.
        /// </summary>
        private rampData.rampTypes newRampType;
        private rampData.rampTypes newMouseDownType;
        private rampData.rampTypes newHoverType;
        private rampData.rampTypes oldRampType;
        private rampData.rampTypes oldMouseDownType;
        private rampData.rampTypes oldHoverType;
        /// <summary>
        /// Live state set by the mouse handlers: the selected type, the panel being pressed and the
        /// panel under the cursor, with None used for no press or no hover.
        /// </summary>
        private rampData.rampTypes myRampType;
        private rampData.rampTypes myMouseDownType;
        private rampData.rampTypes myHoverType;

        /// <summary>
        /// Set by either MouseDown handler; the MouseUp handlers act only once a press has happened
        /// on a type panel.
        /// </summary>
        private bool bMouseDownFirst;

        public Ramp(cell inputCell, Form2 inputForm2)
        {
            form2Parent = inputForm2;
            cellParent = inputCell;
            // The initializer instance is replaced by the cell's own data object, which okFunction
            // writes into.
            dataParent = (rampData)inputCell.specific;

            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);

            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();

            // Must run after InitializeComponent, because it configures the designer-created
            // pickers and panels.
            personalInitializeRoutine();

            //size myself
            Height = Height - ClientRectangle.Height + flowLayoutPanel4.Height + flowLayoutPanel4.Location.Y + okCancelHelp1.Height + 8;
            // Width gets the same margin on both sides of the layout panel: with the designer
            // values 453 + 2 × 9 gives a 471-pixel client width; the height line above gives 216 +
            // 24 + 30 + 8 = 278.
            Width = Width - ClientRectangle.Width + flowLayoutPanel4.Width + flowLayoutPanel4.Location.X * 2;
            ActiveControl = tpOutput;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is caught before any child control sees it and takes the same path as the
            // Cancel button; returning true stops further key processing.
            if (keyData == Keys.Escape)
            {
                okCancelHelp1_clickCancel();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void personalInitializeRoutine()
        {
            // Only Ramp and Stop are copied; any other stored type leaves myRampType at its
            // default.
            switch (dataParent.myRampType)
            {
                case rampData.rampTypes.Ramp:
                    myRampType = rampData.rampTypes.Ramp;
                    break;
                case rampData.rampTypes.Stop:
                    myRampType = rampData.rampTypes.Stop;
                    break;
            }

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            flowLayoutPanel4.BackColor = Color.Transparent;
            panelAccelerationRate.BackColor = Color.Transparent;

            tpSoftStartRate.setOptional(true, true);

            alTPsForValidation.Add(tpAccelerationRate);
            alTPsForValidation.Add(tpRampTo);
            alTPsForValidation.Add(tpOutput);
            alTPsForValidation.Add(tpSoftStartRate);

            okCancelHelp1.clickCancel += okCancelHelp1_clickCancel;
            okCancelHelp1.clickHelp += okCancelHelp1_clickHelp;
            okCancelHelp1.clickOK += okCancelHelp1_clickOK;

            // The rate and target pickers share the input type rules, the output picker gets the
            // output rules, and the soft-start picker gets its own rules.
            vtAccelerationRate = rampData.getVTInputs();
            vtRampTo = rampData.getVTInputs();
            vtOutput = rampData.getVTOutputs();
            vtSoftStartRate = rampData.getVTSoftStart();

            tpRampTo.eventUpdateTag += Ramp_eventUpdateTag;
            tpOutput.eventUpdateTag += Ramp_eventUpdateTag;
            tpAccelerationRate.eventUpdateTag += Ramp_eventUpdateTag;
            tpSoftStartRate.eventUpdateTag += Ramp_eventUpdateTag;

            // Each picker receives the local dictionary, its type rules and the stored element as
            // text for its starting value; only the soft-start picker passes true as the seventh
            // argument.
            tpRampTo.initialData(dictTagsLocal, vtRampTo, (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, Element.getText(dataParent.eRampTo, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpOutput.initialData(dictTagsLocal, vtOutput, (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, Element.getText(dataParent.eOutput, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpAccelerationRate.initialData(dictTagsLocal, vtAccelerationRate, (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, Element.getText(dataParent.eAccelerationRate, true, dictTagsLocal), false, form2Parent.myParentForm);
            tpSoftStartRate.initialData(dictTagsLocal, vtSoftStartRate, (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, Element.getText(dataParent.eSoftStartLength, true, dictTagsLocal), true, form2Parent.myParentForm);

            // Applies the images and row visibility for the loaded type before the dialog is
            // shown.
            selectTypeImages();
        }

        private void Ramp_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        private void tagPickerUpdateTag(string sText)
        {
        }

        private void okCancelHelp1_clickOK()
        {
            okFunction();
        }
        private void okFunction()
        {
            // If any picker fails validation, nothing is written and the dialog stays open.
            if (cell.validateFunction(alTPsForValidation))
            {
                // The dictionary changes are committed before the picker data is turned into
                // elements for the cell.
                connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);
                dataParent.eAccelerationRate = Element.transferTagPickerDataToElement(tpAccelerationRate.myTPData);
                dataParent.eRampTo = Element.transferTagPickerDataToElement(tpRampTo.myTPData);
                dataParent.eOutput = Element.transferTagPickerDataToElement(tpOutput.myTPData);
                dataParent.eSoftStartLength = Element.transferTagPickerDataToElement(tpSoftStartRate.myTPData);

                dataParent.myRampType = rampData.transferRampTypeDataOnly(myRampType);

                // Stop gives the cell a fixed footprint: 3 × 3 in a flowchart and 1 × 1 in ladder
                // logic, while other project types keep their previous override. Ramp sets both
                // overrides to -1.
                if (dataParent.myRampType == rampData.rampTypes.Stop)
                {
                    if (form2Parent.myType == Form2.ProjectType.FlowChart)
                    {
                        cellParent.iCellsWideOverride = 3;
                        cellParent.iCellHeightOverride = 3;
                    }

                    if (form2Parent.myType == Form2.ProjectType.LadderLogic)
                    {
                        cellParent.iCellsWideOverride = 1;
                        cellParent.iCellHeightOverride = 1;
                    }
                }
                else
                {
                    cellParent.iCellsWideOverride = -1;
                    cellParent.iCellHeightOverride = -1;
                }

                // The flag tells the parent that the dialog ended with OK; the Cancel and Escape
                // paths leave it untouched.
                form2Parent.bPopupOK = true;
                Close();
            }
        }

        private void okCancelHelp1_clickHelp()
        {
            // Opens the help page through the shell, which hands it to the default browser.
            System.Diagnostics.Process.Start("http://vendor.example/Ramp/");
        }

        private void okCancelHelp1_clickCancel()
        {
            Close();
        }

        private void backgroundPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Ramp_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The fade is drawn across the whole client area on every paint; the double-buffering
            // style set in the constructor applies to this painting.
            drawingMain.drawFormUpperFade(g, ClientSize.Height, ClientSize.Width);
        }

        private void Ramp_Load(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Each panel's image is picked by priority, with a later switch overriding an earlier one:
        /// base 1, hover 2, pressed 3, selected 4. For example, hovering Stop while Ramp is
        /// selected gives ramp4 and rampStop2. Only the panels involved in the change are
        /// reassigned: a type change is checked first, then a hover change, then a press change.
        /// </summary>
        public void selectTypeImages()
        {
            // The new* values move to old* before the new* fields take the live values, so each
            // call compares against the previous call.
            oldRampType = rampData.transferRampTypeDataOnly(newRampType);
            oldHoverType = rampData.transferRampTypeDataOnly(newHoverType);
            oldMouseDownType = rampData.transferRampTypeDataOnly(newMouseDownType);

            newRampType = rampData.transferRampTypeDataOnly(myRampType);
            newHoverType = rampData.transferRampTypeDataOnly(myHoverType);
            newMouseDownType = rampData.transferRampTypeDataOnly(myMouseDownType);

            Image imageRamp = Resources.ramp1;
            Image imageStop = Resources.rampStop1;

            switch (myHoverType)
            {
                case rampData.rampTypes.Ramp:
                    imageRamp = Resources.ramp2;
                    break;
                case rampData.rampTypes.Stop:
                    imageStop = Resources.rampStop2;
                    break;
            }

            switch (myMouseDownType)
            {
                case rampData.rampTypes.Ramp:
                    imageRamp = Resources.ramp3;
                    break;
                case rampData.rampTypes.Stop:
                    imageStop = Resources.rampStop3;
                    break;
            }

            // Stop hides the rate, target and soft-start rows, leaving only the output picker
            // visible.
            switch (myRampType)
            {
                case rampData.rampTypes.Ramp:
                    dataLocal.myRampType = rampData.rampTypes.Ramp;
                    imageRamp = Resources.ramp4;
                    panelMax.Visible = true;
                    panelAccelerationRate.Visible = true;
                    panelSoftStart.Visible = true;
                    break;
                case rampData.rampTypes.Stop:
                    dataLocal.myRampType = rampData.rampTypes.Stop;
                    imageStop = Resources.rampStop4;
                    panelMax.Visible = false;
                    panelSoftStart.Visible = false;
                    panelAccelerationRate.Visible = false;
                    break;
            }
           
            // For example, going from Ramp to Stop reassigns both panels, while hovering onto Stop
            // from None reassigns only panelStop.
            if (oldRampType != newRampType)
            {
                if(oldRampType == rampData.rampTypes.Ramp || newRampType == rampData.rampTypes.Ramp)
                {
                    panelRamp.BackgroundImage = imageRamp;
                }
                if(oldRampType == rampData.rampTypes.Stop || newRampType == rampData.rampTypes.Stop)
                {
                    panelStop.BackgroundImage = imageStop;
                }
            }
            else if(oldHoverType != newHoverType)
            {
                if (oldHoverType == rampData.rampTypes.Ramp || newHoverType == rampData.rampTypes.Ramp)
                {
                    panelRamp.BackgroundImage = imageRamp;
                }
                if (oldHoverType == rampData.rampTypes.Stop || newHoverType == rampData.rampTypes.Stop)
                {
                    panelStop.BackgroundImage = imageStop;
                }
            }
            else if(oldMouseDownType != newMouseDownType)
            {
                if (oldHoverType == rampData.rampTypes.Ramp || newHoverType == rampData.rampTypes.Ramp)
                {
                    panelRamp.BackgroundImage = imageRamp;
                }
                if (oldHoverType == rampData.rampTypes.Stop || newHoverType == rampData.rampTypes.Stop)
                {
                    panelStop.BackgroundImage = imageStop;
                }
            }
        }

        private void panelStop_MouseEnter(object sender, EventArgs e)
        {
            // Entering clears any press, so coming back after leaving while pressed shows the
            // hover image instead of the pressed one.
            myMouseDownType = rampData.rampTypes.None;
            myHoverType = rampData.rampTypes.Stop;
            selectTypeImages();
        }

        private void panelStop_MouseDown(object sender, MouseEventArgs e)
        {
            myMouseDownType = rampData.rampTypes.Stop;
            selectTypeImages();
            bMouseDownFirst = true;
        }

        private void panelStop_MouseUp(object sender, MouseEventArgs e)
        {
            if (bMouseDownFirst)
            {
                // The coordinates are relative to the panel, which holds mouse capture after the
                // press. A release inside the panel, edges included, selects Stop; a release
                // outside only cancels the pressed look.
                if (e.X >= 0 && e.X <= ((FlowLayoutPanel)sender).Width && e.Y >= 0 && e.Y <= ((FlowLayoutPanel)sender).Height)
                {
                    myRampType = rampData.rampTypes.Stop;
                }
                else
                {
                    myMouseDownType = rampData.rampTypes.None;
                }
                selectTypeImages();
            }
        }

        /// <summary>
        /// Leaving clears both hover and press, so the panel returns to its base or selected image.
        /// </summary>
        private void panelStop_MouseLeave(object sender, EventArgs e)
        {
            myMouseDownType = rampData.rampTypes.None;
            myHoverType = rampData.rampTypes.None;
            selectTypeImages();
        }

        private void flowLayoutPanel10_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Mirrors panelStop_MouseDown for the Ramp panel.
        /// </summary>
        private void panelRamp_MouseDown(object sender, MouseEventArgs e)
        {
            myMouseDownType = rampData.rampTypes.Ramp;
            selectTypeImages();
            bMouseDownFirst = true;
        }

        /// <summary>
        /// Mirrors panelStop_MouseLeave: leaving clears hover and press.
        /// </summary>
        private void panelRamp_MouseLeave(object sender, EventArgs e)
        {
            myMouseDownType = rampData.rampTypes.None;
            myHoverType = rampData.rampTypes.None;
            selectTypeImages();
        }

        /// <summary>
        /// Clears any press so that re-entering shows the hover image.
        /// </summary>
        private void panelRamp_MouseEnter(object sender, EventArgs e)
        {
            myMouseDownType = rampData.rampTypes.None;
            myHoverType = rampData.rampTypes.Ramp;
            selectTypeImages();
        }
        private void panelRamp_MouseUp(object sender, MouseEventArgs e)
        {
            if (bMouseDownFirst)
            {
                // A release inside the panel bounds, edges included, selects Ramp; a release
                // outside only drops the pressed state.
                if (e.X >= 0 && e.X <= ((FlowLayoutPanel)sender).Width && e.Y >= 0 && e.Y <= ((FlowLayoutPanel)sender).Height)
                {
                    myRampType = rampData.rampTypes.Ramp;
                }
                else
                {
                    myMouseDownType = rampData.rampTypes.None;
                }
                selectTypeImages();
            }
        }
    }
}
