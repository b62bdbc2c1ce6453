/*
 * Edits the list of tags a subroutine exchanges, one row control per tag, showing eight rows at a
 * time under a scroll bar. Rows are built from the parent's saved elements, and updateTextBoxes
 * keeps one blank row after the last filled one. Scrolling and OK both first validate the eight
 * rows shown at iOldValue. OK then rebuilds the parent's element list, sets each tag's pass flag,
 * prunes pass-by-reference flags, commits the working dictionary and redraws the parent's
 * parameter cells.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Management;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Data.OleDb;
using System.Collections;

namespace Renrorio
{
	public partial class configureInputs : System.Windows.Forms.Form
	{
		#region declarations
		/// <summary>
		/// Working set of tag connections; row edits land here and reach the parent's dictionary
		/// only through commitDictChanges in okFunction.
		/// </summary>
		dictionaryConnections dictTagsLocal = new dictionaryConnections();
		ArrayList alKeys = new ArrayList();
		ArrayList alPassByRef = new ArrayList();
		ArrayList alTools =  new ArrayList();
		ValidTypes myValidTypes = new ValidTypes();
		bool bIsEmbeddedSub;
		Form2 form2Parent;
		/// <summary>
		/// While set, updateTextBoxes adds no trailing blank row, so loading saved elements creates
		/// no blank rows between them.
		/// </summary>
		bool bAddingInitialTools;
		bool bAddingBlank;
		#endregion
		public configureInputs(Form2 inputForm2, bool bEmbedded)
		{
			bIsEmbeddedSub = bEmbedded;


			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,
			true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			InitializeComponent();
			this.form2Parent = inputForm2;

			//used for transparent backgrounds on labels
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			labelTop.BackColor = Color.Transparent;

			okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
			okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
			okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

			this.myValidTypes = setConfigInputsVT(bEmbedded);

			dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);

			this.bAddingInitialTools = true;
			for (int i = 0; i < this.form2Parent.myConfigInputsData.alElements.Count; i++)
			{
				Element el = (Element)this.form2Parent.myConfigInputsData.alElements[i];
				this.addTool(Element.getText(el, true, this.dictTagsLocal));
				if (this.dictTagsLocal.dict.ContainsKey(el.sAddress))
				{
					connection c = this.dictTagsLocal.GetConn(el.sAddress);
					//array as a whole should be passed by reference. We're passing a subroutine into a configureInputs
					//function, so we can verify that the screen checked as "Whole Array Element" corresponds to the
					//ipModule that is actually selected
					if (Element.isWholeArray(inputForm2.dictTagsSoftwareLocal, el))
					{
						// A whole-array element is always marked pass by reference in the working
						// dictionary, whatever it held before.
						c.bPassedByRef = true;
					}
					// The row's checkbox shows bFromEmbedded for an embedded subroutine and
					// bPassedByRef otherwise; okFunction writes it back to the same flag.
					if (this.bIsEmbeddedSub)
					{
						((configureInputsTool)alTools[i]).passParamTool1.bReferenceOrFromEmbedded = c.bFromEmbedded;
					}
					else
					{
						((configureInputsTool)alTools[i]).passParamTool1.bReferenceOrFromEmbedded = c.bPassedByRef;
					}
				}
				((configureInputsTool)alTools[i]).restrictEmbeddedSubBasedOnIOType();
				((configureInputsTool)alTools[i]).passParamTool1.setImage();
			}
			this.bAddingInitialTools = false;
			this.bAddingBlank = true;

			this.addTool("");
			this.bAddingBlank = false;
			FileInfo fi = new FileInfo(inputForm2.Text); 
			this.labelNameinSubroutine.Text = "Name in " + fi.Name;

			if (inputForm2.bIsEmbeddedSub)
			{
				this.Text = "Embedded Subroutine I/O";
				this.labelTop.Text = "Passing data into and out of Embedded Subroutines is optional.";
				this.labelIn.Text = "Pass data In to Embedded Subroutine";
				this.labelOut.Text = "Pass data Out of Embedded Subroutine";
				int x = ((configureInputsTool)alTools[0]).tpNameInSub.Location.X + ((configureInputsTool)alTools[0]).Location.X;
				this.labelNameinSubroutine.Location = new System.Drawing.Point(x, this.labelNameinSubroutine.Location.Y);
				this.pictureTop.Image = Properties.Resources.eSubIn;
				this.pictureBottom.Image = Properties.Resources.eSubOut;
			}
			this.updateTextBoxes();
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == (Keys.Escape))
			{
				this.okCancelHelp1_clickCancel();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void addTool(string sText)
		{
			configureInputsTool aTool = new configureInputsTool(form2Parent.bIsEmbeddedSub, form2Parent.dictTagsSoftwareLocal);
			aTool.myChangeMade +=new changeMade(aTool_myChangeMade);
			aTool.throwChangeMadeEvent(true);
			aTool.tpNameInSub.initialData(this.dictTagsLocal,
											this.myValidTypes,
											this.form2Parent.bIsProject || this.form2Parent.bIsEmbeddedSub,
											false,
											this.form2Parent.myParentForm.ipModule,
											sText,
											true,
											this.form2Parent.myParentForm);
			
			int iHeight;
			// One extra pixel per row leaves a gap, because setToolLocations stacks rows at iRow *
			// Height.
			iHeight = aTool.Height + 1;
			alTools.Add(aTool);
			this.Controls.Add(aTool);
			((configureInputsTool)alTools[alTools.Count - 1]).Height = iHeight;
			
			this.setToolLocations();
		}
		void aTool_myChangeMade(configureInputsTool sender)
		{
			this.updateTextBoxes();
			this.setToolLocations();
		}

		private void setToolLocations()
		{
			for (int i = 0; i < alTools.Count; i++)
			{
				// Only rows whose offset from the scroll value falls in 0 to 7 are shown; others
				// are hidden but keep their place in alTools.
				int iRow = i - this.vScrollBar1.Value;
				if ((iRow >= 0) && (iRow < 8)) 
				{
					((configureInputsTool)alTools[i]).Visible = true;
					// Rows start at y = 97 + 66 = 163. Example: row height 29 and scroll value 3
					// put item 5 in row 2, at y = 163 + 58 = 221.
					System.Drawing.Point p = new System.Drawing.Point(15, iRow * ((configureInputsTool)alTools[i]).Height + 97 + 66);
					((configureInputsTool)alTools[i]).Location = p;
				}
				else
				{
					((configureInputsTool)alTools[i]).Visible = false;
				}
			}
			if (alTools.Count >= 9)
			{
				// With LargeChange 1 the largest reachable value equals Maximum. Example: 10 rows
				// give Maximum 2, and value 2 shows rows 2 to 9.
				this.vScrollBar1.Maximum = alTools.Count - 8;
				System.Drawing.Point p = ((configureInputsTool)alTools[0]).Location;
				p.X = p.X + ((configureInputsTool)alTools[0]).Size.Width;
				this.vScrollBar1.Location = p;
				this.vScrollBar1.Height = ((configureInputsTool)alTools[0]).Height * 8;
				this.vScrollBar1.Visible = true;
			}
			else
			{
				this.vScrollBar1.Maximum = 0;
				this.vScrollBar1.Visible = false;
			}
		}
		private void updateTextBoxes()
		{

			// Stays -1 when every row is blank; otherwise it ends as the index of the last row
			// with text, since tpCheckIfUsed overwrites it in ascending order.
			int iHighestIndexUsed = -1;
			for (int i = 0; i < alTools.Count; i++)
			{
				tpCheckIfUsed(((configureInputsTool)alTools[i]), i, ref iHighestIndexUsed);
			}

			// If the last row holds text a blank row is appended, and bAddingBlank stops a nested
			// call from adding a second.
			if (!this.bAddingBlank && ((iHighestIndexUsed + 1) >= alTools.Count) && !this.bAddingInitialTools)
			{
				this.bAddingBlank = true;
				this.addTool("");
				this.bAddingBlank = false;
			}
			// Trims trailing rows until one follows the last used row. Example: five rows with
			// text only in rows 0 and 1 give index 1, so rows 4 and 3 are removed, leaving rows 0
			// to 2.
			while (iHighestIndexUsed + 2 < alTools.Count)
			{
				int iControlIndex = this.Controls.IndexOf(((configureInputsTool)alTools[alTools.Count - 1]));
				if (iControlIndex > -1)
				{
					this.Controls.RemoveAt(iControlIndex);
				}
				if (iHighestIndexUsed + 2 < alTools.Count)
				{
					this.alTools.RemoveAt(alTools.Count - 1);
				}
			}
		}

		private static void tpCheckIfUsed(configureInputsTool toolInput, int iCurrentIndex, ref int iHighestIndexUsed)
		{
			// A row counts as used when its picker text is not empty; only then does it raise the
			// running index.
			if (String.Compare(toolInput.tpNameInSub.cb.Text, "") != 0)
			{
				iHighestIndexUsed = iCurrentIndex;
			}
		}
		/// <summary>
		/// Both modes allow the same numeric types and differ only in array handling and data
		/// category; the constructor and every row picker use the result.
		/// </summary>
		public static ValidTypes setConfigInputsVT(bool bEmbedded)
		{
			ValidTypes myValidTypes = new ValidTypes();
			myValidTypes.allowBit = true;
			myValidTypes.allowUI8 = true;
			myValidTypes.allowI16 = true;
			myValidTypes.allowUI16 = true;
			myValidTypes.allowI32 = true;
			myValidTypes.allowFloat = true;
			
			if (bEmbedded)
			{
				myValidTypes.arraySetting = ValidTypes.arrayOptions.notAllowedNotEvenIndexedElements;
				myValidTypes.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;
			}
			else
			{
				myValidTypes.arraySetting = ValidTypes.arrayOptions.AllowedButNoIndexedElements;
				myValidTypes.allowedDataCategories = ValidTypes.dataCategories.registers;
			}
			return myValidTypes;
		}


		/// <summary>
		/// Scroll value whose eight visible rows last passed validation; OK and the scroll timer
		/// both validate the rows starting here.
		/// </summary>
		int iOldValue = 0;
		private void okCancelHelp1_clickOK()
		{
			this.okFunction();
		}
		private void okFunction()
		{
			bool bTopsValid = true;
			// Rows past the end are skipped. Example: iOldValue 2 with 6 rows checks rows 2 to 5.
			for (int i = this.iOldValue; i < (this.iOldValue + 8); i++)
			{
				if (this.alTools.Count >= (i + 1))
				{
					bool bThisOneValid = ((configureInputsTool)alTools[i]).tpNameInSub.getTagValid();
					if (!bThisOneValid)
					{
						bTopsValid = false;
					}
				}
			}
			
			if (bTopsValid)
			{
				this.form2Parent.myConfigInputsData.alElements.Clear();
				
				if (this.bIsEmbeddedSub)
				{
					// Every tag's bFromEmbedded is cleared first, so only tags still listed in a
					// row end up flagged below.
					foreach(KeyValuePair<string, connection> kvp in this.dictTagsLocal.dict)
					{
						kvp.Value.bFromEmbedded = false;
					}
				}
				
				for (int i = 0; i < alTools.Count; i++)
				{
					if (String.Compare(((configureInputsTool)alTools[i]).tpNameInSub.cb.Text, "") != 0)
					{
						this.form2Parent.myConfigInputsData.alElements.Add(Element.transferTagPickerDataToElement(((configureInputsTool)alTools[i]).tpNameInSub.myTPData));
						if (this.bIsEmbeddedSub)
						{
							this.dictTagsLocal.GetConn(((configureInputsTool)alTools[i]).tpNameInSub.myTPData.sAddress).bFromEmbedded = ((configureInputsTool)alTools[i]).passParamTool1.bReferenceOrFromEmbedded;
						}
						else
						{
							this.dictTagsLocal.GetConn(((configureInputsTool)alTools[i]).tpNameInSub.myTPData.sAddress).bPassedByRef = ((configureInputsTool)alTools[i]).passParamTool1.bReferenceOrFromEmbedded;
						}
					}
				}
				//now let's check over all the tags that are supposed to be passed by reference and see if we really should uncheck their passedByRef
				//this occurs when we're unchecking a pass by ref when it isn't being used in any attached embedded subroutines
				foreach(KeyValuePair<string, connection> kvp in this.dictTagsLocal.dict)
				{
					// Keeps bPassedByRef only when a linked subroutine of an attached embedded
					// subroutine lists an element with the same address. This runs in both modes,
					// after the row flags were written.
					if (kvp.Value.bPassedByRef)
					{
						bool bInAnySubroutines = false;
						for (int iAttachedEmbeddedSubs = 0; iAttachedEmbeddedSubs < this.form2Parent.myRuntimeInfo.alAttachedESubs.Count; iAttachedEmbeddedSubs++)
						{
							string sEmbeddedSubName = (string)this.form2Parent.myRuntimeInfo.alAttachedESubs[iAttachedEmbeddedSubs];
							SubWithTagKeys swtk = this.form2Parent.myRuntimeInfo.getSWTKFromESub(form2Parent, sEmbeddedSubName);
							for (int iLinkedSubs = 0; iLinkedSubs < swtk.alLinkedSubs.Count; iLinkedSubs++)
							{
								linkedSub ls = (linkedSub)swtk.alLinkedSubs[iLinkedSubs];
								for (int iConfigElements = 0; iConfigElements < ls.myF2.myConfigInputsData.alElements.Count; iConfigElements++)
								{
									Element el = (Element)ls.myF2.myConfigInputsData.alElements[iConfigElements];
									//if tags match
									if (String.Compare(el.sAddress , kvp.Key) == 0)
									{
										bInAnySubroutines = true;
										break;
									}
								}
								if (bInAnySubroutines)
								{
									break;
								}
							}
							if (bInAnySubroutines)
							{
								break;
							}
						}
						if (!bInAnySubroutines)
						{
							kvp.Value.bPassedByRef = false;
						}
					}
				}

				// The parent's parameter cells are redrawn from the committed dictionary, and
				// their new row count is stored.
				connection.commitDictChanges(this.form2Parent.dictTagsSoftwareLocal, this.dictTagsLocal, false);
				Graphics g = this.CreateGraphics();
				this.form2Parent.iSubInputParameterCellsHigh = drawingMain.drawSubInputParameters(this.form2Parent.dictTagsSoftwareLocal, this.form2Parent.myDrawingPage, form2Parent.iSubInputParameterCellsHigh, this.form2Parent.hoverValues,this.form2Parent, g, this.form2Parent.bMouseInsideForm, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, 0);
				g.Dispose();
				this.Close();
			}
			else
			{
				// Nothing is saved and the form stays open.
				MessageBox.Show("Correct error before scrolling");
			}
		}
		private void okCancelHelp1_clickHelp()
		{
		}
		private void okCancelHelp1_clickCancel()
		{
			this.Close();
		}

		private void configureInputParameters_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);
		}

		private void vScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			// Validation waits for the next timer tick; when the tick resets the value,
			// bInsideTimer stops that change from arming the timer again.
			if (!this.bInsideTimer)
			{
				this.timer1.Enabled = true;
			}
		}

		bool bInsideTimer = false;
		private void timer1_Tick(object sender, EventArgs e)
		{
			this.timer1.Enabled = false;
			this.bInsideTimer = true;
			bool bTopsValid = true;
			this.okCancelHelp1.Focus();
			//before you scroll, try to make sure everything is valid
			for (int i = this.iOldValue; i < (this.iOldValue + 8); i++)
			{
				if (this.alTools.Count >= (i + 1))
				{
					bool bThisOneValid = ((configureInputsTool)alTools[i]).tpNameInSub.getTagValid();
					if (!bThisOneValid)
					{
						bTopsValid = false;
					}
				}
			}
			
			//now, if everything is valid, go ahead and scroll
			if (bTopsValid)
			{
				this.setToolLocations();
				// Example: moving from 0 to 1 checks rows 0 to 7; if they are valid, rows 1 to 8
				// are shown and 1 becomes iOldValue.
				this.iOldValue = this.vScrollBar1.Value;
			}
			else
			{
				this.vScrollBar1.Value = this.iOldValue;
				MessageBox.Show("Correct error before scrolling");
			}
			this.bInsideTimer = false;
		}
	}
}
