/*
 * Draws ladder and flowchart contact cells, breakpoint markers and the stacked property panels
 * shown beside a cell. drawContact works in three passes: in debug mode it reads live element
 * values to decide whether the contact is true, then it swaps its pens to green or red to match,
 * then it draws the contact's wires, bars and icons. The panel methods (note, equation, titled
 * variable, checkbox) share one drawing cursor, the ref Point pointFarthest. Each adds the
 * proposed offset to the cursor, draws at that spot, then moves the cursor's Y past what it drew,
 * so a caller can chain them into a column.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace Renrorio
{
	partial class drawingMain
	{
		/// <summary>
		/// Draws one contact cell onto myDrawingCell.myGraphics, in ladder or flowchart style.
		/// bValue holds the evaluated state. bChecked is cleared when a needed value could not be
		/// read, and then the default gray pens are kept. bDebugValue is not read here; colouring
		/// depends only on bDebugMode and the values read through alElements and inputDictConns.
		/// </summary>
		public static void drawContact(drawingCell myDrawingCell, Form2.ProjectType myType, bool bDebugMode, bool bDebugValue, Form1 myForm1, ArrayList alElements, dictionaryConnections inputDictConns)
		{
			// Default gray pens. Each stroke is drawn first with the 6 px penHigh and then with
			// the 5 px penLow over it, which leaves a light rim; the 2 px pLight adds a highlight
			// edge.
			Pen penHigh = new Pen(System.Drawing.Brushes.Gainsboro, 6);
			Pen penLow = new Pen(System.Drawing.Color.FromArgb(255, 169, 169, 169), 5);
			Pen pLight = new Pen(System.Drawing.Brushes.Gainsboro, 2);

			// A cell in error gets a translucent red rounded rectangle inset 5 px on every side.
			// For example, a cell 160 wide gets a box 150 wide starting at x + 5.
			if (myDrawingCell.myCell.bError)
			{
				int myWidth = getCellWidth(myType);
				int myHeight = getCellHeight(myType);
				int errorWidth = 5;
				System.Drawing.Drawing2D.GraphicsPath errorPath = getRoundedRectangle(myDrawingCell.x + errorWidth, myDrawingCell.y + errorWidth, 20, myWidth - 2 * errorWidth, myHeight - 2 * errorWidth);
				System.Drawing.SolidBrush brushError = new System.Drawing.SolidBrush(Color.FromArgb(95, 255, 0, 0));
				myDrawingCell.myGraphics.FillPath(brushError, errorPath);
				brushError.Dispose();
				errorPath.Dispose();
			}

			// Both flags are only changed inside debug mode. Outside it they stay false and true,
			// and the later colour swap is skipped because it also checks bDebugMode.
			bool bValue = false;
			bool bChecked = true;
			if (bDebugMode == true)
			{
				switch (myDrawingCell.myCell.CellType)
				{
					case cell.types.NC:
					case cell.types.NO:
						{
							// A null connection leaves bValue false and bChecked true, so in debug
							// mode the contact is drawn in the false (red) colours.
							ConnectionSingle conn = (ConnectionSingle)myDrawingCell.myCell.specific;
							if (conn != null)
							{
								float realVal = 0;
								// A normally open contact is true only when the value is exactly
								// 1, and a normally closed one only when it is exactly 0. A value
								// such as 2 makes either kind false. A failed read clears bChecked
								// instead.
								if (Element.getElementValAsFloat(conn.eAddress1.sAddress, conn.eAddress1.sIndex, ref realVal, alElements, inputDictConns))
								{
									if (myDrawingCell.myCell.CellType == cell.types.NO)
									{
										if (realVal == 1)
										{
											bValue = true;
										}
									}
									else if (myDrawingCell.myCell.CellType == cell.types.NC)
									{
										if (realVal == 0)
										{
											bValue = true;
										}
									}
								}
								else
								{
									bChecked = false;
								}
							}
							break;
						}
					case cell.types.TimerCompare:
						{
							// A null timer-compare payload breaks out with the default flags, so
							// it is drawn in the false colours.
							TimerCompareData TCD = (TimerCompareData)myDrawingCell.myCell.specific;
							if (TCD == null)
							{
								break;
							}
							float fTimerValue = 0;
							bool bTimerValue = Element.getElementValAsFloat(TCD.eKeyTimerValue.sAddress, TCD.eKeyTimerValue.sIndex, ref fTimerValue, alElements, inputDictConns);
							float fKeyDuration = 0;
							bool bKeyDuration = Element.getElementValAsFloat(TCD.eKeyDuration.sAddress, TCD.eKeyDuration.sIndex, ref fKeyDuration, alElements, inputDictConns);
							// The key duration is scaled by the millisecond factor of the
							// configured unit, and the timer value is compared against that scaled
							// figure. If either read fails, bChecked stays true here, unlike the
							// contact and comparison cases, so the cell is drawn red.
							float fDuration = (float)(fKeyDuration * Units.getUnitToMs(TCD.timeUnit));
							if ((bTimerValue == true) && (bKeyDuration == true))
							{
								switch (TCD.timerCompareType)
								{
									case TimerCompareData.compareType.Less:
										{
											if (fTimerValue < fDuration)
											{
												bValue = true;
											}

											break;
										}
									case TimerCompareData.compareType.GreaterOrEqual:
										{
											if (fTimerValue >= fDuration)
											{
												bValue = true;
											}

											break;
										}
								}
							}
							break;
						}
					case cell.types.Less:
					case cell.types.Greater:
					case cell.types.LessEqual:
					case cell.types.GreaterEqual:
					case cell.types.Equal:
					case cell.types.NotEqual:
						{
							ConnectionDouble conn = (ConnectionDouble)myDrawingCell.myCell.specific;
							if (conn != null)
							{
								float realVal = 0;
								float realVal2 = 0;
								// Both operands are read before either result is checked. A
								// failure on either side clears bChecked, and the cell keeps its
								// gray look.
								bool realVal_OK = Element.getElementValAsFloat(conn.eAddress1.sAddress, conn.eAddress1.sIndex, ref realVal, alElements, inputDictConns);
								bool realVal2_OK = Element.getElementValAsFloat(conn.eAddress2.sAddress, conn.eAddress2.sIndex, ref realVal2, alElements, inputDictConns);
								if (realVal_OK == true)
								{
									if (realVal2_OK == true)
									{
										switch (myDrawingCell.myCell.CellType)
										{
											case cell.types.Less:
												{
													if (realVal < realVal2)
													{
														bValue = true;
													}
													break;
												}
											case cell.types.Greater:
												{
													if (realVal > realVal2)
													{
														bValue = true;
													}
													break;
												}
											case cell.types.LessEqual:
												{
													if (realVal <= realVal2)
													{
														bValue = true;
													}
													break;
												}
											case cell.types.GreaterEqual:
												{
													if (realVal >= realVal2)
													{
														bValue = true;
													}
													break;
												}
											case cell.types.Equal:
												{
													// Equal and NotEqual compare the floats exactly,
													// with no tolerance, so 0.1 + 0.2 read from tags may
													// not equal 0.3.
													if (realVal == realVal2)
													{
														bValue = true;
													}
													break;
												}
											case cell.types.NotEqual:
												{
													if (realVal != realVal2)
													{
														bValue = true;
													}
													break;
												}
										}
									}
									else
									{
										bChecked = false;
									}
								}
								else
								{
									bChecked = false;
								}
							}
							break;
						}
				}
			}
			// The default pens are disposed before they are replaced, so the GDI handles are not
			// leaked. The green set marks a true contact and the red set a false one. Later code
			// draws with whichever set is current.
			if (bChecked == true)
			{
				if (bDebugMode == true)
				{
					penHigh.Dispose();
					penLow.Dispose();
					pLight.Dispose();
					if (bValue == true)
					{
						penHigh = new System.Drawing.Pen(Color.FromArgb(255, 160, 240, 160), 6);
						penLow = new System.Drawing.Pen(Color.FromArgb(255, 120, 190, 67), 5);
						pLight = new System.Drawing.Pen(Color.FromArgb(255, 160, 240, 160), 2);
					}
					else
					{
						penHigh = new System.Drawing.Pen(Color.FromArgb(255, 240, 160, 160), 6);
						penLow = new System.Drawing.Pen(Color.FromArgb(255, 236, 39, 44), 5);
						pLight = new System.Drawing.Pen(Color.FromArgb(255, 240, 160, 160), 2);
					}
				}
			}

			// The cell width is cut into 32 equal steps, and the contact bars stand at steps 12
			// and 21. For example, width 160 gives iSplit 5, with bars at x + 60 and x + 105.
			// Integer division drops any remainder, which the right-hand lead wire absorbs because
			// it runs to the full cell width.
			int iYOffsetCells = myDrawingCell.y + getCellHeight(myType) / 2;
			int iCellWidth = getCellWidth(myType);
			int iSplit = iCellWidth / 32;
			int iOpenIndex = 12;
			int iCloseIndex = 21;
			if (myType == Form2.ProjectType.LadderLogic)
			{
				switch (myDrawingCell.myCell.CellType)
				{
					case cell.types.NC:
						{
							// The normally closed slash runs from 10 px left of the open bar, 15
							// px below centre, to 10 px right of the close bar, 15 px above
							// centre.
							myDrawingCell.myGraphics.DrawLine(penHigh, myDrawingCell.x + iSplit * iOpenIndex - 10, iYOffsetCells + 15, myDrawingCell.x + iSplit * iCloseIndex + 10, iYOffsetCells - 15);
							myDrawingCell.myGraphics.DrawLine(penLow, myDrawingCell.x + iSplit * iOpenIndex - 10, iYOffsetCells + 15, myDrawingCell.x + iSplit * iCloseIndex + 10, iYOffsetCells - 15);
							break;
						}
				}
				// The left lead starts 2 px before the cell edge, so it overlaps the wire of the
				// neighbouring cell with no gap.
				myDrawingCell.myGraphics.DrawLine(penHigh, myDrawingCell.x - 2, iYOffsetCells, myDrawingCell.x + iSplit * iOpenIndex, iYOffsetCells);
				myDrawingCell.myGraphics.DrawLine(penLow, myDrawingCell.x - 2, iYOffsetCells, myDrawingCell.x + iSplit * iOpenIndex, iYOffsetCells);

				myDrawingCell.myGraphics.DrawLine(penHigh, myDrawingCell.x + iSplit * iCloseIndex, iYOffsetCells, myDrawingCell.x + getCellWidth(myType), iYOffsetCells);
				myDrawingCell.myGraphics.DrawLine(penLow, myDrawingCell.x + iSplit * iCloseIndex, iYOffsetCells, myDrawingCell.x + getCellWidth(myType), iYOffsetCells);

				myDrawingCell.myGraphics.DrawLine(penHigh, myDrawingCell.x + iSplit * iOpenIndex, iYOffsetCells - 15, myDrawingCell.x + iSplit * iOpenIndex, iYOffsetCells + 15);
				myDrawingCell.myGraphics.DrawLine(penLow, myDrawingCell.x + iSplit * iOpenIndex, iYOffsetCells - 15, myDrawingCell.x + iSplit * iOpenIndex, iYOffsetCells + 15);

				myDrawingCell.myGraphics.DrawLine(penHigh, myDrawingCell.x + iSplit * iCloseIndex, iYOffsetCells - 15, myDrawingCell.x + iSplit * iCloseIndex, iYOffsetCells + 15);
				myDrawingCell.myGraphics.DrawLine(penLow, myDrawingCell.x + iSplit * iCloseIndex, iYOffsetCells - 15, myDrawingCell.x + iSplit * iCloseIndex, iYOffsetCells + 15);

				// The highlight strokes are shifted 1 px up or left and are drawn after the thick
				// strokes, so they sit on top of them.
				myDrawingCell.myGraphics.DrawLine(pLight, myDrawingCell.x - 2, iYOffsetCells - 1, myDrawingCell.x + iSplit * iOpenIndex, iYOffsetCells - 1);
				myDrawingCell.myGraphics.DrawLine(pLight, myDrawingCell.x + iSplit * iCloseIndex, iYOffsetCells - 1, myDrawingCell.x + getCellWidth(myType), iYOffsetCells - 1);
				myDrawingCell.myGraphics.DrawLine(pLight, myDrawingCell.x + iSplit * iOpenIndex - 1, iYOffsetCells - 14, myDrawingCell.x + iSplit * iOpenIndex - 1, iYOffsetCells + 14);
				myDrawingCell.myGraphics.DrawLine(pLight, myDrawingCell.x + iSplit * iCloseIndex - 1, iYOffsetCells - 14, myDrawingCell.x + iSplit * iCloseIndex - 1, iYOffsetCells + 14);
			}
			else if (myType == Form2.ProjectType.FlowChart)
			{
				// The flowchart image is highlighted only when debug mode is on and the value read
				// succeeded. The initial assignment is always overwritten by this if/else.
				bool bHighlight = bDebugMode;
				if ((bDebugMode == true) && (bChecked == true))
				{
					bHighlight = true;
				}
				else
				{
					bHighlight = false;
				}
				drawCellMainImage(myDrawingCell, false, myType, bHighlight, false, myDrawingCell.myGraphics, myForm1, alElements, bValue, inputDictConns);
			}
			// These are fallback icons. top is only drawn for the types listed in the second
			// switch, so PRise is never shown for a type that is missing from the first one.
			System.Drawing.Image top = Renrorio.Properties.Resources.PRise;
			System.Drawing.Image bottom = Renrorio.Properties.Resources.PGreaterEqual;
			if (myType == Form2.ProjectType.LadderLogic)
			{
				switch (myDrawingCell.myCell.CellType)
				{
					case cell.types.Rise:
						{
							top = Renrorio.Properties.Resources.PRise;
							break;
						}
					case cell.types.Fall:
						{
							top = Renrorio.Properties.Resources.PFall;
							break;
						}
					case cell.types.Less:
						{
							top = Renrorio.Properties.Resources.PLess;
							break;
						}
					case cell.types.Greater:
						{
							top = Renrorio.Properties.Resources.PGreater;
							break;
						}
					case cell.types.LessEqual:
						{
							top = Renrorio.Properties.Resources.PLessEqual;
							break;
						}
					case cell.types.GreaterEqual:
						{
							top = Renrorio.Properties.Resources.PGreaterEqual;
							break;
						}
					case cell.types.Equal:
						{
							top = Renrorio.Properties.Resources.PEqual;
							break;
						}
					case cell.types.NotEqual:
						{
							top = Renrorio.Properties.Resources.PNotEqual;
							break;
						}
					case cell.types.TimerCompare:
						{
							// The lower icon shows Less only for a Less timer compare. Every other
							// compare type keeps the GreaterEqual default.
							TimerCompareData TCDCell = (TimerCompareData)myDrawingCell.myCell.specific;
							if (TCDCell != null)
							{
								if (TCDCell.timerCompareType == TimerCompareData.compareType.Less)
								{
									bottom = Renrorio.Properties.Resources.PLess;
								}
							}
							top = Renrorio.Properties.Resources.pTimer;
							break;
						}
				}
				switch (myDrawingCell.myCell.CellType)
				{
					case cell.types.Rise:
					case cell.types.Fall:
					case cell.types.Less:
					case cell.types.Greater:
					case cell.types.LessEqual:
					case cell.types.GreaterEqual:
					case cell.types.Equal:
					case cell.types.NotEqual:
						{
							// Each 30x30 icon is roughly centred on the cell: 14 px left of the
							// horizontal middle and 14 px above the wire line.
							myDrawingCell.myGraphics.DrawImage(top, myDrawingCell.x + getCellWidth(myType) / 2 - 14, iYOffsetCells - 14, 30, 30);
							break;
						}
					case cell.types.TimerCompare:
						{
							// A timer compare stacks two icons. The timer image sits 50 px above
							// the wire, and the compare-operator image sits on the wire.
							myDrawingCell.myGraphics.DrawImage(top, myDrawingCell.x + getCellWidth(myType) / 2 - 14, iYOffsetCells - 50, 30, 30);
							myDrawingCell.myGraphics.DrawImage(bottom, myDrawingCell.x + getCellWidth(myType) / 2 - 14, iYOffsetCells - 14, 30, 30);
							break;
						}
				}
				switch (myDrawingCell.myCell.CellType)
				{
					case cell.types.NC:
						{
							// The highlight for the normally closed slash is drawn after the
							// icons, and runs 1 px inside the ends of the slash drawn earlier.
							myDrawingCell.myGraphics.DrawLine(pLight, myDrawingCell.x + iSplit * iOpenIndex - 9, iYOffsetCells + 14, myDrawingCell.x + iSplit * iCloseIndex + 9, iYOffsetCells - 15);
							break;
						}
				}
			}
			// These are whichever pens are current, either the defaults or the debug replacements,
			// so each pen is disposed exactly once.
			penHigh.Dispose();
			penLow.Dispose();
			pLight.Dispose();
		}

		/// <summary>
		/// In a ladder form with a positive debug offset, marks the breakpoints set on
		/// cellBreakout's row. It collects every leaf whose breakpoint list holds the cell's sorted
		/// index shifted by this form's rung offset. Found leaves are drawn in a row with an "on"
		/// button. With none found, an "off" button appears only while the mouse hovers over that
		/// rung.
		/// </summary>
		public static void drawBreakPoints(Form2 inputForm2, Graphics inputGFX, cell cellHoveringOver, Form2.ProjectType myType, drawingPage myDrawingPage, ArrayList alBreakpoints, ArrayList alRowsInRungs, ArrayList alComments, int iSubInputParameterCellsHigh, hoverOver hoverValue, bool bMouseInsideForm, bool bIsProject, int iDebugOffset, cell cellBreakout)
		{
			if (inputForm2.myType != Form2.ProjectType.LadderLogic)
			{
				return;
			}
			if (iDebugOffset <= 0)
			{
				return;
			}
			ArrayList alFoundBreakPoints = new ArrayList();

			for (int iESubcounter = 0; iESubcounter < inputForm2.myRuntimeInfo.alAttachedESubs.Count; iESubcounter++)
			{
				string myESubName = (string)inputForm2.myRuntimeInfo.alAttachedESubs[iESubcounter];
				// The dictionary indexer throws KeyNotFoundException if an attached sub name is
				// not present in dictESubs.
				ESub myESub = ((Form1)inputForm2.myParentForm).dictESubs[myESubName];

				SubWithTagKeys mySWTK = inputForm2.myRuntimeInfo.getSWTKFromESub(inputForm2, myESubName);
				int iNewBreakPointOffset = 0;

				// The offset is the first-rung index of the first linked sub whose form title
				// matches this form; it stays 0 if none matches. For example, iRungFirstIndex 40
				// and iSortedIndex 3 match a stored breakpoint of 43.
				for (int i = 0; i < mySWTK.alLinkedSubs.Count; i++)
				{
					linkedSub tempLS = (linkedSub)mySWTK.alLinkedSubs[i];
					if (String.Compare(inputForm2.Text, tempLS.myF2.Text) == 0)
					{
						iNewBreakPointOffset += tempLS.iRungFirstIndex;
						break;
					}
				}

				for (int iLeafIndexCounter = 0; iLeafIndexCounter < myESub.alConnectedLeafIndexes.Count; iLeafIndexCounter++)
				{
					Leaf tempLeaf = (Leaf)inputForm2.myParentForm.alLeafs[(int)myESub.alConnectedLeafIndexes[iLeafIndexCounter]];
					for (int i = 0; i < tempLeaf.alBreakpoints.Count; i++)
					{
						int breakpoint = (int)tempLeaf.alBreakpoints[i];
						// A leaf is added once for each matching entry, so a breakpoint stored
						// twice draws that leaf twice.
						if (breakpoint == cellBreakout.iSortedIndex + iNewBreakPointOffset)
						{
							alFoundBreakPoints.Add(tempLeaf);
						}
					}
				}
			}

			// X starts after the rung and row label columns plus 10 px, shifted left by the
			// columns scrolled out of view.
			int iStartX = ProgramSettings.getRungLabelWidth(myType) + ProgramSettings.iRowLabelWidth + 10 - myDrawingPage.columnFrom * getCellWidth(myType);
			int iRealRow = Form2.getRealRow(cellBreakout.iRung, 1, alRowsInRungs, alComments, iSubInputParameterCellsHigh);
			// Y is the rung's real row relative to the first visible row, less one, plus the
			// header height, the debug offset and 20 px. For example, real row 5, rowFrom 2 and a
			// cell height of 60 give 120 before the fixed additions.
			int iStartY = (iRealRow - myDrawingPage.rowFrom - 1) * getCellHeight(myType) + ProgramSettings.iColumnLabelHeight + iDebugOffset + 20;
			if (alFoundBreakPoints.Count > 0)
			{
				for (int i = 0; i < alFoundBreakPoints.Count; i++)
				{
					Leaf tempLeaf = (Leaf)alFoundBreakPoints[i];
					// Leaf markers are placed 11 px apart, 70 px below the top of the button.
					tempLeaf.draw(myDrawingPage.myGraphics, false, false, false, false, false, false, 1, 18, .88f, iStartX + i * 11, iStartY + 70, true, -2, false, -1);
				}
				// The hover variant of the "on" button is used when the mouse is over the same
				// rung as the breakpoint cell.
				if (cellHoveringOver.iRung == cellBreakout.iRung)
				{
					myDrawingPage.myGraphics.DrawImage(Renrorio.Properties.Resources.breakPointButtonOnHover, iStartX, iStartY + 2, 80, 80);
				}
				else
				{
					myDrawingPage.myGraphics.DrawImage(Renrorio.Properties.Resources.breakPointButtonOn, iStartX, iStartY + 2, 80, 80);
				}
			}
			else
			{
				// The "off" button invites the user to add a breakpoint. It is not shown for wire
				// routers, start cells or flow comments, and not when the mouse has left the form.
				if ((cellHoveringOver.iRung == cellBreakout.iRung) && (cellBreakout.CellType != cell.types.wireRouter) 
					&& (cellBreakout.CellType != cell.types.start) && (cellBreakout.CellType != cell.types.flowComment))
				{
					if (bMouseInsideForm == true)
					{ 
						myDrawingPage.myGraphics.DrawImage(Renrorio.Properties.Resources.breakPointButtonOff, iStartX, iStartY + 2, 80, 80);
					}
				}
			}
		}

		/// <summary>
		/// Draws the cell's description as a 33 px note: an optional bordered white box and a
		/// sticky-note icon, with the text on a single line. An empty description returns before
		/// the cursor moves, so no space is reserved.
		/// </summary>
		public static void drawNote(drawingCell myDrawingCell, int iXOffsetProposed, int iYOffsetProposed, ref Point pointFarthest, Graphics inputGraphics, bool bDrawBorder)
		{
			if (string.Compare(myDrawingCell.myCell.sDescription, "") == 0)
			{
				return;
			}

			pointFarthest.X += iXOffsetProposed;
			pointFarthest.Y += iYOffsetProposed;

			int iHeight = 33;

			if (bDrawBorder == true)
			{
				// The border is 162 wide and 29 tall. It is stroked 4 px wide and then filled
				// white, and the fill covers the inner half of the stroke.
				System.Drawing.Drawing2D.GraphicsPath PathNoteBorder = getRoundedRectangle(pointFarthest.X + 4, pointFarthest.Y + 2, 4, 162, iHeight - 4);
				System.Drawing.SolidBrush brushWhite = new System.Drawing.SolidBrush(Color.FromArgb(255, 255, 255));
				System.Drawing.SolidBrush brushGray = new System.Drawing.SolidBrush(Color.FromArgb(120, 120, 120));
				System.Drawing.Pen penGray = new System.Drawing.Pen(brushGray, 4);

				inputGraphics.DrawPath(penGray, PathNoteBorder);
				inputGraphics.FillPath(brushWhite, PathNoteBorder);
				penGray.Dispose();
				brushGray.Dispose();
				brushWhite.Dispose();
				PathNoteBorder.Dispose();
			}

			if (bDrawBorder == true)
			{
				// The opaque and transparent icons are placed 2 px apart vertically, at X + 130,
				// so they overlap the right end of the box.
				inputGraphics.DrawImage(Renrorio.Properties.Resources.postIt, pointFarthest.X + 130, pointFarthest.Y - 3, 39, 39);
			}
			else
			{
				inputGraphics.DrawImage(Renrorio.Properties.Resources.postItTransparent, pointFarthest.X + 130, pointFarthest.Y - 5, 39, 39);
			}

			string sTrackValue = myDrawingCell.myCell.sDescription;
			inputGraphics.DrawString(sTrackValue, myPenFont, System.Drawing.Brushes.Black, pointFarthest.X + 4, pointFarthest.Y + 3);

			pointFarthest.Y += iHeight;
		}

		/// <summary>
		/// Draws an "Equation" header and then the calculation's elements, wrapped into lines that
		/// fit a 360 px box. Each element is shown as a tag name or a value, depending on
		/// inputTagNameOrValue. The cursor advances 14 px for the header plus the box height.
		/// </summary>
		public static void drawEquation(drawingCell myDrawingCell, ArrayList alMathText, int iXOffsetProposed, int iYOffsetProposed, ref Point pointFarthest, Graphics inputGraphics, Form1.tagNameOrValue inputTagNameOrValue, ArrayList alElements, dictionaryConnections inputDictConns)
		{
			string sTrackValue = "";
			Font fontTemp = new System.Drawing.Font("Arial Unicode MS", 11.6f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

			ArrayList alStrings = new ArrayList();
			string stempMath = "";

			pointFarthest.X += iXOffsetProposed;
			pointFarthest.Y += iYOffsetProposed;

			inputGraphics.DrawString("Equation", myPenFont, System.Drawing.Brushes.Black, pointFarthest);
			pointFarthest.Y += 14;

			for (int iCounter = 0; iCounter < ((CalcData)myDrawingCell.myCell.specific).alElementMath.Count; iCounter++)
			{
				// Greedy wrapping: an element is added when the current line is empty, or when the
				// line with the element is narrower than 355 px. Otherwise the line is stored and
				// the element starts a new one. For example, a 300 px line plus a 60 px element
				// measures 360, so the line is flushed. An element wider than 355 px still gets a
				// line of its own.
				if ((string.Compare(stempMath, "") == 0) || (getStringWidth(stempMath + Element.getTextOrValue((Element)((CalcData)myDrawingCell.myCell.specific).alElementMath[iCounter], true, inputTagNameOrValue, alElements, inputDictConns), fontTemp, inputGraphics) < 355))
				{
					stempMath += Element.getTextOrValue((Element)((CalcData)myDrawingCell.myCell.specific).alElementMath[iCounter], true, inputTagNameOrValue, alElements, inputDictConns);
				}
				else
				{
					alStrings.Add(stempMath.ToString());
					stempMath = Element.getTextOrValue((Element)((CalcData)myDrawingCell.myCell.specific).alElementMath[iCounter], true, inputTagNameOrValue, alElements, inputDictConns);
				}
			}
			// The last partial line is kept. With no elements, alStrings stays empty and the box
			// is only 4 px tall.
			if (string.Compare(stempMath, "") != 0)
			{
				alStrings.Add(stempMath.ToString());
			}

			inputGraphics.DrawString(sTrackValue, fontTemp, System.Drawing.Brushes.Black, pointFarthest.X + 4, pointFarthest.Y + 3);

			// The box height is 4 plus 13 px per line, so 3 lines give 43. The same figure moves
			// the cursor below.
			System.Drawing.Drawing2D.GraphicsPath PathProposedEquation = getRoundedRectangle(pointFarthest.X + 4, pointFarthest.Y + 2, 4, 360, 4 + alStrings.Count * 13);
			System.Drawing.SolidBrush brushWhite = new System.Drawing.SolidBrush(Color.FromArgb(255, 255, 255));
			System.Drawing.SolidBrush brushGray = new System.Drawing.SolidBrush(Color.FromArgb(120, 120, 120));
			System.Drawing.Pen penGray = new System.Drawing.Pen(brushGray, 4);
			inputGraphics.DrawPath(penGray, PathProposedEquation);
			inputGraphics.FillPath(brushWhite, PathProposedEquation);

			for (int iCounter = 0; iCounter < alStrings.Count; iCounter++)
			{
				inputGraphics.DrawString((string)alStrings[iCounter], fontTemp, System.Drawing.Brushes.Black, pointFarthest.X + 4, pointFarthest.Y + 3 + iCounter * 13);
			}

			pointFarthest.Y += 4 + alStrings.Count * 13;
			penGray.Dispose();
			brushGray.Dispose();
			brushWhite.Dispose();
			PathProposedEquation.Dispose();
			// The font is created on each call, so it is disposed here along with the other GDI
			// objects.
			fontTemp.Dispose();
		}

		/// <summary>
		/// Draws a title and, 14 px below it, the variable at sAddress/sIndex. The cursor is passed
		/// on to drawVariable with zero offsets, so that call continues from the same spot and
		/// moves it further. An empty address draws nothing and leaves the cursor unmoved.
		/// </summary>
		public static void drawTitleAndVariable(drawingCell myDrawingCell, string sTitle, string sAddress, string sIndex, string sCustomTypeMessage, Units.TimeUnits inputTimeUnit, dictionaryConnections inputDictConns, int iXOffsetProposed, int iYOffsetProposed, ref Point pointFarthest, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, bool bError, Form2.ProjectType myType, bool bAdustValueToTimer)
		{
			if (string.Compare(sAddress, "") == 0)
			{
				return;
			}

			pointFarthest.X += iXOffsetProposed;
			pointFarthest.Y += iYOffsetProposed;

			inputGraphics.DrawString(sTitle, myPenFont, System.Drawing.Brushes.Black, pointFarthest);
			pointFarthest.Y += 14;
			drawVariable(sAddress, sIndex, sCustomTypeMessage, inputTimeUnit, inputDictConns, 0, 0, ref pointFarthest, inputGraphics, false, alElements, inputTagNameOrValue, "", bError, myType, bAdustValueToTimer);
		}

		public static void drawTitleAndVariable(drawingCell myDrawingCell, string sTitle, Element eVariable, string sCustomTypeMessage, Units.TimeUnits inputTimeUnit, dictionaryConnections inputDictConns, int iXOffsetProposed, int iYOffsetProposed, ref Point pointFarthest, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType)
		{
			// This overload sets the timer-adjust flag to false.
			drawTitleAndVariable(myDrawingCell, sTitle, eVariable, sCustomTypeMessage, inputTimeUnit, inputDictConns, iXOffsetProposed, iYOffsetProposed, ref pointFarthest, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, myType, false);
		}

		public static void drawTitleAndVariable(drawingCell myDrawingCell, string sTitle, Element eVariable, string sCustomTypeMessage, Units.TimeUnits inputTimeUnit, dictionaryConnections inputDictConns, int iXOffsetProposed, int iYOffsetProposed, ref Point pointFarthest, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Form1.tagDecOrHex inputTagDecOrHex, Form2.ProjectType myType, bool bAdustValueToTimer)
		{
			// The element counts as an error when its sError text is non-empty; its address and
			// index are then forwarded to the string overload.
			bool bError = false;
			if (string.Compare(eVariable.sError, "") != 0)
			{
				bError = true;
			}
			drawTitleAndVariable(myDrawingCell, sTitle, eVariable.sAddress, eVariable.sIndex, sCustomTypeMessage, inputTimeUnit, inputDictConns, iXOffsetProposed, iYOffsetProposed, ref pointFarthest, inputGraphics, alElements, inputTagNameOrValue, inputTagDecOrHex, bError, myType, bAdustValueToTimer);
		}

		/// <summary>
		/// Draws a 14x14 rounded checkbox with a title 23 px to its right, adding a check image
		/// when bValue is true. The cursor moves down 18 px.
		/// </summary>
		public static void drawVariableBoolian(bool bValue, drawingCell myDrawingCell, string sTitle, int iXOffsetProposed, int iYOffsetProposed, ref Point pointFarthest, Graphics inputGraphics, bool bTwoRows)
		{
			int iHeight = 18;
			pointFarthest.X += iXOffsetProposed;
			pointFarthest.Y += iYOffsetProposed;

			System.Drawing.Drawing2D.GraphicsPath PathCheckBox = getRoundedRectangle(pointFarthest.X + 4, pointFarthest.Y + 2, 4, iHeight - 4, iHeight - 4);
			System.Drawing.Pen penGray = new System.Drawing.Pen(brushOuter, 2);
			inputGraphics.DrawPath(penGray, PathCheckBox);
			inputGraphics.FillPath(System.Drawing.Brushes.White, PathCheckBox);
			penGray.Dispose();
			PathCheckBox.Dispose();

			if (bValue == true)
			{
				inputGraphics.DrawImage(Renrorio.Properties.Resources.Check, pointFarthest.X - 1, pointFarthest.Y, 30, 20);
			}

			int iOffSetFix = 0;
			if (bTwoRows == true)
			{
				// In two-row mode the title is raised 8 px, presumably so a second line of text
				// fits in the 18 px row.
				iOffSetFix = -8;
			}



			inputGraphics.DrawString(sTitle, myPenFont, System.Drawing.Brushes.Black, pointFarthest.X + 23, pointFarthest.Y + 3 + iOffSetFix);
			pointFarthest.Y += iHeight;
		}

		/// <summary>
		/// This overload uses TimeUnits.none. pointFarthest is a struct passed by value, so unlike
		/// the other drawing methods, this call never moves the caller's cursor.
		/// </summary>
		public static void drawVariableCompareLeft(drawingCell myDrawingCell, Element inputElement, dictionaryConnections inputDictConns, Point pointFarthest, Graphics inputGraphics, ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, string sHexVersion, Form2.ProjectType myType, bool bFromTimerCompare, Form2 inputForm2)
		{
			drawVariableCompareLeft(myDrawingCell, inputElement, Units.TimeUnits.none, inputDictConns, pointFarthest, inputGraphics, alElements, inputTagNameOrValue, sHexVersion, myType, bFromTimerCompare, inputForm2);
		}
	}
}
