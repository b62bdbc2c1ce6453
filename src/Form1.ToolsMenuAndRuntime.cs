/*
 * Handlers for the main form's tool buttons, menus, printing, backups and runtime controls, most
 * of which turn a user action into device messages. Each network action builds an ArrayList
 * through message or a setup helper and hands it to addMessageToStack, sometimes with a message
 * type such as program, status or start_stop_reset. The tool buttons share bToolButtonDown and
 * iEventsSinceToolDown so a drag starts at most once per press, and updateTSB records which cell
 * type is being placed. Serial menu items write fixed byte frames straight to _serialPort,
 * bypassing the message stack.
 */
using System;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.IO.Ports;
using System.Timers;
namespace Renrorio
{
    public partial class Form1 : Form
    {
        public void addBootstrapData(int iStartCount, ArrayList alPathsToSendOut, byte byFakeDataOffset)
        {
        }

        /// <summary>
        /// Ending the press clears bToolButtonDown, so a later MouseLeave on any tool button no
        /// longer starts a drag.
        /// </summary>
        private void buttonContactNO_MouseUp(object sender, MouseEventArgs e)
        {
            bToolButtonDown = false;
        }

        /// <summary>
        /// Sizes the printed grid before pages are counted, so calculatePagesToPrint sees the new
        /// column and row counts.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // In landscape the paper's Height is the horizontal extent, so width and height swap
            // roles between the branches.
            if (printDocument1.PrinterSettings.DefaultPageSettings.Landscape)
            {
                // Usable width minus the row and rung label widths, divided by one scaled cell
                // width and truncated to whole cells. Example: Height 1100, row label 50, rung
                // label 30, cell width 40, fScale 0.5 gives (1100-50-30)/20 = 51 columns.
                iColumnsWide = (int)((printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height - ProgramSettings.iRowLabelWidth - ProgramSettings.getRungLabelWidth(ladderWithFocus.myType)) / (drawingMain.getCellWidth(ladderWithFocus.myType) * fScale));
                // Rows take the other paper dimension, less iSpaceAtBottomOfPage and the column
                // label height, divided by the scaled cell height and truncated.
                iRowsHigh = (int)((printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - iSpaceAtBottomOfPage - ProgramSettings.iColumnLabelHeight) / (drawingMain.getCellHeight(ladderWithFocus.myType) * fScale));
            }
            else
            {
                iColumnsWide = (int)((printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Width - ProgramSettings.iRowLabelWidth - ProgramSettings.getRungLabelWidth(ladderWithFocus.myType)) / (drawingMain.getCellWidth(ladderWithFocus.myType) * fScale));
                iRowsHigh = (int)((printDocument1.PrinterSettings.DefaultPageSettings.PaperSize.Height - iSpaceAtBottomOfPage - ProgramSettings.iColumnLabelHeight) / (drawingMain.getCellHeight(ladderWithFocus.myType) * fScale));
            }

            // The focused ladder's visible column count is set to the printable width so its
            // layout matches the page before page counting.
            ladderWithFocus.iVisiableColumns = iColumnsWide;
            ladderWithFocus.adjustNumOfVisiableColumns(true);

            calculatePagesToPrint();


            // A negative iPrinterSize leaves the paper kind alone; this assignment runs after the
            // sizes above were computed from the default page settings.
            if (iPrinterSize > -1)
            {
                printDocument1.DefaultPageSettings.PaperSize.RawKind = iPrinterSize;
            }
        }

        /// <summary>
        /// Writes a backup of every open ladder window beside its file, without touching the file
        /// itself.
        /// </summary>
        private void timerBackup_Tick(object sender, EventArgs e)
        {
            for (int x = 0; x < alLadders.Count; x++)
            {
                Form2 form2Get = (Form2)alLadders[x];                

                // The window title is treated as the file path; FileInfo resolves a relative title
                // against the current directory.
                FileInfo fiTest = new FileInfo(form2Get.Text);

                string myFileSpec = fiTest.FullName;
                // Appending a tilde gives the backup name, e.g. C:\proj\main.lad becomes
                // C:\proj\main.lad~, so each tick overwrites the same backup.
                myFileSpec += "~";
                save(myFileSpec, form2Get);

            }

        }

        private void setIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Set_IP myFormSet_IP = new Set_IP(this);
            // Cancelling leaves nothing queued and no flags changed.
            if (myFormSet_IP.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }

