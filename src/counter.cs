/*
 * Edits one counter cell in a dialog: the output tag, the bit tag that triggers counting, a
 * direction of Up, Down or Stop, and a rising or falling edge. The constructor copies the cell's
 * settings and the parent form's tag dictionary into local state. Only okFunction writes them
 * back, and only after both tag pickers validate. Mouse handlers on the image panels set hover,
 * pressed and selected fields, then call selectTypeImages or selectCauseImages, which compare them
 * with the previous call's values and repaint only the panels that changed. Cancel, Escape or
 * closing the window commits nothing.
 */
namespace Renrorio
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Renrorio.Properties;

	public class Counter : Form
	{
		/// <summary>
		/// Tag pickers passed to cell.validateFunction on OK; both are added in
		/// personalInitializeRoutine, so a failure in either one keeps the dialog open.
		/// </summary>
		private ArrayList alTPsForValidation = new ArrayList();

		/// <summary>
		/// Set by a press on the Rise or Fall panel; the matching MouseUp handlers act only when it
		/// is true.
		/// </summary>
		private bool bMouseDownCause;

		/// <summary>
		/// Same guard as bMouseDownCause, for the Up, Down and Stop panels.
		/// </summary>
		private bool bMouseDownFirst;

		private System.ComponentModel.IContainer components;

		private FlowLayoutPanel flow1Input;

		private FlowLayoutPanel flowDirection;

		/// <summary>
		/// Written by selectTypeImages and selectCauseImages with the current direction and edge;
		/// okFunction writes to dataParent instead.
		/// </summary>
		private counterDataRemix dataLocal = new counterDataRemix();

		/// <summary>
		/// Counter settings taken from the cell's specific object; okFunction overwrites its
		/// fields.
		/// </summary>
		private counterDataRemix dataParent = new counterDataRemix();

		private cell cellParent;

		private FlowLayoutPanel flowLayoutPanel1;

		private FlowLayoutPanel flowLayoutPanel14;

		private FlowLayoutPanel flowLayoutPanel15;

		private FlowLayoutPanel flowLayoutPanel16;

		private FlowLayoutPanel flowLayoutPanel17;

		private FlowLayoutPanel flowLayoutPanel18;

		private FlowLayoutPanel flowLayoutPanel19;

		private FlowLayoutPanel flowLayoutPanel2;

		private FlowLayoutPanel flowLayoutPanel3;

		private FlowLayoutPanel flowLayoutPanel4;

		private FlowLayoutPanel flowLayoutPanel5;

		private FlowLayoutPanel flowLayoutPanel7;

		private FlowLayoutPanel flowLayoutPanel8;

		private Form2 form2Parent;

		private Label label1;

		private Label label2;

		/// <summary>
		/// Selected edge, Rise or Fall, seeded from dataParent.bRisingEdgeTrigger and written back
		/// on OK.
		/// </summary>
		private counterDataRemix.cause myCause;

		private OKCancelHelp okCancelHelp1;

		public FlowLayoutPanel panelDown;

		public FlowLayoutPanel panelFall;

		public FlowLayoutPanel panelRise;

		public FlowLayoutPanel panelStop;

		public FlowLayoutPanel panelUp;

		/// <summary>
		/// The my* fields hold the live hover, pressed and selected states. The new* fields hold
		/// the states seen at the last image refresh, and the old* fields hold the states from the
		/// refresh before that.
		/// </summary>
		private counterDataRemix.cause myHoverCause;

		private counterDataRemix.cause myMouseDownCause;

		private counterDataRemix.counterDirection myDirection;

		private counterDataRemix.counterDirection myHoverDirection;

		private counterDataRemix.counterDirection myMouseDownDirection;

		private counterDataRemix.cause newCause;

		private counterDataRemix.counterDirection newDirection;

		private counterDataRemix.cause newHoverCause;

		private counterDataRemix.counterDirection newHoverDirection;
		private counterDataRemix.cause newMouseDownCause;

		private counterDataRemix.counterDirection newMouseDownDirection;

		private counterDataRemix.cause oldCause;

		private counterDataRemix.counterDirection oldDirection;

		private counterDataRemix.cause oldHoverCause;

		private counterDataRemix.counterDirection oldHoverDirection;

		private counterDataRemix.cause oldMouseDownCause;

		private counterDataRemix.counterDirection oldMouseDownDirection;

		/// <summary>
		/// Working copy of the parent form's tag dictionary; edits made through the tag pickers
		/// land here and reach dictTagsSoftwareLocal only through commitDictChanges on OK.
		/// </summary>
		private dictionaryConnections dictTagsLocal = new dictionaryConnections();

		private tagPicker tpBitThatCausesCount;

		private tagPicker tpOutput;

		/// <summary>
		/// These four start as empty sets and are replaced in personalInitializeRoutine by the sets
		/// counterDataRemix supplies.
		/// </summary>
		private ValidTypes vtCounter = new ValidTypes();

		private ValidTypes vtBitThatCausesCount = new ValidTypes();

		private ValidTypes vtI32 = new ValidTypes();

		private ValidTypes vtInputBits = new ValidTypes();



		/// <summary>
		/// The cast of inputCell.specific throws if the cell does not hold counterDataRemix data.
		/// The order matters: InitializeComponent creates the controls that
		/// personalInitializeRoutine fills, and typeChangedUpdateFlowsVisiable must run last
		/// because it hands the tag pickers the valid-type sets loaded in
		/// personalInitializeRoutine.
		/// </summary>
		public Counter(cell inputCell, Form2 inputForm2)
		{
			this.form2Parent = inputForm2;
			this.cellParent = inputCell;
			this.dataParent = (counterDataRemix)inputCell.specific;
			this.dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);
			// The double-buffering and user-paint styles let the fade in Ramp_Paint draw without
			// flicker.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.InitializeComponent();
			int i = 0;
			// The scale width is divided by 8, and that one factor is used for both axes. With the
			// 7-by-14 dimensions set in InitializeComponent it is 0.875, so each top-level control
			// shrinks to 87.5 percent of its size.
			float fDisplayCorrectionX = this.AutoScaleDimensions.Width / 8F;
			for (i = 0; i < this.Controls.Count; i++)
			{
				this.Controls[i].Scale(fDisplayCorrectionX, fDisplayCorrectionX);
			}
			this.personalInitializeRoutine();
			// Height minus ClientRectangle.Height is the border and title height. Adding the
			// bottom of flowLayoutPanel4, the button bar and 8 pixels sizes the client area to
			// fit. With the unscaled layout that is 22 + 186 + 30 + 8 = 246.
			this.Height = this.Height - this.ClientRectangle.Height + this.flowLayoutPanel4.Height + this.flowLayoutPanel4.Location.Y + this.okCancelHelp1.Height + 08;
			// Twice the panel's left offset keeps equal margins on both sides. Unscaled, that is
			// 380 + 2 × 22 = 424 client pixels.
			this.Width = this.Width - this.ClientRectangle.Width + this.flowLayoutPanel4.Width + (this.flowLayoutPanel4.Location.X * 2);
			this.ActiveControl = this.tpOutput;
			this.typeChangedUpdateFlowsVisiable();

		}

		/// <summary>
		/// Escape goes through the cancel path, so nothing is committed. Returning true stops the
		/// key from being processed further.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Escape)
			{
				this.okCancelHelp1_clickCancel();
				return true;
			}
			else
				return base.ProcessCmdKey(ref msg, keyData);
		}

		private void rbStop_CheckedChanged(object sender, System.EventArgs e)
		{
			this.typeChangedUpdateFlowsVisiable();
		}

		private void rbStart_CheckedChanged(object sender, System.EventArgs e)
		{
			this.typeChangedUpdateFlowsVisiable();
		}


		private void rbTypeChanged(object sender, System.EventArgs e)
		{
			this.typeChangedUpdateFlowsVisiable();
		}

		/// <summary>
		/// The input row is hidden for Stop and shown otherwise. The pickers get their valid-type
		/// sets again and are refreshed so their error marks match the current sets.
		/// </summary>
		private void typeChangedUpdateFlowsVisiable()
		{
			if (this.myDirection == counterDataRemix.counterDirection.Stop)
				this.flow1Input.Visible = false;
			else
				this.flow1Input.Visible = true;
			this.flowDirection.Visible = true;
			this.tpBitThatCausesCount.myTPData.vtElement = this.vtBitThatCausesCount;
			this.tpBitThatCausesCount.updateTagPicker();
			this.tpBitThatCausesCount.adjustErrorStatus();
			this.tpOutput.myTPData.vtElement = this.vtCounter;
			this.tpOutput.updateTagPicker();
			this.tpOutput.adjustErrorStatus();

		}
		#region Private Methods

		/// <summary>
		/// Runs once from the constructor. Only Up, Down and Stop are copied into myDirection; any
		/// other stored value leaves myDirection at its default.
		/// </summary>
		private void personalInitializeRoutine()
		{
			switch (this.dataParent.direction)
			{
				case counterDataRemix.counterDirection.Up:
					this.myDirection = counterDataRemix.counterDirection.Up;
					break;

				case counterDataRemix.counterDirection.Down:
					this.myDirection = counterDataRemix.counterDirection.Down;
					break;

				case counterDataRemix.counterDirection.Stop:
					this.myDirection = counterDataRemix.counterDirection.Stop;
					break;
			}

			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.flowLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
			this.flowLayoutPanel7.BackColor = System.Drawing.Color.Transparent;

			// This list is what okFunction validates; a picker left out of it would be committed
			// without any check.
			this.alTPsForValidation.Add(this.tpBitThatCausesCount);
			this.alTPsForValidation.Add(this.tpOutput);

			this.okCancelHelp1.clickCancel += new clickDelegateOK(this.okCancelHelp1_clickCancel);
			this.okCancelHelp1.clickHelp += new clickDelegateOK(this.okCancelHelp1_clickHelp);
			this.okCancelHelp1.clickOK += new clickDelegateOK(this.okCancelHelp1_clickOK);

			this.vtI32 = counterDataRemix.getVTI32();
			this.vtInputBits = counterDataRemix.getVTInputBits();
			this.vtCounter = counterDataRemix.getVTCounter();
			this.vtBitThatCausesCount = counterDataRemix.getVTBitThatCausesCount();

			this.tpBitThatCausesCount.eventUpdateTag += new delegateUpdateTag(Ramp_eventUpdateTag);
			this.tpOutput.eventUpdateTag += new delegateUpdateTag(Ramp_eventUpdateTag);

			// The stored flag maps true to Rise and false to Fall, the inverse of the mapping
			// okFunction uses when saving.
			if (dataParent.bRisingEdgeTrigger)
				this.myCause = counterDataRemix.cause.Rise;
			else
				this.myCause = counterDataRemix.cause.Fall;

			// Paints the Rise and Fall panels for the edge just chosen, before the pickers are
			// filled.
			this.selectCauseImages();
			// Each picker starts from the element's current text, resolved against the working
			// dictionary. The flag passed in is true when the parent is a project or an embedded
			// sub; the non-short-circuit OR evaluates both sides.
			this.tpOutput.initialData(this.dictTagsLocal,
				this.vtCounter,
				this.form2Parent.bIsProject | this.form2Parent.bIsEmbeddedSub,
				false,
				this.form2Parent.myParentForm.ipModule,
				Element.getText(this.dataParent.eCounter, true, this.dictTagsLocal),
				false,
				this.form2Parent.myParentForm);
			this.tpBitThatCausesCount.initialData(this.dictTagsLocal,
				this.vtBitThatCausesCount,
				this.form2Parent.bIsProject | this.form2Parent.bIsEmbeddedSub,
				false,
				this.form2Parent.myParentForm.ipModule,
				Element.getText(this.dataParent.eBitCausesCount, true, this.dictTagsLocal),
				false,
				this.form2Parent.myParentForm);

			// Runs after initialData, once myDirection is set, so the direction panels and the
			// input row show the stored direction.
			this.selectTypeImages();
		}

		private void Ramp_eventUpdateTag(tagPicker inputTP, string sValue)
		{

		}

		private void tagPickerUpdateTag(string sText)
		{
		}

		private void okCancelHelp1_clickOK()
		{
			this.okFunction();
		}

		/// <summary>
		/// If validation fails, nothing is written and the form stays open. On success the
		/// dictionary is committed first, then the edge, width override, tag elements and direction
		/// are copied into dataParent, and bPopupOK tells the parent form the dialog was accepted.
		/// </summary>
		private void okFunction()
		{
			if (cell.validateFunction(this.alTPsForValidation) == true)
			{
				connection.commitDictChanges(this.form2Parent.dictTagsSoftwareLocal, this.dictTagsLocal, this.form2Parent.bIsProject);
				if (this.myCause == counterDataRemix.cause.Rise)
					this.dataParent.bRisingEdgeTrigger = true;
				else
					this.dataParent.bRisingEdgeTrigger = false;

				// Only flowcharts get a width override: 3 cells for a Stop counter, and -1 for
				// other directions.
				if (this.form2Parent.myType == Form2.ProjectType.FlowChart)
				{
					//set iCellsWideOverride to 3 if Stop else revert to default
					if (this.myDirection == counterDataRemix.counterDirection.Stop)
						this.cellParent.iCellsWideOverride = 3;
					else
						this.cellParent.iCellsWideOverride = -1;
				}

				// Builds new elements from each picker's current data, replacing the ones read in
				// personalInitializeRoutine.
				this.dataParent.eCounter = Element.transferTagPickerDataToElement(this.tpOutput.myTPData);
				this.dataParent.eBitCausesCount = Element.transferTagPickerDataToElement(this.tpBitThatCausesCount.myTPData);


				this.dataParent.direction = counterDataRemix.transferDirectionDataOnly(this.myDirection);

				this.form2Parent.bPopupOK = true;
				this.Close();
			}
		}

		private void okCancelHelp1_clickHelp()
		{
			System.Diagnostics.Process.Start("http://plc-help.example/counter/");
		}
		private void okCancelHelp1_clickCancel()
		{
			this.Close();
		}
		#endregion

		private void backgroundPanel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}
		/// <summary>
		/// Fills the whole client area with the upper fade on each paint, so resizing redraws it to
		/// the new size.
		/// </summary>
		private void Ramp_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
		}

		private void Ramp_Load(object sender, System.EventArgs e)
		{
		}

		private void label3_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Chooses one image per direction panel by layering states: the base image first, then the
		/// hover image, then the pressed image, then the selected image. A later switch overrides
		/// an earlier one, so a selected panel shows its selected image even while hovered or
		/// pressed. Only one state kind is repainted per call: a change of selection first,
		/// otherwise a change of hover, otherwise a change of press. For example, switching from Up
		/// to Down repaints only panelUp and panelDown, and panelStop keeps its image.
		/// </summary>
		public void selectTypeImages()
		{
			// Move the previous snapshot into old* before taking the new one; the change tests at
			// the end compare the two.
			this.oldDirection = counterDataRemix.transferDirectionDataOnly(this.newDirection);
			this.oldHoverDirection = counterDataRemix.transferDirectionDataOnly(this.newHoverDirection);
			this.oldMouseDownDirection = counterDataRemix.transferDirectionDataOnly(this.newMouseDownDirection);
			this.newDirection = counterDataRemix.transferDirectionDataOnly(this.myDirection);
			this.newHoverDirection = counterDataRemix.transferDirectionDataOnly(this.myHoverDirection);
			this.newMouseDownDirection = counterDataRemix.transferDirectionDataOnly(this.myMouseDownDirection);

			Image imageUp1 = Resources.counterRemixUp1;
			Image imageDown1 = Resources.counterRemixDown1;
			Image imageStart1 = Resources.counterStop1;

			switch (this.myHoverDirection)
			{
				case counterDataRemix.counterDirection.Up:
					imageUp1 = Resources.counterRemixUp2;
					break;

				case counterDataRemix.counterDirection.Down:
					imageDown1 = Resources.counterRemixDown2;
					break;

				case counterDataRemix.counterDirection.Stop:
					imageStart1 = Resources.counterStop2;
					break;
			}

			switch (this.myMouseDownDirection)
			{
				case counterDataRemix.counterDirection.Up:
					imageUp1 = Resources.counterRemixUp3;
					break;

				case counterDataRemix.counterDirection.Down:
					imageDown1 = Resources.counterRemixDown3;
					break;

				case counterDataRemix.counterDirection.Stop:
					imageStart1 = Resources.counterStop3;
					break;
			}

			// Besides its image, the selected direction also sets dataLocal and shows the input
			// row for Up and Down or hides it for Stop.
			switch (this.myDirection)
			{
				case counterDataRemix.counterDirection.Up:
					this.dataLocal.direction = counterDataRemix.counterDirection.Up;
					imageUp1 = Resources.counterRemixUp4;
					this.flow1Input.Visible = true;

					break;

				case counterDataRemix.counterDirection.Down:
					this.dataLocal.direction = counterDataRemix.counterDirection.Down;
					imageDown1 = Resources.counterRemixDown4;
					this.flow1Input.Visible = true;
					break;

				case counterDataRemix.counterDirection.Stop:
					this.dataLocal.direction = counterDataRemix.counterDirection.Stop;
					imageStart1 = Resources.counterStop4;
					this.flow1Input.Visible = false;
					break;
			}

			// Both the panel that lost the state and the panel that gained it are repainted; a
			// panel involved in neither keeps its current image.
			if (this.oldDirection != this.newDirection)
			{
				if (this.oldDirection == counterDataRemix.counterDirection.Up || this.newDirection == counterDataRemix.counterDirection.Up)
					this.panelUp.BackgroundImage = imageUp1;
				if (this.oldDirection == counterDataRemix.counterDirection.Down || this.newDirection == counterDataRemix.counterDirection.Down)
					this.panelDown.BackgroundImage = imageDown1;
				if (this.oldDirection == counterDataRemix.counterDirection.Stop || this.newDirection == counterDataRemix.counterDirection.Stop)
					this.panelStop.BackgroundImage = imageStart1;
			}
			else if (this.oldHoverDirection != this.newHoverDirection)
			{
				if (this.oldHoverDirection == counterDataRemix.counterDirection.Up || this.newHoverDirection == counterDataRemix.counterDirection.Up)
					this.panelUp.BackgroundImage = imageUp1;
				if (this.oldHoverDirection == counterDataRemix.counterDirection.Down || this.newHoverDirection == counterDataRemix.counterDirection.Down)
					this.panelDown.BackgroundImage = imageDown1;
				if (this.oldHoverDirection == counterDataRemix.counterDirection.Stop || this.newHoverDirection == counterDataRemix.counterDirection.Stop)
					this.panelStop.BackgroundImage = imageStart1;
			}
			else if (this.oldMouseDownDirection != this.newMouseDownDirection)
			{
				if (this.oldMouseDownDirection == counterDataRemix.counterDirection.Up || this.newMouseDownDirection == counterDataRemix.counterDirection.Up)
					this.panelUp.BackgroundImage = imageUp1;
				if (this.oldMouseDownDirection == counterDataRemix.counterDirection.Down || this.newMouseDownDirection == counterDataRemix.counterDirection.Down)
					this.panelDown.BackgroundImage = imageDown1;
				if (this.oldMouseDownDirection == counterDataRemix.counterDirection.Stop || this.newMouseDownDirection == counterDataRemix.counterDirection.Stop)
					this.panelStop.BackgroundImage = imageStart1;
			}


		}

		/// <summary>
		/// Entering a panel clears any press left from another panel, so only the hover image
		/// applies.
		/// </summary>
		private void panelUp_MouseEnter(object sender, System.EventArgs e)
		{
			this.myMouseDownDirection = counterDataRemix.counterDirection.None;
			this.myHoverDirection = counterDataRemix.counterDirection.Up;
			this.selectTypeImages();
		}

		private void panelDown_MouseEnter(object sender, System.EventArgs e)
		{
			this.myMouseDownDirection = counterDataRemix.counterDirection.None;
			this.myHoverDirection = counterDataRemix.counterDirection.Down;
			this.selectTypeImages();
		}

		private void panelStop_MouseEnter(object sender, System.EventArgs e)
		{
			this.myMouseDownDirection = counterDataRemix.counterDirection.None;
			this.myHoverDirection = counterDataRemix.counterDirection.Stop;
			this.selectTypeImages();
		}

		/// <summary>
		/// The press is recorded before the flag is set, so the pressed image is shown at once.
		/// </summary>
		private void panelUp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.myMouseDownDirection = counterDataRemix.counterDirection.Up;
			this.selectTypeImages();
			this.bMouseDownFirst = true;
		}

		private void panelDown_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.myMouseDownDirection = counterDataRemix.counterDirection.Down;
			this.selectTypeImages();
			this.bMouseDownFirst = true;
		}

		private void panelStop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.myMouseDownDirection = counterDataRemix.counterDirection.Stop;
			this.selectTypeImages();
			this.bMouseDownFirst = true;
		}

		/// <summary>
		/// Coordinates are relative to the pressed panel, and both edges count as inside. A release
		/// inside selects Up. A release outside only clears the press, so dragging off a panel
		/// cancels the choice.
		/// </summary>
		private void panelUp_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.bMouseDownFirst)
			{
				if (e.X >= 0 && e.X <= ((Panel)sender).Width && e.Y >= 0 && e.Y <= ((Panel)sender).Height)
				{
						this.myDirection = counterDataRemix.counterDirection.Up;
				}
				else
				{
					this.myMouseDownDirection = counterDataRemix.counterDirection.None;//need to sent back up
				}
				this.selectTypeImages();
			}

		}

		private void panelDown_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.bMouseDownFirst)
			{
				if (e.X >= 0 && e.X <= ((Panel)sender).Width && e.Y >= 0 && e.Y <= ((Panel)sender).Height)
				{
						this.myDirection = counterDataRemix.counterDirection.Down;
				}
				else
				{
					this.myMouseDownDirection = counterDataRemix.counterDirection.None;//need to sent back up
				}
				this.selectTypeImages();
			}

		}

		private void panelStop_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.bMouseDownFirst)
			{
				if (e.X >= 0 && e.X <= ((Panel)sender).Width && e.Y >= 0 && e.Y <= ((Panel)sender).Height)
				{
					this.myDirection = counterDataRemix.counterDirection.Stop;
				}
				else
				{
					this.myMouseDownDirection = counterDataRemix.counterDirection.None;//need to sent back up
				}
				this.selectTypeImages();
			}
		}

		/// <summary>
		/// Leaving clears both hover and press, so the panel falls back to its base or selected
		/// image.
		/// </summary>
		private void panelUp_MouseLeave(object sender, System.EventArgs e)
		{
			this.myMouseDownDirection = counterDataRemix.counterDirection.None;
			this.myHoverDirection = counterDataRemix.counterDirection.None;
			this.selectTypeImages();
		}

		private void panelDown_MouseLeave(object sender, System.EventArgs e)
		{
			this.myMouseDownDirection = counterDataRemix.counterDirection.None;
			this.myHoverDirection = counterDataRemix.counterDirection.None;
			this.selectTypeImages();
		}

		private void panelStop_MouseLeave(object sender, System.EventArgs e)
		{
			this.myMouseDownDirection = counterDataRemix.counterDirection.None;
			this.myHoverDirection = counterDataRemix.counterDirection.None;
			this.selectTypeImages();
		}

		private void flowLayoutPanel10_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		/// <summary>
		/// Works like selectTypeImages for the Rise and Fall panels: base, hover, pressed, then
		/// selected image, and at most one state kind repainted per call. The selection also sets
		/// dataLocal.bRisingEdgeTrigger.
		/// </summary>
		public void selectCauseImages()
		{
			this.oldCause = counterDataRemix.transferCauseDataOnly(this.newCause);
			this.oldHoverCause = counterDataRemix.transferCauseDataOnly(this.newHoverCause);
			this.oldMouseDownCause = counterDataRemix.transferCauseDataOnly(this.newMouseDownCause);
			this.newCause = counterDataRemix.transferCauseDataOnly(this.myCause);
			this.newHoverCause = counterDataRemix.transferCauseDataOnly(this.myHoverCause);
			this.newMouseDownCause = counterDataRemix.transferCauseDataOnly(this.myMouseDownCause);

			Image imageRise1 = Resources.counterRise1;
			Image imageFall1 = Resources.counterFall1;

			switch (this.myHoverCause)
			{
				case counterDataRemix.cause.Rise:
					imageRise1 = Resources.counterRise2;
					break;

				case counterDataRemix.cause.Fall:
					imageFall1 = Resources.counterFall2;
					break;
			}

			switch (this.myMouseDownCause)
			{
				case counterDataRemix.cause.Rise:
					imageRise1 = Resources.counterRise3;
					break;

				case counterDataRemix.cause.Fall:
					imageFall1 = Resources.counterFall3;
					break;
			}

			switch (this.myCause)
			{
				case counterDataRemix.cause.Rise:
					this.dataLocal.bRisingEdgeTrigger = true;
					imageRise1 = Resources.counterRise4;
					this.flow1Input.Visible = true;
					break;

				case counterDataRemix.cause.Fall:
					this.dataLocal.bRisingEdgeTrigger = false;
					imageFall1 = Resources.counterFall4;
					this.flow1Input.Visible = true;
					break;
			}

			// For example, switching from Rise to Fall repaints both panels: Rise with its base or
			// hover image, and Fall with its selected image.
			if (this.oldCause != this.newCause)
			{
				if (this.oldCause == counterDataRemix.cause.Rise || this.newCause == counterDataRemix.cause.Rise)
					this.panelRise.BackgroundImage = imageRise1;
				if (this.oldCause == counterDataRemix.cause.Fall || this.newCause == counterDataRemix.cause.Fall)
					this.panelFall.BackgroundImage = imageFall1;
			}
			else if (this.oldHoverCause != this.newHoverCause)
			{
				if (this.oldHoverCause == counterDataRemix.cause.Rise || this.newHoverCause == counterDataRemix.cause.Rise)
					this.panelRise.BackgroundImage = imageRise1;
				if (this.oldHoverCause == counterDataRemix.cause.Fall || this.newHoverCause == counterDataRemix.cause.Fall)
					this.panelFall.BackgroundImage = imageFall1;
			}
			else if (this.oldMouseDownCause != this.newMouseDownCause)
			{
				if (this.oldMouseDownCause == counterDataRemix.cause.Rise || this.newMouseDownCause == counterDataRemix.cause.Rise)
					this.panelRise.BackgroundImage = imageRise1;
				if (this.oldMouseDownCause == counterDataRemix.cause.Fall || this.newMouseDownCause == counterDataRemix.cause.Fall)
					this.panelFall.BackgroundImage = imageFall1;
			}
		}

		private void panelRise_MouseEnter(object sender, System.EventArgs e)
		{
			this.myMouseDownCause = counterDataRemix.cause.None;
			this.myHoverCause = counterDataRemix.cause.Rise;
			this.selectCauseImages();
		}

		private void panelFall_MouseEnter(object sender, System.EventArgs e)
		{
			this.myMouseDownCause = counterDataRemix.cause.None;
			this.myHoverCause = counterDataRemix.cause.Fall;
			this.selectCauseImages();
		}

		private void panelRise_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.myMouseDownCause = counterDataRemix.cause.Rise;
			this.selectCauseImages();
			this.bMouseDownCause = true;
		}

		private void panelFall_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.myMouseDownCause = counterDataRemix.cause.Fall;
			this.selectCauseImages();
			this.bMouseDownCause = true;
		}

		/// <summary>
		/// A release inside the panel bounds selects Rise; a release outside only clears the
		/// pressed state.
		/// </summary>
		private void panelRise_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.bMouseDownCause)
			{
				if (e.X >= 0 && e.X <= ((Panel)sender).Width && e.Y >= 0 && e.Y <= ((Panel)sender).Height)
				{
					this.myCause = counterDataRemix.cause.Rise;
				}
				else
				{
					this.myMouseDownCause = counterDataRemix.cause.None;//need to sent back up
				}
				this.selectCauseImages();
			}

		}

		private void panelFall_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.bMouseDownCause)
			{
				if (e.X >= 0 && e.X <= ((Panel)sender).Width && e.Y >= 0 && e.Y <= ((Panel)sender).Height)
				{
						this.myCause = counterDataRemix.cause.Fall;
				}
				else
				{
					this.myMouseDownCause = counterDataRemix.cause.None;//need to sent back up
				}
				this.selectCauseImages();
			}
		}

		/// <summary>
		/// Clears both hover and press so the panel shows its base or selected image again.
		/// </summary>
		private void panelRise_MouseLeave(object sender, System.EventArgs e)
		{
			this.myMouseDownCause = counterDataRemix.cause.None;
			this.myHoverCause = counterDataRemix.cause.None;
			this.selectCauseImages();
		}

		private void panelFall_MouseLeave(object sender, System.EventArgs e)
		{
			this.myMouseDownCause = counterDataRemix.cause.None;
			this.myHoverCause = counterDataRemix.cause.None;
			this.selectCauseImages();
		}

		/// <summary>
		/// Disposes the component container only on an explicit dispose; the base call then
		/// releases the form's controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. An outer top-down panel holds two rows: the output picker beside the
		/// Up, Down and Stop image panels, then the input row with a label, the bit picker and the
		/// Rise and Fall panels. It wires the mouse handlers for those five panels, puts the OK,
		/// Cancel and Help bar along the bottom, and hooks the form's Load and Paint events.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Counter));
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.tpOutput = new Renrorio.tagPicker();
			this.flowDirection = new System.Windows.Forms.FlowLayoutPanel();
			this.panelUp = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelDown = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelStop = new System.Windows.Forms.FlowLayoutPanel();
			this.flow1Input = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel17 = new System.Windows.Forms.FlowLayoutPanel();
			this.tpBitThatCausesCount = new Renrorio.tagPicker();
			this.flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelRise = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel19 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelFall = new System.Windows.Forms.FlowLayoutPanel();
			this.okCancelHelp1 = new Renrorio.OKCancelHelp();
			this.flowLayoutPanel4.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel7.SuspendLayout();
			this.flowLayoutPanel8.SuspendLayout();
			this.flowDirection.SuspendLayout();
			this.flow1Input.SuspendLayout();
			this.flowLayoutPanel14.SuspendLayout();
			this.flowLayoutPanel16.SuspendLayout();
			this.flowLayoutPanel18.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.Controls.Add(this.flowLayoutPanel3);
			this.flowLayoutPanel4.Controls.Add(this.flow1Input);
			this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel4.Location = new System.Drawing.Point(22, 22);
			this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(380, 186);
			this.flowLayoutPanel4.TabIndex = 261;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.Controls.Add(this.flowLayoutPanel7);
			this.flowLayoutPanel3.Controls.Add(this.flowDirection);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(375, 99);
			this.flowLayoutPanel3.TabIndex = 270;
			// 
			// flowLayoutPanel7
			// 
			this.flowLayoutPanel7.Controls.Add(this.flowLayoutPanel8);
			this.flowLayoutPanel7.Controls.Add(this.tpOutput);
			this.flowLayoutPanel7.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel7.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel7.Name = "flowLayoutPanel7";
			this.flowLayoutPanel7.Size = new System.Drawing.Size(245, 90);
			this.flowLayoutPanel7.TabIndex = 271;
			// 
			// flowLayoutPanel8
			// 
			this.flowLayoutPanel8.Controls.Add(this.flowLayoutPanel5);
			this.flowLayoutPanel8.Controls.Add(this.label2);
			this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel8.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel8.Name = "flowLayoutPanel8";
			this.flowLayoutPanel8.Size = new System.Drawing.Size(224, 32);
			this.flowLayoutPanel8.TabIndex = 272;
			// 
			// flowLayoutPanel5
			// 
			this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			this.flowLayoutPanel5.Size = new System.Drawing.Size(224, 13);
			this.flowLayoutPanel5.TabIndex = 273;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(0, 13);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 14);
			this.label2.TabIndex = 274;
			this.label2.Text = "Output";
			// 
			// tpOutput
			// 
			this.tpOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpOutput.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tpOutput.Location = new System.Drawing.Point(3, 32);
			this.tpOutput.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpOutput.Name = "tpOutput";
			this.tpOutput.Size = new System.Drawing.Size(221, 22);
			this.tpOutput.TabIndex = 40;
			// 
			// flowDirection
			// 
			this.flowDirection.Controls.Add(this.panelUp);
			this.flowDirection.Controls.Add(this.flowLayoutPanel1);
			this.flowDirection.Controls.Add(this.panelDown);
			this.flowDirection.Controls.Add(this.flowLayoutPanel2);
			this.flowDirection.Controls.Add(this.panelStop);
			this.flowDirection.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowDirection.Location = new System.Drawing.Point(245, 0);
			this.flowDirection.Margin = new System.Windows.Forms.Padding(0);
			this.flowDirection.Name = "flowDirection";
			this.flowDirection.Size = new System.Drawing.Size(124, 94);
			this.flowDirection.TabIndex = 272;
			// 
			// panelUp
			// 
			this.panelUp.BackgroundImage = global::Renrorio.Properties.Resources.counterRemixUp1;
			this.panelUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelUp.Location = new System.Drawing.Point(0, 0);
			this.panelUp.Margin = new System.Windows.Forms.Padding(0);
			this.panelUp.Name = "panelUp";
			this.panelUp.Size = new System.Drawing.Size(117, 26);
			this.panelUp.TabIndex = 257;
			this.panelUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseDown);
			this.panelUp.MouseEnter += new System.EventHandler(this.panelUp_MouseEnter);
			this.panelUp.MouseLeave += new System.EventHandler(this.panelUp_MouseLeave);
			this.panelUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelUp_MouseUp);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 26);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(117, 3);
			this.flowLayoutPanel1.TabIndex = 273;
			// 
			// panelDown
			// 
			this.panelDown.BackgroundImage = global::Renrorio.Properties.Resources.counterRemixDown1;
			this.panelDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelDown.Location = new System.Drawing.Point(0, 29);
			this.panelDown.Margin = new System.Windows.Forms.Padding(0);
			this.panelDown.Name = "panelDown";
			this.panelDown.Size = new System.Drawing.Size(117, 26);
			this.panelDown.TabIndex = 259;
			this.panelDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelDown_MouseDown);
			this.panelDown.MouseEnter += new System.EventHandler(this.panelDown_MouseEnter);
			this.panelDown.MouseLeave += new System.EventHandler(this.panelDown_MouseLeave);
			this.panelDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelDown_MouseUp);
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 55);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(117, 3);
			this.flowLayoutPanel2.TabIndex = 274;
			// 
			// panelStop
			// 
			this.panelStop.BackgroundImage = global::Renrorio.Properties.Resources.counterStop1;
			this.panelStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelStop.Location = new System.Drawing.Point(0, 58);
			this.panelStop.Margin = new System.Windows.Forms.Padding(0);
			this.panelStop.Name = "panelStop";
			this.panelStop.Size = new System.Drawing.Size(117, 26);
			this.panelStop.TabIndex = 261;
			this.panelStop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelStop_MouseDown);
			this.panelStop.MouseEnter += new System.EventHandler(this.panelStop_MouseEnter);
			this.panelStop.MouseLeave += new System.EventHandler(this.panelStop_MouseLeave);
			this.panelStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelStop_MouseUp);
			// 
			// flow1Input
			// 
			this.flow1Input.Controls.Add(this.flowLayoutPanel14);
			this.flow1Input.Controls.Add(this.flowLayoutPanel16);
			this.flow1Input.Controls.Add(this.flowLayoutPanel18);
			this.flow1Input.Location = new System.Drawing.Point(0, 99);
			this.flow1Input.Margin = new System.Windows.Forms.Padding(0);
			this.flow1Input.Name = "flow1Input";
			this.flow1Input.Size = new System.Drawing.Size(375, 76);
			this.flow1Input.TabIndex = 271;
			// 
			// flowLayoutPanel14
			// 
			this.flowLayoutPanel14.Controls.Add(this.flowLayoutPanel15);
			this.flowLayoutPanel14.Controls.Add(this.label1);
			this.flowLayoutPanel14.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel14.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel14.Name = "flowLayoutPanel14";
			this.flowLayoutPanel14.Size = new System.Drawing.Size(78, 60);
			this.flowLayoutPanel14.TabIndex = 272;
			// 
			// flowLayoutPanel15
			// 
			this.flowLayoutPanel15.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel15.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel15.Name = "flowLayoutPanel15";
			this.flowLayoutPanel15.Size = new System.Drawing.Size(65, 19);
			this.flowLayoutPanel15.TabIndex = 272;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 19);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 14);
			this.label1.TabIndex = 273;
			this.label1.Text = "every time";
			// 
			// flowLayoutPanel16
			// 
			this.flowLayoutPanel16.Controls.Add(this.flowLayoutPanel17);
			this.flowLayoutPanel16.Controls.Add(this.tpBitThatCausesCount);
			this.flowLayoutPanel16.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel16.Location = new System.Drawing.Point(78, 0);
			this.flowLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel16.Name = "flowLayoutPanel16";
			this.flowLayoutPanel16.Size = new System.Drawing.Size(243, 60);
			this.flowLayoutPanel16.TabIndex = 273;
			// 
			// flowLayoutPanel17
			// 
			this.flowLayoutPanel17.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel17.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel17.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel17.Name = "flowLayoutPanel17";
			this.flowLayoutPanel17.Size = new System.Drawing.Size(206, 16);
			this.flowLayoutPanel17.TabIndex = 272;
			// 
			// tpBitThatCausesCount
			// 
			this.tpBitThatCausesCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tpBitThatCausesCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tpBitThatCausesCount.Location = new System.Drawing.Point(3, 16);
			this.tpBitThatCausesCount.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tpBitThatCausesCount.Name = "tpBitThatCausesCount";
			this.tpBitThatCausesCount.Size = new System.Drawing.Size(221, 22);
			this.tpBitThatCausesCount.TabIndex = 127;
			// 
			// flowLayoutPanel18
			// 
			this.flowLayoutPanel18.Controls.Add(this.panelRise);
			this.flowLayoutPanel18.Controls.Add(this.flowLayoutPanel19);
			this.flowLayoutPanel18.Controls.Add(this.panelFall);
			this.flowLayoutPanel18.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel18.Location = new System.Drawing.Point(321, 0);
			this.flowLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel18.Name = "flowLayoutPanel18";
			this.flowLayoutPanel18.Size = new System.Drawing.Size(48, 60);
			this.flowLayoutPanel18.TabIndex = 274;
			// 
			// panelRise
			// 
			this.panelRise.BackgroundImage = global::Renrorio.Properties.Resources.counterRise1;
			this.panelRise.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelRise.Location = new System.Drawing.Point(0, 0);
			this.panelRise.Margin = new System.Windows.Forms.Padding(0);
			this.panelRise.Name = "panelRise";
			this.panelRise.Size = new System.Drawing.Size(41, 26);
			this.panelRise.TabIndex = 262;
			this.panelRise.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelRise_MouseDown);
			this.panelRise.MouseEnter += new System.EventHandler(this.panelRise_MouseEnter);
			this.panelRise.MouseLeave += new System.EventHandler(this.panelRise_MouseLeave);
			this.panelRise.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelRise_MouseUp);
			// 
			// flowLayoutPanel19
			// 
			this.flowLayoutPanel19.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel19.Location = new System.Drawing.Point(0, 26);
			this.flowLayoutPanel19.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel19.Name = "flowLayoutPanel19";
			this.flowLayoutPanel19.Size = new System.Drawing.Size(41, 3);
			this.flowLayoutPanel19.TabIndex = 272;
			// 
			// panelFall
			// 
			this.panelFall.BackgroundImage = global::Renrorio.Properties.Resources.counterFall1;
			this.panelFall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelFall.Location = new System.Drawing.Point(0, 29);
			this.panelFall.Margin = new System.Windows.Forms.Padding(0);
			this.panelFall.Name = "panelFall";
			this.panelFall.Size = new System.Drawing.Size(41, 26);
			this.panelFall.TabIndex = 263;
			this.panelFall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelFall_MouseDown);
			this.panelFall.MouseEnter += new System.EventHandler(this.panelFall_MouseEnter);
			this.panelFall.MouseLeave += new System.EventHandler(this.panelFall_MouseLeave);
			this.panelFall.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelFall_MouseUp);
			// 
			// okCancelHelp1
			// 
			this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.okCancelHelp1.IncludeDeleteButton = false;
			this.okCancelHelp1.Location = new System.Drawing.Point(0, 215);
			this.okCancelHelp1.Name = "okCancelHelp1";
			this.okCancelHelp1.Size = new System.Drawing.Size(411, 30);
			this.okCancelHelp1.TabIndex = 143;
			// 
			// Counter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.ClientSize = new System.Drawing.Size(411, 245);
			this.Controls.Add(this.flowLayoutPanel4);
			this.Controls.Add(this.okCancelHelp1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Counter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Counter";
			this.Load += new System.EventHandler(this.Ramp_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Ramp_Paint);
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel7.ResumeLayout(false);
			this.flowLayoutPanel8.ResumeLayout(false);
			this.flowLayoutPanel8.PerformLayout();
			this.flowDirection.ResumeLayout(false);
			this.flow1Input.ResumeLayout(false);
			this.flowLayoutPanel14.ResumeLayout(false);
			this.flowLayoutPanel14.PerformLayout();
			this.flowLayoutPanel16.ResumeLayout(false);
			this.flowLayoutPanel18.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
