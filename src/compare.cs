/*
 * A dialog for editing one ladder cell that is either a contact (normally open, normally closed,
 * rising or falling edge) or a compare (one of six relational operators between two operands). The
 * constructor takes a local tag dictionary from the parent form and builds the controls.
 * personalInitializeRoutine then uses the cell's type to choose the title, the visible radio
 * panel, the allowed data types and the window size, and fills the tag pickers from the cell's
 * existing connection. On OK, both pickers must be valid; the local dictionary is then committed
 * to the parent, and the cell's connection, type and code size are rebuilt before
 * form2Parent.bPopupOK is set. Cancel and Esc only close the form, so neither the parent
 * dictionary nor the cell is changed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Renrorio.Properties;

namespace Renrorio
{
	/// <summary>
	/// Reads the cell it was opened for and writes back to it. It signals success to Form2 only
	/// through bPopupOK.
	/// </summary>
	public class compare : Form
    {
        public Form2 form2Parent;
        /// <summary>
        /// The constructor overwrites this placeholder with the cell being edited; okFunction
        /// replaces its specific, CellType and iCodeSize.
        /// </summary>
        public cell cellParent = new cell();
        /// <summary>
        /// Working dictionary that the tag pickers are given. Changes reach the parent's
        /// dictTagsSoftwareLocal only through commitDictChanges in okFunction.
        /// </summary>
        public dictionaryConnections dictTagsLocal = new dictionaryConnections();

        /// <summary>
        /// The cell type captured when the form opens. It drives layout, initial picker text and
        /// help, while okFunction tests the live cellParent.CellType.
        /// </summary>
        public cell.types cellTypeParent;

        connection myConn1 = new connection();
        connection myConn2 = new connection();

        /// <summary>
        /// myVT1 and myVT2 are later pointed at one of the three configured sets below. For
        /// contacts both point at the same vtContact object.
        /// </summary>
        ValidTypes myVT1 = new ValidTypes();
        ValidTypes myVT2 = new ValidTypes();
        ValidTypes vtCompare1 = new ValidTypes();
        ValidTypes vtCompare2 = new ValidTypes();
        ValidTypes vtContact = new ValidTypes();

        public compare(Form2 inputForm2, cell inputCell)
        {
            this.form2Parent = inputForm2;
            this.cellParent = inputCell;

            // Built from the parent's dictionary before any control exists, so the pickers seeded
            // later see this local dictionary.
            this.dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);

            // Double buffering keeps the full-client fade drawn in compare_Paint from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            this.InitializeComponent();

            // Must run after InitializeComponent because it reads control sizes and wires control
            // events.
            this.personalInitializeRoutine();

            // Keeps the border and title height and sizes the client area to the panel's top
            // offset plus its height plus the button bar. With designer values: 12 + 189 + 30 =
            // 231.
            this.Height = this.Height - this.ClientRectangle.Height + this.flowLayoutPanel3.Height + flowLayoutPanel3.Location.Y + this.okCancelHelp1.Height;

            // Entering either picker's combo box clears the selection highlight in the other, so
            // only one picker looks selected.
            tagPicker1.cb.Enter += new EventHandler(cb_Enter1);
            tagPicker2.cb.Enter += new EventHandler(cb_Enter2);

            this.ActiveControl = tagPicker1;
        }

        // make the Esc KeyDown value cancel
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Esc goes through the same path as the Cancel button; returning true marks the key as
            // handled.
            if (keyData == (Keys.Escape))
            {
                this.okCancelHelp1_clickCancel();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cb_Enter1(object sender, EventArgs e)
        {
            tagPicker2.cb.SelectionLength = 0;
        }

        private void cb_Enter2(object sender, EventArgs e)
        {
            tagPicker1.cb.SelectionLength = 0;
        }

        private void personalInitializeRoutine()
        {
            // Default client width: twice the left offset, plus the left column, plus tagPicker1's
            // left margin. With designer values: 15*2 + 253 + 6 = 289. Contact and compare cells
            // replace this below; other types keep it.
            this.Width = this.Width - this.ClientSize.Width + flowLayoutPanel3.Location.X * 2 + fpLeft.Width + tagPicker1.Margin.Left;

            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            label1.BackColor = Color.Transparent;
            label3.BackColor = Color.Transparent;
            fpLeft.BackColor = Color.Transparent;
            flowLayoutPanel1.BackColor = Color.Transparent;
            flowLayoutPanel3.BackColor = Color.Transparent;
            flowLayoutPanel4.BackColor = Color.Transparent;
            tagPicker1.BackColor = Color.Transparent;
            tagPicker2.BackColor = Color.Transparent;

            this.cellTypeParent = cellParent.CellType;
            tagPicker1.eventUpdateTag += new delegateUpdateTag(tagPickerUpdateTag);
            tagPicker2.eventUpdateTag += new delegateUpdateTag(tagPickerUpdateTag);

            this.okCancelHelp1.clickCancel += new clickDelegateOK(this.okCancelHelp1_clickCancel);
            this.okCancelHelp1.clickHelp += new clickDelegateOK(this.okCancelHelp1_clickHelp);
            this.okCancelHelp1.clickOK += new clickDelegateOK(this.okCancelHelp1_clickOK);

            // Must come before the switch that assigns myVT1/myVT2 and before initialData, or the
            // pickers would get unconfigured ValidTypes.
            this.defineValidTypes();

            // Ladder logic projects show all four contact radios. Other project types hide the
            // edge radios and relabel NO/NC as ON?/OFF?.
            if (form2Parent.myType == Form2.ProjectType.LadderLogic )
            {
                switch (this.cellTypeParent)
                {
                    case cell.types.NO:
                        rbNO.Checked = true;
                        this.Text = "Normally Open";
                        break;
                    case cell.types.NC:
                        rbNC.Checked = true;
                        this.Text = "Normally Closed";
                        break;
                    case cell.types.Rise:
                        rbRise.Checked = true;
                        this.Text = "Rising Edge";
                        break;
                    case cell.types.Fall:
                        rbFall.Checked = true;
                        this.Text = "Falling Edge";
                        break;
                    case cell.types.Less:
                    case cell.types.Greater:
                    case cell.types.LessEqual:
                    case cell.types.GreaterEqual:
                    case cell.types.Equal:
                    case cell.types.NotEqual:

                        this.Text = "Compare";
                        break;
                    case cell.types.coilShiftRotate:
                        this.Text = "Shift / Rotate";
                        break;
                    case cell.types.coilLoop:
                        this.Text = "Loop";
                        break;
                    default:
                        break;
                }
            }
            else
            {
                rbRise.Visible = false;
                rbFall.Visible = false;
                rbNO.Text = "ON?";
                rbNC.Text = "OFF?";
                switch (this.cellTypeParent)
                {
                    case cell.types.NO:
                        this.Text = "ON?";
                        rbNO.Checked = true;
                        break;
                    case cell.types.NC:
                        this.Text = "OFF?";
                        rbNC.Checked = true;
                        break;
                    case cell.types.Less:
                    case cell.types.Greater:
                    case cell.types.LessEqual:
                    case cell.types.GreaterEqual:
                    case cell.types.Equal:
                    case cell.types.NotEqual:
                        this.Text = "Compare";
                        break;
                    case cell.types.coilShiftRotate:
                        this.Text = "Shift / Rotate";
                        break;
                    case cell.types.coilLoop:
                        this.Text = "Loop";
                        break;
                    default:
                        break;
                }
            }

            // Chooses the valid-type sets, the visible radio panel and the width. Contact width:
            // 272 + 148 + 30 = 450. Compare width: 272 + 274 + 57 + 30 = 633. Any other type keeps
            // the fresh ValidTypes objects and the default width.
            switch (this.cellTypeParent)
            {
                case cell.types.NO:
                case cell.types.NC:
                case cell.types.Rise:
                case cell.types.Fall:
                    this.myVT1 = this.vtContact;
                    this.myVT2 = this.vtContact;
                    // Uses flowLayoutPanel5 plus panelContact; panelCompare is hidden so the flow
                    // layout does not reserve space for it.
                    this.Width = this.Width - this.ClientRectangle.Width + flowLayoutPanel5.Width + panelContact.Width + flowLayoutPanel3.Location.X * 2;
                    this.Icon = Renrorio.Properties.Resources.icoTestContact_;
                    this.panelCompare.Visible = false;
                    break;
                case cell.types.Less:
                case cell.types.Greater:
                case cell.types.LessEqual:
                case cell.types.GreaterEqual:
                case cell.types.Equal:
                case cell.types.NotEqual:

                    this.myVT1 = this.vtCompare1;
                    this.myVT2 = this.vtCompare2;
                    this.panelContact.Visible = false;
                    // tagPicker2 starts hidden in the designer and is shown only for compares,
                    // which need a second operand.
                    this.tagPicker2.Visible = true;
                    this.Width = this.Width - this.ClientRectangle.Width + flowLayoutPanel5.Width + flowLayoutPanel7.Width + panelCompare.Width + flowLayoutPanel3.Location.X * 2;
                    this.Icon = Renrorio.Properties.Resources.icoTestContact_;
                    break;
                default:
                    break;
            }

            // Seeds each picker with the text of the address already stored on the cell. If
            // cell.specific is not the expected connection kind, for example a new cell, the
            // picker starts with an empty string. Types outside these cases get no initialData
            // call here.
            switch (this.cellTypeParent)
            {
                case cell.types.NO:
                case cell.types.NC:
                case cell.types.Rise:
                case cell.types.Fall:
                    if (cellParent.specific is ConnectionSingle)
                    {
                        // The third argument is true when the parent is a project or an embedded
                        // sub.
                        tagPicker1.initialData(this.dictTagsLocal, this.myVT1, (this.form2Parent.bIsProject || this.form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, Element.getText((((ConnectionSingle)cellParent.specific).eAddress1), true, this.dictTagsLocal), false, form2Parent.myParentForm);
                    }
                    else
                    {
                        tagPicker1.initialData(this.dictTagsLocal, this.myVT1, (this.form2Parent.bIsProject || this.form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, "", false, form2Parent.myParentForm);
                    }
                    break;
                case cell.types.Less:
                case cell.types.Greater:
                case cell.types.LessEqual:
                case cell.types.GreaterEqual:
                case cell.types.Equal:
                case cell.types.NotEqual:
                    if (cellParent.specific is ConnectionDouble)
                    {
                        tagPicker1.initialData(this.dictTagsLocal, this.myVT1, (this.form2Parent.bIsProject || this.form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, Element.getText((((ConnectionDouble)cellParent.specific).eAddress1), true, this.dictTagsLocal), false, form2Parent.myParentForm);
                        tagPicker2.initialData(this.dictTagsLocal, this.myVT2, (this.form2Parent.bIsProject || this.form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, Element.getText((((ConnectionDouble)cellParent.specific).eAddress2), true, this.dictTagsLocal), false, form2Parent.myParentForm);
                    }
                    else
                    {
                        tagPicker1.initialData(this.dictTagsLocal, this.myVT1, (this.form2Parent.bIsProject || this.form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, "", false, form2Parent.myParentForm);
                        tagPicker2.initialData(this.dictTagsLocal, this.myVT2, (this.form2Parent.bIsProject || this.form2Parent.bIsEmbeddedSub), false, form2Parent.myParentForm.ipModule, "", false, form2Parent.myParentForm);
                    }
                    break;
            }

            // Contacts and loops use a single operand, so the second label is hidden. Every other
            // type shows both labels as "Number or Address:".
            switch (this.cellTypeParent)
            {
                case cell.types.NO:
                case cell.types.NC:
                case cell.types.Rise:
                case cell.types.Fall:
                    label1.Text = "Address:";
                    label3.Visible = false;
                    break;
                case cell.types.coilLoop:
                    label1.Text = "Number of Loops:";
                    label3.Visible = false;
                    break;
                default:
                    label1.Text = "Number or Address:";
                    label3.Text = "Number or Address:";
                    break;
            }

            // Only compare types preselect an operator radio. For any other type all six stay
            // unchecked.
            switch (this.cellTypeParent)
            {
                case cell.types.Less:
                    rbLess.Checked = true;
                    break;
                case cell.types.Greater:
                    rbGreater.Checked = true;
                    break;
                case cell.types.LessEqual:
                    rbLessEqual.Checked = true;
                    break;
                case cell.types.GreaterEqual:
                    rbGreaterEqual.Checked = true;
                    break;
	            case cell.types.Equal:
                    rbEqual.Checked = true;
                    break;
                case cell.types.NotEqual:
                    rbNotEqual.Checked = true;
                    break;
	            default:
                break;
            }
            
            System.Drawing.Font myFont = new System.Drawing.Font("Tahoma", 15, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            myFont.Dispose();
        }

        /// <summary>
        /// Whichever picker raised the event, both are refreshed so each reflects the shared local
        /// dictionary.
        /// </summary>
        private void tagPickerUpdateTag(tagPicker inputTP, string sText)
        {
            this.tagPicker1.updateTagPicker();
            this.tagPicker2.updateTagPicker();
        }

        private void okCancelHelp1_clickOK()
        {
            this.okFunction();
        }

        private void okCancelHelp1_clickHelp()
        {
			// Ladder logic projects always open one help page in the default browser. Other
			// project types pick a page by the cell type captured at open, and types not listed
			// open nothing.
			if (form2Parent.myType == Form2.ProjectType.LadderLogic) {
				System.Diagnostics.Process.Start("http://plc-vendor.example/ladder-logic/");
				return;
			}
			
            switch (this.cellTypeParent)
            {
                case cell.types.NO:
                case cell.types.NC:
                case cell.types.Less:
                case cell.types.Greater:
                case cell.types.LessEqual:
                case cell.types.GreaterEqual:
                case cell.types.Equal:
                case cell.types.NotEqual:
                    System.Diagnostics.Process.Start("http://plc-vendor.example/decision-blocks/");
                    break;
                	
                case cell.types.coilOut:
                case cell.types.coilSet:
                case cell.types.coilReset:
                    System.Diagnostics.Process.Start("http://plc-vendor.example/turn-on-off/");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Closes without setting form2Parent.bPopupOK, which is how the parent can tell the edit
        /// was abandoned.
        /// </summary>
        private void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        /// <summary>
        /// Contacts accept only bit operands, from every data category except immediate. Both
        /// compare operands accept the same numeric types from all categories.
        /// </summary>
        private void defineValidTypes()
        {
            this.vtContact.allowBit = true;
            this.vtContact.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;

            this.vtCompare1.allowUI8 = true;
            this.vtCompare1.allowI16 = true;
            this.vtCompare1.allowUI16 = true;
            this.vtCompare1.allowI32 = true;
            this.vtCompare1.allowFloat = true;
            this.vtCompare1.allowedDataCategories = ValidTypes.dataCategories.all;

            this.vtCompare2.allowUI8 = true;
            this.vtCompare2.allowI16 = true;
            this.vtCompare2.allowUI16 = true;
            this.vtCompare2.allowI32 = true;
            this.vtCompare2.allowFloat = true;
            this.vtCompare2.allowedDataCategories = ValidTypes.dataCategories.all;
        }

        /// <summary>
        /// Commits only when both pickers report valid; otherwise the form stays open and nothing
        /// is written.
        /// </summary>
        private void okFunction()
        {
            tagPicker1.getTagValid();
            tagPicker2.getTagValid();
            // The && short-circuits, so tagPicker2 is not asked on this line when tagPicker1 is
            // invalid.
            if (tagPicker1.getTagValid() && tagPicker2.getTagValid())
            {
                // The dictionary is committed before Element.transferTagPickerDataToElement and
                // getConnectionDataExtraWordsNeeded run, and those calls read from the local
                // dictionary.
                connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);
                // The code size is rebuilt from zero on every OK, so reopening and confirming a
                // cell never accumulates size.
                cellParent.iCodeSize = 0;

                // Branches on the cell's current type category. A type that is neither contact nor
                // compare gets only the dictionary commit and a code size of 0.
                if (cell.typeCheck(cellParent.CellType, cell.typesDrawing.contact))
                {
                    ConnectionSingle newConnection = new ConnectionSingle();
                    newConnection.eAddress1 = Element.transferTagPickerDataToElement(tagPicker1.myTPData);
                    cellParent.specific = newConnection;

                    // The checked radio sets the new type. If none is checked, the type stays as
                    // it was.
                    if (rbNO.Checked) { cellParent.CellType = cell.types.NO; }
                    else if (rbNC.Checked) { cellParent.CellType = cell.types.NC; }
                    else if (rbRise.Checked) { cellParent.CellType = cell.types.Rise; }
                    else if (rbFall.Checked) { cellParent.CellType = cell.types.Fall; }

                    // Contact size is 2 + 2 + extra words for the address. With no extra words
                    // this is 4.
                    cellParent.iCodeSize = cellParent.iCodeSize + 2;	// for the XIC, XIO, etc.
                    cellParent.iCodeSize = cellParent.iCodeSize + 2;	// for the XIC also need a word for the tag number
                    cellParent.iCodeSize = cellParent.iCodeSize + Solve.getConnectionDataExtraWordsNeeded(Element.transferTagPickerDataToElement(tagPicker1.myTPData), dictTagsLocal);	// sometimes need an extra word if an aux address is used
                }
                else if (cell.typeCheck(cellParent.CellType, cell.typesDrawing.compare))
                {
                    // The operator is chosen before the connection is built. If no operator radio
                    // is checked, the previous compare type is kept.
                    if (rbLess.Checked) { cellParent.CellType = cell.types.Less; }
                    else if (rbGreater.Checked) { cellParent.CellType = cell.types.Greater; }
                    else if (rbLessEqual.Checked) { cellParent.CellType = cell.types.LessEqual; }
                    else if (rbGreaterEqual.Checked) { cellParent.CellType = cell.types.GreaterEqual; }
                    else if (rbEqual.Checked) { cellParent.CellType = cell.types.Equal; }
                    else if (rbNotEqual.Checked) { cellParent.CellType = cell.types.NotEqual; }

                    ConnectionDouble newConnection = new ConnectionDouble();
                    newConnection.eAddress1 = Element.transferTagPickerDataToElement(tagPicker1.myTPData);
                    newConnection.eAddress2 = Element.transferTagPickerDataToElement(tagPicker2.myTPData);
                    cellParent.specific = newConnection;

                    // Compare size is 2 + 2 + extra words for operand 1, + 2 for the operator +
                    // extra words for operand 2. With no extra words this is 6.
                    cellParent.iCodeSize = cellParent.iCodeSize + 2;	// for the XIC, XIO, etc.
                    cellParent.iCodeSize = cellParent.iCodeSize + 2;	// for the XIC
                    cellParent.iCodeSize = cellParent.iCodeSize + Solve.getConnectionDataExtraWordsNeeded(Element.transferTagPickerDataToElement(tagPicker1.myTPData), dictTagsLocal);	// sometimes need an extra word if an aux address is used

                    cellParent.iCodeSize = cellParent.iCodeSize + 2;	// for the comparison op
                    cellParent.iCodeSize = cellParent.iCodeSize + Solve.getConnectionDataExtraWordsNeeded(Element.transferTagPickerDataToElement(tagPicker2.myTPData), dictTagsLocal);	// sometimes need an extra word if an aux address is used
                }


                // things must have checked out, and been commited, so close the form
                form2Parent.bPopupOK = true;
                // bPopupOK is set before Close, so the parent sees success once the form is gone.
                this.Close();
            }
        }
        private void backgroundPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Redraws the fade over the whole client area on every paint, using the current ClientSize
        /// so it follows the width changes made at startup.
        /// </summary>
        private void compare_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
		}

        private void flowLayoutPanel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void compare_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each of the four contact radios routes here. CheckedChanged fires on both the unchecked
        /// and the newly checked button, and ContactCheckChanged reads the current state, so both
        /// calls give the same title.
        /// </summary>
        private void rbNC_CheckedChanged(object sender, EventArgs e)
        {
            this.ContactCheckChanged();
        }

        private void rbFall_CheckedChanged(object sender, EventArgs e)
        {
            this.ContactCheckChanged();
        }

        private void rbNO_CheckedChanged(object sender, EventArgs e)
        {
            this.ContactCheckChanged();
        }

        private void rbRise_CheckedChanged(object sender, EventArgs e)
        {
            this.ContactCheckChanged();
        }

        /// <summary>
        /// Keeps the window title matching the selected contact kind after the user changes it.
        /// Outside ladder logic only NO/NC are visible, so only those two are handled.
        /// </summary>
        private void ContactCheckChanged()
        {
            if (form2Parent.myType == Form2.ProjectType.LadderLogic) {
                if (this.rbNO.Checked) { this.Text = "Normally Open"; }
                else if (this.rbNC.Checked) { this.Text = "Normally Closed"; }
                else if (this.rbRise.Checked) { this.Text = "Rising Edge"; }
                else if (this.rbFall.Checked) { this.Text = "Falling Edge"; }
            }
            else {
                if (this.rbNO.Checked) { this.Text = "On?"; }
                else if (this.rbNC.Checked) { this.Text = "Off?"; }
            }
        }

        #region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer component container, if one was created, before the base form
		/// releases its controls.
		/// </summary>
		protected override void  Dispose(bool disposing)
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
		
		private System.ComponentModel.IContainer components;
		
		private OKCancelHelp okCancelHelp1;
		private tagPicker tagPicker1;
		private tagPicker tagPicker2;
		public System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel fpLeft;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        public System.Windows.Forms.Label label3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton rbGreater;
        private System.Windows.Forms.RadioButton rbNotEqual;
        private System.Windows.Forms.RadioButton rbGreaterEqual;
        private System.Windows.Forms.RadioButton rbLess;
        private System.Windows.Forms.RadioButton rbEqual;
        private System.Windows.Forms.RadioButton rbLessEqual;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel panelCompare;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel panelContact;
        private System.Windows.Forms.RadioButton rbRise;
        private System.Windows.Forms.RadioButton rbFall;
        private System.Windows.Forms.RadioButton rbNO;
        private System.Windows.Forms.RadioButton rbNC;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.fpLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.tagPicker1 = new Renrorio.tagPicker();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.tagPicker2 = new Renrorio.tagPicker();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelContact = new System.Windows.Forms.FlowLayoutPanel();
            this.rbRise = new System.Windows.Forms.RadioButton();
            this.rbFall = new System.Windows.Forms.RadioButton();
            this.rbNO = new System.Windows.Forms.RadioButton();
            this.rbNC = new System.Windows.Forms.RadioButton();
            this.panelCompare = new System.Windows.Forms.FlowLayoutPanel();
            this.rbGreater = new System.Windows.Forms.RadioButton();
            this.rbLess = new System.Windows.Forms.RadioButton();
            this.rbGreaterEqual = new System.Windows.Forms.RadioButton();
            this.rbLessEqual = new System.Windows.Forms.RadioButton();
            this.rbEqual = new System.Windows.Forms.RadioButton();
            this.rbNotEqual = new System.Windows.Forms.RadioButton();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.okCancelHelp1 = new Renrorio.OKCancelHelp();
            this.fpLeft.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.panelContact.SuspendLayout();
            this.panelCompare.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 14);
            this.label1.TabIndex = 48;
            this.label1.Text = "Number or Address:";
            // 
            // fpLeft
            // 
            this.fpLeft.Controls.Add(this.label1);
            this.fpLeft.Controls.Add(this.tagPicker1);
            this.fpLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.fpLeft.Location = new System.Drawing.Point(1, 0);
            this.fpLeft.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.fpLeft.Name = "fpLeft";
            this.fpLeft.Size = new System.Drawing.Size(253, 66);
            this.fpLeft.TabIndex = 52;
            // 
            // tagPicker1
            // 
            this.tagPicker1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tagPicker1.Location = new System.Drawing.Point(6, 15);
            this.tagPicker1.Margin = new System.Windows.Forms.Padding(6, 1, 0, 0);
            this.tagPicker1.Name = "tagPicker1";
            this.tagPicker1.Size = new System.Drawing.Size(220, 22);
            this.tagPicker1.TabIndex = 1;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.label3);
            this.flowLayoutPanel4.Controls.Add(this.tagPicker2);
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(252, 66);
            this.flowLayoutPanel4.TabIndex = 54;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 14);
            this.label3.TabIndex = 48;
            this.label3.Text = "Number or Address:";
            // 
            // tagPicker2
            // 
            this.tagPicker2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.tagPicker2.Location = new System.Drawing.Point(6, 15);
            this.tagPicker2.Margin = new System.Windows.Forms.Padding(6, 1, 0, 0);
            this.tagPicker2.Name = "tagPicker2";
            this.tagPicker2.Size = new System.Drawing.Size(220, 22);
            this.tagPicker2.TabIndex = 2;
            this.tagPicker2.Visible = false;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(15, 12);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(821, 189);
            this.flowLayoutPanel3.TabIndex = 53;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel1.Controls.Add(this.panelContact);
            this.flowLayoutPanel1.Controls.Add(this.panelCompare);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel7);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(806, 173);
            this.flowLayoutPanel1.TabIndex = 51;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.fpLeft);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(272, 108);
            this.flowLayoutPanel5.TabIndex = 52;
            // 
            // panelContact
            // 
            this.panelContact.Controls.Add(this.rbRise);
            this.panelContact.Controls.Add(this.rbFall);
            this.panelContact.Controls.Add(this.rbNO);
            this.panelContact.Controls.Add(this.rbNC);
            this.panelContact.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelContact.Location = new System.Drawing.Point(272, 0);
            this.panelContact.Margin = new System.Windows.Forms.Padding(0);
            this.panelContact.Name = "panelContact";
            this.panelContact.Size = new System.Drawing.Size(148, 108);
            this.panelContact.TabIndex = 64;
            // 
            // rbRise
            // 
            this.rbRise.AutoSize = true;
            this.rbRise.ForeColor = System.Drawing.Color.White;
            this.rbRise.Location = new System.Drawing.Point(0, 0);
            this.rbRise.Margin = new System.Windows.Forms.Padding(0);
            this.rbRise.Name = "rbRise";
            this.rbRise.Size = new System.Drawing.Size(37, 18);
            this.rbRise.TabIndex = 57;
            this.rbRise.Text = "↑";
            this.rbRise.UseVisualStyleBackColor = true;
            this.rbRise.CheckedChanged += new System.EventHandler(this.rbRise_CheckedChanged);
            // 
            // rbFall
            // 
            this.rbFall.AutoSize = true;
            this.rbFall.ForeColor = System.Drawing.Color.White;
            this.rbFall.Location = new System.Drawing.Point(0, 18);
            this.rbFall.Margin = new System.Windows.Forms.Padding(0);
            this.rbFall.Name = "rbFall";
            this.rbFall.Size = new System.Drawing.Size(37, 18);
            this.rbFall.TabIndex = 60;
            this.rbFall.Text = "↓";
            this.rbFall.UseVisualStyleBackColor = true;
            this.rbFall.CheckedChanged += new System.EventHandler(this.rbFall_CheckedChanged);
            // 
            // rbNO
            // 
            this.rbNO.AutoSize = true;
            this.rbNO.ForeColor = System.Drawing.Color.White;
            this.rbNO.Location = new System.Drawing.Point(0, 36);
            this.rbNO.Margin = new System.Windows.Forms.Padding(0);
            this.rbNO.Name = "rbNO";
            this.rbNO.Size = new System.Drawing.Size(104, 18);
            this.rbNO.TabIndex = 59;
            this.rbNO.Text = "Normally Open";
            this.rbNO.UseVisualStyleBackColor = true;
            this.rbNO.CheckedChanged += new System.EventHandler(this.rbNO_CheckedChanged);
            // 
            // rbNC
            // 
            this.rbNC.AutoSize = true;
            this.rbNC.ForeColor = System.Drawing.Color.White;
            this.rbNC.Location = new System.Drawing.Point(0, 54);
            this.rbNC.Margin = new System.Windows.Forms.Padding(0);
            this.rbNC.Name = "rbNC";
            this.rbNC.Size = new System.Drawing.Size(109, 18);
            this.rbNC.TabIndex = 62;
            this.rbNC.Text = "Normally Closed";
            this.rbNC.UseVisualStyleBackColor = true;
            this.rbNC.CheckedChanged += new System.EventHandler(this.rbNC_CheckedChanged);
            // 
            // panelCompare
            // 
            this.panelCompare.Controls.Add(this.rbGreater);
            this.panelCompare.Controls.Add(this.rbLess);
            this.panelCompare.Controls.Add(this.rbGreaterEqual);
            this.panelCompare.Controls.Add(this.rbLessEqual);
            this.panelCompare.Controls.Add(this.rbEqual);
            this.panelCompare.Controls.Add(this.rbNotEqual);
            this.panelCompare.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelCompare.Location = new System.Drawing.Point(420, 0);
            this.panelCompare.Margin = new System.Windows.Forms.Padding(0);
            this.panelCompare.Name = "panelCompare";
            this.panelCompare.Size = new System.Drawing.Size(57, 159);
            this.panelCompare.TabIndex = 63;
            // 
            // rbGreater
            // 
            this.rbGreater.AutoSize = true;
            this.rbGreater.ForeColor = System.Drawing.Color.White;
            this.rbGreater.Location = new System.Drawing.Point(0, 0);
            this.rbGreater.Margin = new System.Windows.Forms.Padding(0);
            this.rbGreater.Name = "rbGreater";
            this.rbGreater.Size = new System.Drawing.Size(34, 18);
            this.rbGreater.TabIndex = 57;
            this.rbGreater.Text = ">";
            this.rbGreater.UseVisualStyleBackColor = true;
            // 
            // rbLess
            // 
            this.rbLess.AutoSize = true;
            this.rbLess.ForeColor = System.Drawing.Color.White;
            this.rbLess.Location = new System.Drawing.Point(0, 18);
            this.rbLess.Margin = new System.Windows.Forms.Padding(0);
            this.rbLess.Name = "rbLess";
            this.rbLess.Size = new System.Drawing.Size(34, 18);
            this.rbLess.TabIndex = 60;
            this.rbLess.Text = "<";
            this.rbLess.UseVisualStyleBackColor = true;
            // 
            // rbGreaterEqual
            // 
            this.rbGreaterEqual.AutoSize = true;
            this.rbGreaterEqual.ForeColor = System.Drawing.Color.White;
            this.rbGreaterEqual.Location = new System.Drawing.Point(0, 36);
            this.rbGreaterEqual.Margin = new System.Windows.Forms.Padding(0);
            this.rbGreaterEqual.Name = "rbGreaterEqual";
            this.rbGreaterEqual.Size = new System.Drawing.Size(34, 18);
            this.rbGreaterEqual.TabIndex = 59;
            this.rbGreaterEqual.Text = "≥";
            this.rbGreaterEqual.UseVisualStyleBackColor = true;
            // 
            // rbLessEqual
            // 
            this.rbLessEqual.AutoSize = true;
            this.rbLessEqual.ForeColor = System.Drawing.Color.White;
            this.rbLessEqual.Location = new System.Drawing.Point(0, 54);
            this.rbLessEqual.Margin = new System.Windows.Forms.Padding(0);
            this.rbLessEqual.Name = "rbLessEqual";
            this.rbLessEqual.Size = new System.Drawing.Size(34, 18);
            this.rbLessEqual.TabIndex = 62;
            this.rbLessEqual.Text = "≤";
            this.rbLessEqual.UseVisualStyleBackColor = true;
            // 
            // rbEqual
            // 
            this.rbEqual.AutoSize = true;
            this.rbEqual.ForeColor = System.Drawing.Color.White;
            this.rbEqual.Location = new System.Drawing.Point(0, 72);
            this.rbEqual.Margin = new System.Windows.Forms.Padding(0);
            this.rbEqual.Name = "rbEqual";
            this.rbEqual.Size = new System.Drawing.Size(34, 18);
            this.rbEqual.TabIndex = 61;
            this.rbEqual.Text = "=";
            this.rbEqual.UseVisualStyleBackColor = true;
            // 
            // rbNotEqual
            // 
            this.rbNotEqual.AutoSize = true;
            this.rbNotEqual.ForeColor = System.Drawing.Color.White;
            this.rbNotEqual.Location = new System.Drawing.Point(0, 90);
            this.rbNotEqual.Margin = new System.Windows.Forms.Padding(0);
            this.rbNotEqual.Name = "rbNotEqual";
            this.rbNotEqual.Size = new System.Drawing.Size(34, 18);
            this.rbNotEqual.TabIndex = 58;
            this.rbNotEqual.Text = "≠";
            this.rbNotEqual.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel7.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(477, 0);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(274, 86);
            this.flowLayoutPanel7.TabIndex = 64;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 204);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(854, 30);
            this.okCancelHelp1.TabIndex = 33;
            this.okCancelHelp1.TabStop = false;
            // 
            // compare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(854, 234);
            this.Controls.Add(this.okCancelHelp1);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Name = "compare";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "compare";
            this.Load += new System.EventHandler(this.compare_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.compare_Paint);
            this.fpLeft.ResumeLayout(false);
            this.fpLeft.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.panelContact.ResumeLayout(false);
            this.panelContact.PerformLayout();
            this.panelCompare.ResumeLayout(false);
            this.panelCompare.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.ResumeLayout(false);

		}

	    #endregion
	}
}