            ArrayList ar = new ArrayList();

            // The flag is raised before the message is queued.
            bBootloadProgramInProgress = true;

            // setIP is the field read here after the Set_IP dialog closes.
            MessageSetIPAddress(ar, setIP);

            addMessageToStack(MessageCurrentType.program, ar, false, false);

            progressBar.Visible = true;
            progressBar.Value = 0;
            // The progress maximum is the number of queued messages plus two extra steps.
            progressBar.Maximum = (ar.Count) + 2;

        }

        private void getToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ArrayList ar = new ArrayList();

            // Builds a single read request addressed to index 0 and queues it like a program
            // message.
            message(UDPMessageTypes.ReadIPAddress, ar, 0);

            addMessageToStack(MessageCurrentType.program, ar, false, false);


        }


        public void TagNameChange(string sFrom, string sTo)
        {
            ladderWithFocus.updateTagName(sFrom, sTo);

        }
        private void tsbModbus_Click(object sender, EventArgs e)
        {
            // Modbus configuration is allowed only when the focused ladder is the project or an
            // embedded subroutine; anything else gets a message box.
            if ((ladderWithFocus.bIsProject) || (ladderWithFocus.bIsEmbeddedSub))
            {
                // The dialog receives the project's local software tag dictionary, not the focused
                // ladder's own tags.
                Modbus myModbusForm = new Modbus(ladderProject.dictTagsSoftwareLocal, ipModule, this);
                myModbusForm.ShowDialog();
            }
            else
            {
                MessageBox.Show("You must have the Main Program or an Embedded Subroutine selected before configuring Modbus");
            }

        }



        /// <summary>
        /// Writes a fixed five-byte frame directly to the serial port; it throws if _serialPort is
        /// not open.
        /// </summary>
        private void modMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {

            byte[] byArray = new byte[5];

            byArray[0] = 2;
            byArray[1] = 0;
            byArray[2] = 0;

            byArray[3] = 0;
            byArray[4] = 16;

            _serialPort.Write(byArray, 0, byArray.Length);

        }

        /// <summary>
        /// Like the other serial menu item, sends a fixed five-byte frame straight to the open
        /// serial port.
        /// </summary>
        private void readIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] byArray = new byte[5];

            byArray[0] = 4;

            byArray[1] = 0;
            byArray[2] = 0;
            byArray[3] = 0;
            byArray[4] = 6;

            _serialPort.Write(byArray, 0, byArray.Length);

        }

        private void buttonTimerCompare_MouseUp(object sender, MouseEventArgs e)
        {
            bToolButtonDown = false;
        }

        /// <summary>
        /// Pressing a tool button clears the current selection, then passes its cell type to
        /// updateTSB for placement.
        /// </summary>
        private void buttonTimerCompare_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.TimerCompare);
        }

        /// <summary>
        /// Leaving the button while it is still pressed starts a drag and drop; the count check
        /// lets only the first leave per press start one.
        /// </summary>
        private void buttonTimerCompare_MouseLeave(object sender, EventArgs e)
        {
            // The drag payload is a bare object carrying no data of its own.
            object buttonTimerObj = new object();

            if ((bToolButtonDown) && (iEventsSinceToolDown == 0))
            {
                iEventsSinceToolDown++;
                DoDragDrop(buttonTimerObj, (DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll));
            }

        }

        private void buttonTurnOnOff_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coil);
        }

        private void buttonTurnOnOff_MouseUp(object sender, MouseEventArgs e)
        {
            bToolButtonDown = false;
        }

        /// <summary>
        /// Same once-per-press drag rule as the other tool buttons, for the coil tool.
        /// </summary>
        private void buttonTurnOnOff_MouseLeave(object sender, EventArgs e)
        {
            object buttonTurnOnOffObj = new object();

            if ((bToolButtonDown) && (iEventsSinceToolDown == 0))
            {
                iEventsSinceToolDown++;
                DoDragDrop(buttonTurnOnOffObj, (DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll));
            }
        }
        
        private void buttonWireRouter_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.wireRouter);
        }

        /// <summary>
        /// Drag start for the wire router tool, guarded by the shared press state.
        /// </summary>
        private void buttonWireRouter_MouseLeave(object sender, EventArgs e)
        {
            object buttonWireRouterObj = new object();

            if ((bToolButtonDown) && (iEventsSinceToolDown == 0))
            {
                iEventsSinceToolDown++;
                DoDragDrop(buttonWireRouterObj, (DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll));
            }

        }

        private void buttonWireRouter_MouseUp(object sender, MouseEventArgs e)
        {
            bToolButtonDown = false;

        }

        private void buttonComment_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.flowComment);
        }

        /// <summary>
        /// Drag start for the comment tool, guarded by the shared press state.
        /// </summary>
        private void buttonComment_MouseLeave(object sender, EventArgs e)
        {
            object buttonCommentObj = new object();

            if ((bToolButtonDown) && (iEventsSinceToolDown == 0))
            {
                iEventsSinceToolDown++;
                DoDragDrop(buttonCommentObj, (DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll));
            }
        }

        private void buttonComment_MouseUp_1(object sender, MouseEventArgs e)
        {
            bToolButtonDown = false;


        }

        private void bnStepIn_EnabledChanged(object sender, EventArgs e)
        {

        }

        private void oneToolStripMenuItem_Paint(object sender, PaintEventArgs e)
        {

        }

        private void bnRuntimePlay_ButtonClick(object sender, EventArgs e)
        {
            RuntimePlay();

        }
        /// <summary>
        /// Queues start messages for the device and each checked leaf in the Play drop-down.
        /// bStartJustPushed is set and iNacCount is reset first.
        /// </summary>
        private void RuntimePlay()
        {
            bStartJustPushed = true;
            iNacCount = 0;

            ArrayList ar = new ArrayList();


            // When the Program button is disabled, a start for index 0 is built and queued at
            // once, before the per-leaf messages.
            if (!bnProgram.Enabled)
            {

                message(UDPMessageTypes.start, ar, 0);
                addMessageToStack(MessageCurrentType.start_stop_reset, ar, false, false);
            }

            for (int x = 0; x < bnRuntimePlay.DropDownItems.Count; x++)
            {
                ToolStripMenuItem myMenuItem = (ToolStripMenuItem)bnRuntimePlay.DropDownItems[x];
                if (myMenuItem.Checked == true)
                {
                    // Each drop-down item's Name holds its index into alLeafs; a non-numeric name
                    // makes int.Parse throw.
                    int iIndex = int.Parse(myMenuItem.Name);

                    Leaf myLeaf = (Leaf)alLeafs[iIndex];

                    if (myLeaf.ioButton != null)
                    {
                        // The leaf's button names an embedded subroutine; a name missing from
                        // dictESubs throws KeyNotFoundException.
                        ArrayList alRuntimes = dictESubs[myLeaf.ioButton.sESub].alSWTKs;


                        // Only subroutines with at least one entry in alSWTKs get a start message;
                        // empty ones are skipped.
                        if (alRuntimes.Count > 0)
                        {
                            message(UDPMessageTypes.start, ar, iIndex);
                        }
                    }
                }
            }
            // The same list ar that may already have been queued above is passed again, now
            // holding the per-leaf starts as well.
            addMessageToStack(MessageCurrentType.start_stop_reset, ar, false, false);
        }

        private void buttonWire_VisibleChanged(object sender, EventArgs e)
        {

        }

        private void toolStrip3_Resize(object sender, EventArgs e)
        {

        }

        private void bnRuntimeStop_ButtonClick(object sender, EventArgs e)
        {

            RuntimeStop();

        }

        /// <summary>
        /// Same selection rule as RuntimePlay, but no device-wide message is sent. The current
        /// message type is cleared and bStartJustPushed reset first.
        /// </summary>
        private void RuntimeStop()
        {

            myMessages.myCurrentType = MessageCurrentType.none;

            bStartJustPushed = false;
            ArrayList ar = new ArrayList();

            for (int x = 0; x < bnRuntimeStop.DropDownItems.Count; x++)
            {
                ToolStripMenuItem myMenuItem = (ToolStripMenuItem)bnRuntimeStop.DropDownItems[x];
                if (myMenuItem.Checked == true)
                {
                    int iIndex = int.Parse(myMenuItem.Name);

                    Leaf myLeaf = (Leaf)alLeafs[iIndex];

                    if (myLeaf.ioButton != null)
                    {
                        ArrayList alRuntimes = dictESubs[myLeaf.ioButton.sESub].alSWTKs;

                        if (alRuntimes.Count > 0)
                        {
                            message(UDPMessageTypes.stop, ar, iIndex);
                        }
                    }
                }
            }

            // An empty ar is still passed when no checked leaf qualifies.
            addMessageToStack(MessageCurrentType.start_stop_reset, ar, false, false);
        }


        private void bnRuntimeRestart_ButtonClick(object sender, EventArgs e)
        {
            RuntimeRestart();
        }

        /// <summary>
        /// Sends restart to each checked leaf whose subroutine has entries in alSWTKs, using the
        /// same index-in-Name rule as play and stop.
        /// </summary>
        private void RuntimeRestart()
        {
            bStartJustPushed = false;
            ArrayList ar = new ArrayList();

            for (int x = 0; x < bnRuntimeRestart.DropDownItems.Count; x++)
            {
                ToolStripMenuItem myMenuItem = (ToolStripMenuItem)bnRuntimeRestart.DropDownItems[x];
                if (myMenuItem.Checked == true)
                {
                    int iIndex = int.Parse(myMenuItem.Name);

                    Leaf myLeaf = (Leaf)alLeafs[iIndex];

                    if (myLeaf.ioButton != null)
                    {
                        ArrayList alRuntimes = dictESubs[myLeaf.ioButton.sESub].alSWTKs;

                        if (alRuntimes.Count > 0)
                        {
                            message(UDPMessageTypes.restart, ar, iIndex);
                        }
                    }
                }
            }

            addMessageToStack(MessageCurrentType.start_stop_reset, ar, false, false);
        }
        /// <summary>
        /// Draws the button face as the icon of the selected leaf.
        /// </summary>
        private void bnLeaf_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            SolidBrush myBrush = new SolidBrush(toolStrip2.BackColor);
            // Background fill first, so the leaf drawing goes over a clean rectangle in the
            // toolstrip colour.
            e.Graphics.FillRectangle(myBrush, 0, 0, bnLeaf.Height + 3, bnLeaf.Height - 3);

            for (int x = 0; x < bnLeaf.DropDownItems.Count; x++)
            {
                ToolStripMenuItem myMenuItem = (ToolStripMenuItem)bnLeaf.DropDownItems[x];
                if (myMenuItem.Checked == true)
                {
                    int iIndex = int.Parse(myMenuItem.Name);

                    Leaf myLeaf = (Leaf)alLeafs[iIndex];

                    // The fixed numbers set the drawing size and position for the button. The
                    // argument !(bnLeaf.Enabled) is the only one that changes with the button's
                    // state.
                    myLeaf.draw(e.Graphics, false, false, false, false, false, false, 1,
                        23, 1.04f, 8, 4, true, -1, !(bnLeaf.Enabled), -1);

                    // Only the first checked item is drawn.
                    break;
                }
            }

            // The brush is released by hand because it is created on every paint.
            myBrush.Dispose();

        }

        private void gridWatch_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

            updateWatchData();
        }

        private void gridWatch_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report -1 for row or column and are ignored.
            if ((e.RowIndex > -1) && (e.ColumnIndex > -1))
            {
                DataGridViewCell changedCell = gridWatch[e.ColumnIndex, e.RowIndex];

                if (changedCell.Value != null)
                {
                    // A cell holding a plain object shows its type name as text; that text is
                    // replaced with an empty string. The assignment fires this event again, but
                    // the empty value no longer matches.
                    if (string.Compare(changedCell.Value.ToString(), "System.Object") == 0)
                    {
                        gridWatch[e.ColumnIndex, e.RowIndex].Value = "";
                    }
                }
            }
        }


        /// <summary>
        /// Builds status requests for the focused ladder's watch list and queues them. Nothing is
        /// queued when there is no focused ladder or no element to send.
        /// </summary>
        public void updateWatchData()
        {
            if (ladderWithFocus != null)
            {
                ArrayList ar = new ArrayList();

                MethodInvoker itemGetter = delegate
                {
                    getAlElementsWatchList(ladderWithFocus);
                };
                // The watch list is collected through Invoke, so it runs on the form's thread even
                // when this method is called from another thread. Invoke blocks until the list is
                // ready.
                this.Invoke(itemGetter);

                if (alElementsWatchList.Count > 0)
                {
                    // sendElements fills ar from alElementsWatchList.
                    sendElements(alElementsWatchList, ar, ladderWithFocus, 255);
                }


                if (ar.Count > 0)
                {
                    addMessageToStack(MessageCurrentType.status, ar, false, false);
                }
            }
        }

        /// <summary>
        /// Another fixed five-byte frame written directly to the serial port.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            byte[] byArray = new byte[5];

            byArray[0] = 6;

            byArray[1] = 0;
            byArray[2] = 8;
            byArray[3] = 2;
            byArray[4] = 88;

            _serialPort.Write(byArray, 0, byArray.Length);
        }


        private void statusStrip1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dataGridView1_DoubleClick(object sender, EventArgs e)
        {
            // Runs through Invoke so the error grid is handled on the UI thread; the final true is
            // passed on to ErrorWarningsDoubleClick.
            this.Invoke((MethodInvoker)delegate
            {
                ErrorWarningsDoubleClick(gridRuntimeErrorsWarnings, dtRuntimeErrorsWarnings, true);
            });
        }

        private void bnRuntimeErrors_Click(object sender, EventArgs e)
        {
            // The button works as a toggle; the list is rebuilt after the checked state changes,
            // so updateRuntimeErrors sees the new filter.
            bnRuntimeErrors.Checked = !bnRuntimeErrors.Checked;

            this.Invoke((MethodInvoker)delegate
            {
                updateRuntimeErrors();
            });

        }

        private void bnRuntimeWarnings_Click(object sender, EventArgs e)
        {

            bnRuntimeWarnings.Checked = !bnRuntimeWarnings.Checked;

            this.Invoke((MethodInvoker)delegate
            {
                updateRuntimeErrors();
            });

        }

        private void buttonMotionIn_Click(object sender, EventArgs e)
        {

            deselectAll();
            updateTSB(cell.types.motionIn);
        }

        private void buttonMotionOut_Click(object sender, EventArgs e)
        {

            deselectAll();
            updateTSB(cell.types.motionOut);

        }

        private void menuStrip1_ItemAdded(object sender, ToolStripItemEventArgs e)
        {

        }

        private void bnTagNameValue_EnabledChanged(object sender, EventArgs e)
        {
            // Runs only when the button becomes disabled while the view is in value mode; then
            // bnTagNameValueChange is called.
            if ((bnTagNameValue.Enabled == false) && (myTagNameOrValue == tagNameOrValue.value))
            {

                bnTagNameValueChange();
            }


        }

        private void vBuilderWebsiteToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            System.Diagnostics.Process.Start("http://vbuilder.example/");

        }


        private void buttonPWM_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.PWM);
        }

        private void buttonPWM_Click(object sender, EventArgs e)
        {

        }

        private void buttonSerialComm_MouseDown(object sender, MouseEventArgs e)
        {

            deselectAll();
            updateTSB(cell.types.coilSerialComm);

        }

        private void buttonSerialComm_MouseLeave(object sender, EventArgs e)
        {
            object buttonSerialCommObj = new object();

            if ((bToolButtonDown) && (iEventsSinceToolDown == 0))
            {
                iEventsSinceToolDown++;
                DoDragDrop(buttonSerialCommObj, (DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll));
            }
        }

        private void buttonSerialComm_MouseUp(object sender, MouseEventArgs e)
        {
            bToolButtonDown = false;
        }

        private void realTimeClockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new dialog and new event subscriptions are created on each click, so handlers do
            // not pile up on one instance.
            myRTC = new Real_Time_Clock();

            myRTC.eventGetRTC += new delegateGetRTC(myRTC_eventGetRTC);
            myRTC.eventSetRTC += new delegateSetRTC(myRTC_eventSetRTC);

            myRTC.ShowDialog();
        }

        /// <summary>
        /// Sends a set-clock request carrying the dialog's time as four bytes.
        /// </summary>
        void myRTC_eventSetRTC(uint timeInSeconds)
        {
            ArrayList ar = new ArrayList();

            // The four bytes appended below go in most significant first; casting to byte keeps
            // the low eight bits of each shift. Example: 0x12345678 gives 0x12, 0x34, 0x56, 0x78.
            message(UDPMessageTypes.setRTC, ar, 0, 0, getRoutingUInt16(0), 0);

            ((ArrayList)ar[0]).Add((byte)(timeInSeconds / 0x1000000));
            ((ArrayList)ar[0]).Add((byte)(timeInSeconds / 0x10000));
            ((ArrayList)ar[0]).Add((byte)(timeInSeconds / 0x100));
            ((ArrayList)ar[0]).Add((byte)timeInSeconds);


            // The message timer is enabled and one message is sent right away, so the request goes
            // out without waiting for a tick.
            timerMessage.Enabled = true;
            addMessageToStack(MessageCurrentType.status, ar, false, false);
            sendOneDataMessage();
        }

        void myRTC_eventGetRTC()
        {
            ArrayList ar = new ArrayList();

            // A get-clock request without payload, sent with the same immediate-send steps as set.
            message(UDPMessageTypes.getRTC, ar, 0, 0, getRoutingUInt16(0), 0);

            timerMessage.Enabled = true;
            addMessageToStack(MessageCurrentType.status, ar, false, false);
            sendOneDataMessage();
        }



        private void buttonDataLog_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.coilDataLog);
        }

        private void calibrateThermocouplesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click builds a new calibration dialog; the hardware scan event reuses the
            // auto-setup handler.
            myCalibration = new Calibration();

            myCalibration.eventCalibrationScanHardware += new delegateCalibrationScanHardware(setupHardwareIO1_eventAutoSetup);
            myCalibration.eventSendCalibrationMessage += new delegateSendCalibrationMessage(myCalibration_eventSendCalibrationMessage);

            myCalibration.parentF1 = this;
            // The error count is cleared before calibration starts.
            iErrorCount = 0;

            myCalibration.ShowDialog();
        }

        /// <summary>
        /// Packs one calibration request by hand, following the structure in the comment below, and
        /// queues it.
        /// </summary>
        void myCalibration_eventSendCalibrationMessage(ushort ui16CheckboxeValues, float fValue, bool bIsSecondPoint)
        {


            /* from vBuilder_UDP_Directives.h
             * 
             * typedef struct UDP_Calibration_Message
            {
                uint16_t length;
                uint8_t flags;
                uint8_t destination[7];
                uint8_t source[7];
                uint8_t vBuilderCommand;
                uint8_t checkboxes1;
                uint8_t checkboxes2;
                uint8_t value1;
                uint8_t value2;
                uint8_t value3;
                uint8_t value4;
                uint8_t secondPointNotFirst;

            } udpCalibrationMessage;
             * */

            ArrayList ar = new ArrayList();

            // setupSendHeader fills the leading fields of the structure before the command byte is
            // added.
            setupSendHeader(ar);

            ar.Add((byte)202);

            Byte byL1 = 0;
            Byte byL2 = 0;
            Byte byL3 = 0;
            Byte byL4 = 0;

            // The checkbox word is split into byL1 and byL4; byL4 is then reused for the float
            // below.
            seperateUI16IntoTwoBytes(ui16CheckboxeValues, ref byL1, ref byL4);

            ar.Add(byL1);
            ar.Add(byL4);

            // The same four locals are overwritten with the float's bytes, in the order
            // seperateFloatIntoFourBytes returns them.
            seperateFloatIntoFourBytes(fValue, ref byL1, ref byL2, ref byL3, ref byL4);


            ar.Add(byL1);
            ar.Add(byL2);
            ar.Add(byL3);
            ar.Add(byL4);

            // The last byte is 1 for the second calibration point and 0 for the first.
            if (bIsSecondPoint)
            {
                ar.Add((byte)1);
            }
            else
            {
                ar.Add((byte)0);
            }

            ArrayList arParent=new ArrayList();

            // addMessageToStack takes a list of messages, so the single flat message is wrapped in
            // an outer list, the same shape message() produces.
            arParent.Add(ar);

            addMessageToStack(MessageCurrentType.status, arParent, false, true);



        }
        private void buttonFall_Click(object sender, EventArgs e)
        {

        }

        private void sendProgramToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing bProgramToPLC before programPressed routes the same programming path to a
            // file.
            bProgramToPLC = false;
            programPressed();
        }

        private void buttonMotionIn_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.motionIn);
        }

        private void buttonMotionOut_MouseDown(object sender, MouseEventArgs e)
        {
            deselectAll();
            updateTSB(cell.types.motionOut);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {

            // myCOMForm must already exist; a closed form is disposed, so a new one is made and
            // its refresh event subscribed.
            if (!myCOMForm.IsDisposed)
            {
                // Show with this as owner keeps the window above the main form without blocking
                // it.
                myCOMForm.Show(this);
            }
            else
            {
                myCOMForm = new COM_Form(this);
                myCOMForm.eventUpdateComs += new delegateRefreshComs(myCOMForm_eventUpdateComs);

                myCOMForm.Show(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
