/*
 * A modal dialog that edits the motion-out settings stored in a cell's MotionOutData. The
 * constructor loads the stored values into the controls. Each tag picker goes through initTP,
 * which registers it for refresh and validation. On OK the pickers are validated, then the local
 * tag dictionary is committed and every field is written back. The cell's height is then
 * recalculated by redrawing its details. Cancel or Escape closes without writing anything. A
 * separate static helper reports whether the attached modules set up their stepper outputs the
 * same way.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class MotionOut : Form
    {
        Form2 form2Parent;
        cell parentCell;
        MotionOutData parentMotionOut;
        /// <summary>
        /// Tag edits made in the pickers go into this dictionary, not the parent's. They only reach
        /// form2Parent.dictTagsSoftwareLocal through commitDictChanges in okFunction, so closing
        /// any other way discards them.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        /// <summary>
        /// Holds each picker registered by initTP, in registration order. Used both to refresh all
        /// pickers when one changes and to validate them all on OK.
        /// </summary>
        ArrayList alTPsForValidation = new ArrayList();

        private System.ComponentModel.IContainer components = null;
        private OKCancelHelp okCancelHelp1;
        private FlowLayoutPanel flowMain;
        private FlowLayoutPanel flowMotor;
        private Label labelMotor;
        private NumericUpDown nudMotorNumber;
        private FlowLayoutPanel flowType;
        private RadioButton rbMove;
        private RadioButton rbStop;
        private FlowLayoutPanel flowMove;
        private FlowLayoutPanel flowLeft;
        private Label labelStepperLocation;
        private tagPicker tpStepperLocation;
        private Label labelMoveTo;
        private tagPicker tpMoveTo;
        private Label labelAcceleration;
        private tagPicker tpAcceleration;
        private Label labelSoftStart;
        private tagPicker tpSoftStart;
        private FlowLayoutPanel flowRight;
        private CheckBox cbStoreLocation;
        private FlowLayoutPanel flowTransition;
        private Label labelTransitionDigitalInput;
        private tagPicker tpTransitionDigitalInput;
        private FlowLayoutPanel flowEdge;
        private RadioButton rbRises;
        private RadioButton rbFalls;
        private Label labelTransitionLocation;
        private tagPicker tpTransitionLocation;
        private Label labelTransitionDetectedBit;
        private tagPicker tpTransitionDetectedBit;

        public MotionOut(cell inputCell, Form2 inputForm2)
        {
            parentCell = inputCell;
            parentMotionOut = (MotionOutData)inputCell.specific;
            form2Parent = inputForm2;
            dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
            // Double buffering with user paint keeps the custom fade drawn in MotionOut_Paint from
            // flickering on repaint.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            personalInitializeRoutine();
        }

        /// <summary>
        /// Looks at the modules (ESubs) that the subroutine of inputRuntimeInfo is attached to. The stepper
        /// outputs set up in a module's motion setup are its pulse train outputs; bIsInconsistent is set when
        /// the modules don't set up the same stepper outputs. Nothing in a module's setup gives a frequency or
        /// a soft PWM output, so those two stay as they came in.
        /// </summary>
        public static void MotionOutConsistantAndEnabled(RuntimeInfo inputRuntimeInfo, ref bool bIsInconsistent,
            ref bool bPulseTrainIsThere, ref bool bFrequencyIsThere, ref bool bSoftPWMisThere, Form1 inputForm1)
        {
            // The flags are only ever set to true here, never cleared, so the caller must
            // initialise them. With no attached modules the loop does not run and nothing changes.
            bool[] abFirst = null;
            for (int i = 0; i < inputRuntimeInfo.alAttachedESubs.Count; i++)
            {
                setupMotionComboBoxes myMotion = inputForm1.dictESubs[(string)inputRuntimeInfo.alAttachedESubs[i]].myMotionComboBoxes;
                // One flag per step pin. For example, if the first module has pins 1 and 2 set,
                // abFirst is {T,T,F}. A second module with only pin 1 gives {T,F,F}; it differs at
                // index 1, so bIsInconsistent becomes true, and bPulseTrainIsThere is true as
                // well.
                bool[] abStepPins = new bool[] { stepPinSetUp(myMotion.connStepPin), stepPinSetUp(myMotion.connStepPin2), stepPinSetUp(myMotion.connStepPin3) };

                if (abFirst == null)
                    abFirst = abStepPins;
                for (int j = 0; j < abStepPins.Length; j++)
                {
                    if (abStepPins[j] != abFirst[j])
                        bIsInconsistent = true;
                    if (abStepPins[j])
                        bPulseTrainIsThere = true;
                }
            }
        }

        static bool stepPinSetUp(connection inputConn)
        {
            // An iPin of -1 counts as no pin assigned, the same as a null connection.
            return inputConn != null && inputConn.iPin != -1;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape takes the cancel path, so nothing is committed and bPopupOK is not set.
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

            // The soft start picker is the only optional one. Acceleration and soft start share
            // one set of valid types.
            initTP(tpStepperLocation, MotionOutData.getVTCurrentLocation(), parentMotionOut.eStepperLocation, false);
            initTP(tpMoveTo, MotionOutData.getVTMoveTo(), parentMotionOut.eMoveTo, false);
            initTP(tpAcceleration, MotionOutData.getVTAccelAndSoftStart(), parentMotionOut.eAcceleration, false);
            initTP(tpSoftStart, MotionOutData.getVTAccelAndSoftStart(), parentMotionOut.eSoftStart, true);
            initTP(tpTransitionDigitalInput, MotionOutData.getVTDigitalInput(), parentMotionOut.eTransitionDigitalInput, false);
            initTP(tpTransitionLocation, MotionOutData.getVTCurrentLocation(), parentMotionOut.eTransitionLocation, false);
            initTP(tpTransitionDetectedBit, MotionOutData.getVTWritableBit(), parentMotionOut.eTransitionDetectedBit, false);

            // NumericUpDown throws if Value is outside Minimum..Maximum, which the designer sets
            // to 1..3. Clamping keeps a bad stored number from breaking the dialog: 0 becomes 1,
            // and 5 becomes 3.
            nudMotorNumber.Value = Math.Max(nudMotorNumber.Minimum, Math.Min(nudMotorNumber.Maximum, parentMotionOut.iMotorNumber));
            cbStoreLocation.Checked = parentMotionOut.bStoreLocationOfTransition;
            // Radio buttons in one panel are exclusive, so checking one clears the other.
            if (parentMotionOut.bRisingEdgeTrigger)
                rbRises.Checked = true;
            else
                rbFalls.Checked = true;
            if (parentMotionOut.bStart)
                rbMove.Checked = true;
            else
                rbStop.Checked = true;
            // The explicit call is needed because CheckedChanged only fires when a value actually
            // changes. For example, if cbStoreLocation stays unchecked, no event runs and the
            // panels would not be set.
            updateVisible();
        }

        void initTP(tagPicker tp, ValidTypes vt, Element e, bool bOptional)
        {
            // The picker starts with the stored element's text, resolved against the local
            // dictionary. The first flag is true for projects and embedded subroutines.
            tp.initialData(dictTagsLocal, vt, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false,
                form2Parent.myParentForm.ipModule, Element.getText(e, true, dictTagsLocal), bOptional, form2Parent.myParentForm);
            tp.eventUpdateTag += new delegateUpdateTag(tpUpdateTag);
            alTPsForValidation.Add(tp);
        }

        void tpUpdateTag(tagPicker inputTP, string sValue)
        {
            // Every registered picker is refreshed, not just the one that raised the event.
            foreach (tagPicker tp in alTPsForValidation)
                tp.updateTagPicker();
        }

        void updateVisible()
        {
            // flowTransition sits inside flowMove, so choosing Stop hides the transition fields
            // too, whatever the checkbox says.
            flowMove.Visible = rbMove.Checked;
            flowTransition.Visible = cbStoreLocation.Checked;
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by rbMove, rbStop and cbStoreLocation; rbRises and rbFalls have no handler
            // because they change no visibility.
            updateVisible();
        }

        void okCancelHelp1_clickOK()
        {
            // If validation fails, nothing is saved and the dialog stays open.
            if (cell.validateFunction(alTPsForValidation))
                okFunction();
        }

        void okFunction()
        {
            // The dictionary is committed first, so the elements built below refer to tags that
            // exist in the parent.
            connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

            // All fields are written whatever the Move/Stop choice or checkbox state, so values in
            // hidden pickers are still saved.
            parentMotionOut.iMotorNumber = (int)nudMotorNumber.Value;
            parentMotionOut.bStart = rbMove.Checked;
            parentMotionOut.eStepperLocation = Element.transferTagPickerDataToElement(tpStepperLocation.myTPData);
            parentMotionOut.eMoveTo = Element.transferTagPickerDataToElement(tpMoveTo.myTPData);
            parentMotionOut.eAcceleration = Element.transferTagPickerDataToElement(tpAcceleration.myTPData);
            parentMotionOut.eSoftStart = Element.transferTagPickerDataToElement(tpSoftStart.myTPData);
            parentMotionOut.bStoreLocationOfTransition = cbStoreLocation.Checked;
            parentMotionOut.eTransitionDigitalInput = Element.transferTagPickerDataToElement(tpTransitionDigitalInput.myTPData);
            parentMotionOut.eTransitionLocation = Element.transferTagPickerDataToElement(tpTransitionLocation.myTPData);
            parentMotionOut.eTransitionDetectedBit = Element.transferTagPickerDataToElement(tpTransitionDetectedBit.myTPData);
            parentMotionOut.bRisingEdgeTrigger = rbRises.Checked;

            drawingCell dc = new drawingCell();
            dc.myCell = parentCell;
            Graphics g = this.CreateGraphics();
            dc.myGraphics = g;
            // Drawing the cell's details onto a temporary Graphics yields the height stored as
            // iCellHeightOverride. The Graphics is disposed right after.
            parentCell.iCellHeightOverride = drawingMain.drawDetailsMotionOut(dc, dictTagsLocal, g, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
            g.Dispose();

            // Only this path sets bPopupOK, so the parent can tell OK from Cancel after the dialog
            // closes.
            form2Parent.bPopupOK = true;
            this.Close();
        }

        void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://help.example/motion/");
        }

        void okCancelHelp1_clickCancel()
        {
            // Closes without touching parentMotionOut or the parent dictionary.
            this.Close();
        }

        private void MotionOut_Paint(object sender, PaintEventArgs e)
        {
            // Painted on every repaint; flowMain is transparent so the fade shows through it.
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
        /// Control tree: flowMain stacks the motor row, the Move/Stop row and flowMove. flowMove
        /// puts the four move pickers on the left and the store-location checkbox plus
        /// flowTransition on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowMain = new FlowLayoutPanel();
            this.flowMotor = new FlowLayoutPanel();
            this.labelMotor = new Label();
            this.nudMotorNumber = new NumericUpDown();
            this.flowType = new FlowLayoutPanel();
            this.rbMove = new RadioButton();
            this.rbStop = new RadioButton();
            this.flowMove = new FlowLayoutPanel();
            this.flowLeft = new FlowLayoutPanel();
            this.labelStepperLocation = new Label();
            this.tpStepperLocation = new tagPicker();
            this.labelMoveTo = new Label();
            this.tpMoveTo = new tagPicker();
            this.labelAcceleration = new Label();
            this.tpAcceleration = new tagPicker();
            this.labelSoftStart = new Label();
            this.tpSoftStart = new tagPicker();
            this.flowRight = new FlowLayoutPanel();
            this.cbStoreLocation = new CheckBox();
            this.flowTransition = new FlowLayoutPanel();
            this.labelTransitionDigitalInput = new Label();
            this.tpTransitionDigitalInput = new tagPicker();
            this.flowEdge = new FlowLayoutPanel();
            this.rbRises = new RadioButton();
            this.rbFalls = new RadioButton();
            this.labelTransitionLocation = new Label();
            this.tpTransitionLocation = new tagPicker();
            this.labelTransitionDetectedBit = new Label();
            this.tpTransitionDetectedBit = new tagPicker();
            this.okCancelHelp1 = new OKCancelHelp();
            this.flowMain.SuspendLayout();
            this.flowMotor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMotorNumber)).BeginInit();
            this.flowType.SuspendLayout();
            this.flowMove.SuspendLayout();
            this.flowLeft.SuspendLayout();
            this.flowRight.SuspendLayout();
            this.flowTransition.SuspendLayout();
            this.flowEdge.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowMain
            // 
            this.flowMain.Controls.Add(this.flowMotor);
            this.flowMain.Controls.Add(this.flowType);
            this.flowMain.Controls.Add(this.flowMove);
            this.flowMain.FlowDirection = FlowDirection.TopDown;
            this.flowMain.Location = new Point(22, 22);
            this.flowMain.Name = "flowMain";
            this.flowMain.Size = new Size(450, 290);
            // 
            // flowMotor
            // 
            this.flowMotor.AutoSize = true;
            this.flowMotor.Controls.Add(this.labelMotor);
            this.flowMotor.Controls.Add(this.nudMotorNumber);
            this.flowMotor.Margin = new Padding(0);
            this.flowMotor.Name = "flowMotor";
            this.flowMotor.TabIndex = 0;
            // 
            // labelMotor
            // 
            this.labelMotor.AutoSize = true;
            this.labelMotor.ForeColor = Color.White;
            this.labelMotor.Margin = new Padding(0, 3, 0, 0);
            this.labelMotor.Name = "labelMotor";
            this.labelMotor.Text = "Stepper Motor:";
            this.labelMotor.TabIndex = 0;
            // 
            // nudMotorNumber
            // 
            this.nudMotorNumber.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.nudMotorNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMotorNumber.Name = "nudMotorNumber";
            this.nudMotorNumber.Size = new Size(50, 22);
            this.nudMotorNumber.TabIndex = 1;
            // 
            // flowType
            // 
            this.flowType.AutoSize = true;
            this.flowType.Controls.Add(this.rbMove);
            this.flowType.Controls.Add(this.rbStop);
            this.flowType.Margin = new Padding(0, 0, 0, 10);
            this.flowType.Name = "flowType";
            this.flowType.TabIndex = 1;
            // 
            // rbMove
            // 
            this.rbMove.AutoSize = true;
            this.rbMove.ForeColor = Color.White;
            this.rbMove.Name = "rbMove";
            this.rbMove.Text = "Move";
            this.rbMove.UseVisualStyleBackColor = true;
            this.rbMove.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbMove.TabIndex = 0;
            // 
            // rbStop
            // 
            this.rbStop.AutoSize = true;
            this.rbStop.ForeColor = Color.White;
            this.rbStop.Name = "rbStop";
            this.rbStop.Text = "Stop";
            this.rbStop.UseVisualStyleBackColor = true;
            this.rbStop.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.rbStop.TabIndex = 1;
            // 
            // flowMove
            // 
            this.flowMove.AutoSize = true;
            this.flowMove.Controls.Add(this.flowLeft);
            this.flowMove.Controls.Add(this.flowRight);
            this.flowMove.Margin = new Padding(0);
            this.flowMove.Name = "flowMove";
            this.flowMove.WrapContents = false;
            this.flowMove.TabIndex = 2;
            // 
            // flowLeft
            // 
            this.flowLeft.AutoSize = true;
            this.flowLeft.Controls.Add(this.labelStepperLocation);
            this.flowLeft.Controls.Add(this.tpStepperLocation);
            this.flowLeft.Controls.Add(this.labelMoveTo);
            this.flowLeft.Controls.Add(this.tpMoveTo);
            this.flowLeft.Controls.Add(this.labelAcceleration);
            this.flowLeft.Controls.Add(this.tpAcceleration);
            this.flowLeft.Controls.Add(this.labelSoftStart);
            this.flowLeft.Controls.Add(this.tpSoftStart);
            this.flowLeft.FlowDirection = FlowDirection.TopDown;
            this.flowLeft.Margin = new Padding(0);
            this.flowLeft.Name = "flowLeft";
            this.flowLeft.WrapContents = false;
            this.flowLeft.TabIndex = 0;
            // 
            // labelStepperLocation
            // 
            this.labelStepperLocation.AutoSize = true;
            this.labelStepperLocation.ForeColor = Color.White;
            this.labelStepperLocation.Margin = new Padding(0, 5, 0, 0);
            this.labelStepperLocation.Name = "labelStepperLocation";
            this.labelStepperLocation.Text = "Stepper Location:";
            this.labelStepperLocation.TabIndex = 0;
            // 
            // tpStepperLocation
            // 
            this.tpStepperLocation.BackColor = Color.FromArgb(120, 120, 120);
            this.tpStepperLocation.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpStepperLocation.Margin = new Padding(3, 0, 0, 0);
            this.tpStepperLocation.Name = "tpStepperLocation";
            this.tpStepperLocation.Size = new Size(205, 22);
            this.tpStepperLocation.TabIndex = 1;
            // 
            // labelMoveTo
            // 
            this.labelMoveTo.AutoSize = true;
            this.labelMoveTo.ForeColor = Color.White;
            this.labelMoveTo.Margin = new Padding(0, 5, 0, 0);
            this.labelMoveTo.Name = "labelMoveTo";
            this.labelMoveTo.Text = "Move To:";
            this.labelMoveTo.TabIndex = 2;
            // 
            // tpMoveTo
            // 
            this.tpMoveTo.BackColor = Color.FromArgb(120, 120, 120);
            this.tpMoveTo.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpMoveTo.Margin = new Padding(3, 0, 0, 0);
            this.tpMoveTo.Name = "tpMoveTo";
            this.tpMoveTo.Size = new Size(205, 22);
            this.tpMoveTo.TabIndex = 3;
            // 
            // labelAcceleration
            // 
            this.labelAcceleration.AutoSize = true;
            this.labelAcceleration.ForeColor = Color.White;
            this.labelAcceleration.Margin = new Padding(0, 5, 0, 0);
            this.labelAcceleration.Name = "labelAcceleration";
            this.labelAcceleration.Text = "Speed (per second):";
            this.labelAcceleration.TabIndex = 4;
            // 
            // tpAcceleration
            // 
            this.tpAcceleration.BackColor = Color.FromArgb(120, 120, 120);
            this.tpAcceleration.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpAcceleration.Margin = new Padding(3, 0, 0, 0);
            this.tpAcceleration.Name = "tpAcceleration";
            this.tpAcceleration.Size = new Size(205, 22);
            this.tpAcceleration.TabIndex = 5;
            // 
            // labelSoftStart
            // 
            this.labelSoftStart.AutoSize = true;
            this.labelSoftStart.ForeColor = Color.White;
            this.labelSoftStart.Margin = new Padding(0, 5, 0, 0);
            this.labelSoftStart.Name = "labelSoftStart";
            this.labelSoftStart.Text = "Soft Start/Stop (ms):";
            this.labelSoftStart.TabIndex = 6;
            // 
            // tpSoftStart
            // 
            this.tpSoftStart.BackColor = Color.FromArgb(120, 120, 120);
            this.tpSoftStart.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpSoftStart.Margin = new Padding(3, 0, 0, 0);
            this.tpSoftStart.Name = "tpSoftStart";
            this.tpSoftStart.Size = new Size(205, 22);
            this.tpSoftStart.TabIndex = 7;
            // 
            // flowRight
            // 
            this.flowRight.AutoSize = true;
            this.flowRight.Controls.Add(this.cbStoreLocation);
            this.flowRight.Controls.Add(this.flowTransition);
            this.flowRight.FlowDirection = FlowDirection.TopDown;
            this.flowRight.Margin = new Padding(10, 0, 0, 0);
            this.flowRight.Name = "flowRight";
            this.flowRight.WrapContents = false;
            this.flowRight.TabIndex = 1;
            // 
            // cbStoreLocation
            // 
            this.cbStoreLocation.AutoSize = true;
            this.cbStoreLocation.ForeColor = Color.White;
            this.cbStoreLocation.Name = "cbStoreLocation";
            this.cbStoreLocation.Text = "Store Location of Transition";
            this.cbStoreLocation.UseVisualStyleBackColor = true;
            this.cbStoreLocation.CheckedChanged += new EventHandler(this.rb_CheckedChanged);
            this.cbStoreLocation.TabIndex = 0;
            // 
            // flowTransition
            // 
            this.flowTransition.AutoSize = true;
            this.flowTransition.Controls.Add(this.labelTransitionDigitalInput);
            this.flowTransition.Controls.Add(this.tpTransitionDigitalInput);
            this.flowTransition.Controls.Add(this.flowEdge);
            this.flowTransition.Controls.Add(this.labelTransitionLocation);
            this.flowTransition.Controls.Add(this.tpTransitionLocation);
            this.flowTransition.Controls.Add(this.labelTransitionDetectedBit);
            this.flowTransition.Controls.Add(this.tpTransitionDetectedBit);
            this.flowTransition.FlowDirection = FlowDirection.TopDown;
            this.flowTransition.Margin = new Padding(0);
            this.flowTransition.Name = "flowTransition";
            this.flowTransition.WrapContents = false;
            this.flowTransition.TabIndex = 1;
            // 
            // labelTransitionDigitalInput
            // 
            this.labelTransitionDigitalInput.AutoSize = true;
            this.labelTransitionDigitalInput.ForeColor = Color.White;
            this.labelTransitionDigitalInput.Margin = new Padding(0, 5, 0, 0);
            this.labelTransitionDigitalInput.Name = "labelTransitionDigitalInput";
            this.labelTransitionDigitalInput.Text = "When Input:";
            this.labelTransitionDigitalInput.TabIndex = 0;
            // 
            // tpTransitionDigitalInput
            // 
            this.tpTransitionDigitalInput.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTransitionDigitalInput.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTransitionDigitalInput.Margin = new Padding(3, 0, 0, 0);
            this.tpTransitionDigitalInput.Name = "tpTransitionDigitalInput";
            this.tpTransitionDigitalInput.Size = new Size(205, 22);
            this.tpTransitionDigitalInput.TabIndex = 1;
            // 
            // flowEdge
            // 
            this.flowEdge.AutoSize = true;
            this.flowEdge.Controls.Add(this.rbRises);
            this.flowEdge.Controls.Add(this.rbFalls);
            this.flowEdge.Margin = new Padding(0);
            this.flowEdge.Name = "flowEdge";
            this.flowEdge.TabIndex = 2;
            // 
            // rbRises
            // 
            this.rbRises.AutoSize = true;
            this.rbRises.ForeColor = Color.White;
            this.rbRises.Name = "rbRises";
            this.rbRises.Text = "Rises";
            this.rbRises.UseVisualStyleBackColor = true;
            this.rbRises.TabIndex = 0;
            // 
            // rbFalls
            // 
            this.rbFalls.AutoSize = true;
            this.rbFalls.ForeColor = Color.White;
            this.rbFalls.Name = "rbFalls";
            this.rbFalls.Text = "Falls";
            this.rbFalls.UseVisualStyleBackColor = true;
            this.rbFalls.TabIndex = 1;
            // 
            // labelTransitionLocation
            // 
            this.labelTransitionLocation.AutoSize = true;
            this.labelTransitionLocation.ForeColor = Color.White;
            this.labelTransitionLocation.Margin = new Padding(0, 5, 0, 0);
            this.labelTransitionLocation.Name = "labelTransitionLocation";
            this.labelTransitionLocation.Text = "Transition Location:";
            this.labelTransitionLocation.TabIndex = 3;
            // 
            // tpTransitionLocation
            // 
            this.tpTransitionLocation.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTransitionLocation.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTransitionLocation.Margin = new Padding(3, 0, 0, 0);
            this.tpTransitionLocation.Name = "tpTransitionLocation";
            this.tpTransitionLocation.Size = new Size(205, 22);
            this.tpTransitionLocation.TabIndex = 4;
            // 
            // labelTransitionDetectedBit
            // 
            this.labelTransitionDetectedBit.AutoSize = true;
            this.labelTransitionDetectedBit.ForeColor = Color.White;
            this.labelTransitionDetectedBit.Margin = new Padding(0, 5, 0, 0);
            this.labelTransitionDetectedBit.Name = "labelTransitionDetectedBit";
            this.labelTransitionDetectedBit.Text = "Transition Detected Bit:";
            this.labelTransitionDetectedBit.TabIndex = 5;
            // 
            // tpTransitionDetectedBit
            // 
            this.tpTransitionDetectedBit.BackColor = Color.FromArgb(120, 120, 120);
            this.tpTransitionDetectedBit.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpTransitionDetectedBit.Margin = new Padding(3, 0, 0, 0);
            this.tpTransitionDetectedBit.Name = "tpTransitionDetectedBit";
            this.tpTransitionDetectedBit.Size = new Size(205, 22);
            this.tpTransitionDetectedBit.TabIndex = 6;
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
            // MotionOut
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.ClientSize = new Size(494, 342);
            this.Controls.Add(this.flowMain);
            this.Controls.Add(this.okCancelHelp1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MotionOut";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Motion Out";
            this.Paint += new PaintEventHandler(this.MotionOut_Paint);
            this.flowMain.ResumeLayout(false);
            this.flowMain.PerformLayout();
            this.flowMotor.ResumeLayout(false);
            this.flowMotor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMotorNumber)).EndInit();
            this.flowType.ResumeLayout(false);
            this.flowType.PerformLayout();
            this.flowMove.ResumeLayout(false);
            this.flowMove.PerformLayout();
            this.flowLeft.ResumeLayout(false);
            this.flowLeft.PerformLayout();
            this.flowRight.ResumeLayout(false);
            this.flowRight.PerformLayout();
            this.flowTransition.ResumeLayout(false);
            this.flowTransition.PerformLayout();
            this.flowEdge.ResumeLayout(false);
            this.flowEdge.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
