/*
 * Handles the editor form's mouse, drag and drop, focus and title events. Double-clicking a placed
 * cell opens the edit dialog for its type, records an accepted edit in history, then refreshes the
 * grid, warnings and used bits. Mouse down starts a grid-move timer and hands the click on. Mouse
 * up finishes any cell connection in progress, records it and pastes. Drag events keep coordinates
 * in unscaled units and place the dragged cell on drop, while entering the form brings the
 * toolbox, call stack and watch list into line with this form.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Reflection;
using System.Threading;

namespace Renrorio
{
	public partial class Form2 : Form
	{
		/// <summary>
		/// Flow charts allow editing on any rung and send coils to the on/off dialog, while ladder
		/// logic redraws right wiring after some edits.
		/// </summary>
		public enum ProjectType : int
		{
			LadderLogic = 1,
			FlowChart = 2,
			Object = 3,
		};

		public enum direction : int
		{
			right = 1,
			down = 2,
			left = 3,
			up = 4,
		}

		public enum Arrows : int
		{
			currentRung = 0,
			callStack = 1,
			breakpoint = 2,
		}

		private void Form2_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Edits only when no cell is being placed or moved, debug mode is off, the left button
			// was used and the hovered cell is occupied; in ladder logic, cells whose iRung is 0
			// are also left alone.
			if ((bPlacingCell == false) && (myParentForm.bDebugMode == false))
				if (bCellMoving == false)
					if (e.Button == MouseButtons.Left)
						if (getCellOccupied(iCellHoveringOver))
							if ((myType == ProjectType.FlowChart) ||
								((cellSelected.iRung > 0)))
							{
								// Cleared before each dialog; only if it reads true once the modal
								// dialog returns is the edit marked valid, added to history and
								// followed by cl().
								bPopupOK = false;

								// Each case follows one pattern: open a modal dialog on
								// cellSelected, then on acceptance set bUnplacedCellValid, call
								// historyAdd and cl in that order. Types with no case skip
								// straight to the refresh below.
								switch (cellSelected.CellType)
								{
//									comparisons
									case cell.types.NC:
									case cell.types.NO:
									case cell.types.Rise:
									case cell.types.Fall:
									case cell.types.Less:
									case cell.types.Greater:
									case cell.types.LessEqual:
									case cell.types.GreaterEqual:
									case cell.types.Equal:
									case cell.types.NotEqual:
									#region
										compare myCompare = new compare(this, cellSelected);
										myCompare.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
											// Only comparison, loop and coil edits call rightWire
											// on the cell, and only in ladder logic.
											if (myType == ProjectType.LadderLogic)
												rightWire(cellSelected);
										}

										break;
									#endregion

									case cell.types.coilLoop:
									#region
										Loop myLoop = new Loop(cellSelected, this);
										myLoop.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
											if (myType == ProjectType.LadderLogic)
												rightWire(cellSelected);
										}
										break;
									#endregion

									case cell.types.coilOut:
									case cell.types.coilSet:
									case cell.types.coilReset:
									case cell.types.coil:
									#region
										// The same coil types open a different dialog per project
										// type: Coil for ladder logic, TurnOnOff for any other
										// type.
										if (myType == ProjectType.LadderLogic)
										{
											Coil myCoil = new Coil(this, cellSelected);
											myCoil.ShowDialog();

											if (bPopupOK)
											{
												bUnplacedCellValid = true;
												historyAdd();
												cl();
												if (myType == ProjectType.LadderLogic)
													rightWire(cellSelected);
											}
										}
										else
										{
											TurnOnOff myTurnOnOff = new TurnOnOff(this, cellSelected);
											myTurnOnOff.ShowDialog();

											if (bPopupOK)
											{
												bUnplacedCellValid = true;
												historyAdd();
												cl();
												if (myType == ProjectType.LadderLogic)
													rightWire(cellSelected);
											}
										}
										break;
									#endregion

									case cell.types.coilCopy:
									#region
									{
										Copy myCopy = new Copy(cellSelected, this);
										myCopy.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilDataLog:
									#region
									{
										DataLogTool myDataLogTool = new DataLogTool(cellSelected, this);
										myDataLogTool.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.PWM:
									#region
									{
										PWM MyPWM = new PWM(cellSelected, this);
										MyPWM.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.motionIn:
									#region
										{
											MotionIn MyMotionIn = new MotionIn(cellSelected, this);
											MyMotionIn.ShowDialog();

											if (bPopupOK)
											{
												bUnplacedCellValid = true;
												historyAdd();
												cl();
											}
											break;
										}
									#endregion

									case cell.types.motionOut:
									#region
										{
											MotionOut MyMotionOut = new MotionOut(cellSelected, this);
											MyMotionOut.ShowDialog();

											if (bPopupOK)
											{
												bUnplacedCellValid = true;
												historyAdd();
												cl();
											}
											break;
										}
									#endregion

									case cell.types.coilCounter:
									#region
									{
										Counter MyCounter = new Counter(cellSelected, this);
										MyCounter.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilDrum:
									#region
									{
										// Stamps the time just before the drum dialog opens;
										// within these handlers myStartTime is set only for this
										// cell type.
										myStartTime = DateTime.Now;
										Drum MyDrum = new Drum(cellSelected, this);
										MyDrum.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilCalc:
									#region
									{
										CalculatorSimple myCalc = new CalculatorSimple(cellSelected, this);
										myCalc.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilScale:
									#region
									{
										Scale MyScale = new Scale(cellSelected, this);
										MyScale.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilSerialComm:
									#region
									{
										Serial mySerial = new Serial(cellSelected, this);
										mySerial.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilStatistics:
									#region
									{
										Statistics myStatistics = new Statistics(cellSelected, this);
										myStatistics.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilShiftRotate:
									#region
									{
										ShiftRotate MyShiftRotate = new ShiftRotate(cellSelected, this);
										MyShiftRotate.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilTimer:
									#region
									{
										Timer MyTimer = new Timer(cellSelected, this);
										MyTimer.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.TimerCompare:
									#region
									{
										TimerCompare MyTimerCompare = new TimerCompare(this, cellSelected);
										MyTimerCompare.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilSubroutine:
									#region
									{
										// The subroutine dialog also gets the parent form's leaf
										// list, unlike the other dialogs.
										Subroutine MySubroutine = new Subroutine(cellSelected, this, myParentForm.alLeafs);
										MySubroutine.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilRamp:
									#region
									{
										Ramp MyRamp = new Ramp(cellSelected, this);
										MyRamp.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilPID:
									#region
									{
										PID MyPID = new PID(cellSelected, this);
										MyPID.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion

									case cell.types.coilFilter:
									#region
									{
										Filter MyFilter = new Filter(cellSelected, this);
										MyFilter.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion


									case cell.types.flowComment:
									#region
									{
										Note MyNote = new Note(cellSelected, this);
										MyNote.ShowDialog();

										if (bPopupOK)
										{
											bUnplacedCellValid = true;
											historyAdd();
											cl();
										}
										break;
									}
									#endregion
								}

								// Runs after every switch outcome, whether accepted, cancelled or
								// unhandled, so grid change handling, warnings and used bits are
								// refreshed even when nothing changed.
								gridChangeOccured();
								Warning.updateWarningsAndUsedBits(myParentForm);
								Refresh();
							}
		}

		private void Form2_MouseDown(object sender, MouseEventArgs e)
		{
			// Two press flags are kept: hoverValues.bMouseDown is set on every press, while
			// bMouseDown below is skipped once right after a right-click.
			hoverValues.bMouseDown = true;
			this.myParentForm.ActiveControl = this;

			bFirstMoveSinceDown = true;
			this.myParentForm.ladderWithFocus = this;


			// Stored in raw client pixels, unlike iX and iY in dragOver, which are divided by the
			// scale.
			iXDown = e.X;
			iYDown = e.Y;

			// The grid-move timer runs only between press and release; Form2_MouseUp stops it.
			timerGridMove.Start();

			co();

			// A press that follows a right-click only clears bRightClickJustDone, so that one
			// press does not set bMouseDown.
			if (bRightClickJustDone == false)
				bMouseDown = true;
			else
				bRightClickJustDone = false;

			// clickFunction runs after the flags and press position are set, so it sees this
			// press's state.
			clickFunction(sender, e);
			this.Invalidate();
		}

		private void Form2_MouseUp(object sender, MouseEventArgs e)
		{
			// Release always ends cell moving and stops the grid-move timer, whatever else
			// happens.
			bMouseDown = false;
			bCellMoving = false;

			timerGridMove.Stop();

			// A connection is finished only when a source cell and starting side exist and the
			// pointer is over a cell with a side under it (iCellHoveringOver not -1,
			// directionHover not none).
			if (cellConnecting != null)
				if (directionConnectingFrom != cell.direction.none)
				{
					if ((iCellHoveringOver != -1) && (directionHover != cell.direction.none))
					{
						// Contacts and comparisons have separate Yes and No outputs; any other
						// type gets its single link stored in the Yes fields.
						if ((cell.typeCheck(cellConnecting.CellType, cell.typesDrawing.contact) == true) ||
							(cell.typeCheck(cellConnecting.CellType, cell.typesDrawing.compare) == true))
						{
							// The free output is filled: if Yes is already linked the new link
							// goes to No, and if No is linked it goes to Yes. With neither linked,
							// the user is asked.
							if (cellConnecting.cellYes != null)
							{
//								connecting no to something
								cellConnecting.cellNo = (cell)alCells[iCellHoveringOver];
								cellConnecting.directionNoFrom = cell.transferDirectionOnly(directionConnectingFrom);
								cellConnecting.directionNoTo = cell.transferDirectionOnly(directionHover);
							}
							else if (cellConnecting.cellNo != null)
							{
//								connecting yes to something
								cellConnecting.cellYes = (cell)alCells[iCellHoveringOver];
								cellConnecting.directionYesFrom = cell.transferDirectionOnly(directionConnectingFrom);
								cellConnecting.directionYesTo = cell.transferDirectionOnly(directionHover);
							}
							else
							{
								// Yes and No pick the output; Cancel assigns neither.
								DialogResult result = MessageBox.Show("From a 'Yes' or 'No'?", "Yes or NO", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
								if (result == DialogResult.Yes)
								{
									cellConnecting.cellYes = (cell)alCells[iCellHoveringOver];
									cellConnecting.directionYesFrom = cell.transferDirectionOnly(directionConnectingFrom);
									cellConnecting.directionYesTo = cell.transferDirectionOnly(directionHover);
								}
								else if (result == DialogResult.No)
								{
									cellConnecting.cellNo = (cell)alCells[iCellHoveringOver];
									cellConnecting.directionNoFrom = cell.transferDirectionOnly(directionConnectingFrom);
									cellConnecting.directionNoTo = cell.transferDirectionOnly(directionHover);
								}
							}

						}
						else
						{
							cellConnecting.cellYes = (cell)alCells[iCellHoveringOver];
							cellConnecting.directionYesFrom = cell.transferDirectionOnly(directionConnectingFrom);
							cellConnecting.directionYesTo = cell.transferDirectionOnly(directionHover);
						}
						// A history entry follows the link attempt; with the pointer over a cell
						// but no side under it, only the entry is added.
						historyAdd();
					}
					else if (iCellHoveringOver != -1)
						historyAdd();
				}

			// The pending connection is dropped on every release, completed or not.
			cellConnecting = null;

			// Every release also calls editPaste and refreshes warnings and used bits.
			editPaste();

			Warning.updateWarningsAndUsedBits(myParentForm);

			hoverValues.bMouseDown = false;
		}

		private void Form2_SizeChanged(object sender, EventArgs e)
		{
			adjustFormSize(true);
		}

		private void Form2_MouseEnter(object sender, EventArgs e)
		{
			bMouseInsideForm = true;
			this.Invalidate();
		}

		private void Form2_MouseLeave(object sender, EventArgs e)
		{
			// Leaving the form clears leaf hover; debug object hover is cleared only when leafs
			// are attached and one is selected.
			myRuntimeInfo.iLeafHover = -1;

			if ((myRuntimeInfo.alAttachedLeafs.Count > 0) && (myRuntimeInfo.iLeafSelected != -1))
				myRuntimeInfo.iDebugRunningObjectHover = -1;

			bMouseInsideForm = false;
			// Also cleared here, so a press that leaves the form doesn't stay held.
			bMouseDown = false;
			this.Refresh();
		}

		private void Form2_DragEnter(object sender, DragEventArgs e)
		{
			// Any drag effect is accepted and the drag counts as a held press inside the form;
			// bForceCoordUpdate is set before mouseMove runs.
			e.Effect = DragDropEffects.All;
			bMouseInsideForm = true;
			bMouseDown = true;
			bForceCoordUpdate = true;
			mouseMove();
		}

		private void Form2_DragOver(object sender, DragEventArgs e)
		{
			// Invoke runs dragOver synchronously on the form's UI thread with the same event
			// arguments.
			this.Invoke(new delegateDragOver(dragOver), new object[] { e });
		}

		public delegate void delegateDragOver(DragEventArgs e);
		void dragOver(DragEventArgs e)
		{
			// The drag event's X and Y are screen coordinates, so they are converted to client
			// coordinates first.
			Point pointClient = PointToClient(new Point(e.X, e.Y));


			// Dividing by the parent's fScale and truncating gives unscaled units: client X 300 at
			// fScale 1.5 gives iX 200, and 301 also gives 200.
			iX = (int)(pointClient.X / myParentForm.fScale);
			iY = (int)(pointClient.Y / myParentForm.fScale);

			mouseMove();
		}


		private void Form2_DragLeave(object sender, EventArgs e)
		{
			bMouseInsideForm = false;
			this.Refresh();
		}

		private void Form2_DragDrop(object sender, DragEventArgs e)
		{
			// Dropping ends the held press and clears cellClipboard before placing.
			bMouseDown = false;
			cellClipboard = null;
			hoverValues.bMouseDown = false;

			// A dragged wire point is first placed by placeWirePoint; placeNewCell runs for every
			// drop, wire point or not.
			if (unplacedCell.CellType == cell.types.wirePoint)
				placeWirePoint();

			placeNewCell();
			Refresh();
		}

		private void Form2_Enter(object sender, EventArgs e)
		{
			MethodInvoker performCallStackSelect = null;

			// Entering the form adapts the parent's toolbar buttons and clears toolbox checks for
			// this form's project type.
			myParentForm.AdjustButtonsBasedOnProjectType(myType);
			myParentForm.uncheckToolBoxItemsAll(myType);

			// With a leaf selected (index above -1), the call stack grid is updated for it on the
			// UI thread.
			if (myRuntimeInfo.iLeafSelected > -1)
			{
				if (performCallStackSelect == null)
				{
					performCallStackSelect = delegate
					{
						myParentForm.updateCallStackGrid(myRuntimeInfo.iLeafSelected, true);
					};
				}

				this.Invoke(performCallStackSelect);
			}

				// Filled by sendElements with status messages; it stays empty when the watch list
				// is empty.
				ArrayList alMessages = new ArrayList();
				MethodInvoker breakPointSend;

				breakPointSend = delegate
				{
					myParentForm.getAlElementsWatchList(this);
				};

				this.Invoke(breakPointSend);
//				Strange delegate, but getAlElementsWatchList(this) could be Zero if trying to 'Enter' on a Monitor that's closed.
//					Has to be this odd upate to ElementsWatchList AFTER new leaf index is set.

				if (myParentForm.alElementsWatchList.Count > 0)
					myParentForm.sendElements(myParentForm.alElementsWatchList, alMessages, this, MessageAction.breakpoint);

				// Messages go to the parent's stack as status messages; with none, every watched
				// element's val is set to null and the watch display is refreshed.
				if (alMessages.Count > 0)
					myParentForm.addMessageToStack(MessageCurrentType.status, alMessages, false, false);
				else
				{
				//	Update serial monitor to be all zeros
					for (int i = 0; i < myParentForm.alElementsWatchList.Count; i++)
					{
						Element myElement = (Element)myParentForm.alElementsWatchList[i];
						myElement.val = null;
					}

					myParentForm.updateWatchValues();
				}

			this.Refresh();
		}

		private void Form2_Shown(object sender, EventArgs e)
		{
			bShown = true;
		}
		private void Form2_TextChanged(object sender, EventArgs e)
		{
		    // The form's title text is read as a file path.
		    FileInfo currentFile = new FileInfo(Text);
		    char[] delimiters = { '.' };
		    string[] sFileNameNoDirectoryArray = currentFile.Name.Split(delimiters);


		    // Only the last extension is removed, so a title ending in pump.v2.lad gives pump.v2.
		    sNameNoDirectory = Path.GetFileNameWithoutExtension(currentFile.Name);

		}

		public enum wirePosition : int
		{
			rightTop = 1,
			leftTop = 2,
			rightBottom = 3,
			leftBottom = 4,
			notvalid = 5,
		};

		/// <summary>
		/// none is -1, outside the 1 to 3 range of the other results.
		/// </summary>
		public enum CommentBoxResult : int
		{
			none = -1,
			OK = 1,
			Cancel = 2,
			Remove = 3,
		}

		private void vScrollBar1_ValueChanged(object sender, EventArgs e)
		{

		}

	}
}
