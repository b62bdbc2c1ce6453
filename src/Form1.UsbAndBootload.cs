/*
 * Lets the user pick ladder tools from a toolbox, paints the hardware module panel, jumps from
 * error and warning rows to ladder cells, switches tag values between decimal and hex, and runs
 * the USB serial link to the controller. On a Windows device-change message, a worker thread runs
 * checkConns. It closes the current port, matches serial port names against WMI device names, and
 * opens the port whose device name contains "RenrorioComm". Received bytes are passed to the UI
 * thread, copied into the shared byteData buffer and handed to processReceivedData. Programming
 * starts with a hardware scan. Bootloading clears the myMessages queues, splits a firmware file
 * into records for each chosen unit, and queues them with addMessageToStack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Linq;
using System.Management;
using System.Reflection;

namespace Renrorio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Every toolbox MouseDown handler from here down does the same two steps: clear the
        /// current selection with deselectAll, then pass one cell.types value to updateTSB. Only
        /// the value differs from one button to the next.
        /// </summary>
        private void buttonLess_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.Less);
        }

        private void buttonGreater_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.Greater);
        }

        private void buttonLessEqual_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.LessEqual);
        }

        private void buttonGreaterEqual_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.GreaterEqual);
        }

        private void buttonEqual_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.Equal);
        }

        private void buttonNotEqual_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.NotEqual);
        }

        private void buttonMath_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            // The Math button selects the coilCalc cell type.
            updateTSB(cell.types.coilCalc);
        }

        private void buttonCoil_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coil);
        }

        private void buttonCopy_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            // The Copy button selects the coilCopy cell type.
            updateTSB(cell.types.coilCopy);
        }

        private void buttonCounter_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilCounter);
        }

        private void buttonDatabase_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilDatabase);
        }

        private void buttonDrum_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilDrum);
        }

        private void buttonEmail_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilEmail);
        }

        private void buttonFilter_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilFilter);
        }

        private void buttonLoop_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilLoop);
        }

        private void buttonLoopBreak_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilLoopBreak);
        }

        private void buttonNext_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilNext);
        }

        private void buttonNetwork_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilNetwork);
        }

        private void buttonPID_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilPID);
        }

        private void buttonRamp_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilRamp);
        }

        private void buttonScale_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilScale);
        }

        private void buttonWire_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            // The Wire button selects wirePoint, which is not a coil type.
            updateTSB(cell.types.wirePoint);
        }

        /// <summary>
        /// Starts a drag when the pointer leaves the button after a tool press. It only does so
        /// while bToolButtonDown is set and no leave event has been counted yet. The counter is
        /// raised before DoDragDrop, which does not return until the drag ends, so later leave
        /// events in the same press do not start a second drag. The payload is a bare object and
        /// carries no tool information.
        /// </summary>
        private void buttonContactNO_MouseLeave(object sender, EventArgs e)
        {
            object selectedControl = new object();
            if (bToolButtonDown && iEventsSinceToolDown == 0)
            {
                iEventsSinceToolDown++;
                this.DoDragDrop(selectedControl, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
            }
        }

        /// <summary>
        /// Starts the drag for the wire tool, with the same guard and counter as the contact button
        /// above.
        /// </summary>
        private void buttonWire_MouseLeave(object sender, EventArgs e)
        {
            object selectedControl = new object();
            if (bToolButtonDown && iEventsSinceToolDown == 0)
            {
                iEventsSinceToolDown++;
                this.DoDragDrop(selectedControl, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
            }
        }

        private void buttonShiftRotate_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilShiftRotate);
        }

        private void buttonStatistics_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilStatistics);
        }

        private void buttonReturn_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilReturn);
        }

        private void buttonSubroutine_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilSubroutine);
        }

        private void buttonTimer_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilTimer);
        }

        /// <summary>
        /// Works out how many levels of the module tree are in use and stores the result in
        /// iLargestStartType (1 to 4). It then sizes and centres the tree, draws every leaf scaled
        /// to that size, and draws the placed units and the label. If no root module exists, it
        /// draws a "Start Here" marker and the depth stays 4.
        /// </summary>
        private void panelModule_Paint(object sender, PaintEventArgs e)
        {
            // Each placed unit image is 15 by 12 pixels.
            int iModuleSize = 15;
            int iModuleHeight = 12;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            int iLargestStartType = 4;
            int iExtraHeight = 0;
            Font myFontLabel = new Font("Tahoma", 15, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            // The leaves are indexed as a binary tree: 0 is the root, 1 and 2 are the next level,
            // and 3 to 6 the level after. A level counts as used when any of its leaves has a
            // module on a left or right branch. For example, if leaf 1 has a BranchLeft module,
            // the depth is at least 3. This reads leaves up to index 6, so the list must hold them
            // whenever the root has branches.
            if (alLeafs.Count > 0 && ((Leaf)alLeafs[0]).ioButton != null)
            {
                // If the root has no branch modules, only one level is shown.
                if (((Leaf)alLeafs[0]).BranchLeft.ioButton == null && ((Leaf)alLeafs[0]).BranchRight.ioButton == null)
                {
                    iLargestStartType = 1;
                }
                else
                {
                    if (((Leaf)alLeafs[1]).BranchLeft.ioButton == null && ((Leaf)alLeafs[1]).BranchRight.ioButton == null
                        && ((Leaf)alLeafs[2]).BranchLeft.ioButton == null && ((Leaf)alLeafs[2]).BranchRight.ioButton == null)
                    {
                        iLargestStartType = 2;
                    }
                    else
                    {
                        if (((Leaf)alLeafs[3]).BranchLeft.ioButton == null && ((Leaf)alLeafs[3]).BranchRight.ioButton == null
                            && ((Leaf)alLeafs[4]).BranchLeft.ioButton == null && ((Leaf)alLeafs[4]).BranchRight.ioButton == null
                            && ((Leaf)alLeafs[5]).BranchLeft.ioButton == null && ((Leaf)alLeafs[5]).BranchRight.ioButton == null
                            && ((Leaf)alLeafs[6]).BranchLeft.ioButton == null && ((Leaf)alLeafs[6]).BranchRight.ioButton == null)
                        {
                            iLargestStartType = 3;
                        }
                    }
                }
            }
            else
            {
                // With no root module, this draws a translucent green circle, 70 pixels wide,
                // centred across the panel 12 pixels from the top, with a thick and a thin
                // outline.
                Pen pnNewLadder = new Pen(Brushes.Green, 3);
                Pen pnNewLadderInside = new Pen(Brushes.LightGreen, 1);
                int nSize = 70;
                SolidBrush brNewLadder = new SolidBrush(Color.FromArgb(40, 0, 255, 0));
                e.Graphics.FillEllipse(brNewLadder, (panelModule.Width / 2) - (nSize / 2), 12, nSize, nSize);
                e.Graphics.DrawEllipse(pnNewLadder, (panelModule.Width / 2) - (nSize / 2), 12, nSize, nSize);
                e.Graphics.DrawEllipse(pnNewLadderInside, (panelModule.Width / 2) - (nSize / 2), 12, nSize, nSize);

                Font myFontLabelNewLadder = new Font("Tahoma", 15, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                int nLenStart = drawingMain.getStringWidth("Start", myFontLabelNewLadder, e.Graphics);
                // Each word is drawn in white, then in green one pixel right and one pixel down,
                // which gives the text a light edge on its upper left.
                e.Graphics.DrawString("Start", myFontLabelNewLadder, Brushes.White, (panelModule.Width / 2) - (nLenStart / 2) - 2, 30);
                e.Graphics.DrawString("Start", myFontLabelNewLadder, Brushes.Green, (panelModule.Width / 2) - (nLenStart / 2) - 1, 31);
                int nLenHere = drawingMain.getStringWidth("Here", myFontLabelNewLadder, e.Graphics);
                e.Graphics.DrawString("Here", myFontLabelNewLadder, Brushes.White, (panelModule.Width / 2) - (nLenHere / 2) - 1 - 1, 45);
                e.Graphics.DrawString("Here", myFontLabelNewLadder, Brushes.Green, (panelModule.Width / 2) - (nLenHere / 2) - 1, 46);
                myFontLabelNewLadder.Dispose();
                brNewLadder.Dispose();
                pnNewLadderInside.Dispose();
                pnNewLadder.Dispose();
            }

            // A full four-level tree, or the empty placeholder case, pushes the tree 2 pixels
            // further down.
            if (iLargestStartType == 4)
            {
                iExtraHeight = 2;
            }

            // The drawing width depends on the depth, and the tree is centred with its left edge
            // at half the panel width minus half this length, less one.
            int length = Leaf.getLengthToUse(true, iLargestStartType);

            for (int i = 0; i < alLeafs.Count; i++)
            {
                Leaf aLeaf = (Leaf)alLeafs[i];
                // Lays out all leaves from the same centred origin, 8 pixels down plus the extra
                // height, before the current leaf's location is read.
                setupHardwareIO.setTreePosition((panelModule.Width / 2) - (length / 2) - 1, 8 + iExtraHeight, alLeafs);
                // Adding 0.0f forces float division. For example, a length of 300 over a leaf
                // Length of 150 gives 2.0, which doubles the root offsets added to the button
                // location.
                float fScaleFactor = (0.0f + length) / aLeaf.Length;
                int nX = aLeaf.locationButton.ptLocation.X + (int)(fScaleFactor * aLeaf.RootOffsetX);
                int nY = aLeaf.locationButton.ptLocation.Y + (int)(fScaleFactor * aLeaf.RootOffsetY);
                aLeaf.draw(e.Graphics, false, bMouseDown, false, false, true, false, iLargestStartType, length, fScaleFactor, nX, nY, false, 0, false, -1);
            }

            //display units placed
            foreach (KeyValuePair<double, ConfigUnitsPlaced> kvp in dictUnitsPlaced)
            {
                // Each placed unit is drawn at x = rung index times 15 plus 1, at y = 8. For
                // example, rung index 3 gives x = 46. The image is disposed after each draw.
                Image unit = Properties.Resources.UnitForDin;
                e.Graphics.DrawImage(unit, ((int)kvp.Value.dRungIndex * iModuleSize) + 1, 8, iModuleSize, iModuleHeight);
                unit.Dispose();
            }

            int myFontWidth = drawingMain.getStringWidth("Setup Hardware", myFontLabel, e.Graphics);
            e.Graphics.DrawString("Setup Hardware", myFontLabel, Brushes.Black, 6, 80 + 8);
            myFontLabel.Dispose();
        }

        private void gridErrorsWarnings_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void gridErrorsWarnings_Paint(object sender, PaintEventArgs e)
        {
        }

        private void tabControl1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void gridErrorsWarnings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Finds the ladder cell for the selected error or warning row. It takes the DataTable row
        /// at the same index as the grid's current row, so both must stay in the same order. It
        /// then finds the open ladder form whose Text path ends in that row's File name, and the
        /// first cell in that form with the same Rung, Row and Column. On a match it fills both ref
        /// arguments and returns true. If nothing matches, it returns false and leaves the
        /// arguments as they were.
        /// </summary>
        private bool getErrorWarningsIndex(ref int iIndex, ref Form2 myForm2)
        {
            if (gridErrorsWarnings.CurrentRow != null && gridErrorsWarnings.CurrentRow.Index > -1)
            {
                DataRow aRow = dtErrorsWarnings.Rows[gridErrorsWarnings.CurrentRow.Index];
                for (int i = 0; i < alLadders.Count; i++)
                {
                    Form2 aForm = (Form2)alLadders[i];
                    FileInfo fi = new FileInfo(aForm.Text);
                    // Only the file-name part of the form's Text is compared, using an ordinal,
                    // case-sensitive string comparison.
                    if (string.Compare((string)aRow["File"], fi.Name) == 0)
                    {
                        for (int j = 0; j < aForm.alCells.Count; j++)
                        {
                            cell aCell = (cell)aForm.alCells[j];
                            if (aCell.iRung == (int)aRow["Rung"] && aCell.iRow == (int)aRow["Row"] && aCell.iColumn == (int)aRow["Column"])
                            {
                                iIndex = j;
                                myForm2 = aForm;
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sends keys pressed in the error grid to the ladder form that holds the matching cell.
        /// Delete or Backspace deletes that cell and repaints the form. Control with C, V, X, Z or
        /// Y runs copy, paste, cut, undo or redo on that form. Modifiers must equal Control
        /// exactly, so Ctrl+Shift combinations do nothing. If no cell matches the row, no key has
        /// any effect.
        /// </summary>
        private void gridErrorsWarnings_KeyDown(object sender, KeyEventArgs e)
        {
            int iIndex = -1;
            Form2 myForm2 = null;
            if (getErrorWarningsIndex(ref iIndex, ref myForm2))
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    if (getErrorWarningsIndex(ref iIndex, ref myForm2))
                    {
                        myForm2.deleteCell(iIndex, false, true);
                        myForm2.Refresh();
                    }
                }
                else if (e.Modifiers == Keys.Control)
                {
                    if (e.KeyCode == Keys.C)
                    {
                        myForm2.editCopy();
                    }
                    else
                    {
                        if (e.KeyCode == Keys.V)
                        {
                            myForm2.editPaste();
                        }
                        else
                        {
                            if (e.KeyCode == Keys.X)
                            {
                                myForm2.editCut();
                            }
                            else
                            {
                                if (e.KeyCode == Keys.Z)
                                {
                                    myForm2.editUndo();
                                }
                                else
                                {
                                    if (e.KeyCode == Keys.Y)
                                    {
                                        myForm2.editRedo();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void bnRuntimePlay_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void bnRuntimeStop_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When both runtime play and stop buttons are hidden, the tag view is reset to show names,
        /// and its button image and texts change to match.
        /// </summary>
        private void UpdateTagNameValueVisiable()
        {
            if (!bnRuntimePlay.Visible && !bnRuntimeStop.Visible)
            {
                myTagNameOrValue = Form1.tagNameOrValue.name;
                bnTagNameValue.Image = Properties.Resources.runtimeTagName;
                bnTagNameValue.ToolTipText = "View Tag Names";
                bnTagNameValue.Text = "View Tag Names";
            }
        }

        private void bnRuntimeRestart_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switches tag values between decimal and hexadecimal. The image and texts show the
        /// current mode and what a click will switch to.
        /// </summary>
        private void bnHexDec_Click(object sender, EventArgs e)
        {
            switch (myTagDecOrHex)
            {
                case tagDecOrHex.dec:
                    {
                        myTagDecOrHex = tagDecOrHex.hex;
                        bnHexDec.Image = Properties.Resources.runtimeTagValueHex;
                        bnHexDec.ToolTipText = "viewing Hexadecimal\r\nClick to view Decimal";
                        bnHexDec.Text = "viewing Hexadecimal\r\nClick to view Decimal";
                        // The button is hidden and shown again so that it is redrawn with its new
                        // image and text.
                        bnHexDec.Visible = false;
                        bnHexDec.Visible = true;
                        break;
                    }
                case tagDecOrHex.hex:
                    {
                        myTagDecOrHex = tagDecOrHex.dec;
                        bnHexDec.Image = Properties.Resources.runtimeTagValueDec;
                        bnHexDec.ToolTipText = "viewing Decimal\r\nClick to view Hexadecimal";
                        bnHexDec.Text = "viewing Decimal\r\nClick to view Hexadecimal";
                        bnHexDec.Visible = false;
                        bnHexDec.Visible = true;
                        break;
                    }
            }
            // Repaints each visible ladder form so that shown values use the new number base. This
            // only happens when a project is loaded.
            if (ladderProject != null)
            {
                for (int i = 0; i < alLadders.Count; i++)
                {
                    if (((Form2)alLadders[i]).Visible)
                    {
                        ((Form2)alLadders[i]).Refresh();
                    }
                }
            }
        }

        private void menuSubroutine_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void bnUSBProgram_Click(object sender, EventArgs e)
        {
            programButtonPressed();
        }

        private void programButtonPressed()
        {
            //scan the hardware first: when the scan ends, processReadModuleDefinition compiles and sends if it matches
            bProgramToPLC = true;
            bPreProgramHardwareCheck = true;
            setupHardwareIO1_eventAutoSetup();
        }

        public void setupHardwareIO1_eventAutoSetup()
        {
            //read the definition of the module at the controller; processReadModuleDefinition walks on through the tree
            alLeafsNewScan = setupHardwareIO.createBlankTree();
            iTreeButtonsNewScanItem = 0;
            ArrayList alScan = new ArrayList();
            // The module-definition request uses routing for unit 0 and goes onto the message
            // stack as a status message.
            message(UDPMessageTypes.readModuleDefinition, alScan, 0, 0, getRoutingUInt16(0), 0);
            addMessageToStack(MessageCurrentType.status, alScan, false, false);
        }

        /// <summary>
        /// Base processing runs first, so normal window handling is not affected. Each
        /// device-change message starts a new thread for checkConns, which keeps the WMI query and
        /// the port opening off the UI thread. checkConns merges calls that overlap.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_DEVICECHANGE)
            {
                Thread myThreadCheckConns = new Thread(new ParameterizedThreadStart(checkConns));
                string temp = "";
                myThreadCheckConns.Start(temp);
            }
        }

        /// <summary>
        /// SerialPort raises this event on a worker thread. The handler reads every byte available
        /// at that moment and posts them to the UI thread with BeginInvoke, which does not wait.
        /// Errors, such as the port closing during the read, are swallowed.
        /// </summary>
        private void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                Byte[] readVal = new Byte[_serialPort.BytesToRead];
                _serialPort.Read(readVal, 0, readVal.Length);
                this.BeginInvoke(new SetTextDeleg(si_DataReceivedEventArgs), new object[] { readVal });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs on the UI thread. A chunk is only handled if it has more than one byte and its
        /// first byte is byFrameStart. It is copied into the shared 1024-byte byteData buffer with
        /// the rest set to zero. A chunk longer than 1024 bytes throws during the copy and is
        /// dropped by the outer catch.
        /// </summary>
        private void si_DataReceivedEventArgs(byte[] readVal)
        {
            try
            {
                if (readVal.Count<byte>() > 1 && readVal[0] == byFrameStart)
                {
                    for (int i = 0; i < readVal.Length; i++)
                    {
                        byteData[i] = readVal[i];
                    }
                    for (int i = readVal.Length; i < 1024; i++)
                    {
                        byteData[i] = 0;
                    }

                    try
                    {
                        // Each accepted frame resets the retry count and advances the progress bar
                        // by one step before it is processed.
                        myMessages.iRetryAttempt = 0;
                        try
                        {
                            this.Invoke(new MethodInvoker(progressBarIncrement));
                        }
                        catch
                        {
                        }

                        MethodInvoker method = delegate { processReceivedData(byteData); };
                        this.Invoke(method);

                        // With Show Errors or Single Step ticked, the raw frame is also copied
                        // into the data view's receive buffer, zero-padded the same way, and
                        // displayed.
                        if (cbShowErrors.Checked || cbSingleStep.Checked)
                        {
                            if (myDataView != null)
                            {
                                for (int i = 0; i < readVal.Length; i++)
                                {
                                    myDataView.bytesRx[i] = readVal[i];
                                }
                                for (int i = readVal.Length; i < 1024; i++)
                                {
                                    myDataView.bytesRx[i] = 0;
                                }
                                myDataView.RXData();
                            }
                        }
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                    catch (Exception)
                    {
                    }

                    // byteData is cleared after each frame, so the next frame starts from zeros.
                    for (int i = 0; i < 1024; i++)
                    {
                        byteData[i] = 0;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Guards only the test-and-set of bInsideCheckConns, so only one thread at a time becomes
        /// the one running the scan.
        /// </summary>
        private readonly object oCheckConnsLock = new object();

        /// <summary>
        /// The first caller claims bInsideCheckConns and runs scan passes. A caller that arrives
        /// while a scan is running only sets bCheckConnsCheckAgain and returns. The running thread
        /// then makes one more pass, so a device change during a pass is not missed. For example,
        /// if two change messages arrive during pass one, both set the same flag, and exactly one
        /// extra pass runs.
        /// </summary>
        public void checkConns(object dummyVar)
        {
            string temp = "";
            bool bEnterCheckConns = false;
            lock (oCheckConnsLock)
            {
                if (!bInsideCheckConns)
                {
                    bInsideCheckConns = true;
                    bEnterCheckConns = true;
                }
            }
            if (bEnterCheckConns)
            {

                while (bCheckConnsCheckAgain || bInsideCheckConns)
                {
                    try
                    {
                        // Each pass closes and disposes an open port first and sets iCommNum to
                        // -1. Any controller port found afterwards therefore counts as a change
                        // and is opened again.
                        if (_serialPort.IsOpen)
                        {
                            _serialPort.Close();
                            _serialPort.Dispose();
                            iCommNum = -1;
                        }
                    }
                    catch
                    {
                    }
                    // definitely not connected
                    bool bIsConnected = false;

                    string sPidNo1 = "";
                    int iComm = -1;

                    try
                    {
                        // Every serial port starts with its friendly name equal to its port name.
                        // A port's friendly name is replaced only when a WMI device name mentions
                        // that port.
                        string[] ports = SerialPort.GetPortNames();
                        ArrayList alPorts = new ArrayList();
                        foreach (string port in ports)
                        {
                            COMPortInfo aPort = new COMPortInfo();
                            aPort.portName = port;
                            aPort.friendlyName = port;
                            alPorts.Add(aPort);
                        }

                        string[] usbDevs = GetUSBCOMDevices();

                        string sMatchName = null;

                        if (myCOMForm.Visible)
                        {
                            temp += "Checking All usbDevs\n";
                        }
                        foreach (string u in usbDevs)
                        {
                            if (myCOMForm.Visible)
                            {
                                temp = temp + u + " \r\n";
                            }
                            // The index points just past the "(", at the C. For "USB Serial Device
                            // (COM5)", "(" is at index 18, so the start is 19, ")" is found at 23,
                            // and Substring(19, 4) gives "COM5".
                            int iFoundCOM = u.IndexOf("(COM") + 1;
                            if (iFoundCOM >= 0)
                            {
                                int iFoundCloseParen = u.IndexOf(")", iFoundCOM + 3);
                                if (iFoundCloseParen >= 0)
                                {
                                    if (myCOMForm.Visible)
                                    {
                                        temp = temp + u + " isCOM\r\n";
                                    }
                                    string sCOM = u.Substring(iFoundCOM, iFoundCloseParen - iFoundCOM);
                                    for (int i = 0; i < alPorts.Count; i++)
                                    {
                                        if (((COMPortInfo)alPorts[i]).portName == sCOM)
                                        {
                                            if (myCOMForm.Visible)
                                            {
                                                temp = temp + u + " MatchCname";
                                            }
                                            ((COMPortInfo)alPorts[i]).friendlyName = u;
                                        }
                                    }
                                }
                            }
                            if (myCOMForm.Visible)
                            {
                                temp = temp + u + "\r\n";
                            }
                        }

                        if (myCOMForm.Visible)
                        {
                            temp = temp + "Looking For RenrorioComm\r\n";
                        }

                        {
                            for (int i = 0; i < alPorts.Count; i++)
                            {
                                // The first port, in GetPortNames order, whose friendly name
                                // contains "RenrorioComm" becomes the controller port.
                                if (((COMPortInfo)alPorts[i]).friendlyName.Contains("RenrorioComm"))
                                {
                                    if (myCOMForm.Visible)
                                    {
                                        temp = temp + "RenrorioComm found: " + ((COMPortInfo)alPorts[i]).portName + "\r\n";
                                    }
                                    sMatchName = ((COMPortInfo)alPorts[i]).portName;
                                    break;
                                }
                            }

                            if (sMatchName != null)
                            {
                                // Removes the leading three characters and parses the rest.
                                // "COM12" gives 12. A rest that is not a number throws, and the
                                // outer catch ends the pass.
                                sPidNo1 = sMatchName.Remove(0, 3);
                                iComm = int.Parse(sPidNo1);
                                bIsConnected = true;

                                if (myCOMForm.Visible)
                                {
                                    temp = temp + "ParsedName: " + sPidNo1 + "\r\n";
                                }
                            }

                            // Acts when the found port number differs from the stored one, or when
                            // the USB toolbar's visibility disagrees with the result. For example,
                            // iCommNum is -1 after the close above, and finding COM5 opens COM5.
                            if (iComm != iCommNum || (iComm == -1 && toolStripUSB.Visible) || (iComm != -1 && !toolStripUSB.Visible))
                            {
                                if (iComm == -1)
                                {
                                    // Toolbar changes are made through Invoke, because this code
                                    // runs on a worker thread.
                                    this.Invoke(new delegateUpdateUSBEnabled(updateUSBEnabled), false);
                                }
                                else
                                {
                                    bool bShow = true;
                                    if (toolStripUSB.Visible != bShow)
                                    {
                                        this.Invoke(new delegateUpdateUSBEnabled(updateUSBEnabled), bShow);
                                    }

                                    // The link runs at 115200 baud, 8 data bits, no parity, one
                                    // stop bit, no handshake, with 500 ms read and write timeouts.
                                    _serialPort = new SerialPort("COM" + iComm.ToString(), 115200, Parity.None, 8, StopBits.One);
                                    _serialPort.ReadTimeout = 500;
                                    _serialPort.WriteTimeout = 500;
                                    _serialPort.Handshake = Handshake.None;
                                    if (!_serialPort.IsOpen)
                                    {
                                        try
                                        {
                                            if (myCOMForm.Visible)
                                            {
                                                temp += "trying to Open: ";
                                            }
                                            _serialPort.Open();
                                            if (myCOMForm.Visible)
                                            {
                                                temp += "OPENED\r\n";
                                            }
                                        }
                                        catch (Exception ep)
                                        {
                                            if (myCOMForm.Visible)
                                            {
                                                temp = temp + "Failed: " + ep.Message + "\r\n";
                                            }
                                        }
                                        // The receive handler is attached after the open attempt,
                                        // and iCommNum records the port number.
                                        _serialPort.DataReceived += new SerialDataReceivedEventHandler(_serialPort_DataReceived);
                                        iCommNum = iComm;
                                    }
                                }
                            }
                        }
                        {
                            // While connected and the runtime stop button is enabled, a status
                            // read is queued for each leaf that has a module with embedSub set.
                            if (bIsConnected && bnRuntimeStop.Enabled)
                            {
                                for (int i = 0; i < alLeafs.Count; i++)
                                {
                                    Leaf aLeaf = (Leaf)alLeafs[i];
                                    if (aLeaf.ioButton != null)
                                    {
                                        if (aLeaf.embedSub)
                                        {
                                            {
                                                myMessages.myCurrentType = MessageCurrentType.none;
                                                bStartJustPushed = true;
                                                ArrayList aMessage = new ArrayList();
                                                message(UDPMessageTypes.readStatus, aMessage, i);
                                                addMessageToStack(MessageCurrentType.status, aMessage, false, false);
                                            }
                                        }
                                    }
                                }
                            }

                            // Diagnostic text is gathered and shown only while the COM form is
                            // visible.
                            if (myCOMForm.Visible)
                            {
                                myCOMForm.SetText(temp);
                            }
                        }
                    }

                    catch (Exception ep)
                    {
                        if (myCOMForm.Visible)
                        {
                            myCOMForm.SetText(temp + "Failed: " + ep.Message + "\r\n");
                        }
                    }
                    // A pending request to check again uses up one extra pass. Otherwise the flag
                    // is cleared and the loop ends, unless another caller set the request in the
                    // meantime.
                    if (bCheckConnsCheckAgain)
                    {
                        bCheckConnsCheckAgain = false;
                    }
                    else
                    {
                        bInsideCheckConns = false;
                    }
                }
            }
            else
            {
                bCheckConnsCheckAgain = true;
            }
        }

        /// <summary>
        /// Returns the names of Plug and Play devices whose Name contains "(COM", with duplicates
        /// removed and the list sorted. A null Name becomes an empty string and is skipped. A WMI
        /// failure is swallowed, so the result may be empty or partial.
        /// </summary>
        private static string[] GetUSBCOMDevices()
        {
            List<string> comDevices = new List<string>();

            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity"))
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject queryObj in results)
                    {
                        var name = Convert.ToString(queryObj["Name"]);
                        if (name.Contains("(COM"))
                        {
                            comDevices.Add(name);
                        }
                        queryObj.Dispose();
                    }
                }
            }
            catch
            {
            }
            var ret = comDevices.Distinct().OrderBy(s => s).ToArray();
            return ret;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from checkConns.
        /// </summary>
        private void updateUSBEnabled(bool bEnabled)
        {
            // On disconnect, this stops the message timer, sets sDisabledMessageTimer to "5",
            // shows "USB Disconnected" and hides the running progress.
            toolStripUSB.Visible = bEnabled;
            if (!bEnabled)
            {
                timerMessage.Enabled = false;
                sDisabledMessageTimer = "5";
                progressRunningText.Text = "USB Disconnected";
                progressRunning.Visible = false;
                if (!bUSBUnpluggedMessageAlreadyShown && (myBootloader == null || !myBootloader.Visible))
                {
                    bUSBUnpluggedMessageAlreadyShown = true;
                }
            }
            else
            {
                bUSBUnpluggedMessageAlreadyShown = false;
                // Clearing bInsideCheckConns here means the checkConns loop that made this call
                // stops after its current pass, unless another pass was requested.
                bInsideCheckConns = false;
                progressRunningText.Text = "";
                timerMessage.Enabled = true;

                {
                    // Status reads are queued only when all five outgoing queues are empty, so
                    // reconnecting does not add to work already waiting.
                    if ((myMessages.alBreakpont.Count == 0) && (myMessages.alProgram.Count == 0) && (myMessages.alRunDebug.Count == 0) && (myMessages.alStartStopReset.Count == 0) && (myMessages.alStatus.Count == 0))
                    {
                        {
                            if (bnRuntimePlay.Visible)
                            {
                                for (int i = 0; i < bnRuntimePlay.DropDownItems.Count; i++)
                                {
                                    ToolStripMenuItem myItem = (ToolStripMenuItem)bnRuntimePlay.DropDownItems[i];
                                    // Each play drop-down item's Name holds a leaf index as text.
                                    // A status read is queued for that leaf only if its ESub has
                                    // at least one entry in alSWTKs.
                                    int iLeafIndex = int.Parse(myItem.Name);
                                    Leaf aLeaf = (Leaf)alLeafs[iLeafIndex];
                                    if (aLeaf.ioButton != null)
                                    {
                                        ArrayList alWires = ((ESub)dictESubs[aLeaf.ioButton.sESub]).alSWTKs;
                                        if (alWires.Count > 0)
                                        {
                                            ArrayList aMessage = new ArrayList();
                                            message(UDPMessageTypes.readStatus, aMessage, iLeafIndex);
                                            addMessageToStack(MessageCurrentType.status, aMessage, false, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new modal bootloader dialog each time. Its scan-hardware event is wired to the
        /// same auto-setup scan used before programming, and the error count is reset before it
        /// opens.
        /// </summary>
        private void bootloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myBootloader = new Bootloader();
            myBootloader.eventBootloaderScanHardware += new delegateBootloaderScanHardware(setupHardwareIO1_eventAutoSetup);
            myBootloader.parentF1 = this;
            iErrorCount = 0;

            myBootloader.ShowDialog();
        }

        /// <summary>
        /// Only works while the USB toolbar is shown. It first clears every outgoing and received
        /// message list, resets the current type and stops the message timer. It then adds a stop
        /// message for each visible unit checkbox index. For each chosen unit, in reverse list
        /// order, it activates that unit's bootloader, erases it, sends the file's records and
        /// starts the application.
        /// </summary>
        public void bootloadFunction(string sFileName, ArrayList alUnitsToBootload)
        {
            int iCount = 0;

            if (toolStripUSB.Visible)
            {
                myMessages.alBreakpont.Clear();
                myMessages.alBreakpontRec.Clear();
                myMessages.alProgram.Clear();
                myMessages.alProgramRec.Clear();
                myMessages.alRunDebug.Clear();
                myMessages.alRunDebugRec.Clear();
                myMessages.alStartStopReset.Clear();
                myMessages.alStartStopResetRec.Clear();
                myMessages.alStatus.Clear();
                myMessages.alStatusRec.Clear();
                myMessages.myCurrentType = MessageCurrentType.none;

                timerMessage.Stop();

                ArrayList alMessages = new ArrayList();
                for (int i = 0; i < myBootloader.alCBs.Count; i++)
                {
                    CheckBox cb = (CheckBox)myBootloader.alCBs[i];
                    if (cb.Visible)
                    {
                        message(UDPMessageTypes.stop, alMessages, i);
                    }
                }

                for (int j = alUnitsToBootload.Count - 1; j >= 0; j--)
                {
                    int iUnitNumber = (int)alUnitsToBootload[j];

                    message(UDPMessageTypes.activateBootLoader, alMessages, iUnitNumber);
                    addMessageToStack(MessageCurrentType.program, alMessages, false, false);

                    // Blocks the calling thread for 700 ms between the activate and erase
                    // requests.
                    Thread.Sleep(700);

                    message(UDPMessageTypes.eraseMasterCodeMemory, alMessages, iUnitNumber);

                    FileStream fs = new FileStream(sFileName, FileMode.Open);
                    try
                    {

                    int nRec = 0;
                    int iStart = 0;
                    long iEnd = 0;

                    // Files larger than 0x30000 bytes begin with a 24-byte header of three 8-byte
                    // big-endian offsets. Reversing the bytes lets BitConverter read them on a
                    // little-endian machine. Each offset is counted from the end of the header, so
                    // 24 is added to it. A unit above 0 uses the section from IDBlock0 to
                    // IDBlock1. Unit 0 uses Start to IDBlock0 when rbBranch is checked, and
                    // otherwise 24 to Start. For example, an lStart of 0x1000 makes unit 0 read
                    // from 24 up to 0x1018.
                    if (fs.Length > 0x30000)
                    {
                        byte[] bStart = new byte[8];
                        fs.Read(bStart, 0, 8);
                        Array.Reverse(bStart, 0, bStart.Length);

                        byte[] bIDBlock0 = new byte[8];
                        fs.Read(bIDBlock0, 0, 8);
                        Array.Reverse(bIDBlock0, 0, bIDBlock0.Length);

                        byte[] bIDBlock1 = new byte[8];
                        fs.Read(bIDBlock1, 0, 8);
                        Array.Reverse(bIDBlock1, 0, bIDBlock1.Length);

                        long lStart = BitConverter.ToInt64(bStart, 0);
                        long lIDBlock0 = BitConverter.ToInt64(bIDBlock0, 0);
                        long lIDBlock1 = BitConverter.ToInt64(bIDBlock1, 0);

                        if (iUnitNumber > 0)
                        {
                            iStart = (int)lIDBlock0 + 24;
                            fs.Position = iStart;
                            iEnd = lIDBlock1 + 24;
                        }
                        else
                        {
                            if (myBootloader.rbBranch.Checked)
                            {
                                iStart = (int)lStart + 24;
                                fs.Position = iStart;
                                iEnd = lIDBlock0 + 24;
                            }
                            else
                            {
                                iStart = 24;
                                fs.Position = iStart;
                                iEnd = lStart + 24;
                            }
                        }
                    }
                    else
                    {
                        // A smaller file is one section read from position 0 to its end.
                        iEnd = fs.Length;
                    }

                    // The 4 size bytes are read but not sent, and iStart is not advanced for them.
                    // The loop test adds those 4 back, so iStart + 4 tracks the real file
                    // position.
                    byte[] bSize = new byte[4];
                    fs.Read(bSize, 0, 4);

                    while ((iStart + 4) < iEnd)
                    {
                        byte[] bSendData;
                        bool bBlockEnd = false;
                        // The first record is always 17 bytes and is later tagged with command
                        // 0xff.
                        if (nRec == 0)
                        {
                            bSendData = new byte[17];
                            fs.Read(bSendData, 0, 17);
                            iStart = iStart + 17;
                        }
                        else
                        {
                            byte[] bRecLenType = new byte[3];
                            fs.Read(bRecLenType, 0, 3);
                            // A header of three 255 bytes marks the end of a block. It is followed
                            // by 9 range bytes, sent with command 253, and iStart moves on by 12.
                            if (bRecLenType[0] == 255 && bRecLenType[1] == 255 && bRecLenType[2] == 255)
                            {
                                bBlockEnd = true;
                            }

                            if (!bBlockEnd)
                            {
                                // Any other header's third byte sets the address count as that
                                // byte minus 7, followed by 6 bytes per address plus 1. For
                                // example, 10 gives 3 addresses, so 19 bytes are read and the
                                // record sent is 22 bytes.
                                int iAddressCount = bRecLenType[2] - 7;
                                byte[] bAddressData = new byte[6 * iAddressCount + 1];
                                fs.Read(bAddressData, 0, bAddressData.Length);

                                bSendData = new byte[bRecLenType.Length + bAddressData.Length];
                                bSendData[0] = bRecLenType[0];
                                bSendData[1] = bRecLenType[1];
                                bSendData[2] = bRecLenType[2];
                                for (int k = 3; k < bSendData.Length; k++)
                                {
                                    bSendData[k] = bAddressData[k - 3];
                                }
                                iStart = iStart + bSendData.Length;
                            }
                            else
                            {
                                byte[] bRange = new byte[9];
                                fs.Read(bRange, 0, bRange.Length);

                                bSendData = new byte[bRange.Length];
                                for (int k = 0; k < bSendData.Length; k++)
                                {
                                    bSendData[k] = bRange[k];
                                }
                                iStart = iStart + bSendData.Length + 3;
                            }
                        }

                        // Each record message is the unit's routing bytes, two zero bytes, a
                        // command byte (0xff for the first record, 251 after that), then the
                        // record bytes. Only these records advance nRec, so block-end markers do
                        // not affect the first-record rule.
                        if (!bBlockEnd)
                        {
                            byte bCommand = 0;
                            ArrayList alData = new ArrayList();
                            addRoutingBytes(iUnitNumber, alData);
                            bCommand = 0x00;
                            alData.Add(bCommand);
                            alData.Add(bCommand);

                            if (nRec == 0)
                            {
                                bCommand = 0xff;
                            }
                            else
                            {
                                bCommand = (251);
                            }

                            alData.Add(bCommand);

                            iCount++;

                            for (int i = 0; i < bSendData.Length; i++)
                            {
                                byte bData = bSendData[i];
                                alData.Add(bData);
                            }

                            alMessages.Add(alData);

                            nRec++;
                        }
                        else
                        {
                            ArrayList alData = new ArrayList();
                            addRoutingBytes(iUnitNumber, alData);
                            byte bCommand = 0;
                            bCommand = 0x00;
                            alData.Add(bCommand);
                            alData.Add(bCommand);
                            bCommand = (253);
                            alData.Add(bCommand);

                            for (int i = 0; i < bSendData.Length; i++)
                            {
                                byte bData = bSendData[i];
                                alData.Add(bData);
                            }
                            alMessages.Add(alData);
                        }
                    }
                    }
                    finally
                    {
                        // The firmware file is closed even if reading fails. It is opened again
                        // for each unit.
                        fs.Close();
                    }

                    // The start-application request follows the unit's records before the list is
                    // queued as program messages.
                    message(UDPMessageTypes.startApplicationProgram, alMessages, iUnitNumber);
                    addMessageToStack(MessageCurrentType.program, alMessages, false, false);

                    {
                        {
                            progressBar.Visible = true;
                            progressBar.Value = 0;
                            progressBar.Maximum = alMessages.Count + 2; // 2 for "start" and "end"
                        }
                    }
                }
            }
        }
    }
}
