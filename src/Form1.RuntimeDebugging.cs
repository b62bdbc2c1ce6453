/*
 * Drives runtime debugging of the connected units. It builds the runtime drop-downs from alLeafs
 * and queues UDP requests through message and addMessageToStack. It also handles the status, call
 * stack and data replies. A readStatus reply sets bDebugMode and records where a leaf halted;
 * setBreakPointRung maps that to a ladder window and cell, and the error log, call stack and
 * running element values are then requested. processReceivedReadCallStack fills each leaf's call
 * stack and the call stack grid, while processReceivedReadData writes decoded values into a
 * ladder's running elements or the watch list. Reply handling does its UI work through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Management;
using Microsoft.Win32;
using System.Windows.Media;
using System.Diagnostics;
using System.Timers;

namespace Renrorio
{
    public partial class Form1
	{
        /// <summary>
        /// Whether ladders and the watch grid show a tag's name or the value read from the unit;
        /// bnTagNameValueChange toggles it, and updateDebugImage forces it back to name when debug
        /// mode turns off.
        /// </summary>
        public enum tagNameOrValue
        {
            name,
            value
        }
        /// <summary>
        /// Decimal or hex display of values; it picks the value icon in bnTagNameValueChange, and
        /// in updateWatchValues hex applies to every type except float.
        /// </summary>
        public enum tagDecOrHex
        {
            dec,
            hex
        }
        //what Solve.solve follows along a rung: the and-conditions of a rung, or the paths that end at its coil
        public enum ladderConnectionTypes
        {
            typeAndCond,
            typePostCond
        }

        //the units that the runtime buttons act on: the controller and each embedded unit with hardware
        public void updateRuntimePlayStopDropDowns()
        {
            // All four drop-downs are cleared first, so calling this again after the leaves change
            // rebuilds the lists instead of adding to them.
            bnRuntimePlay.DropDownItems.Clear();
            bnRuntimeStop.DropDownItems.Clear();
            bnRuntimeRestart.DropDownItems.Clear();
            bnLeaf.DropDownItems.Clear();
            // Each item's Name holds the leaf's index in alLeafs as text, and every lookup in this
            // file gets back to the leaf with int.Parse on that Name.
            for (int i = 0; i < alLeafs.Count; i++)
            {
                Leaf myLeaf = (Leaf)alLeafs[i];
                // Leaf 0 is listed whenever it has an ioButton; any other leaf also needs embedSub
                // set.
                if (myLeaf.ioButton != null && (i == 0 || myLeaf.embedSub))
                {
                    bnRuntimePlay.DropDownItems.Add(newRuntimeItem(myLeaf, i, true));
                    bnRuntimeStop.DropDownItems.Add(newRuntimeItem(myLeaf, i, true));
                    bnRuntimeRestart.DropDownItems.Add(newRuntimeItem(myLeaf, i, true));
                    // Play, stop and restart items start checked and toggle on their own, while
                    // bnLeaf items are not check-on-click, because changeBNLeafItem manages which
                    // one is checked.
                    bnLeaf.DropDownItems.Add(newRuntimeItem(myLeaf, i, false));
                }
            }
            // After a rebuild, the first listed unit becomes the selected one.
            if (bnLeaf.DropDownItems.Count > 0)
            {
                changeBNLeafItem(int.Parse(bnLeaf.DropDownItems[0].Name));
            }
        }

        /// <summary>
        /// Builds one drop-down item that shows the leaf's Destination, with the leaf index stored
        /// in Name; bCheckOnClick sets both the starting check state and whether a click toggles
        /// it.
        /// </summary>
        private ToolStripMenuItem newRuntimeItem(Leaf inputLeaf, int iLeafIndex, bool bCheckOnClick)
        {
            ToolStripMenuItem myItem = new ToolStripMenuItem(inputLeaf.Destination);
            myItem.Name = iLeafIndex.ToString();
            myItem.Checked = bCheckOnClick;
            myItem.CheckOnClick = bCheckOnClick;
            return myItem;
        }

        //bnLeaf shows the unit being debugged: the checked item of its drop down
        public void changeBNLeafItem(int iLeafIndex)
        {
            // Checks the item whose Name parses to iLeafIndex and unchecks all the others. If no
            // item matches, none stays checked, and getBNLeafItem then returns -1.
            for (int i = 0; i < bnLeaf.DropDownItems.Count; i++)
            {
                ToolStripMenuItem myItem = (ToolStripMenuItem)bnLeaf.DropDownItems[i];
                myItem.Checked = int.Parse(myItem.Name) == iLeafIndex;
            }
        }

        /// <summary>
        /// Returns the leaf index of the first checked bnLeaf item, or -1 when the list is empty or
        /// nothing is checked; stepMessage sends nothing in that case.
        /// </summary>
        private int getBNLeafItem()
        {
            for (int i = 0; i < bnLeaf.DropDownItems.Count; i++)
            {
                ToolStripMenuItem myItem = (ToolStripMenuItem)bnLeaf.DropDownItems[i];
                if (myItem.Checked)
                {
                    return int.Parse(myItem.Name);
                }
            }
            return -1;
        }

        /// <summary>
        /// Picking a unit also points the focused ladder at it: updateDeviceOrObject stores the
        /// leaf and, if it changed, queues a readStatus for it.
        /// </summary>
        private void bnLeaf_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int iLeafIndex = int.Parse(e.ClickedItem.Name);
            changeBNLeafItem(iLeafIndex);
            bnLeaf.Invalidate();
            if (ladderWithFocus != null)
            {
                // The running object passed on is the one already selected, so from here only the
                // leaf can change.
                SubWithTagKeys tagkeys = ladderWithFocus.myRuntimeInfo.getSelectedSWTK(ladderWithFocus);
                updateDeviceOrObject(ladderWithFocus, iLeafIndex, tagkeys.iDebugRunningObject);
                ladderWithFocus.Refresh();
            }
        }

        //running: the stop button shows, stopped at a break: the play button shows
        public void setRuntimeControlVisiableStatuses(runtimeModes inputMode)
        {
            // processReceivedReadStatus calls this too. When it runs off the UI thread, the call
            // is replayed through Invoke and the original call returns without touching the
            // controls.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate { setRuntimeControlVisiableStatuses(inputMode); });
                return;
            }
            // Only stopped and running are tested, so any other mode hides both the play and the
            // stop button.
            bnRuntimePlay.Visible = inputMode == runtimeModes.stopped;
            bnRuntimeStop.Visible = inputMode == runtimeModes.running;
            // Enabled depends only on bRuntimeAllowed, never on the mode.
            bnRuntimePlay.Enabled = bRuntimeAllowed;
            bnRuntimeStop.Enabled = bRuntimeAllowed;
            bnRuntimeRestart.Enabled = bRuntimeAllowed;
            bnRuntimeDebug.Enabled = bRuntimeAllowed;
        }

        //asks each unit for debug mode, or back to run mode; its status reply sets bDebugMode
        public void debugClicked()
        {
            // Every request is put into one list, so all units are queued as a single run_debug
            // batch.
            ArrayList ar = new ArrayList();
            // Walks the bnRuntimePlay items, so only units listed by
            // updateRuntimePlayStopDropDowns are asked; each item's Name gives the alLeafs index.
            for (int i = 0; i < bnRuntimePlay.DropDownItems.Count; i++)
            {
                int iIndex = int.Parse(bnRuntimePlay.DropDownItems[i].Name);
                Leaf myLeaf = (Leaf)alLeafs[iIndex];
                // Units whose embedded sub has no SubWithTagKeys entries are skipped.
                if (myLeaf.ioButton != null && dictESubs[myLeaf.ioButton.sESub].alSWTKs.Count > 0)
                {
                    // Sends the opposite of the current bDebugMode. The flag itself changes only
                    // when the readStatus reply queued just after arrives and
                    // processReceivedReadStatus reads its mode byte.
                    message(bDebugMode ? UDPMessageTypes.runMode : UDPMessageTypes.debugMode, ar, iIndex);
                    message(UDPMessageTypes.readStatus, ar, iIndex);
                }
            }
            addMessageToStack(MessageCurrentType.run_debug, ar, false, false);
        }

        private void bnRuntimeDebug_Click(object sender, EventArgs e)
        {
            debugClicked();
        }

        /// <summary>
        /// Sends a step command to the unit checked in bnLeaf, followed by a readStatus whose reply
        /// lets processReceivedReadStatus move the break marker. Nothing is sent when no unit is
        /// checked.
        /// </summary>
        private void stepMessage(UDPMessageTypes inputType)
        {
            int iLeafIndex = getBNLeafItem();
            if (iLeafIndex > -1)
            {
                ArrayList ar = new ArrayList();
                message(inputType, ar, iLeafIndex);
                message(UDPMessageTypes.readStatus, ar, iLeafIndex);
                addMessageToStack(MessageCurrentType.start_stop_reset, ar, false, false);
            }
        }

        private void bnStepIn_Click(object sender, EventArgs e)
        {
            stepMessage(UDPMessageTypes.stepIn);
        }

        private void bnStepOver_Click(object sender, EventArgs e)
        {
            stepMessage(UDPMessageTypes.stepOver);
        }

        private void bnStepOut_Click(object sender, EventArgs e)
        {
            stepMessage(UDPMessageTypes.stepOut);
        }

        private void bnTagNameValue_Click(object sender, EventArgs e)
        {
            bnTagNameValueChange();
        }

        //ladders show tag names or their values read from the unit
        public void bnTagNameValueChange()
        {
            // Toggles the view. Entering value view picks the hex or dec icon from myTagDecOrHex;
            // going back to names always uses the single name icon.
            if (myTagNameOrValue == tagNameOrValue.name)
            {
                myTagNameOrValue = tagNameOrValue.value;
                if (myTagDecOrHex == tagDecOrHex.hex)
                {
                    bnTagNameValue.Image = (System.Drawing.Image)Renrorio.Properties.Resources.runtimeTagValueHex;
                }
                else
                {
                    bnTagNameValue.Image = (System.Drawing.Image)Renrorio.Properties.Resources.runtimeTagValueDec;
                }
                bnTagNameValue.ToolTipText = "viewing Tag Values\r\nClick to view Names";
                bnTagNameValue.Text = "viewing Tag Values\r\nClick to view Names";
            }
            else
            {
                myTagNameOrValue = tagNameOrValue.name;
                bnTagNameValue.Image = (System.Drawing.Image)Renrorio.Properties.Resources.runtimeTagName;
                bnTagNameValue.ToolTipText = "viewing Tag Names\r\nClick to view Values";
                bnTagNameValue.Text = "viewing Tag Names\r\nClick to view Values";
            }
            // Hiding and then showing the button makes the tool strip redraw it with the new image
            // and text.
            bnTagNameValue.Visible = false;
            bnTagNameValue.Visible = true;
            // Only visible ladder windows are refreshed.
            for (int i = 0; i < alLadders.Count; i++)
            {
                if (((Form2)alLadders[i]).Visible)
                {
                    ((Form2)alLadders[i]).Refresh();
                }
            }
        }

        /// <summary>
        /// Handles a readStatus reply. All byte positions below are shifted down by iArrayOffset.
        /// Byte 9 is the mode: 2 means debug, 1 means run, and any other value leaves bDebugMode
        /// unchanged. In byte 10, the low nibble is the run status and bit 0x20 is a fault flag. On
        /// a break, bytes 11-12 and 15-16 hold the big-endian rung and object.
        /// </summary>
        public void processReceivedReadStatus(byte[] inputArray)
        {
            // The selected call stack row is dropped, because below the stack is either cleared or
            // requested again.
            iRungCallStackSelected = -1;
            int iLeafIndex = getLeafIndexFromByteArray(inputArray);
            // Replies for leaf indexes past the end of alLeafs are ignored.
            if (alLeafs.Count > iLeafIndex)
            {
                Leaf currentLeaf = (Leaf)alLeafs[iLeafIndex];
                // Units with an empty embedded sub name are ignored completely, including their
                // mode and fault bits.
                if (string.Compare(currentLeaf.ioButton.sESub, "") != 0)
                {
                    // Saved so a change of mode can be detected; only a change triggers the icon
                    // update and the repaint below.
                    bool bPrevDebugMode = bDebugMode;
                    // Debug mode is accepted only while bRuntimeAllowed is set, and the break
                    // point timer is enabled along with it.
                    if (inputArray[9 - iArrayOffset] == (byte)2)
                    {
                        if (bRuntimeAllowed)
                        {
                            bDebugMode = true;
                            timerBreakPoint.Enabled = true;
                        }
                        // Hover direction is cleared on every ladder whenever the unit reports
                        // debug mode, even if bRuntimeAllowed kept bDebugMode from changing.
                        for (int i = 0; i < alLadders.Count; i++)
                        {
                            Form2 tempF2 = (Form2)alLadders[i];
                            tempF2.directionHover = cell.direction.none;
                        }
                    }
                    else if (inputArray[9 - iArrayOffset] == (byte)1)
                    {
                        bDebugMode = false;
                        timerBreakPoint.Enabled = false;
                    }
                    if (bPrevDebugMode != bDebugMode)
                    {
                        // updateDebugImage changes tool strip controls, so it goes through Invoke.
                        // When debug mode has just turned off, every ladder window is also
                        // refreshed.
                        this.Invoke((MethodInvoker)this.updateDebugImage);
                        if (bDebugMode == false)
                        {
                            for (int i = 0; i < alLadders.Count; i++)
                            {
                                Form2 tempF2 = (Form2)alLadders[i];
                                tempF2.Refresh();
                            }
                        }
                    }
                    // The low four bits give the run status. 1 clears the break position and shows
                    // the running button set; 2 is a halt at a break. Example: 0x22 gives status 2
                    // with the fault bit 0x20 set.
                    byte bStatus = (byte)(15 & inputArray[10 - iArrayOffset]);

                    // bFaultDialogShow stops repeated status replies from opening more fault boxes
                    // while one is showing. MessageBox.Show blocks until the box is dismissed, and
                    // the flag is cleared after OK or None.
                    if ((inputArray[10 - iArrayOffset] & ((byte)0x20)) > 0 && !bFaultDialogShow)
                    {
                        bFaultDialogShow = true;
                        DialogResult dr = MessageBox.Show("You've discovered a Fault.\nWe'd love to know about this.  \nPlease contact us at support@vendor.example.  We'll work to fix the issue.");
                        if (dr == System.Windows.Forms.DialogResult.OK || dr == System.Windows.Forms.DialogResult.None)
                        {
                            bFaultDialogShow = false;
                        }
                    }

                    if (bStatus == 1) //stopped
                    {
                        // The previous position is saved so that setBreakPointRung only shows and
                        // focuses a window when the position changed. Here it changes to -1 unless
                        // it was -1 already.
                        int iPrevRungStoppedAt = currentLeaf.iRungStoppedAt;
                        int iPrevObjectStoppedAt = currentLeaf.iObjectStoppedAt;
                        currentLeaf.iObjectStoppedAt = -1;
                        currentLeaf.iRungStoppedAt = -1;
                        if (bDebugMode)
                        {
                            timerBreakPoint.Enabled = true;
                        }
                        ((Leaf)alLeafs[iLeafIndex]).alCallStack.Clear();
                        setRuntimeControlVisiableStatuses(runtimeModes.running);
                        setBreakPointRung(currentLeaf, ((iPrevRungStoppedAt != currentLeaf.iRungStoppedAt || (iPrevObjectStoppedAt != currentLeaf.iObjectStoppedAt)) ? true : false));
                        // The error log request is queued on the UI thread before any element
                        // values are requested.
                        System.Windows.Forms.MethodInvoker methodInvoker = delegate { sendReadErrorLogMessage(iLeafIndex); };
                        this.Invoke(methodInvoker);
                        // In debug mode, the running element values and watch values are read
                        // again.
                        if (bDebugMode)
                        {
                            System.Windows.Forms.MethodInvoker methodInvoker1 = delegate { sendAlElementRunningList(iLeafIndex); };
                            this.Invoke(methodInvoker1);
                        }
                    }
                    else if (bStatus == (byte)2)// break
                    {
                        // Rung and object are two big-endian bytes each; bytes 13 and 14 are not
                        // read. Example: 0x01 then 0x2C gives rung 1*256+44 = 300.
                        int iRungStoppedAt = (inputArray[11 - iArrayOffset] * 256 + inputArray[12 - iArrayOffset]);
                        int iObjectStoppedAt = (inputArray[15 - iArrayOffset] * 256 + inputArray[16 - iArrayOffset]);
                        int iPrevRungStoppedAt = currentLeaf.iRungStoppedAt;
                        int iPrevObjectStoppedAt = currentLeaf.iObjectStoppedAt;
                        currentLeaf.iRungStoppedAt = iRungStoppedAt;
                        currentLeaf.iObjectStoppedAt = iObjectStoppedAt;
                        // Showing and focusing happens only when the stop position changed, so a
                        // repeated status for the same break does not refocus the window each
                        // time.
                        setBreakPointRung(currentLeaf, ((iPrevRungStoppedAt != currentLeaf.iRungStoppedAt || (iPrevObjectStoppedAt != currentLeaf.iObjectStoppedAt)) ? true : false));
                        System.Windows.Forms.MethodInvoker methodInvoker = delegate { sendReadErrorLogMessage(iLeafIndex); };
                        this.Invoke(methodInvoker);
                        // At a break the call stack is requested as well; in run state it was
                        // cleared instead.
                        System.Windows.Forms.MethodInvoker methodInvoker1 = delegate { sendReadCallStackMessage(iLeafIndex); };
                        this.Invoke(methodInvoker1);
                        if (bDebugMode)
                        {
                            System.Windows.Forms.MethodInvoker methodInvoker2 = delegate { sendAlElementRunningList(iLeafIndex); };
                            this.Invoke(methodInvoker2);
                        }
                        this.Invoke((MethodInvoker)this.sendDebugList);
                        // The stopped button set shows the play button so the user can resume.
                        setRuntimeControlVisiableStatuses(runtimeModes.stopped);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the linked sub whose inclusive rung range holds the leaf's iRungStoppedAt and sets
        /// that window's iRungStoppedAtLocal to the rung relative to iRungFirstIndex; other windows
        /// showing this leaf get -1. With bMakeSelectedVisiable it also sets the running object,
        /// opens and focuses the window, and scrolls to the cell. Example: global rung 57 in a sub
        /// spanning 50 to 80 becomes local rung 7.
        /// </summary>
        public void setBreakPointRung(Leaf currentLeaf, bool bMakeSelectedVisiable)
        {
            if (currentLeaf.ioButton != null)
            {
                bool bBreakFound = false;

                if (string.Compare(currentLeaf.ioButton.sESub, "") != 0)
                {
                    ESub myESub = dictESubs[currentLeaf.ioButton.sESub];
                    for (int i = 0; i < myESub.alSWTKs.Count; i++)
                    {
                        SubWithTagKeys tempSWTK = (SubWithTagKeys)myESub.alSWTKs[i];
                        for (int j = 0; j < tempSWTK.alLinkedSubs.Count; j++)
                        {
                            // Set when a window's stored stop rung changes, so only windows whose
                            // marker moved are refreshed at the end of each linked sub.
                            bool bInvalidateF2 = false;
                            linkedSub tempLinkedSub = (linkedSub)tempSWTK.alLinkedSubs[j];
                            if (currentLeaf.iRungStoppedAt > -1)
                            {
                                if (currentLeaf.iRungStoppedAt >= tempLinkedSub.iRungFirstIndex && currentLeaf.iRungStoppedAt <= tempLinkedSub.iRungLastIndex)
                                {
                                    if (bMakeSelectedVisiable)
                                    {
                                        // The selected running object follows the break only when
                                        // the caller asked for it to be shown.
                                        tempSWTK.iDebugRunningObject = currentLeaf.iObjectStoppedAt;
                                    }
                                    // The test uses the new relative rung, so a window that is
                                    // still showing another leaf can be refreshed without its
                                    // marker being changed.
                                    if (tempLinkedSub.myF2.iRungStoppedAtLocal != currentLeaf.iRungStoppedAt - tempLinkedSub.iRungFirstIndex)
                                    {
                                        bInvalidateF2 = true;
                                    }
                                    // The local rung is stored only in a window that shows this
                                    // leaf; a window bound to another leaf keeps its own marker.
                                    if (tempLinkedSub.myF2.myRuntimeInfo.iLeafSelected == currentLeaf.iIndex)
                                    {
                                        tempLinkedSub.myF2.iRungStoppedAtLocal = currentLeaf.iRungStoppedAt - tempLinkedSub.iRungFirstIndex;
                                    }
                                    // If every cell has iSortedIndex -1, the window is only
                                    // refreshed. Otherwise the loop below looks for the cell whose
                                    // iSortedIndex equals the local rung.
                                    bool bAllNegOne = true;

                                    for (int k = 0; k < tempLinkedSub.myF2.alCells.Count; k++)
                                    {
                                        cell aCell = (cell)tempLinkedSub.myF2.alCells[k];
                                        if (aCell.iSortedIndex > -1)
                                        {
                                            bAllNegOne = false;
                                            break;
                                        }
                                    }
                                    if (bAllNegOne == false)
                                    {
                                        for (int k = 0; k < tempLinkedSub.myF2.alCells.Count; k++)
                                        {
                                            cell aCell = (cell)tempLinkedSub.myF2.alCells[k];
                                            if (aCell.iSortedIndex == tempLinkedSub.myF2.iRungStoppedAtLocal)
                                            {
                                                if (bMakeSelectedVisiable)
                                                {
                                                    if (tempLinkedSub.myF2.Visible == false)
                                                    {
                                                        // bOpening is true only while this Show call runs.
                                                        bOpening = true;
                                                        tempLinkedSub.myF2.Show();
                                                        bOpening = false;
                                                    }
                                                    tempLinkedSub.myF2.Focus();
                                                    tempLinkedSub.myF2.makeSelectedCellVisableRemix(aCell);
                                                    if (tempLinkedSub.myF2.myType == Form2.ProjectType.LadderLogic)
                                                    {
                                                        // Ladder logic windows are also scrolled fully to
                                                        // the left after the cell is brought into view.
                                                        tempLinkedSub.myF2.hScrollBar1.Value = 0;
                                                    }
                                                }
                                                bBreakFound = true;
                                                break;
                                            }
                                        }
                                        // When no cell matches the local rung, a stepIn is queued
                                        // for this leaf, and the status reply that follows will
                                        // place the marker again.
                                        if (bBreakFound == false)
                                        {
                                            ArrayList alPath = new ArrayList();
                                            message(UDPMessageTypes.stepIn, alPath, currentLeaf.iIndex);
                                            addMessageToStack(MessageCurrentType.start_stop_reset, alPath, true, false);
                                        }
                                    }
                                    else
                                    {
                                        tempLinkedSub.myF2.Refresh();
                                    }
                                    // Once the containing sub is found, the search ends: break
                                    // leaves the linked sub loop, and the check after that loop
                                    // leaves the SWTK loop.
                                    bBreakFound = true;
                                    break;
                                }
                                else
                                {
                                    // A window showing this leaf that does not contain the stop
                                    // rung loses its marker.
                                    if (tempLinkedSub.myF2.myRuntimeInfo.iLeafSelected == currentLeaf.iIndex)
                                    {
                                        if (tempLinkedSub.myF2.iRungStoppedAtLocal != -1)
                                        {
                                            bInvalidateF2 = true;
                                        }
                                        tempLinkedSub.myF2.iRungStoppedAtLocal = -1;
                                    }
                                }
                            }
                            else
                            {
                                // When the leaf is not stopped, every window showing it loses its
                                // marker.
                                if (tempLinkedSub.myF2.myRuntimeInfo.iLeafSelected == currentLeaf.iIndex)
                                {
                                    if (tempLinkedSub.myF2.iRungStoppedAtLocal != -1)
                                    {
                                        bInvalidateF2 = true;
                                    }
                                    tempLinkedSub.myF2.iRungStoppedAtLocal = -1;
                                }
                            }
                            if (bInvalidateF2)
                            {
                                tempLinkedSub.myF2.Refresh();
                            }
                        }
                        if (bBreakFound)
                        {
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Points a window at leaf iLeaf and running object iObject. A readStatus is queued only
        /// when one of them actually changed, so repeated calls with the same values send nothing.
        /// </summary>
        public void updateDeviceOrObject(Form2 inputF2, int iLeaf, int iObject)
        {
            {
                SubWithTagKeys tagkeys = inputF2.myRuntimeInfo.getSelectedSWTK(inputF2);
                bool bSend = false;
                if (iLeaf != inputF2.myRuntimeInfo.iLeafSelected)
                {
                    inputF2.myRuntimeInfo.iLeafSelected = iLeaf;
                    bSend = true;
                }
                if (tagkeys.iDebugRunningObject != iObject)
                {
                    tagkeys.iDebugRunningObject = iObject;
                    bSend = true;
                }
                if (bSend)
                {
                    ArrayList alPath = new ArrayList();
                    message(UDPMessageTypes.readStatus, alPath, iLeaf);
                    addMessageToStack(MessageCurrentType.status, alPath, false, false);
                }
            }
        }
        public void sendReadCallStackMessage(int iLeafIndex)
        {
            {
                // The request is added straight into myMessages.alRunDebug, not through
                // addMessageToStack.
                message(UDPMessageTypes.readCallStack, myMessages.alRunDebug, iLeafIndex);
            }
        }
		/// <summary>
		/// Builds read requests for the focused ladder's running elements. The ladder's index in
		/// alLadders goes into each request, and processReceivedReadData uses the value in byte 7
		/// of a reply to find the window.
		/// </summary>
		public void addALElementRunningList(int iLeafIndex, ArrayList alListToAddTo)
		{
			int iGoodIndex = -1;
            // Refreshes alElementsRunning before it is packed.
            ladderWithFocus.getElementsRunning();
            for (int i = 0; i < alLadders.Count; i++)
		    {
			    Form2 myForm2 = (Form2)alLadders[i];
                // Windows are matched by title text, so the first window with the same Text is
                // used.
                if (string.Compare(myForm2.Text, ladderWithFocus.Text) == 0)
                {
				    iGoodIndex = i;
				    break;
			    }
		    }
			if (iGoodIndex > -1)
			{
                sendElements(ladderWithFocus.alElementsRunning, alListToAddTo, ladderWithFocus, iGoodIndex);
			}
		}

        /// <summary>
        /// Running elements are packed first, then watch elements under ladder index 255, which
        /// processReceivedReadData treats as the watch list. Nothing is queued when both lists are
        /// empty.
        /// </summary>
        public void sendAlElementRunningList(int iLeafIndex)
        {
            {
                ArrayList alListToAddTo = new ArrayList();
                addALElementRunningList(iLeafIndex, alListToAddTo);
                if (alElementsWatchList.Count > 0)
                {
                    sendElements(alElementsWatchList, alListToAddTo, ladderWithFocus, 255);
                }
                if (alListToAddTo.Count > 0)
                {
                    addMessageToStack(MessageCurrentType.status, alListToAddTo, false, false); //false because this needs to be at the lowest priority level
                }
            }
        }

        /// <summary>
        /// Acts only while bRuntimeAllowed is set. Turning debug mode on enables the step, unit and
        /// tag view controls; turning it off disables the step and tag view controls and returns to
        /// the name view.
        /// </summary>
        public void updateDebugImage()
        {
            if (bRuntimeAllowed)
            {
                if (bDebugMode)
                {                               
                    bnRuntimeDebug.Image = (System.Drawing.Image)Renrorio.Properties.Resources.runtimeDebugModeON;
                    bnRuntimeDebug.ToolTipText = "Debug Mode is ON";
                    bnRuntimeDebug.Text = "Debug Mode is ON";

                    // Hiding and showing the button makes the tool strip redraw it with the new
                    // image.
                    bnRuntimeDebug.Visible = false;
                    bnRuntimeDebug.Visible = true;

                    bnStepIn.Enabled = true;
                    bnStepOut.Enabled = true;
                    bnStepOver.Enabled = true;
                    bnLeaf.Enabled = true;
                    bnTagNameValue.Enabled = true;

                    // Each ladder keeps its iLeafHover if that leaf is still attached. Otherwise
                    // it is reset to the first attached leaf, or to -1 when no leaf is attached.
                    for (int i = 0; i < alLadders.Count; i++)
                    {
                        bool bFound = false;
                        int iTemp = -1;
                        Form2 myF2 = ((Form2)alLadders[i]);
                        for (int j = 0; j < myF2.myRuntimeInfo.alAttachedLeafs.Count; j++)
                        {
                            int iLeaf = (int)myF2.myRuntimeInfo.alAttachedLeafs[j];
                            if (iLeaf == myF2.myRuntimeInfo.iLeafHover)
                            {
                                bFound = true;
                            }
                            if (j == 0)
                            {
                                iTemp = iLeaf;
                            }
                        }
                        if (!bFound)
                        {
                            myF2.myRuntimeInfo.iLeafHover = iTemp;
                        }
                    }
                  
                }
                else
                {
                    bnRuntimeDebug.Image = (System.Drawing.Image)Renrorio.Properties.Resources.runtimeDebugModeOFF;
                    bnRuntimeDebug.ToolTipText = "Debug Mode is OFF";
                    bnRuntimeDebug.Text = "Debug Mode is OFF";

                    bnRuntimeDebug.Visible = false;
                    bnRuntimeDebug.Visible = true;

                    bnStepIn.Enabled = false;
                    bnStepOut.Enabled = false;
                    bnStepOver.Enabled = false;
                    bnTagNameValue.Enabled = false;

                    // Name view is forced together with its icon and text, so the disabled button
                    // and the view state stay in step.
                    myTagNameOrValue = tagNameOrValue.name;
                    bnTagNameValue.Image = (System.Drawing.Image)Renrorio.Properties.Resources.runtimeTagName;
                    bnTagNameValue.ToolTipText = "viewing Tag Names\r\nClick to view Values";
                    bnTagNameValue.Text = "viewing Tag Names\r\nClick to view Values";

                    bnTagNameValue.Visible = false;
                    bnTagNameValue.Visible = true;
                }
            }
        }

        public int getRungFirstIndex(Form2 F2in, int iRungToUse)
        {
            return -1;
        }

        /// <summary>
        /// Byte 9 (shifted by iArrayOffset) is the stack size. iStackSize + 1 four-byte entries
        /// follow from byte 10, each a big-endian rung and then an object. Example: size 1 reads
        /// entries at bytes 10-13 and 14-17. The loop stops at the first entry whose last byte lies
        /// past the end of the array.
        /// </summary>
        public void processReceivedReadCallStack(byte[] inputArray)
        {
            int iLeafIndex = getLeafIndexFromByteArray(inputArray);
            if (iLeafIndex < 0 || iLeafIndex >= alLeafs.Count || inputArray.Length <= 9 - iArrayOffset)
            {
                return;
            }
            int iStackSize = inputArray[9 - iArrayOffset];
            ((Leaf)alLeafs[iLeafIndex]).alCallStack = new ArrayList();
            for (int i = 0; i < iStackSize + 1; i++)
            {
                if (13 + i * 4 - iArrayOffset >= inputArray.Length)
                {
                    break;
                }
                CallStackItem tempCallStackItem = new CallStackItem();
                tempCallStackItem.iRung = (inputArray[10 + i * 4 - iArrayOffset] * 256 + inputArray[11 + i * 4 - iArrayOffset]);
                tempCallStackItem.iObject = (inputArray[12 + i * 4 - iArrayOffset] * 256 + inputArray[13 + i * 4 - iArrayOffset]);
                ((Leaf)alLeafs[iLeafIndex]).alCallStack.Add(tempCallStackItem);
            }
            // Passing false leaves the bnLeaf selection as it is while the grid is rebuilt.
            this.Invoke((MethodInvoker)delegate() { updateCallStackGrid(iLeafIndex, false); });
            this.Invoke((MethodInvoker)this.sendDebugList);
        }

        /// <summary>
        /// Rebuilds alElementsWatchList from column 0 of gridWatch, allowing every listed scalar
        /// type, no arrays and no new tags. Rows whose text does not validate against the ladder's
        /// local tags are left out, so list positions can differ from row numbers;
        /// updateWatchValues therefore matches by text.
        /// </summary>
        public void getAlElementsWatchList(Form2 inputF2)
        {
            alElementsWatchList.Clear();
            for (int i = 0; i < gridWatch.Rows.Count; i++)
            {
                if (gridWatch[0, i].Value != null)
                {
                    // EditedFormattedValue is used so a cell that is still being edited
                    // contributes its current text.
                    string stempType = gridWatch[0, i].EditedFormattedValue.ToString();
                    tagPickerData tempPickerData = new tagPickerData();
                    tempPickerData.vtElement.allowBit = true;
                    tempPickerData.vtElement.allowUI8 = true;
                    tempPickerData.vtElement.allowedDataCategories = ValidTypes.dataCategories.all;
                    tempPickerData.vtElement.allowFloat = true;
                    tempPickerData.vtElement.allowI16 = true;
                    tempPickerData.vtElement.allowI32 = true;
                    tempPickerData.vtElement.allowUI16 = true;
                    tempPickerData.vtElement.arraySetting = ValidTypes.arrayOptions.notAllowed;
                    tempPickerData.vtElement.allowNewTags = false;
                    if (ValidTypes.getAddressChangeValid(ref tempPickerData, stempType, inputF2.dictTagsSoftwareLocal, false, false))
                    {
                        Element myTempElement = Element.transferTagPickerDataToElement(tempPickerData);
                        myTempElement.dtAddress = Element.getDataTypeAddress(myTempElement, inputF2.dictTagsSoftwareLocal);
                        alElementsWatchList.Add(myTempElement);
                    }
                }
            }
        }

        private void sendDebugList()
        {
            sendDebugList(true);
        }
        private void sendDebugList(bool bPreventSendOneMessage)
        {
        }
        /// <summary>
        /// Packs element read requests for leaf inputF2.myRuntimeInfo.iLeafSelected. After
        /// setupSendHeader, each message holds command 16, iAlLadderIndex, the 16-bit index of its
        /// first element, an element count byte, the 16-bit base (running object plus iSubDataBase)
        /// and a byte set to half the number of bytes after it. Finished messages are appended to
        /// alPathsToSendOut.
        /// </summary>
        public void sendElements(ArrayList alElementsToSend, ArrayList alPathsToSendOut, Form2 inputF2, int iAlLadderIndex)
        {
            int iMatchCount = 0;
            int iTotalCount = 0;
            // An empty element list adds no messages.
            if (alElementsToSend.Count > 0)
            {
                ArrayList alPath = new ArrayList();
                int iIndexSubIndexSet = -1;
                int iIndexByteNumObjects = -1;
                SubWithTagKeys myKeys = inputF2.myRuntimeInfo.getSelectedSWTK(inputF2);
                int iSubDataBase = myKeys.iDebugRunningObject + myKeys.iSubDataBase;
                Dictionary <string, connectionProgramDetails> dict = myKeys.dict;
                bool bNewMessage = true;// start of a new message
                int iElementCountForMessage = 0;
                for (int i = 0; i < alElementsToSend.Count; i++)
                {
                    Element ele = (Element)alElementsToSend[i];
                    if (bNewMessage)
                    {
                        bNewMessage = false;
                        alPath = new ArrayList();
                        setupSendHeader(alPath, false, -1, inputF2.myRuntimeInfo.iLeafSelected, 0);
                        alPath.Add((byte)16);
                        byte a = (byte)0, b = (byte)0;
                        alPath.Add((byte)iAlLadderIndex);
                        // iTotalCount is the number of elements already packed, so each message
                        // starts where the previous one stopped.
                        seperateUI16IntoTwoBytes((ushort)iTotalCount, ref a, ref b);
                        alPath.Add(a);
                        alPath.Add(b);

                        iIndexByteNumObjects = alPath.Count;
                        alPath.Add((byte)0); //byte 9: index of byte number of objects - leave it as a 0, we'll increment it later
                        seperateUI16IntoTwoBytes((ushort)iSubDataBase, ref a, ref b);
                        alPath.Add(a);
                        alPath.Add(b);

                        iIndexSubIndexSet = alPath.Count;
                        alPath.Add((byte)0);
                    }
                    iElementCountForMessage++;
                    Solve.addTypeIndexMaskSingle(ref alPath, (Element)alElementsToSend[i], inputF2.dictTagsSoftwareLocal, dict, true, 0, true,
                        (false/*for checking if subroutine element has been created but is unconnected*/), false, inputF2.bIsProject || inputF2.bIsEmbeddedSub);

                    // The size check comes after an element is added, so a message can pass 240 by
                    // one element's bytes. The last element always closes its message. Example: a
                    // message at 238 bytes that gets 6 more closes at 244.
                    if (alPath.Count > 240 || i == alElementsToSend.Count - 1)
                    {
                        bNewMessage = true;
                        // Both placeholder bytes are written at close. Example: if 20 bytes follow
                        // the size byte, it is set to 10.
                        alPath[iIndexByteNumObjects] = (byte)iElementCountForMessage;
                        int iPortion = (alPath.Count - iIndexSubIndexSet - 1) / 2;
                        alPath[iIndexSubIndexSet] = (byte)iPortion;
                        alPathsToSendOut.Add(alPath);
                        iElementCountForMessage = 0;
                    }
                    iMatchCount++;
                    iTotalCount++;
                }
            }
        }

        /// <summary>
        /// Queues one message with command 0x40 for the leaf; leaves without an ioButton are
        /// skipped.
        /// </summary>
        private void sendReadErrorLogMessage(int iLeaf)
        {
            Leaf tempLeaf = (Leaf)alLeafs[iLeaf];
            if (tempLeaf.ioButton != null)
            {
                ArrayList alMainPath = new ArrayList();
                ArrayList alPath = new ArrayList();
                setupSendHeader(alPath, false, -1, tempLeaf.iIndex, 0);
                alPath.Add((byte)0x40);
                alMainPath.Add(alPath);
                addMessageToStack(MessageCurrentType.status, alMainPath, false, false);
            }
        }
        private int getLadderIndexFromRungIndex(int iRungIndex)
        {
            return -1;
        }

        /// <summary>
        /// Decodes a read-data reply. Byte 7 selects the target: 255 is the watch list, anything
        /// else an alLadders index. Bytes 10-11 are the first element's index, byte 12 the count,
        /// and values start at byte 13, each sized by its element's data type. Byte 7 is read
        /// without iArrayOffset; the others are shifted by it.
        /// </summary>
        public void processReceivedReadData(byte[] inputArray)
        {
            int iLeafIndex = getLeafIndexFromByteArray(inputArray);
            byte iLadderIndex = inputArray[7];
            int iStartElement = (ushort)(inputArray[10 - iArrayOffset] * 256 + inputArray[11 - iArrayOffset]);
            byte iNumElementsToFollow = inputArray[12 - iArrayOffset];
            Form2 currentF2 = null;
            if (iLadderIndex == 255)
            {
                // Values are packed back to back and big-endian: bit and ui8 take 1 byte, ui16 and
                // i16 take 2, and i32 and float take 4. Data types outside the switch take no
                // bytes.
                int iArrayLoc = 13;
                for (int i = 0; i < iNumElementsToFollow; i++)
                {
                    try
                    {
                        // Elements beyond the end of the watch list are skipped without moving
                        // iArrayLoc.
                        if (i + iStartElement < alElementsWatchList.Count)
                        {
                            Element myElement = (Element)alElementsWatchList[i + iStartElement];
                            dataTypes dt = Element.getDataTypeAddress(myElement, ladderWithFocus.dictTagsSoftwareLocal);
                            switch (dt)
                            {
                                case dataTypes._bit:
                                case dataTypes._ui8:
                                    myElement.val = inputArray[iArrayLoc - iArrayOffset];
                                    iArrayLoc += 1;
                                    break;
                                case dataTypes._ui16:
                                    myElement.val = (ushort)(inputArray[iArrayLoc - iArrayOffset] * 256 + inputArray[iArrayLoc + 1 - iArrayOffset]);
                                    iArrayLoc += 2;
                                    break;
                                case dataTypes._i16:
                                    myElement.val = (short)(inputArray[iArrayLoc - iArrayOffset] * 256 + inputArray[iArrayLoc + 1 - iArrayOffset]);
                                    iArrayLoc += 2;
                                    break;
                                case dataTypes._i32:
                                    // The four bytes are reversed for BitConverter, which reads in
                                    // the machine's byte order, little-endian on usual hardware.
                                    // Example: 00 00 01 2C gives 300.
                                    byte[] iarrayTemp = new byte[4];
                                    iarrayTemp[0] = inputArray[iArrayLoc + 3 - iArrayOffset];
                                    iarrayTemp[1] = inputArray[iArrayLoc + 2 - iArrayOffset];
                                    iarrayTemp[2] = inputArray[iArrayLoc + 1 - iArrayOffset];
                                    iarrayTemp[3] = inputArray[iArrayLoc - iArrayOffset];
                                    myElement.val = (int)BitConverter.ToInt32(iarrayTemp, 0);
                                    iArrayLoc += 4;
                                    break;
                                case dataTypes._float:
                                    byte[] farrayTemp = new byte[4];
                                    farrayTemp[0] = inputArray[iArrayLoc + 3 - iArrayOffset];
                                    farrayTemp[1] = inputArray[iArrayLoc + 2 - iArrayOffset];
                                    farrayTemp[2] = inputArray[iArrayLoc + 1 - iArrayOffset];
                                    farrayTemp[3] = inputArray[iArrayLoc - iArrayOffset];
                                    myElement.val = (float)BitConverter.ToSingle(farrayTemp, 0);
                                    iArrayLoc += 4;
                                    break;
                            }
                        }
                    }
                    catch
                    {
  
                    }
                }
                // The watch grid is updated on the UI thread.
                this.Invoke((MethodInvoker)this.updateWatchValues);
            }
            else
            {
                // An index beyond alLadders leaves currentF2 null, and the reply is dropped.
                if (alLadders.Count > iLadderIndex)
                {
                    currentF2 = (Form2)alLadders[iLadderIndex];
                }
                if (currentF2 != null)
                {
                    SubWithTagKeys myTagKeys = currentF2.myRuntimeInfo.getSelectedSWTK(currentF2);
                    {
                        // Values are applied only while the window still shows the leaf that
                        // replied.
                        if (currentF2.myRuntimeInfo.iLeafSelected == iLeafIndex)
                        {
                            int iArrayLoc = 13;
                            bool bFoundElement = false;
                            ArrayList asAddresses = new ArrayList();
                            for (int i = 0; i < iNumElementsToFollow; i++)
                            {
                                try
                                {
                                    // Elements beyond the window's running list are skipped, and
                                    // iArrayLoc is not advanced for them.
                                    if (i + iStartElement < currentF2.alElementsRunning.Count)
                                    {
                                        if (i + iStartElement < currentF2.alElementsRunning.Count)
                                        {
                                            {
                                                Element myElement = (Element)currentF2.alElementsRunning[i + iStartElement];
                                                asAddresses.Add(myElement.sAddress);
                                                dataTypes dt = Element.getDataTypeAddress((Element)currentF2.alElementsRunning[i + iStartElement], currentF2.dictTagsSoftwareLocal);
                                                switch (dt)
                                                {
                                                    case dataTypes._bit:
                                                    case dataTypes._ui8:
                                                        myElement.val = inputArray[iArrayLoc - iArrayOffset];
                                                        iArrayLoc += 1;
                                                        break;
                                                    case dataTypes._ui16:
                                                        myElement.val = (ushort)(inputArray[iArrayLoc - iArrayOffset] * 256 + inputArray[iArrayLoc + 1 - iArrayOffset]);
                                                        iArrayLoc += 2;
                                                        break;
                                                    case dataTypes._i16:
                                                        myElement.val = (short)(inputArray[iArrayLoc - iArrayOffset] * 256 + inputArray[iArrayLoc + 1 - iArrayOffset]);
                                                        iArrayLoc += 2;
                                                        break;
                                                    case dataTypes._i32:
                                                        byte[] iarrayTemp = new byte[4];
                                                        iarrayTemp[0] = inputArray[iArrayLoc + 3 - iArrayOffset];
                                                        iarrayTemp[1] = inputArray[iArrayLoc + 2 - iArrayOffset];
                                                        iarrayTemp[2] = inputArray[iArrayLoc + 1 - iArrayOffset];
                                                        iarrayTemp[3] = inputArray[iArrayLoc - iArrayOffset];
                                                        myElement.val = (int)BitConverter.ToInt32(iarrayTemp, 0);
                                                        iArrayLoc += 4;
                                                        break;
                                                    case dataTypes._float:
                                                        byte[] farrayTemp = new byte[4];
                                                        farrayTemp[0] = inputArray[iArrayLoc + 3 - iArrayOffset];
                                                        farrayTemp[1] = inputArray[iArrayLoc + 2 - iArrayOffset];
                                                        farrayTemp[2] = inputArray[iArrayLoc + 1 - iArrayOffset];
                                                        farrayTemp[3] = inputArray[iArrayLoc - iArrayOffset];
                                                        myElement.val = (float)BitConverter.ToSingle(farrayTemp, 0);
                                                        iArrayLoc += 4;
                                                        break;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {

                                }
                            }
                            // Repaints the window so the new values show.
                            currentF2.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills columns 1 and 2 of each watch row from the watch element whose display text equals
        /// the row's text. The row being edited is skipped so its typing is not overwritten. An
        /// empty row has both columns cleared, and text with no matching element gets a scope
        /// message.
        /// </summary>
        public void updateWatchValues()
        {
            DataGridViewCell current = gridWatch.CurrentCell;
            for (int i = 0; i < gridWatch.Rows.Count; i++)
            {
                bool bFound = false;
                if (current == null || i != current.RowIndex || (current.IsInEditMode == false))
                {
                    if (gridWatch[0, i].EditedFormattedValue != null)
                    {
                        string stempType = gridWatch[0, i].EditedFormattedValue.ToString();
                        for (int j = 0; j < alElementsWatchList.Count; j++)
                        {
                            Element tempElement = (Element)alElementsWatchList[j];
                            if (string.Compare(Element.getText(tempElement, false, ladderWithFocus.dictTagsSoftwareLocal), stempType) == 0)
                            {
                                // Float values are always shown in decimal, even in hex mode.
                                if (myTagDecOrHex == tagDecOrHex.hex && tempElement._dtAddress != dataTypes._float)
                                {
                                    gridWatch[1, i].Value = Element.getElementHexValAsString(tempElement.sAddress, tempElement.sIndex, alElementsWatchList, tagNameOrValue.value, Units.TimeUnits.none, ladderWithFocus.dictTagsSoftwareLocal);
                                }
                                else
                                {
                                    gridWatch[1, i].Value = tempElement.val.ToString();
                                }
                                // Column 2 gets the type name of the element's resolved data type.
                                gridWatch[2, i].Value = connection.getDataTypesString(Element.getDataTypeAddress(tempElement, ladderWithFocus.dictTagsSoftwareLocal)); // connecton class has handy functions
                                bFound = true;
                                break;
                            }
                        }
                        if (string.Compare(stempType, "") == 0)
                        {
                            gridWatch[1, i].Value = "";
                            gridWatch[2, i].Value = "";
                        }
                        else
                        {
                            if (bFound == false)
                            {
                                gridWatch[1, i].Value = "doesn't exist in current scope";
                                gridWatch[2, i].Value = "";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a call stack entry's global rung to a window and cell. It finds the linked sub
        /// whose inclusive range holds the rung, then matches a cell by iSortedIndex for flow
        /// charts or by 1-based iRung otherwise. Example: rung 52 in a sub starting at 50 looks for
        /// iSortedIndex 2 or iRung 3. On the first match it sets myCell and iAlLaddersIndex, taking
        /// the first window with the same Text, and returns.
        /// </summary>
        private void setCallStackItemDetails(Leaf currentLeaf, CallStackItem inputCallStackItem, bool bForRuntimeErrorsWarnings)
        {
            if (currentLeaf.ioButton != null)
            {
                if (string.Compare(currentLeaf.ioButton.sESub, "") != 0)
                {
                    ArrayList alSWTKs = ((ESub)dictESubs[currentLeaf.ioButton.sESub]).alSWTKs;
                    for (int i = 0; i < alSWTKs.Count; i++)
                    {
                        SubWithTagKeys tempSWTK = (SubWithTagKeys)alSWTKs[i];
                        for (int j = 0; j < tempSWTK.alLinkedSubs.Count; j++)
                        {
                            linkedSub tempLinkedSub = (linkedSub)tempSWTK.alLinkedSubs[j];
                            // Unless the call is for runtime errors and warnings, entries are
                            // resolved only while the leaf is halted at a break.
                            if (currentLeaf.iRungStoppedAt > -1 || bForRuntimeErrorsWarnings == true)
                            {
                                if (inputCallStackItem.iRung >= tempLinkedSub.iRungFirstIndex && inputCallStackItem.iRung <= tempLinkedSub.iRungLastIndex)
                                {
                                    for (int k = 0; k < tempLinkedSub.myF2.alCells.Count; k++)
                                    {
                                        cell aCell = (cell)tempLinkedSub.myF2.alCells[k];
                                        if (tempLinkedSub.myF2.myType == Form2.ProjectType.FlowChart)
                                        {
                                            if (aCell.iSortedIndex == inputCallStackItem.iRung - tempLinkedSub.iRungFirstIndex)
                                            {
                                                for (int l = 0; l < alLadders.Count; l++)
                                                {
                                                    Form2 tempF2 = (Form2)alLadders[l];
                                                    if (string.Compare(tempF2.Text, tempLinkedSub.myF2.Text) == 0)
                                                    {
                                                        inputCallStackItem.iAlLaddersIndex = l;
                                                        break;
                                                    }
                                                }
                                                inputCallStackItem.myCell = aCell;
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            if (aCell.iRung == inputCallStackItem.iRung - tempLinkedSub.iRungFirstIndex + 1)
                                            {
                                                for (int l = 0; l < alLadders.Count; l++)
                                                {
                                                    Form2 tempF2 = (Form2)alLadders[l];
                                                    if (string.Compare(tempF2.Text, tempLinkedSub.myF2.Text) == 0)
                                                    {
                                                        inputCallStackItem.iAlLaddersIndex = l;
                                                        break;
                                                    }
                                                }
                                                inputCallStackItem.myCell = aCell;
                                                return;
                                            }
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
        /// Rebuilds tableCallStack from the leaf's call stack, and only in debug mode. Entries that
        /// resolve to no window are left out of the table. The first entry, the current position,
        /// gets the break point icon and later entries get a blank image.
        /// </summary>
        public void updateCallStackGrid(int iLeafIndex, bool bUpdateBNLeaf)
        {
            if (bDebugMode)
            {
                if (bUpdateBNLeaf)
                {
                    changeBNLeafItem(iLeafIndex);
                    bnLeaf.Invalidate();
                }
                tableCallStack.Rows.Clear();
                for (int i = 0; i < ((Leaf)alLeafs[iLeafIndex]).alCallStack.Count; i++)
                {
                    CallStackItem tempCallStackItem = (CallStackItem)((Leaf)alLeafs[iLeafIndex]).alCallStack[i];
                    setCallStackItemDetails((Leaf)alLeafs[iLeafIndex], tempCallStackItem, false);
                    if (tempCallStackItem.iAlLaddersIndex > -1)
                    {
                        Form2 tempF2 = (Form2)alLadders[tempCallStackItem.iAlLaddersIndex];
                        DataRow tempDataRow = tableCallStack.NewRow();
                        tempDataRow["File"] = tempF2.Text;
                        // FileInfo only takes the file name out of the window's title for the
                        // short column.
                        FileInfo myFI = new FileInfo(tempF2.Text);
                        tempDataRow["FileAbbrev"] = myFI.Name;
                        tempDataRow["RungUnprocessed"] = tempCallStackItem.iRung;
                        // Ladder logic rows show the global rung number unchanged.
                        if (tempF2.myType == Form2.ProjectType.LadderLogic)
                        {
                            int iTempRung = tempCallStackItem.iRung;
                            tempDataRow["Rung"] = tempCallStackItem.iRung;
                        }
                        else
                        {
                            int iTempRung = tempCallStackItem.iRung;
                            cell current = tempCallStackItem.myCell;
                            {
                                // Row is offset by the window's input parameter cell height, and
                                // Column is text from colNumberToString of the column minus one;
                                // the raw values are stored beside them.
                                tempDataRow["Row"] = current.iRow + tempF2.iSubInputParameterCellsHigh;
                                tempDataRow["RowUnprocessed"] = current.iRow;
                                tempDataRow["Column"] = drawingMain.colNumberToString(current.iColumn - 1);
                                tempDataRow["ColumnUnprocessed"] = current.iColumn;
                                // Object is filled only when it is greater than zero.
                                if (tempCallStackItem.iObject > 0)
                                {
                                    tempDataRow["Object"] = tempCallStackItem.iObject;
                                }
                            }
                        }
                        if (i == 0)
                        {
                            try
                            {
                                tempDataRow["image"] = Renrorio.Properties.Resources.breakPointCurrentRungPosition;
                            }
                            catch { }
                        }
                        else
                        {
                            tempDataRow["image"] = Renrorio.Properties.Resources.blank;
                        }
                        tableCallStack.Rows.Add(tempDataRow);
                    }
                }
            }
        }
    }
}
