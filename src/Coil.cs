/*
 * Edits one ladder cell of coil kind in a dialog: three image panels choose between output, set
 * and reset, and a tag picker chooses the bit the coil writes. The constructor takes the parent
 * Form2 and the cell, builds a working tag dictionary from the form's dictionary, scales the
 * designer layout and then runs personalInitializeRoutine, which loads the cell's current address
 * and type into the controls. Mouse handlers only change myType and the panel images, and nothing
 * reaches the cell until OK passes tag validation. Then okFunction commits the dictionary, writes
 * type and address back, sets the parent's bPopupOK and recomputes the cell's code size, while
 * Escape and Cancel only close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
	public class Coil : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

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
		private Renrorio.tagPicker tagPicker1;
		private System.Windows.Forms.Panel panelOut;
		private System.Windows.Forms.Panel panelSet;
		private System.Windows.Forms.Panel panelReset;
		public System.Windows.Forms.Label label1;
		private Renrorio.OKCancelHelp okCancelHelp1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.panelReset = new System.Windows.Forms.Panel();
			this.panelSet = new System.Windows.Forms.Panel();
			this.panelOut = new System.Windows.Forms.Panel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.tagPicker1 = new Renrorio.tagPicker();
			this.okCancelHelp1 = new Renrorio.OKCancelHelp();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 14);
			this.label1.TabIndex = 47;
			this.label1.Text = "Output Bit:";
			// 
			// panelReset
			// 
			this.panelReset.BackgroundImage = global::Renrorio.Properties.Resources.coilReset1;
			this.panelReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelReset.Location = new System.Drawing.Point(308, 0);
			this.panelReset.Margin = new System.Windows.Forms.Padding(0);
			this.panelReset.Name = "panelReset";
			this.panelReset.Size = new System.Drawing.Size(144, 65);
			this.panelReset.TabIndex = 46;
			this.panelReset.Paint += new System.Windows.Forms.PaintEventHandler(this.panelReset_Paint);
			this.panelReset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelReset_MouseDown);
			this.panelReset.MouseEnter += new System.EventHandler(this.panelReset_MouseEnter);
			this.panelReset.MouseLeave += new System.EventHandler(this.panelReset_MouseLeave);
			this.panelReset.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelReset_MouseUp);
			// 
			// panelSet
			// 
			this.panelSet.BackgroundImage = global::Renrorio.Properties.Resources.coilSet1;
			this.panelSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelSet.Location = new System.Drawing.Point(154, 0);
			this.panelSet.Margin = new System.Windows.Forms.Padding(0);
			this.panelSet.Name = "panelSet";
			this.panelSet.Size = new System.Drawing.Size(144, 65);
			this.panelSet.TabIndex = 46;
			this.panelSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSet_MouseDown);
			this.panelSet.MouseEnter += new System.EventHandler(this.panelSet_MouseEnter);
			this.panelSet.MouseLeave += new System.EventHandler(this.panelSet_MouseLeave);
			this.panelSet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelSet_MouseUp);
			// 
			// panelOut
			// 
			this.panelOut.BackgroundImage = global::Renrorio.Properties.Resources.coilOut1;
			this.panelOut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelOut.Location = new System.Drawing.Point(0, 0);
			this.panelOut.Margin = new System.Windows.Forms.Padding(0);
			this.panelOut.Name = "panelOut";
			this.panelOut.Size = new System.Drawing.Size(144, 65);
			this.panelOut.TabIndex = 45;
			this.panelOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelOut_MouseDown);
			this.panelOut.MouseEnter += new System.EventHandler(this.panelOut_MouseEnter);
			this.panelOut.MouseLeave += new System.EventHandler(this.panelOut_MouseLeave);
			this.panelOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelOut_MouseUp);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.label1);
			this.flowLayoutPanel1.Controls.Add(this.tagPicker1);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 77);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(224, 46);
			this.flowLayoutPanel1.TabIndex = 49;
			// 
			// tagPicker1
			// 
			this.tagPicker1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.tagPicker1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tagPicker1.Location = new System.Drawing.Point(3, 14);
			this.tagPicker1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.tagPicker1.Name = "tagPicker1";
			this.tagPicker1.Size = new System.Drawing.Size(221, 22);
			this.tagPicker1.TabIndex = 1;
			// 
			// okCancelHelp1
			// 
			this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
			this.okCancelHelp1.IncludeDeleteButton = false;
			this.okCancelHelp1.Location = new System.Drawing.Point(0, 161);
			this.okCancelHelp1.Name = "okCancelHelp1";
			this.okCancelHelp1.Size = new System.Drawing.Size(477, 30);
			this.okCancelHelp1.TabIndex = 48;
			this.okCancelHelp1.TabStop = false;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.panelOut);
			this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel3);
			this.flowLayoutPanel2.Controls.Add(this.panelSet);
			this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel4);
			this.flowLayoutPanel2.Controls.Add(this.panelReset);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(452, 65);
			this.flowLayoutPanel2.TabIndex = 50;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel3.Location = new System.Drawing.Point(144, 0);
			this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(10, 65);
			this.flowLayoutPanel3.TabIndex = 51;
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel4.Location = new System.Drawing.Point(298, 0);
			this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(10, 65);
			this.flowLayoutPanel4.TabIndex = 52;
			// 
			// flowLayoutPanel5
			// 
			this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel2);
			this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel6);
			this.flowLayoutPanel5.Controls.Add(this.flowLayoutPanel1);
			this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel5.Location = new System.Drawing.Point(12, 14);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			this.flowLayoutPanel5.Size = new System.Drawing.Size(452, 138);
			this.flowLayoutPanel5.TabIndex = 51;
			// 
			// flowLayoutPanel6
			// 
			this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 65);
			this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			this.flowLayoutPanel6.Size = new System.Drawing.Size(452, 12);
			this.flowLayoutPanel6.TabIndex = 51;
			// 
			// Coil
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.ClientSize = new System.Drawing.Size(477, 191);
			this.Controls.Add(this.flowLayoutPanel5);
			this.Controls.Add(this.okCancelHelp1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "Coil";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Coil";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Coil_Paint);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel5.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Replaced in personalInitializeRoutine by ConnectionSingle.getVT1or2 for the cell's type
		/// and then handed to the tag picker.
		/// </summary>
		private ValidTypes myValidTypes = new ValidTypes();
		private dictionaryConnections dictConnsSubroutine = new dictionaryConnections();
		/// <summary>
		/// Dictionary the tag picker works on; built in the constructor from the form's dictionary
		/// and written back to it only by okFunction through connection.commitDictChanges.
		/// </summary>
		private dictionaryConnections dictTagsLocal = new dictionaryConnections();


		private Form2 form2Parent;
		private cell cellParent;
		/// <summary>
		/// Coil kind currently chosen in the dialog; copied to cellParent.CellType only on OK, and
		/// compared by the mouse handlers so the chosen panel keeps its selected image.
		/// </summary>
		private cell.types myType;

		/// <summary>
		/// Order matters: the dictionaries are set before personalInitializeRoutine reads them, and
		/// the window is sized only after scaling, because the sizing reads the scaled panel sizes.
		/// </summary>
		public Coil(Form2 inputForm2, cell inputCell)
		{
			form2Parent = inputForm2;
			cellParent = inputCell;

			dictConnsSubroutine = inputForm2.dictTagsSoftwareLocal;

			dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);

			// Double-buffered user painting lets Coil_Paint draw the background fade without
			// flicker.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
			InitializeComponent();

			//designer work
			float fx = this.AutoScaleDimensions.Width / 8;
			// Scales both top-level controls, the outer flow panel and the button strip, by
			// AutoScaleDimensions.Width / 8; with the designer's 7 that factor is 0.875 on both
			// axes.
			for (int i = 0; i < this.Controls.Count; i++)
			{
				this.Controls[i].Scale(fx, fx);
			}

			//off designer work
			personalInitializeRoutine();

			// Non-client size (Height minus ClientRectangle.Height) plus the scaled content, so
			// the client area ends just below the button strip; the width adds the outer panel's X
			// twice to give equal left and right margins.
			this.Height = this.Height - this.ClientRectangle.Height + flowLayoutPanel5.Height + flowLayoutPanel5.Location.Y + okCancelHelp1.Height;
			this.Width = this.Width - this.ClientRectangle.Width + flowLayoutPanel5.Width + flowLayoutPanel5.Location.X * 2;
			// Starts with keyboard focus in the tag picker.
			this.ActiveControl = tagPicker1;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape - Close
			if (keyData == Keys.Escape)
			{
				// Escape takes the same path as Cancel, and returning true stops the form from
				// handling the key any further.
				this.okCancelHelp1_clickCancel();
				return true; // signal that we've processed this key
			}

			// standard processing for all other keys
			return base.ProcessCmdKey(ref msg, keyData);
		}


		/// <summary>
		/// Must run after InitializeComponent, since it wires up designer controls, and after the
		/// dictionaries are set, since the tag picker reads dictTagsLocal.
		/// </summary>
		private void personalInitializeRoutine()
		{
			//paint related
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			panelOut.BackColor = Color.Transparent;
			panelSet.BackColor = Color.Transparent;
			panelReset.BackColor = Color.Transparent;
			flowLayoutPanel2.BackColor = Color.Transparent;
			flowLayoutPanel3.BackColor = Color.Transparent;
			flowLayoutPanel4.BackColor = Color.Transparent;
			flowLayoutPanel5.BackColor = Color.Transparent;

			//custom evet handlers
			tagPicker1.eventUpdateTag += tagPicker1_eventUpdateTag;

			okCancelHelp1.clickCancel += okCancelHelp1_clickCancel;
			okCancelHelp1.clickHelp += okCancelHelp1_clickHelp;
			okCancelHelp1.clickOK += okCancelHelp1_clickOK;

			myValidTypes = ConnectionSingle.getVT1or2(cellParent.CellType);
			string sTag = "";
			// cellParent.specific must be null or a ConnectionSingle; any other object makes this
			// cast throw InvalidCastException.
			if ((ConnectionSingle)cellParent.specific != null)
			{
				// Existing cell: the picker starts with the first address shown as text, resolved
				// against the working dictionary.
				sTag = Element.getText(((ConnectionSingle)cellParent.specific).eAddress1, true, dictTagsLocal);
			}
			else
			{
				// A new cell gets an empty ConnectionSingle so okFunction can assign eAddress1
				// through the same cast.
				cellParent.specific = new ConnectionSingle();
			}

			tagPicker1.initialData(dictTagsLocal, myValidTypes, this.form2Parent.bIsProject || form2Parent.bIsEmbeddedSub, false, form2Parent.myParentForm.ipModule, sTag, false, form2Parent.myParentForm);

			// Types other than the three coil kinds leave myType unchanged here; selectType below
			// maps plain coil to coilOut.
			switch (cellParent.CellType)
			{
				case cell.types.coilSet:
					myType = cell.types.coilSet;
					break;
				case cell.types.coilOut:
					myType = cell.types.coilOut;
					break;
				case cell.types.coilReset:
					myType = cell.types.coilReset;
					break;

			}
			selectType(cellParent.CellType);
		}

		private void tagPicker1_eventUpdateTag(tagPicker inputTP, string sText)
		{

		}


		private void okCancelHelp1_clickOK()
		{
			// An invalid tag leaves the dialog open with nothing written.
			if (tagPicker1.getTagValid())
			{
				okFunction();
			}
		}
		private void okFunction()
		{
			// Commits the working dictionary's edits to the form's dictionary; the Cancel path
			// never reaches this.
			connection.commitDictChanges(this.form2Parent.dictTagsSoftwareLocal, dictTagsLocal, form2Parent.bIsProject);

			//Pass the data back into the parent containers
			switch (myType)
			{
				case cell.types.coilSet:
					cellParent.CellType = cell.types.coilSet;
					break;
				case cell.types.coilOut:
					cellParent.CellType = cell.types.coilOut;
					break;
				case cell.types.coilReset:
					cellParent.CellType = cell.types.coilReset;
					break;
			}
			((ConnectionSingle)cellParent.specific).eAddress1 = Element.transferTagPickerDataToElement(tagPicker1.myTPData);

			// Tells the parent form that the popup ended with OK.
			form2Parent.bPopupOK = true;

			// Code size in words: 2 for opcode and variable count, 2 for the single variable, plus
			// the extra words Solve reports for this address; an address needing no extra words
			// gives 4.
			cellParent.iCodeSize = 0;
			cellParent.iCodeSize += 2;//for opcode and variable count
			cellParent.iCodeSize += 2;//for variable 1
			cellParent.iCodeSize += Solve.getConnectionDataExtraWordsNeeded(Element.transferTagPickerDataToElement(tagPicker1.myTPData), dictTagsLocal);
			Close();
		}
		private void okCancelHelp1_clickHelp()
		{
			System.Diagnostics.Process.Start("http://help.example/ladder-logic/");
		}
		private void okCancelHelp1_clickCancel()
		{
			Close();
		}
		/// <summary>
		/// Records the kind in myType and gives the chosen panel its selected image (suffix 4) and
		/// the other two their normal image (suffix 1); plain coil is treated as coilOut and other
		/// types change nothing.
		/// </summary>
		private void selectType(cell.types inputType)
		{
			switch (inputType)
			{
				case cell.types.coilOut:
				case cell.types.coil:
					this.myType = cell.types.coilOut;
					panelOut.BackgroundImage = global::Renrorio.Properties.Resources.coilOut4;
					panelSet.BackgroundImage = global::Renrorio.Properties.Resources.coilSet1;
					panelReset.BackgroundImage = global::Renrorio.Properties.Resources.coilReset1;
					break;
				case cell.types.coilSet:
					this.myType = cell.types.coilSet;
					panelOut.BackgroundImage = global::Renrorio.Properties.Resources.coilOut1;
					panelSet.BackgroundImage = global::Renrorio.Properties.Resources.coilSet4;
					panelReset.BackgroundImage = global::Renrorio.Properties.Resources.coilReset1;
					break;
				case cell.types.coilReset:
					this.myType = cell.types.coilReset;
					panelOut.BackgroundImage = global::Renrorio.Properties.Resources.coilOut1;
					panelSet.BackgroundImage = global::Renrorio.Properties.Resources.coilSet1;
					panelReset.BackgroundImage = global::Renrorio.Properties.Resources.coilReset4;
					break;
			}
		}

		#region mouse movement

		/// <summary>
		/// The hover image (suffix 2) appears only on panels that are not the current choice, so
		/// the selected image stays; MouseLeave restores suffix 1 under the same test.
		/// </summary>
		private void panelOut_MouseEnter(object sender, EventArgs e)
		{
			if (myType != cell.types.coilOut)
			{
				panelOut.BackgroundImage = global::Renrorio.Properties.Resources.coilOut2;
			}
		}
		private void panelSet_MouseEnter(object sender, EventArgs e)
		{
			if (myType != cell.types.coilSet)
			{
				panelSet.BackgroundImage = global::Renrorio.Properties.Resources.coilSet2;
			}
		}
		private void panelReset_MouseEnter(object sender, EventArgs e)
		{
			if (myType != cell.types.coilReset)
			{
				panelReset.BackgroundImage = global::Renrorio.Properties.Resources.coilReset2;
			}
		}

		private void panelOut_MouseLeave(object sender, EventArgs e)
		{
			if (myType != cell.types.coilOut)
			{
				panelOut.BackgroundImage = global::Renrorio.Properties.Resources.coilOut1;
			}
		}
		private void panelSet_MouseLeave(object sender, EventArgs e)
		{
			if (myType != cell.types.coilSet)
			{
				panelSet.BackgroundImage = global::Renrorio.Properties.Resources.coilSet1;
			}
		}
		private void panelReset_MouseLeave(object sender, EventArgs e)
		{
			if (myType != cell.types.coilReset)
			{
				panelReset.BackgroundImage = global::Renrorio.Properties.Resources.coilReset1;
			}
		}
		/// <summary>
		/// The pressed image (suffix 3) is likewise skipped for the current choice.
		/// </summary>
		private void panelOut_MouseDown(object sender, MouseEventArgs e)
		{
			if (myType != cell.types.coilOut)
			{
				panelOut.BackgroundImage = global::Renrorio.Properties.Resources.coilOut3;
			}
		}
		private void panelSet_MouseDown(object sender, MouseEventArgs e)
		{
			if (myType != cell.types.coilSet)
			{
				panelSet.BackgroundImage = global::Renrorio.Properties.Resources.coilSet3;
			}
		}
		private void panelReset_MouseDown(object sender, MouseEventArgs e)
		{
			if (myType != cell.types.coilReset)
			{
				panelReset.BackgroundImage = global::Renrorio.Properties.Resources.coilReset3;
			}
		}

		/// <summary>
		/// Because the panel captures the mouse on press, MouseUp arrives in panel coordinates even
		/// after release elsewhere; the bounds test selects only when released over the panel, so a
		/// release at X -5 changes nothing.
		/// </summary>
		private void panelOut_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.X >= 0 && e.X <= panelOut.Width && e.Y >= 0 && e.Y <= panelOut.Height)
			{
				myType = cell.types.coilOut;
				selectType(myType);
			}
		}

		private void panelSet_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.X >= 0 && e.X <= panelSet.Width && e.Y >= 0 && e.Y <= panelSet.Height)
			{
				myType = cell.types.coilSet;
				selectType(myType);
			}
		}
		private void panelReset_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.X >= 0 && e.X <= panelReset.Width && e.Y >= 0 && e.Y <= panelReset.Height)
			{
				myType = cell.types.coilReset;
				selectType(myType);
			}
		}
		#endregion

		private void panelReset_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Draws the upper fade behind the controls across the whole client area.
		/// </summary>
		private void Coil_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
		}
	}


}
