/*
 * Runs a dialog that edits a scale cell: one input address, one output address, and up to 16 rows
 * pairing an input value with an output value, previewed on rampGrid2 as straight segments between
 * the points sorted by input. The constructor reads the cell's ScaleData and a working tag
 * dictionary, wires every tagPicker to the handlers here, and ends by calling loadCurrentValues so
 * the warning bubbles, enabled panels and graph match the stored data. Edits flow through
 * TextAltered (which rows are required), the input/output update handlers (which value types the
 * rows accept) and updateGrid (the preview). Only OK writes back: after all 34 pickers validate,
 * it rebuilds the ScaleData lists, commits the dictionary and recomputes the cell height.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
	public partial class Scale : Form
    {
        ////////////////////////////////////////////////////////////////////
        public Form2 form2Parent;
        private cell cellParent;

        /// <summary>
        /// Vertical offset at which both bubble texts are drawn inside pbInput and pbOutput, set
        /// once by getBubbleStringLengths so the text is centred in the 58-pixel-high boxes.
        /// </summary>
        float fHeightOffset;

        /// <summary>
        /// alInputs and alOutputs hold the 16 value pickers in row order, so index i of one is
        /// always the partner of index i of the other; alForValidation holds those 32 plus tpInput
        /// and tpOutput, and is what OK validates.
        /// </summary>
        ArrayList alInputs = new ArrayList();
        ArrayList alOutputs = new ArrayList();
        ArrayList alForValidation = new ArrayList();
        /// <summary>
        /// Working dictionary handed to every picker; okFunction passes it to commitDictChanges
        /// along with the parent's dictionary.
        /// </summary>
        dictionaryConnections dictTagsLocal = new dictionaryConnections();
        ScaleData scaleDataLocal = new ScaleData();
        /// <summary>
        /// Points at the cell's own ScaleData once the constructor runs; okFunction writes the
        /// results into it directly.
        /// </summary>
        ScaleData scaleDataParent = new ScaleData();
        /// <summary>
        /// vtInput and vtOutput limit what the two address pickers accept; vtInputValues and
        /// vtOutputValues are filled from the chosen address data types and given to every value
        /// row.
        /// </summary>
        ValidTypes vtInput = new ValidTypes();
        ValidTypes vtInputValues = new ValidTypes();
        ValidTypes vtOutput = new ValidTypes();
        ValidTypes vtOutputValues = new ValidTypes();

        Font fontAddresses = new Font("Tahoma", 15, FontStyle.Regular, GraphicsUnit.Pixel);
        Font fontSmall = new Font("Tahoma", 10, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Placeholder only; getBubbleStringLengths replaces it with the largest size that fits the
        /// bubble.
        /// </summary>
        Font myBubbleFont = new Font("Tahoma", 1, FontStyle.Regular, GraphicsUnit.Pixel);

        String sBubbleInput = "Specify 'Input' to Enable 'Input Values'\n" +
            "If typing new Address, press 'Enter'\n" +
            "key after typing Address.";

		String sBubbleOutput = "Specify 'Output' to Enable 'Output Values'\n" +
			"If typing new Address, press 'Enter'\n" +
			"key after typing Address.";

		/// <summary>
		/// The parent cell's specific data must be a ScaleData, or the cast below throws before the
		/// form is built.
		/// </summary>
		public Scale(cell inputCell, Form2 inputForm2)
		{
			this.form2Parent = inputForm2;
			this.cellParent = inputCell;
            this.scaleDataParent = (ScaleData)inputCell.specific;

            this.dictTagsLocal = connection.transferDictConnsDataOnly(inputForm2.dictTagsSoftwareLocal);

            //These 3 lines prevent flickering on paint
			this.SetStyle(ControlStyles.UserPaint |
			ControlStyles.AllPaintingInWmPaint |
			ControlStyles.DoubleBuffer, true);
			// The panel and picker colours below refer to controls that exist only after
			// InitializeComponent has run.
			InitializeComponent();
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// Transparent panels and labels let the fade painted in Scale_Paint show through them.
			flowLayoutPanel1.BackColor = Color.Transparent;
			flowLayoutPanel3.BackColor = Color.Transparent;
			flowLayoutPanel5.BackColor = Color.Transparent;
			flowLayoutPanel6.BackColor = Color.Transparent;
			flowLayoutPanel8.BackColor = Color.Transparent;
			flowLayoutPanel9.BackColor = Color.Transparent;
			flowLayoutPanel10.BackColor = Color.Transparent;

			tpInput.BackColor = Color.Transparent;
			tpOutput.BackColor = Color.Transparent;
			label3.BackColor = Color.Transparent;
			label4.BackColor = Color.Transparent;

			// Needs the designer controls; getBubbleStringLengths then measures against pbInput's
			// designer size.
			personalInitializeRoutine();
            getBubbleStringLengths();

            // The main graph gets a white background and an overlay handler that writes the
            // "Example Only" notice whenever the data cannot be drawn.
            rampGrid2.panelGraph1.myBackColorBrush = new SolidBrush(Color.White);
            rampGrid2.panelGraph1.Paint += new PaintEventHandler(panelGraphMain_Paint);

			ActiveControl = tpInput;
		}

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is caught here, before any child control sees it, and closes the form the
            // same way Cancel does, so nothing is saved.
            if (keyData == Keys.Escape)
            {
				okCancelHelp1_clickCancel();
                return true;    // indicate that you handled this keystroke
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void personalInitializeRoutine()
        {
            // Must run first: the loop below indexes alInputs and alOutputs.
            placeTPsInArrayLists();

            vtInput = ScaleData.getVTInput();
            vtOutput = ScaleData.getVTOutput();

            // Each row's combo box text change redraws the graph, its text-altered event
            // recomputes which rows are required, and its update-tag event goes through
            // tagPickerUpdateTag.
            for (int i = 0; i < 16; ++i)
            {
                ((tagPicker)alInputs[i]).cb.TextChanged += new EventHandler(this.cb_TextChanged);
                ((tagPicker)alOutputs[i]).cb.TextChanged += new EventHandler(this.cb_TextChanged);

                ((tagPicker)alInputs[i]).eventTextAltered += new delegateTextAltered(this.TextAltered);
                ((tagPicker)alOutputs[i]).eventTextAltered += new delegateTextAltered(this.TextAltered);
                ((tagPicker)alInputs[i]).bThrowTextAlteredEvents = true;
                ((tagPicker)alOutputs[i]).bThrowTextAlteredEvents = true;

                ((tagPicker)alInputs[i]).eventUpdateTag += new delegateUpdateTag(tagPickerUpdateTag);
                ((tagPicker)alOutputs[i]).eventUpdateTag += new delegateUpdateTag(tagPickerUpdateTag);

                // Rows 0 and 1 are always required and rows 2 to 15 start optional, so at least
                // two points exist for a graph.
                bool bOptional = false;
                if (i >= 2) bOptional = true;
                string sInputValueOrig = "";
                string sOutputValueOrig = "";
                // Stored rows fill the first Count pickers and the rest start blank; the output
                // list is read at the same index, which works because okFunction always adds
                // inputs and outputs in pairs.
                if (i < scaleDataParent.alElementInputValues.Count)
                {
                    sInputValueOrig = Element.getText((Element)scaleDataParent.alElementInputValues[i], true, dictTagsLocal);
                    sOutputValueOrig = Element.getText((Element)scaleDataParent.alElementOutputValues[i], true, dictTagsLocal);
                }

                ((tagPicker)alInputs[i]).initialData(dictTagsLocal,
                    new ValidTypes(), form2Parent.bIsProject || form2Parent.bIsEmbeddedSub,
                    false, form2Parent.myParentForm.ipModule, sInputValueOrig,
					bOptional, form2Parent.myParentForm);

                ((tagPicker)alOutputs[i]).initialData(dictTagsLocal,
                    new ValidTypes(), form2Parent.bIsProject || form2Parent.bIsEmbeddedSub,
                    false, form2Parent.myParentForm.ipModule, sOutputValueOrig,
					bOptional, form2Parent.myParentForm);
            }

			tpInput.initialData(dictTagsLocal,
			    vtInput, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub,
			    false, form2Parent.myParentForm.ipModule, Element.getText((Element)scaleDataParent.eInput, true, dictTagsLocal),
			    false, form2Parent.myParentForm);
			tpOutput.initialData(dictTagsLocal,
			    vtOutput, form2Parent.bIsProject || form2Parent.bIsEmbeddedSub,
			    false, form2Parent.myParentForm.ipModule, Element.getText((Element)scaleDataParent.eOutput, true, dictTagsLocal),
			    false, form2Parent.myParentForm);

			// The address pickers get their own handlers, which switch the matching value panel on
			// or off.
			tpOutput.eventUpdateTag += new delegateUpdateTag(tagPickerOutputUpdateTag);
            tpOutput.bThrowTextAlteredEvents = true;
            tpOutput.eventTextAltered += new delegateTextAltered(tagPickerOutputTextAltered);

            tpInput.eventUpdateTag += new delegateUpdateTag(tagPickerInputUpdateTag);
            tpInput.bThrowTextAlteredEvents = true;
            tpInput.eventTextAltered += new delegateTextAltered(tagPickerInputTextAltered);

            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            // Runs both address handlers once with empty text, so bubbles, panel enabling and the
            // graph reflect the loaded data before the form is shown.
            loadCurrentValues();
        }

        private void loadCurrentValues()
        {
            tagPickerInputUpdateTag(this.tpInput, "");
            tagPickerOutputUpdateTag(this.tpOutput, "");
        }

        /// <summary>
        /// Order matters: personalInitializeRoutine, TextAltered and okFunction pair alInputs[i]
        /// with alOutputs[i] by index.
        /// </summary>
        private void placeTPsInArrayLists()
        {
            alForValidation.Add(this.tpInput);
            alForValidation.Add(this.tpOutput);
            alForValidation.Add(this.tpInputValue1);
            alForValidation.Add(this.tpInputValue2);
            alForValidation.Add(this.tpInputValue3);
            alForValidation.Add(this.tpInputValue4);
            alForValidation.Add(this.tpInputValue5);
            alForValidation.Add(this.tpInputValue6);
            alForValidation.Add(this.tpInputValue7);
            alForValidation.Add(this.tpInputValue8);
            alForValidation.Add(this.tpInputValue9);
            alForValidation.Add(this.tpInputValue10);
            alForValidation.Add(this.tpInputValue11);
            alForValidation.Add(this.tpInputValue12);
            alForValidation.Add(this.tpInputValue13);
            alForValidation.Add(this.tpInputValue14);
            alForValidation.Add(this.tpInputValue15);
            alForValidation.Add(this.tpInputValue16);
            alForValidation.Add(this.tpOutputValue1);
            alForValidation.Add(this.tpOutputValue2);
            alForValidation.Add(this.tpOutputValue3);
            alForValidation.Add(this.tpOutputValue4);
            alForValidation.Add(this.tpOutputValue5);
            alForValidation.Add(this.tpOutputValue6);
            alForValidation.Add(this.tpOutputValue7);
            alForValidation.Add(this.tpOutputValue8);
            alForValidation.Add(this.tpOutputValue9);
            alForValidation.Add(this.tpOutputValue10);
            alForValidation.Add(this.tpOutputValue11);
            alForValidation.Add(this.tpOutputValue12);
            alForValidation.Add(this.tpOutputValue13);
            alForValidation.Add(this.tpOutputValue14);
            alForValidation.Add(this.tpOutputValue15);
            alForValidation.Add(this.tpOutputValue16);

            alInputs.Add(this.tpInputValue1);
            alInputs.Add(this.tpInputValue2);
            alInputs.Add(this.tpInputValue3);
            alInputs.Add(this.tpInputValue4);
            alInputs.Add(this.tpInputValue5);
            alInputs.Add(this.tpInputValue6);
            alInputs.Add(this.tpInputValue7);
            alInputs.Add(this.tpInputValue8);
            alInputs.Add(this.tpInputValue9);
            alInputs.Add(this.tpInputValue10);
            alInputs.Add(this.tpInputValue11);
            alInputs.Add(this.tpInputValue12);
            alInputs.Add(this.tpInputValue13);
            alInputs.Add(this.tpInputValue14);
            alInputs.Add(this.tpInputValue15);
            alInputs.Add(this.tpInputValue16);

            alOutputs.Add(this.tpOutputValue1);
            alOutputs.Add(this.tpOutputValue2);
            alOutputs.Add(this.tpOutputValue3);
            alOutputs.Add(this.tpOutputValue4);
            alOutputs.Add(this.tpOutputValue5);
            alOutputs.Add(this.tpOutputValue6);
            alOutputs.Add(this.tpOutputValue7);
            alOutputs.Add(this.tpOutputValue8);
            alOutputs.Add(this.tpOutputValue9);
            alOutputs.Add(this.tpOutputValue10);
            alOutputs.Add(this.tpOutputValue11);
            alOutputs.Add(this.tpOutputValue12);
            alOutputs.Add(this.tpOutputValue13);
            alOutputs.Add(this.tpOutputValue14);
            alOutputs.Add(this.tpOutputValue15);
            alOutputs.Add(this.tpOutputValue16);
        }

        /// <summary>
        /// Rebuilds the preview. When getIfDataGraphable passes, it parses every row whose input
        /// and output both have text, sorts the pairs by input, and adds points along each segment
        /// between neighbours; otherwise it switches the grid to example mode.
        /// </summary>
        private void updateGrid()
        {
            if (getIfDataGraphable())
            {
                rampGrid2.bExampleOnly = false;

				//This has been added since the current dataset had existing data
				//- otherwise current values would be displayed mixed with new ones
				rampGrid2.panelGraph1.alGraphPointsX.Clear();
				rampGrid2.panelGraph1.alGraphPointsY.Clear();
				// Start from the float-rounded int extremes so the first parsed input replaces
				// both.
				float fLargest = -2147483647;
				float fSmallest = 2147483647;
				ArrayList alFloatInput = new ArrayList();
				ArrayList alFloatOutput = new ArrayList();
				for (int i = 0; i < alInputs.Count; ++i)
				{
					float fInputLocal = 0;
					// A row with either side blank adds no point and does not affect the range.
					if (String.Compare(((tagPicker)alInputs[i]).cb.Text, "") == 0 || String.Compare(((tagPicker)alOutputs[i]).cb.Text, "") == 0) continue;
					//add to list
					if (connection.getDataTypeInt(tpInput.myTPData.dtAddress))
					{
						int iInputLocal = 0;
						if (Int32.TryParse(((tagPicker)alInputs[i]).cb.Text, out iInputLocal))
						{
							fInputLocal = (float)iInputLocal;
							alFloatInput.Add(fInputLocal);
						}
						rampGrid2.bInputFloat = false;				
					}
					else if (tpInput.myTPData.dtAddress == dataTypes._float)
					{
						if (float.TryParse(((tagPicker)alInputs[i]).cb.Text, out fInputLocal))
						{
							alFloatInput.Add(fInputLocal);
						}
						rampGrid2.bInputFloat = true;
					}

					if (connection.getDataTypeInt(tpOutput.myTPData.dtAddress))
					{
						int iOutputLocal = 0;
						if (Int32.TryParse(((tagPicker)alOutputs[i]).cb.Text, out iOutputLocal))
						{
							alFloatOutput.Add((float)iOutputLocal);
						}
						rampGrid2.bOutputFloat = false;
					}
					else if (tpOutput.myTPData.dtAddress == dataTypes._float)
					{
						float fOutputLocal = 0;
						if (float.TryParse(((tagPicker)alOutputs[i]).cb.Text, out fOutputLocal))
						{
							alFloatOutput.Add(Convert.ToSingle(((tagPicker)alOutputs[i]).cb.Text));
						}
						rampGrid2.bOutputFloat = true;
					}

					//store highest and lowest
					if (fInputLocal > fLargest) fLargest = fInputLocal;
					if (fInputLocal < fSmallest) fSmallest = fInputLocal;
				}

                //sort, placing output along with input
                try
                {
                    // Exchange sort on the inputs that moves each output along with its input.
                    // Example: inputs 10, 0, 5 with outputs 100, 0, 50 become 0, 5, 10 with 0, 50,
                    // 100. Any exception from the casts or indexes is ignored, and drawing goes on
                    // with the lists as they stand.
                    for (int i = 0; i < alFloatInput.Count - 1; ++i)
                    {
                        float fA = (float)alFloatInput[i];
                        for (int j = i + 1; j < alFloatInput.Count && j < alFloatOutput.Count; ++j)
                        {
                            float fB = (float)alFloatInput[j];
                            if (fA > fB)
                            {
                                float fOutputA = (float)alFloatOutput[i];
                                float fOutputB = (float)alFloatOutput[j];
                                alFloatInput[i] = fB;
                                alFloatInput[j] = fA;
                                alFloatOutput[i] = fOutputB;
                                alFloatOutput[j] = fOutputA;
                                fA = fB;
                            }
                        }
                    }
                }
                catch { }

				//show only 2 points on x, making graphpanel graph directly
				double dIncX = ((double)fLargest - (double)fSmallest) / rampGrid2.panelGraph1.Width;
                if (connection.getDataTypeInt(tpInput.myTPData.dtAddress)
                    && dIncX < 1.0F)
                {
                    dIncX = 1;
                }
				for (int i = 1; i < alFloatInput.Count; ++i)
				{
					// Pairs are drawn only while an output exists at index i, and only when fXNew
					// is strictly greater, so equal inputs draw no segment and their zero-width
					// slope is never used.
					if (alFloatInput.Count > 1 && alFloatOutput.Count > 1 && alFloatOutput.Count > i)
					{
						float fXOld = (float)alFloatInput[i - 1];
						float fYOld = (float)alFloatOutput[i - 1];
						float fXNew = (float)alFloatInput[i];
						float fYNew = (float)alFloatOutput[i];

						//slope between the two points
						double dSlope = (fYNew - fYOld) / (fXNew - fXOld);

						//move from one point to next, creating points graph could be done on.
						if(fXNew > fXOld)
						{
							// The last step is clamped to fXNew so every segment ends exactly on
							// its point. Example: from 0 to 2.5 with step 1 gives x = 0, 1, 2,
							// 2.5, then j reaches 3.5 and the loop stops.
							for (double j = fXOld; j <= fXNew; )
							{
								//place input value into Graphic
								float fXGraph = (float)j;

								//calculate what y point will be
								float fYGraph = (float)(dSlope * (j - fXOld) + fYOld);

                                if (connection.getDataTypeInt(tpOutput.myTPData.dtAddress))
                                {
                                    // For int outputs the interpolated y is cut toward zero to a
                                    // whole number.
                                    fYGraph = (int)fYGraph;
                                }

                                //connect previous line to this one
                                if (connection.getDataTypeInt(tpInput.myTPData.dtAddress))
                                {
                                    // For int inputs a point at the new x with the previous y is
                                    // added first, which draws the line as steps rather than a
                                    // diagonal.
                                    int iIndex = rampGrid2.panelGraph1.alGraphPointsX.Count;
                                    if (iIndex > 0)
                                    {
                                        float fPrev = (float)rampGrid2.panelGraph1.alGraphPointsY[iIndex - 1];

                                        rampGrid2.panelGraph1.handleNewArrayPoint(1, 1, fXGraph, fPrev);
                                    }
                                }

                                rampGrid2.panelGraph1.handleNewArrayPoint(1, 1, fXGraph, fYGraph);

								if (fXNew != j && (j + dIncX) > fXNew) { j = fXNew; }
								else j += dIncX;
							}
						}
					}
				}
            }
            else
            {
                // Example mode makes panelGraphMain_Paint write its notice on the grid.
                rampGrid2.bExampleOnly = true;
            }

            rampGrid2.Refresh();

			//second refresh to get it properly working on global adjustments
			rampGrid2.Refresh();
        }

		private void cb_TextChanged(object sender, EventArgs e)
		{
			updateGrid();
		}

		private void TextAltered(String sText, tagPicker inputTP)
		{
			// Rows 0 and 1 stay required; a later row becomes required once either side has text,
			// so typing into one side makes its partner mandatory. Text-altered events are
			// switched off while setOptional runs and switched back on afterward.
			for (int i = 0; i < 16; ++i)
			{
				((tagPicker)alInputs[i]).bThrowTextAlteredEvents = false;
				((tagPicker)alOutputs[i]).bThrowTextAlteredEvents = false;
				bool bOptional = true;
				if (i < 2) bOptional = false;
				else
				{
					if (String.Compare(((tagPicker)alInputs[i]).cb.Text, "") != 0 || String.Compare(((tagPicker)alOutputs[i]).cb.Text, "") != 0)
						bOptional = false;
				}

				((tagPicker)alInputs[i]).setOptional(bOptional, true);
				((tagPicker)alOutputs[i]).setOptional(bOptional, true);
				((tagPicker)alInputs[i]).bThrowTextAlteredEvents = true;
				((tagPicker)alOutputs[i]).bThrowTextAlteredEvents = true;
			}
		}

		/// <summary>
		/// Every value row, input or output, routes its update-tag event through here, so it
		/// re-runs the input-address check and redraws the graph.
		/// </summary>
		private void tagPickerUpdateTag(tagPicker inputTP, string sText)
		{
			tagPickerInputUpdateTag(inputTP, sText);
		}

		private void tagPickerInputUpdateTag(tagPicker inputTP, string sText)
		{
			tagPickerInputTextAltered(sText, inputTP);
		}

		private void tagPickerInputTextAltered(string sText, tagPicker inputTP)
        {
			// An invalid input address shows the bubble and disables every input value row; a
			// valid one takes its data type into vtInputValues, gives that to each row and
			// re-checks each row's error state.
			if (tpInput.myTPData.errorAddress != ValidTypes.myErrors.noError)
            {
                pbInput.Visible = true;
                flpInputValues.Enabled = false;
            }
            else
			{
                pbInput.Visible = false;
				ScaleData.setVTsBasedOnTagPicker(tpInput.myTPData.dtAddress, ref vtInputValues);
				flpInputValues.Enabled = true;
                for (int i = 0; i < alInputs.Count; ++i)
                {
                        ((tagPicker)alInputs[i]).myTPData.vtElement = vtInputValues;
                        ((tagPicker)alInputs[i]).adjustErrorStatus();
                }
			}
			updateGrid();
        }

        private void tagPickerOutputUpdateTag(tagPicker inputTP, string sText)
        {
            tagPickerOutputTextAltered(sText, inputTP);
        }

        private void tagPickerOutputTextAltered(string sText, tagPicker inpuTP)
        {
			// Same as the input side but for the output address, the output bubble and the output
			// value panel.
			if (tpOutput.myTPData.errorAddress != ValidTypes.myErrors.noError)
            {
                pbOutput.Visible = true;

                flowLayoutPanel13.Enabled = false;
            }
            else
			{
                pbOutput.Visible = false;
                ScaleData.setVTsBasedOnTagPicker(tpOutput.myTPData.dtAddress, ref vtOutputValues);
                flowLayoutPanel13.Enabled = true;
                for (int i = 0; i < alOutputs.Count; ++i)
                {
					((tagPicker)alOutputs[i]).myTPData.vtElement = vtOutputValues;
					((tagPicker)alOutputs[i]).adjustErrorStatus();
                }
            }
            updateGrid();
        }

		//Menu Options
		private void okCancelHelp1_clickOK()
		{
			okFunction();
		}

        private void okFunction()
        {
            // When validation fails nothing is saved and the form stays open.
            if (cell.validateFunction(alForValidation))
            {
                scaleDataParent.eInput = Element.transferTagPickerDataToElement(this.tpInput.myTPData);
                scaleDataParent.eOutput = Element.transferTagPickerDataToElement(this.tpOutput.myTPData);
                scaleDataParent.alElementInputValues.Clear();
                scaleDataParent.alElementOutputValues.Clear();

                // Only rows whose input has text are saved, each with its partner output, so both
                // lists stay the same length. Blank rows are dropped and later rows move up: data
                // in row 4 with row 3 empty is stored at index 2 and reloads into row 3.
                for (int i = 0; i < 16; ++i)
                {
                    if (String.Compare(((tagPicker)alInputs[i]).cb.Text, "") != 0)
                    {
                        scaleDataParent.alElementInputValues.Add(Element.transferTagPickerDataToElement(((tagPicker)alInputs[i]).myTPData));
                        scaleDataParent.alElementOutputValues.Add(Element.transferTagPickerDataToElement(((tagPicker)alOutputs[i]).myTPData));
                    }
                }

				connection.commitDictChanges(this.form2Parent.dictTagsSoftwareLocal, this.dictTagsLocal, form2Parent.bIsProject);

            	drawingCell dcInput = new drawingCell();
				dcInput.myCell = cellParent;

				Graphics g = CreateGraphics();
                // Recomputes the cell's drawn height from the saved data, using a Graphics from
                // this form that is disposed right after.
                cellParent.iCellHeightOverride = drawingMain.drawDetailsScale(dcInput, dictTagsLocal, g, new ArrayList(), Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType);
                g.Dispose();

                // bPopupOK lets the parent form know the dialog ended with OK.
                form2Parent.bPopupOK = true;
                Close();
            }
        }

		/// <summary>
		/// Graphable means rows 0 and 1 have immediate values on both sides, and on every later row
		/// each side is either immediate or blank. A later row with only one side filled passes
		/// here; updateGrid then skips it.
		/// </summary>
		private bool getIfDataGraphable()
		{
			int iCount = alInputs.Count;
			if (alOutputs.Count > iCount) iCount = alOutputs.Count;
            for (int i = 0; i < iCount; ++i)
            {
                if (i < 2)
                {
                    if (!tagPicker.tpImmediate((tagPicker)alInputs[i])) return false;
                    else if (!tagPicker.tpImmediate((tagPicker)alOutputs[i])) return false;
                }
                else
                {
                    if (!tagPicker.tpImmediate((tagPicker)alInputs[i]))
                    {
                        if (!tagPicker.tpBlank((tagPicker)alInputs[i])) return false;
                        else if (!tagPicker.tpImmediate((tagPicker)alOutputs[i]))
                        {
                            if (!tagPicker.tpBlank((tagPicker)alOutputs[i])) return false;    
                        }
                    }
                    else if (!tagPicker.tpImmediate((tagPicker)alOutputs[i]))
                    {
                        if (!tagPicker.tpBlank((tagPicker)alOutputs[i])) return false;
                    }
                }
            }
            return true;
		}

		private void okCancelHelp1_clickHelp()
		{
			System.Diagnostics.Process.Start("http://help.example/Scale/");
		}

		/// <summary>
		/// Closes without touching scaleDataParent; okFunction is the only place data is written.
		/// </summary>
		private void okCancelHelp1_clickCancel()
		{
			Close();
		}

		private void Scale_Paint(object sender, PaintEventArgs e)
		{
			Graphics gr = e.Graphics;
			// Fills the whole client area, and the transparent panels let it show through.
			drawingMain.drawFormUpperFade(gr, ClientSize.Height, ClientSize.Width);
		}

		private void panelGraphOutput_Paint(object sender, PaintEventArgs e)
		{
		}

		private void panelGraphMain_Paint(object sender, PaintEventArgs e)
		{
			// Draws only in example mode, on top of whatever rampGrid2 has painted.
			if (!rampGrid2.bExampleOnly) return;
			e.Graphics.DrawString("Example Only", fontSmall, Brushes.CornflowerBlue, 5, 48);
			e.Graphics.DrawString("Real output seen when using fixed\nvalues for all Input and Output values.", fontSmall, Brushes.CornflowerBlue, 5, 78);
		}

        /// <summary>
        /// Chooses the bubble font by growing a test font from 1 pixel in 0.1 steps until a sample
        /// sentence is wider than fMaxOfTb times pbInput's width (about 192 of 223 pixels), keeping
        /// the last size that fit. Then it centres the text vertically by using half of the space
        /// left over.
        /// </summary>
        private void getBubbleStringLengths()
        {
            float fSize = 0F;
            int iWidth = pbInput.Width;
            int iHeight = pbInput.Height;
            float fMaxOfTb = 0.86098653F;
            Font fontTest = new Font("Tahoma", 1, FontStyle.Regular, GraphicsUnit.Pixel);
            Graphics g = CreateGraphics();
            for (float i = 1; i < 36; i+=0.1F)
            {
                fontTest.Dispose();
                fontTest = new Font("Tahoma", i, FontStyle.Regular, GraphicsUnit.Pixel);
                SizeF szF = g.MeasureString("Specify Output to Enable Output Values", fontTest);
                if (szF.Width > (float)(((float)iWidth) * fMaxOfTb))
                    break;
                else fSize = i;
            }
            myBubbleFont = new Font("Tahoma", fSize, FontStyle.Regular, GraphicsUnit.Pixel);
            // The output bubble text's measured height is used as the offset for both bubbles,
            // since both are drawn with this font.
            fHeightOffset = g.MeasureString(sBubbleOutput, myBubbleFont).Height;
            fontTest.Dispose();
            g.Dispose();
            // Example: a box 58 high and a text 40 high give an offset of 9.
            fHeightOffset = (((float)iHeight) - fHeightOffset) / 2.0F;
        }

        private void pbInput_Paint(object sender, PaintEventArgs e)
        {
            // x = 5 keeps a small left margin over the stretched background image.
            e.Graphics.DrawString(this.sBubbleInput, this.myBubbleFont, Brushes.Black, 5, fHeightOffset);
        }

        private void pbOutput_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawString(this.sBubbleOutput, this.myBubbleFont, Brushes.Black, 5, this.fHeightOffset);
        }

		private void Scale_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Frees the two fonts used here whenever a control is removed from the form.
		/// </summary>
		private void Scale_ControlRemoved(object sender, ControlEventArgs e)
		{
			fontAddresses.Dispose();
			fontSmall.Dispose();
		}
    }
}
