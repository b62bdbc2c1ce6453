/*
 * Queues outgoing frames in five typed stacks in myMessages, sends them one at a time over the
 * serial port, and moves through a stack as replies arrive. sendOneDataMessage picks the active
 * stack, patches two header bytes, writes the frame, sets bWaitingForResponse and starts
 * timerMessage. processReceivedData clears that flag, counts the reply against the frame last
 * sent, passes the reply to a decoder chosen by its type byte, then calls sendOneDataMessage
 * again, so each reply triggers the next send. Decoders read fixed byte offsets, and several queue
 * their own follow-up request, forming chains such as the module-tree scan. Header and routing
 * helpers build the frames these chains send.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Data;
using System.Management;
using Renrorio.Properties;

namespace Renrorio
{
    public partial class Form1 : Form
    {
        #region send message and callbacks

        /// <summary>
        /// Base timeout in milliseconds loaded into timerMessage after each write. readLog,
        /// writeSubroutine and readGenerateCodeStatus frames get five times this value (2500 ms at
        /// the default 500); every other frame gets it unchanged.
        /// </summary>
        private int iCommandTimeOut = 500;

        /// <summary>
        /// Sends at most one frame per call and does nothing while a reply is still awaited or a
        /// bootload is running. Within a stack, the next frame to send is the one at the index
        /// equal to the count of that stack's received list. For example, with four frames in
        /// alProgram and two in alProgramRec, frame 2 goes out next. processReceivedData grows the
        /// received list, so the pair of methods steps through a stack one frame per reply.
        /// </summary>
        public void sendOneDataMessage()
        {
            // Breadcrumb of the last step reached. It is overwritten with "sent Message" only
            // after a successful write.
            sLastThing = "tried to sendMessage";

            //if the time fo the time outs have passed, and we can send another message, pop one off the stack
            if (!bWaitingForResponse && !bBootloadProgramInProgress)
            {
                // Starts empty, so if no stack yields a frame the Count check below skips sending
                // and progressText is cleared instead.
                ArrayList myArrayList = new ArrayList();


                // When no stack is active, the first non-empty stack is chosen in the order
                // program, breakpoint, run_debug, start_stop_reset, status, and its first frame is
                // taken. Setting myCurrentType pins later calls to that stack until
                // processReceivedData resets it to none.
                switch (myMessages.myCurrentType)
                {
                case MessageCurrentType.none:
                    if (myMessages.alProgram.Count > 0)
                    {
                        myMessages.myCurrentType = MessageCurrentType.program;
                        myArrayList = (ArrayList)myMessages.alProgram[0];
                    }
                    else if (myMessages.alBreakpont.Count > 0)
                    {
                        myMessages.myCurrentType = MessageCurrentType.breakpoint;
                        myArrayList = (ArrayList)myMessages.alBreakpont[0];
                    }
                    else if (myMessages.alRunDebug.Count > 0)
                    {
                        myMessages.myCurrentType = MessageCurrentType.run_debug;
                        myArrayList = (ArrayList)myMessages.alRunDebug[0];
                    }
                    else if (myMessages.alStartStopReset.Count > 0)
                    {
                        myMessages.myCurrentType = MessageCurrentType.start_stop_reset;
                        myArrayList = (ArrayList)myMessages.alStartStopReset[0];
                    }
                    else if (myMessages.alStatus.Count > 0)
                    {
                        myMessages.myCurrentType = MessageCurrentType.status;
                        myArrayList = (ArrayList)myMessages.alStatus[0];
                    }
                    break;
                // Also switches the status texts to programming mode. The index stays in range
                // because processReceivedData clears both lists as soon as the received count
                // reaches the stack count.
                case MessageCurrentType.program:
                    progressText.Text = "Programming";
                    progressRunningText.Text = "";
                    progressRunning.Visible = false;
                    myArrayList = (ArrayList)myMessages.alProgram[myMessages.alProgramRec.Count];
                    break;
                case MessageCurrentType.breakpoint:
                    myArrayList = (ArrayList)myMessages.alBreakpont[myMessages.alBreakpontRec.Count];
                    break;
                case MessageCurrentType.run_debug:
                    myArrayList = (ArrayList)myMessages.alRunDebug[myMessages.alRunDebugRec.Count];
                    break;
                case MessageCurrentType.start_stop_reset:
                    myArrayList = (ArrayList)myMessages.alStartStopReset[myMessages.alStartStopResetRec.Count];
                    break;
                // The status stack checks the bound explicitly. When every frame is answered, it
                // resets the stack and returns to none; this call then sends nothing, and the next
                // call chooses a stack again by priority.
                case MessageCurrentType.status:
                    if (myMessages.alStatusRec.Count < myMessages.alStatus.Count)
                    {
                        myArrayList = (ArrayList)myMessages.alStatus[myMessages.alStatusRec.Count];
                    }
                    else
                    {
                        myMessages.alStatus.Clear();
                        myMessages.alStatusRec.Clear();
                        myMessages.myCurrentType = MessageCurrentType.none;
                    }
                    break;
                }

                // Only a non-empty frame is sent; the method returns right after the send attempt.
                if (myArrayList.Count > 0)
                {
                    byte iMSB = 0;
                    byte iLSB = 0;
                    // The whole frame length goes through seperateUI16IntoTwoBytes. The iLSB
                    // output is written into the length slot that setupSendHeader left as zero, at
                    // position 6 less iArrayOffset. The slot before it, the respond-to index, is
                    // written as 0 on every send.
                    seperateUI16IntoTwoBytes((UInt16)myArrayList.Count, ref iMSB, ref iLSB);
                    byte byFrameIndexToRespondTo = 0;
                    byFrameIndexToRespondTo = 0;
                    myArrayList[5-iArrayOffset] = Convert.ToByte(byFrameIndexToRespondTo);
                    myArrayList[6-iArrayOffset] = Convert.ToByte(iLSB);

                    // Write needs a byte[]. Each ArrayList element must be a boxed byte, because
                    // unboxing with (byte) throws InvalidCastException for any other boxed type,
                    // such as an int added without a cast. That exception would occur before the
                    // try block and reach the caller.
                    byte[] byteData = new byte[myArrayList.Count];
                    for (int i = 0; i < myArrayList.Count; i++)
                    {
                        byteData[i] = (byte)myArrayList[i];
                    }

                    // The loop body runs exactly once. A completed pass sets the counter to 3, and
                    // a caught exception raises it from 0 to 1; either way the condition "< 1"
                    // then fails. iWarningDisplayed counts these passes.
                    int iWarningAttemptCounter = 0;
                    iWarningDisplayed = 0;
                    while (iWarningAttemptCounter < 1)
                    {
                        iWarningDisplayed++;
                        try
                        {
                            // Frames are written only while the USB status item is shown or a
                            // bootload is active. Otherwise the pass ends without writing, and
                            // bWaitingForResponse stays false, so the same frame is picked again
                            // on the next call.
                            if (toolStripUSB.Visible || bBootloadProgramInProgress)
                            {

                                // A closed port resets iCommNum to -1 and calls checkConns before
                                // the write. If the port is still closed, SerialPort.Write throws
                                // InvalidOperationException, which the catch below absorbs.
                                if (!_serialPort.IsOpen)
                                {
                                    iCommNum = -1;
                                    checkConns("");
                                }

                                if ((byteData.Length >= 2) && byteData[5] == 0xF1 && byteData[6] == 0x03)
                                {
                                    iStepRequestsSinceLastStepCompleted++;
                                }

                                // In single-step mode the message timer is stopped, and a modal
                                // OK/Cancel box blocks before every write. Cancel only turns
                                // single stepping off; the current frame is still sent.
                                if (cbSingleStep.Checked)
                                {
                                    sDisabledMessageTimer = "1";
                                    timerMessage.Enabled = false;
                                    DialogResult dr = MessageBox.Show("press ok to send message, or cancel to stop single stepping", "", MessageBoxButtons.OKCancel);
                                    if (dr == DialogResult.Cancel)
                                    {
                                        cbSingleStep.Checked = false;
                                    }
                                }
                                // The frame is mirrored to the data view only when errors or
                                // single stepping are being shown, and only if that view exists.
                                usbOutputSendDataToDataView(byteData);

                                if (byteData[5] == (byte)MessageType.writeRung)
                                {
                                    iRungMessageCount++;
                                }

                                int iMessageType = byteData[5];

                                // Synchronous write of the whole frame. Byte 5 is read as the
                                // message type here because non-rung headers from setupSendHeader
                                // are five bytes long, and callers append the type directly after
                                // them.
                                _serialPort.Write(byteData, 0, byteData.Length);
                                // A non-zero retry counter in myMessages makes the send time of
                                // day be logged in alErrorTimes.
                                if (myMessages.iRetryAttempt > 0)
                                {
                                    alErrorTimes.Add(DateTime.Now.TimeOfDay);
                                }
                                
                                iSendCount++;
                                sLastThing = "sent Message";
                                // alRecentSent keeps the same ArrayList object held in the stack,
                                // while recentSent keeps the byte copy that was actually written.
                                alRecentSent = myArrayList;
                                // This flag blocks further sends in this method until
                                // processReceivedData clears it on a reply.
                                bWaitingForResponse = true;

                                // The three listed frame types get a five-times timeout; the other
                                // frames get the base timeout, because the counter is still 0 at
                                // this point.
                                if ((byte)alRecentSent[5] == (byte)MessageType.readLog
                                    || (byte)alRecentSent[5] == (byte)MessageType.writeSubroutine
                                    || (byte)alRecentSent[5] == (byte)MessageType.readGenerateCodeStatus)
                                {
                                    timerMessage.Interval = iCommandTimeOut * 5;
                                }
                                else if (iWarningAttemptCounter > 2)
                                {
                                    timerMessage.Interval = iCommandTimeOut * 4;
                                }
                                else
                                {
                                    timerMessage.Interval = iCommandTimeOut;
                                }
                                timerMessage.Start();
                                int debug = iStepRequestsSinceLastStepCompleted;
                                iSentSinceRec++;
                                int iSentSinceRec1 = iSentSinceRec;
                                recentSent = byteData;
                                tsStatusMessage.Text = "";
                            }
                            // Ends the loop after a completed pass, whether or not a write
                            // happened.
                            iWarningAttemptCounter = 3;

                        }
                        catch (Exception excc)
                        {
                            // The exception text and time are kept in sCatchMessage, and the frame
                            // is not rewritten in this call. If Write threw, bWaitingForResponse
                            // was never set, so a later call picks the same frame again.
                            sCatchMessage = excc.Message + ", time = " + DateTime.Now.ToString();
                            iWarningAttemptCounter++;
                        }

                    }
                    return;
                }
                // Reached only when no frame was selected, because a send attempt returns above.
                progressText.Text = "";
            }
        }


        /// <summary>
        /// Completes an asynchronous socket send. Any exception from EndSend is discarded.
        /// </summary>
        private void OnSend(IAsyncResult ar)
        {
            try
            {
                clientSocket.EndSend(ar);
            }
            catch
            { }
        }


        /// <summary>
        /// Runs on a thread-pool thread when an asynchronous read on ClientStream finishes, and
        /// fills the shared byteData field. Only replies whose first byte equals readOneTag are
        /// processed. Both the progress update and the decoding go through Invoke, which runs them
        /// on the UI thread and waits for them to finish. The buffer is then zeroed and the next
        /// BeginRead is armed, so each callback schedules the one after it; errors at either step
        /// are swallowed.
        /// </summary>
        private void OnReceive(IAsyncResult ar)
        {
            try
            {
                ClientStream.EndRead(ar);
                int responseData = byteData[0];

                if (responseData == (byte)MessageType.readOneTag)
                {
                    myMessages.iRetryAttempt = 0;
                    this.Invoke(new MethodInvoker(progressBarIncrement));

                    MethodInvoker m = null;
                    if (m == null)
                    {
                        // The lambda reads the byteData field when Invoke runs it, which is before
                        // the zeroing loop below.
                        m = () => processReceivedData(byteData);
                    }
                    this.Invoke(m);
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception)
            {
            }


            // Clearing after the synchronous Invoke means the decoders have already used the data.
            // Leftover bytes from a longer earlier reply cannot appear in a shorter later one.
            for (int i = 0; i < byteData.Count(); i++)
            {
                byteData[i] = 0;
            }
            try
            {
                ClientStream.BeginRead(byteData, 0, byteData.Length, new AsyncCallback(OnReceive), null);
            }
            catch
            {

            }
        }

        private void makeProgressBarInvisiable()
        {
            progressBar.Visible = false;
        }

        /// <summary>
        /// Only a program transfer shows the bar. Its maximum is the number of frames in the stack,
        /// and its value is the number answered; for example, 10 of 40 shows a quarter. The bar
        /// hides once both are equal. Maximum is set before Value because a Value above Maximum
        /// throws ArgumentOutOfRangeException; alProgramRec never outgrows alProgram, so the order
        /// holds.
        /// </summary>
        private void progressBarIncrement()
        {
            switch (myMessages.myCurrentType)
            {
                case MessageCurrentType.program:
                    progressBar.Visible = true;
                    progressBar.Style = ProgressBarStyle.Continuous;
                    progressBar.Maximum = myMessages.alProgram.Count;
                    progressBar.Value = myMessages.alProgramRec.Count;
                    if (progressBar.Value == progressBar.Maximum)
                    {
                        progressBar.Visible = false;
                    }
                    break;

                default:
                    progressBar.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Modules are numbered like a binary heap: node i has parent (i - 1) / 2, odd numbers are
        /// left children and even numbers right. For module 5, the first pass puts 0 in nibble 0
        /// and moves to 2, the second puts 1 in nibble 1 and stops at 0, giving 0x0010. Two padding
        /// shifts then make 0x10FF, with the first branch in the top nibble. Four nibbles cover
        /// modules up to four levels down, which is numbers 0 to 30.
        /// </summary>
        public static ushort getRoutingUInt16(int iModuleNumber)
        {
            //one nibble per branch from the controller down (0 left, 1 right), unused nibbles 0xF: 0 -> 0xFFFF, 1 -> 0x0FFF, 5 -> 0x10FF
            ushort uiRouting = 0;
            int iDepth = 0;
            for (int i = iModuleNumber; i > 0; i = (i - 1) / 2)
            {
                uiRouting |= (ushort)((i % 2 == 0 ? 1 : 0) << (4 * iDepth));
                iDepth++;
            }
            for (int i = iDepth; i < 4; i++)
            {
                uiRouting = (ushort)((uiRouting << 4) | 0xF);
            }
            return uiRouting;
        }

        /// <summary>
        /// Appends three bytes: byFrameStart, then the routing value's MSB and LSB outputs.
        /// getLeafIndexFromByteArray later reads bytes 1 and 2 as high * 256 + low.
        /// </summary>
        public void addRoutingBytes(int iModuleNumber, ArrayList alToSend)
        {
            byte byMSB = 0;
            byte byLSB = 0;
            seperateUI16IntoTwoBytes(getRoutingUInt16(iModuleNumber), ref byMSB, ref byLSB);
            alToSend.Add(byFrameStart);
            alToSend.Add(byMSB);
            alToSend.Add(byLSB);
        }

        /// <summary>
        /// Builds the header. Bytes 0 to 2 are the start byte and routing, and bytes 3 and 4 are
        /// placeholders that sendOneDataMessage overwrites. Non-rung callers append their message
        /// type as byte 5. A rung header continues with writeRung, the sub number (two bytes), a
        /// zero word-count byte the caller sets, and the words already sent (two bytes), which
        /// makes 11 bytes. With usb true, the default mySubnumber of -1 becomes 0xFFFF through the
        /// unchecked ushort cast.
        /// </summary>
        public void setupSendHeader(ArrayList alToSend, bool usb = false, int mySubnumber = -1, int iModuleNumberForRouting = 0, ushort uiNumUi16Sent = 0)
        {
            byte byMSB = 0;
            byte byLSB = 0;
            addRoutingBytes(iModuleNumberForRouting, alToSend);
            alToSend.Add((byte)0); //frame index to respond to, set by sendOneDataMessage
            alToSend.Add((byte)0); //frame length, set by sendOneDataMessage
            if (usb)
            {
                //a rung: type, rung number, words in this frame (set by the caller), words of the rung already sent
                alToSend.Add((byte)MessageType.writeRung);
                seperateUI16IntoTwoBytes((ushort)mySubnumber, ref byMSB, ref byLSB);
                alToSend.Add(byMSB);
                alToSend.Add(byLSB);
                alToSend.Add((byte)0);
                seperateUI16IntoTwoBytes(uiNumUi16Sent, ref byMSB, ref byLSB);
                alToSend.Add(byMSB);
                alToSend.Add(byLSB);
            }
        }

        /// <summary>
        /// Queues a set-breakpoint request that carries the leaf's breakpoint list and its index.
        /// </summary>
        public void breakPointMessageSetup(ArrayList alPathsToSendOut, Leaf inputLeaf)
        {
            messageBreakpoint(BreakpointMessageType.set, inputLeaf.alBreakpoints, alPathsToSendOut, inputLeaf.iIndex);
        }

        /// <summary>
        /// Any reply that arrives while a send is pending counts as the answer to the current
        /// stack's next frame, whatever the reply's type. A reply with nothing pending is still
        /// decoded but advances no stack.
        /// </summary>
        public void processReceivedData(byte[] inputArray)
        {
            //a reply answers the message last sent: count it received, and finish its stack when all are answered
            if (bWaitingForResponse)
            {
                bWaitingForResponse = false;
                iSentSinceRec = 0;
                ArrayList alSent = null;
                ArrayList alRec = null;
                // A current type with no case here, such as none, leaves alSent null, so the reply
                // is decoded without being counted.
                switch (myMessages.myCurrentType)
                {
                    case MessageCurrentType.program:
                        alSent = myMessages.alProgram;
                        alRec = myMessages.alProgramRec;
                        break;
                    case MessageCurrentType.breakpoint:
                        alSent = myMessages.alBreakpont;
                        alRec = myMessages.alBreakpontRec;
                        break;
                    case MessageCurrentType.run_debug:
                        alSent = myMessages.alRunDebug;
                        alRec = myMessages.alRunDebugRec;
                        break;
                    case MessageCurrentType.start_stop_reset:
                        alSent = myMessages.alStartStopReset;
                        alRec = myMessages.alStartStopResetRec;
                        break;
                    case MessageCurrentType.status:
                        alSent = myMessages.alStatus;
                        alRec = myMessages.alStatusRec;
                        break;
                }
                if (alSent != null)
                {
                    // Keeps the received count from passing the stack count. For example, with
                    // three status frames, the third reply brings the count to 3, and both lists
                    // are cleared.
                    if (alRec.Count < alSent.Count)
                    {
                        alRec.Add(alSent[alRec.Count]);
                    }
                    if (alRec.Count >= alSent.Count)
                    {
                        alSent.Clear();
                        alRec.Clear();
                        // Returning to none lets sendOneDataMessage choose the next stack by
                        // priority.
                        myMessages.myCurrentType = MessageCurrentType.none;
                    }
                }
            }

            // The decoder is chosen by the byte at iFrameTypeIndex, and unknown types are ignored.
            // A scanIODefInfoMessage reply only decrements the counter that
            // processReadModuleDefinition raised once for each of these requests it queued.
            switch (inputArray[iFrameTypeIndex])
            {
                case (byte)MessageType.readStatus:
                    processReceivedReadStatus(inputArray);
                    break;
                case (byte)MessageType.readCallStack:
                    processReceivedReadCallStack(inputArray);
                    break;
                case (byte)MessageType.readData:
                    processReceivedReadData(inputArray);
                    break;
                case (byte)MessageType.readErrorLog:
                    processReadErrorLog(inputArray);
                    break;
                case (byte)MessageType.readModuleDefinition:
                    processReadModuleDefinition(inputArray);
                    break;
                case (byte)MessageType.getRTC:
                    processReadRTC(inputArray);
                    break;
                case (byte)MessageType.readModuleGeneralDef:
                    processReadModuleGeneralDef(inputArray);
                    break;
                case (byte)MessageType.readPortDef:
                    processReadModulePortDef(inputArray);
                    break;
                case (byte)MessageType.readSubDef:
                    processReceivedReadSubTagDef(inputArray);
                    break;
                case (byte)MessageType.readTagname:
                    processReceivedReadTagname(inputArray);
                    break;
                case (byte)MessageType.PACControl:
                    processReceivedPACControl(inputArray);
                    break;
                case (byte)MessageType.scanIODefInfoMessage:
                    iLeafWaitingForF7--;
                    break;
            }

            // Every reply ends with a send attempt. Requests queued by the decoders above become
            // candidates for this call.
            sendOneDataMessage();
        }

        private void usbOutputSendDataToDataView(byte[] byteDataOut)
        {
            if ((cbShowErrors.Checked || cbSingleStep.Checked) && myDataView != null)
            {
                myDataView.TXData(byteDataOut);
            }
        }

        /// <summary>
        /// UDP events arrive off the UI thread. BeginInvoke posts the handler to the UI thread
        /// without waiting, unlike the Invoke in OnReceive.
        /// </summary>
        private void myUDPTools_dataReceivedEvent(byte[] byteDataIn)
        {
            this.BeginInvoke(new SetTextDeleg(si_DataReceivedEventArgs), new object[] { byteDataIn });
        }

        /// <summary>
        /// Posts the outgoing bytes to the data view on the UI thread, without blocking the event's
        /// thread.
        /// </summary>
        private void myUDPTools_dataSentEvent(byte[] byteDataOut)
        {
            this.BeginInvoke(new SetTextDeleg(usbOutputSendDataToDataView), new object[] { byteDataOut });
        }

        /// <summary>
        /// The frame is a five-byte header, the readSubDef type and iSubroutineQuantity in two
        /// bytes, routed to the given module. It is wrapped in a one-element list because
        /// addMessageToStack takes a list of frames.
        /// </summary>
        public void SendReadSubTagDefMessage(int iModuleNumberForRouting)
        {
            ArrayList myArrayList = new ArrayList();

            byte myMsgType = 0;
            setupSendHeader(myArrayList, usb: false, mySubnumber: -1, iModuleNumberForRouting: iModuleNumberForRouting);
            myMsgType = (byte)MessageType.readSubDef;
            myArrayList.Add(myMsgType);//MessageType

            byte iMSB = 0;
            byte iLSB = 0;
            seperateUI16IntoTwoBytes(iSubroutineQuantity, ref iMSB, ref iLSB);
            myArrayList.Add(iMSB);
            myArrayList.Add(iLSB);

            ArrayList myParent = new ArrayList();
            myParent.Add(myArrayList);
            addMessageToStack(MessageCurrentType.readTagnames, myParent, false, true);
        }
        /// <summary>
        /// Same shape as the subroutine request, but it carries iTagNumberCount and is always
        /// routed to module 0.
        /// </summary>
        public void SendReadTagnameMessage()
        {
            ArrayList myArrayList = new ArrayList();

            byte myMsgType = 0;
            setupSendHeader(myArrayList, usb: false, mySubnumber: -1, iModuleNumberForRouting: 0);
            myMsgType = (byte)MessageType.readTagname;
            myArrayList.Add(myMsgType);//MessageType

            byte iMSB = 0;
            byte iLSB = 0;
            seperateUI16IntoTwoBytes(iTagNumberCount, ref iMSB, ref iLSB);
            myArrayList.Add(iMSB);
            myArrayList.Add(iLSB);

            ArrayList myParent = new ArrayList();
            myParent.Add(myArrayList);
            addMessageToStack(MessageCurrentType.readTagnames, myParent, false, true);
        }

        /// <summary>
        /// Part of a request chain. A reply whose bytes 30 and 31 (less iArrayOffset) are both 0xFF
        /// ends the subroutine walk and starts the tag-name walk. Any other reply raises
        /// iSubroutineQuantity and asks again with the new count, so one request goes out per
        /// subroutine until the end marker. The name occupies 20 bytes starting at byte 10 less
        /// iArrayOffset.
        /// </summary>
        public void processReceivedReadSubTagDef(byte[] inputArray)
        {
            if ((inputArray[30-iArrayOffset] == 0xff) && inputArray[31-iArrayOffset] == 0xff)
            {
                SendReadTagnameMessage();
                return;
            }
            else
            {
                iSubroutineQuantity++;
                char[] cSubName = new char[20];
                for (int i = 0; i < 20; i++)
                {
                    cSubName[i] = (char)(inputArray[10 + i - iArrayOffset]);
                }
                string sTitle = new string(cSubName);
                sTitle = sTitle.Trim();

                SendReadSubTagDefMessage(0);
            }
        }

        /// <summary>
        /// The target leaf comes from routing bytes 1 and 2. The incoming frame is compared with
        /// the copy stored on the leaf over the copy's full length, so inputArray must be at least
        /// that long. The copy is then replaced, and the error list is rebuilt only when something
        /// differed. The result is true on every path.
        /// </summary>
        public bool processReadErrorLog(byte[] inputArray)
        {
            int iLeafIndex = getLeafIndexFromByteArray(inputArray);

            if (alLeafs.Count > 0)
            {
                bool thereIsDifference = false;
                //compare the received log against the stored log
                for (int i = 0; i < ((Leaf)alLeafs[iLeafIndex] as Leaf).byArrayLastReadErrorLog.Count(); i++)
                {
                    if (((Leaf)alLeafs[iLeafIndex] as Leaf).byArrayLastReadErrorLog[i] != inputArray[i])
                    {
                        thereIsDifference = true;
                        break;
                    }
                }

                //then store the log as the new stored log
                for (int i = 0; i < ((Leaf)alLeafs[iLeafIndex] as Leaf).byArrayLastReadErrorLog.Count(); i++)
                {
                    ((Leaf)alLeafs[iLeafIndex] as Leaf).byArrayLastReadErrorLog[i] = (byte)(inputArray[i] & 0xFF);
                }

                //if there are new entries then update them
                if (thereIsDifference)
                {
                    ((Leaf)alLeafs[iLeafIndex] as Leaf).alRuntimeErrors.Clear();
                    // Byte 7 holds the error count and byte 8 the warning count. The entries
                    // follow from byte 9, five bytes each: rung (two bytes, high first), object
                    // (two bytes) and error code.
                    int iStackSize = inputArray[7];
                    int iWarnngSstackSize = inputArray[8];
                    dtRuntimeErrorsWarnings.Rows.Clear();
                    // Worked offsets for entry 1: rung from bytes 14 and 15, object from 16 and
                    // 17, code at 18. A code outside 1 to 8 leaves myError as runtimeError's
                    // constructor set it.
                    for (int i = 0; i < iStackSize + iWarnngSstackSize; i++)
                    {
                        runtimeError iRuntimeError = new runtimeError();
                        iRuntimeError.myCallStackItem.iRung = (UInt16)((inputArray[9 + (i * 5)] * 256) + inputArray[10 + (i * 5)]);
                        iRuntimeError.myCallStackItem.iObject = (UInt16)((inputArray[11 + (i * 5)] * 256) + inputArray[12 + (i * 5)]);
                        byte byErrorCode = inputArray[13 + (i * 5)];
                        switch (byErrorCode)
                        {
                            case (byte)1:
                                iRuntimeError.myError = runtimeError.runtimeErrors.OVERFLOW;
                                break;
                            case (byte)2:
                                iRuntimeError.myError = runtimeError.runtimeErrors.UNDERFLOW;
                                break;
                            case (byte)3:
                                iRuntimeError.myError = runtimeError.runtimeErrors.DIVIDE_BY_0;
                                break;
                            case (byte)4:
                                iRuntimeError.myError = runtimeError.runtimeErrors.RANGE_ERROR;
                                break;
                            case (byte)5:
                                iRuntimeError.myError = runtimeError.runtimeErrors.INDEX_ERROR;
                                break;
                            case (byte)6:
                                iRuntimeError.myError = runtimeError.runtimeErrors.PBR_INDEX_ERROR;
                                break;
                            case (byte)7:
                                iRuntimeError.myError = runtimeError.runtimeErrors.RESOURCE_OFLOW;
                                break;
                            case (byte)8:
                                iRuntimeError.myError = runtimeError.runtimeErrors.ExcessiveLogicProcessingTime;
                                break;
                        }

                        setCallStackItemDetails((Leaf)alLeafs[iLeafIndex], iRuntimeError.myCallStackItem, bForRuntimeErrorsWarnings: true);
                        (alLeafs[iLeafIndex] as Leaf).alRuntimeErrors.Add(iRuntimeError);
                        // Each call rebuilds the whole table from every leaf, so after the last
                        // entry the table holds the errors of all leaves.
                        updateRuntimeErrors();
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the error and warning table from every leaf's stored runtime errors and updates
        /// the two filter button captions, for example "2 Errors" and "1 Warnings". Both counts
        /// include every entry, but a row is added only for the kinds whose button is checked.
        /// </summary>
        public void updateRuntimeErrors()
        {
            dtRuntimeErrorsWarnings.Clear();
            int iErrors = 0;
            int iWarnings = 0;
            for (int j = 0; j < alLeafs.Count; j++)
            {
                Leaf myLeaf = (Leaf)alLeafs[j];
                for (int k = 0; k < myLeaf.alRuntimeErrors.Count; k++)
                {
                    runtimeError iRuntimeError = (runtimeError)myLeaf.alRuntimeErrors[k];
                    bool bIsWarning = false;
                    // Only overflow and underflow count as warnings; every other code counts as an
                    // error.
                    if (iRuntimeError.myError == runtimeError.runtimeErrors.OVERFLOW
                        || iRuntimeError.myError == runtimeError.runtimeErrors.UNDERFLOW)
                    {
                        bIsWarning = true;
                        iWarnings++;
                    }
                    else
                    {
                        iErrors++;
                    }
                    //finds real row for errors and adds errors to dataview for component error display form
                    if ((bIsWarning && bnRuntimeWarnings.Checked)
                        || (!bIsWarning && bnRuntimeErrors.Checked))
                    {
                        CallStackItem iCallStackItem = iRuntimeError.myCallStackItem;
                        // Entries whose call-stack item has no ladder index (-1) are counted but
                        // get no row.
                        if (iCallStackItem.iAlLaddersIndex > -1)//otherSub
                        {
                            Form2 iLadder = (Form2)alLadders[iCallStackItem.iAlLaddersIndex];
                            DataRow dr1 = dtRuntimeErrorsWarnings.NewRow();
                            string sError = Renrorio.runtimeError.getRuntimeErrorsText(iRuntimeError.myError);
                            dr1["Description"] = sError;
                            // The File column shows only the file name taken from the ladder
                            // window's Text.
                            FileInfo fi = new System.IO.FileInfo(iLadder.Text);
                            dr1["File"] = fi.Name;
                            dr1["RealRow"] =
                                Renrorio.Form2.getRealRow(iCallStackItem.myCell.iRung, iCallStackItem.myCell.iRow,
                                iLadder.alRowsInRungs,
                                iLadder.alComments,
                                iLadder.iSubInputParameterCellsHigh
                                );
                            dr1["Row"] = iCallStackItem.myCell.iRow;
                            dr1["Rung"] = iCallStackItem.myCell.iRung;
                            dr1["Column"] = iCallStackItem.myCell.iColumn;
                            // The column number is passed as column - 1, so column 1 is converted
                            // from 0.
                            dr1["ColumnAlpha"] = (drawingMain.colNumberToString(iCallStackItem.myCell.iColumn - 1));
                            dr1["leafNumber"] = j;
                            Image iImage = Properties.Resources.stopSmallBMP;
                            if (bIsWarning)
                            {
                                iImage = Properties.Resources.yeildSmallBMP;
                            }
                            dr1["Symbol"] = iImage;
                            dr1["ModuleImage"] = getModuleImage(myLeaf);
                            dr1["Object"] = iCallStackItem.iObject;
                            // An object of 0 leaves ObjectDisplayed unset, so that cell stays
                            // empty.
                            if (iCallStackItem.iObject > 0)
                            {
                                dr1["ObjectDisplayed"] = iCallStackItem.iObject.ToString();
                            }
                            dtRuntimeErrorsWarnings.Rows.Add(dr1);
                        }
                    }
                }
            }
            bnRuntimeErrors.Text = iErrors.ToString() + " Errors";
            bnRuntimeWarnings.Text = iWarnings.ToString() + " Warnings";
        }

        /// <summary>
        /// Renders the leaf into a new 22 by 22 bitmap for the table's ModuleImage column. The
        /// Graphics object is disposed here, and the bitmap belongs to the caller.
        /// </summary>
        private Image getModuleImage(Leaf inputLeaf)
        {
            System.Drawing.Image iImage = new System.Drawing.Bitmap(22, 22);
            System.Drawing.Graphics iGraphics = System.Drawing.Graphics.FromImage(iImage);
            iGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            inputLeaf.draw(iGraphics, false, false, false, false, false, false, 1, 17, .8f, 1, 3, true, iTextShiftY: -2, bLabelDisabled: false, iRowsHigh: -1);
            iGraphics.Save();
            iGraphics.Dispose();
            return iImage;
        }

        /// <summary>
        /// Decodes the reply only when byte 6 equals 6; any other value shows an error box, yet
        /// true is still returned. Bytes 7 to 10 form the seconds value, high byte first: 00 01 00
        /// 00 gives 65536. The value reaches the clock form only while that form is shown.
        /// </summary>
        public bool processReadRTC(byte[] inputArray)
        {
            bool bLoadSuccessfull = true;

            if (inputArray[6] == 6)
            {
                uint seconds = (uint)(inputArray[7] * 16777216) + (uint)(inputArray[8] * 65536) + (uint)(inputArray[9] * 256) + (uint)(inputArray[10]);
                if ((myRTC != null) && (myRTC.Visible))
                {
                    myRTC.convertSecondsIntoDateTime(seconds);
                }
            }
            else
            {
                MessageBox.Show("The Read RTC message returned an error");
            }

            return bLoadSuccessfull;
        }

        /// <summary>
        /// Handles one step of the hardware scan. It decodes the reply for the leaf at
        /// iTreeButtonsNewScanItem, stores the resulting button on that leaf in alLeafsNewScan and
        /// marks the leaf traversed. It then queues a request for the next leaf still to visit, or,
        /// once none remain, hands the scanned tree to whichever consumer is waiting.
        /// </summary>
        public bool processReadModuleDefinition(byte[] inputArray)
        {
            bool bLoadSuccessfull = true;

            if (inputArray[6] == 6)
            {
                // Bytes 1 and 2 give the replying module's routing value. A destination of 0xFFFF
                // is replaced by it, unless the routing value is also 0xFFFF.
                ushort component = (ushort)(inputArray[1] * 256 + inputArray[2]);
                ushort destination = (ushort)(inputArray[7] * 256 + inputArray[8]);
                if ((destination == 0xFFFF) && (component != 0xFFFF))
                {
                    destination = component;
                }

                ushort iUid = 0;
                ushort iSuid = 0;
                ushort iFuid = 0;
                string sName = "";
                ushort iPosition = 0;
                ushort iHardwareVer = 0;
                ushort iSWVer = 0;
                ushort iCNG = 0;
                ushort iFamily = 0;
                byte iPorts = 0;
                ArrayList alModel = new ArrayList();
                ushort iModelModel = (ushort)(inputArray[9] * 256 + inputArray[10]);
                ushort iModelModel2 = 0;
                bool bHardIdentifiersUsed = false;

                // A 0xEEAA marker at bytes 9 and 10 selects the layout of fixed identifier fields
                // at bytes 11 to 26. Any other value selects the layout with a name and a port
                // list.
                if (iModelModel == 0xEEAA)
                {
                    bHardIdentifiersUsed = true;
                    iModelModel2 = (ushort)(inputArray[11] * 256 + inputArray[12]);
                    iUid = (ushort)(inputArray[13] * 256 + inputArray[14]);
                    iSuid = (ushort)(inputArray[15] * 256 + inputArray[16]);
                    iFuid = (ushort)(inputArray[17] * 256 + inputArray[18]);
                    iCNG = (ushort)(inputArray[19] * 256 + inputArray[20]);
                    iFamily = (ushort)(inputArray[21] * 256 + inputArray[22]);
                    iHardwareVer = (ushort)(inputArray[23] * 256 + inputArray[24]);
                    iSWVer = (ushort)(inputArray[25] * 256 + inputArray[26]);
                }
                else
                {
                    iUid = (ushort)(inputArray[11] * 256 + inputArray[12]);
                    iSuid = (ushort)(inputArray[13] * 256 + inputArray[14]);
                    iFuid = (ushort)(inputArray[15] * 256 + inputArray[16]);
                    //for name length
                    char[] cTitle = new char[24];
                    // The name is read from bytes 17 to 40 and stops early at an 0xFF byte.
                    // Unfilled characters stay '\0' because a new char array starts zeroed.
                    for (int i = 17; i < 24 + 17; i++)
                    {
                        if (inputArray[i] == 0xff) { break; }
                        cTitle[i - 17] = (char)inputArray[i];
                    }
                    sName = new string(cTitle);
                    iPorts = inputArray[41];
                    // The port count sits at byte 41, and each port model takes two bytes from
                    // byte 42; three ports read bytes 42 to 47.
                    for (int i = 0; i < iPorts; i++)
                    {
                        ushort iPortModel = (ushort)(inputArray[42 + (i * 2)] * 256 + inputArray[43 + (i * 2)]);
                        port myNewPort = port.assignData(iPortModel);
                        alModel.Add(myNewPort);
                    }
                }
                // A model of 0xFFFF builds no button, but the leaf is still marked traversed
                // below, so the scan moves past it.
                if (iModelModel != 0xFFFF)
                {
                    // The lookups below index alLeafs at the scan position, so an empty list is
                    // first replaced by a blank tree.
                    if (alLeafs.Count == 0)
                    {
                        alLeafs = setupHardwareIO.createBlankTree();
                    }

                    setupHardwareIOButton iSetupButton = new setupHardwareIOButton();
                    if (bHardIdentifiersUsed)
                    {
                        iSetupButton = setupHardwareIOButton.ReadModuleDefinitionFromDetails(
                            iModelModel2,
                            iUid,
                            iSuid,
                            iFuid,
                            iTreeButtonsNewScanItem == 0,
                            iCNG,
                            iFamily,
                            iHardwareVer,
                            iSWVer,
                            ((Leaf)alLeafs[iTreeButtonsNewScanItem]).ioButton
                            );
                    }
                    else
                    {
                        iSetupButton = setupHardwareIOButton.ReadModuleDefinition(iModelModel, iUid, iSuid, iFuid,
                            sName, iPorts, alModel, iTreeButtonsNewScanItem == 0, ((Leaf)alLeafs[iTreeButtonsNewScanItem]).ioButton, detail: iPosition);
                    }
                    // An org_Code of 0xfffff queues another readModuleDefinition request for the
                    // same scan position and returns before the leaf is marked traversed, so the
                    // scan stays on this leaf.
                    if (iSetupButton.org_Code == 0xfffff)
                    {
                        ArrayList myArrayList = new ArrayList();
                        message(UDPMessageTypes.readModuleDefinition, myArrayList, destination, 0, 0xFFFF, iTreeButtonsNewScanItem);
                        addMessageToStack(MessageCurrentType.status, myArrayList, false, false);

                        return bLoadSuccessfull;
                    }
                    ((Leaf)alLeafsNewScan[iTreeButtonsNewScanItem]).ioButton = iSetupButton;
                    ((Leaf)alLeafsNewScan[iTreeButtonsNewScanItem]).Traversed = true;
                    // A module with two expansions marks both child branches to be visited. Leaves
                    // that are never marked are skipped by the search below.
                    if ((iSetupButton.Expansions == 2) && (((Leaf)alLeafsNewScan[iTreeButtonsNewScanItem]).BranchLeft != null))
                    {
                        ((Leaf)alLeafsNewScan[iTreeButtonsNewScanItem]).BranchLeft.ShouldTraverse = true;
                        ((Leaf)alLeafsNewScan[iTreeButtonsNewScanItem]).BranchRight.ShouldTraverse = true;
                    }
                }
                ((Leaf)alLeafsNewScan[iTreeButtonsNewScanItem]).Traversed = true;
                // Only the first unvisited leaf in list order is requested, one per reply, with
                // its list index doubling as its heap number for routing. For example, if leaf 0
                // has two expansions, its reply queues leaf 1. If leaf 1 has none, leaf 1's reply
                // queues leaf 2. When no marked leaf is left unvisited, the scan is complete.
                bool allTraversed = true;
                for (int jj = 0; jj < alLeafsNewScan.Count; jj++)
                {
                    Leaf tempLeaf = (Leaf)alLeafsNewScan[jj];

                    if (!tempLeaf.Traversed && tempLeaf.ShouldTraverse)
                    {
                        allTraversed = false;
                        ushort height = 0xffff;
                        int depthDown = tempLeaf.depth;
                        Leaf stepLeaf = tempLeaf;
                        while (depthDown > 1)
                        {
                            depthDown--;
                            height = (ushort)(height >> 4);
                            if (!tempLeaf.IsLeftBranch)
                            {
                                height = (ushort)((int)height | 0x1000);
                            }
                            if (depthDown > 1)
                            {
                                stepLeaf = stepLeaf.BranchParent;
                            }
                        }

                        iTreeButtonsNewScanItem = jj;

                        ArrayList myArrayList = new ArrayList();
                        message(UDPMessageTypes.readModuleDefinition, myArrayList, 0, 0,
                            getRoutingUInt16(jj), 0
                            );
                        addMessageToStack(MessageCurrentType.status, myArrayList, false, false);
                        break;
                    }
                }

                // The finished scan goes to the first match among the shown setup form, the shown
                // bootloader, the shown calibration form, the program-load flag and the
                // pre-program flag.
                if (allTraversed)
                {
                    if ((mySetupHardware != null) && (mySetupHardware.Visible))
                    {
                        // Before replacing the setup form's tree, each leaf's embedSub and
                        // Destination are copied from the setup form's leaf at the same index, so
                        // those settings survive the rescan.
                        for (int ii = 0; ii < alLeafsNewScan.Count; ii++)
                        {
                            Leaf leafA = (Leaf)alLeafsNewScan[ii];
                            if (mySetupHardware.alLeafs.Count > ii)
                            {
                                Leaf leafB = (Leaf)mySetupHardware.alLeafs[ii];
                                if (leafA != null && leafB != null)
                                {
                                    leafA.embedSub = leafB.embedSub;
                                    leafA.Destination = leafB.Destination.ToString();
                                }
                            }
                        }

                        mySetupHardware.setLeafsFromSource(alLeafsNewScan, true);
                    }
                    else if ((myBootloader != null) && (myBootloader.Visible))
                    {
                        myBootloader.alLeafs = alLeafsNewScan;
                        myBootloader.adjustVisiableCBs();
                    }
                    else if ((myCalibration != null) && (myCalibration.Visible))
                    {
                        myCalibration.alLeafs = alLeafsNewScan;
                        myCalibration.adjustVisiableCBs();
                    }
                    else if (bProgramLoadHardwareScan)
                    {
                        // The flag is cleared first, so the check runs once. Both trees are
                        // indexed up to alLeafs.Count, so alLeafsNewScan must be at least that
                        // long.
                        bProgramLoadHardwareScan = false;
                        bool DistinctA = false;
                        bool oldSW = false;
                        SetupHardware.trimLeafNames(ref alLeafsNewScan);
                        for (int ii = 0; ii < alLeafs.Count; ii++)
                        {
                            Leaf leafA = (Leaf)alLeafs[ii];
                            Leaf leafB = (Leaf)alLeafsNewScan[ii];
                            if (leafA.ioButton != null && leafB.ioButton != null)
                            {
                                // A differing title, or a stored module that the scan did not
                                // find, marks the trees distinct. A matching title with firmware
                                // below 25 marks old firmware instead.
                                if (string.Compare(leafA.ioButton.Title, leafB.ioButton.Title) != 0)
                                {
                                    DistinctA = true;
                                }
                                else if (leafB.ioButton.SWver < 25)
                                {
                                    oldSW = true;
                                }
                            }
                            else if (leafA.ioButton != null && leafB.ioButton == null)
                            {
                                DistinctA = true;
                            }
                        }
                        // When the hardware matches, one scanIODefInfoMessage is queued per module
                        // that has a button, all in a single status stack, and iLeafWaitingForF7
                        // counts them. A mismatch leaves this branch without queuing anything or
                        // showing a message.
                        if (!DistinctA && !oldSW)
                        {
                            iLeafWaitingForF7 = 0;
                            ArrayList myParent = new ArrayList();
                            for (int ii = 0; ii < alLeafs.Count; ii++)
                            {
                                Leaf leafA = (Leaf)alLeafs[ii];
                                if (leafA.ioButton != null)
                                {
                                    ArrayList myArrayList = new ArrayList();
                                    byte myMsgType;
                                    setupSendHeader(myArrayList, usb: false, mySubnumber: -1, iModuleNumberForRouting: ii);
                                    myMsgType = (byte)MessageType.scanIODefInfoMessage;
                                    myArrayList.Add(myMsgType);
                                    myParent.Add(myArrayList);
                                    iLeafWaitingForF7++;
                                }
                            }
                            addMessageToStack(MessageCurrentType.status, myParent, false, false);
                        }
                    }
                    else if (bPreProgramHardwareCheck)
                    {
                        // The flag is cleared first, so the check runs once per request.
                        bPreProgramHardwareCheck = false;
                        bool DistinctA = false;
                        bool SWRequired = false;
                        bool multMotor = false;
                        for (int ii = 0; ii < alLeafsNewScan.Count; ii++)
                        {
                            Leaf iLeaf = (Leaf)alLeafsNewScan[ii];
                            bool bOldFirmware = false;
                            if (iLeaf.ioButton != null)
                            {
                                // Firmware below 50 counts as too old for more than one stepper
                                // output. The controller (index 0) and embedded-sub leaves are
                                // checked for stepperOut2 or stepperOut3 tags in the first linked
                                // sub of their embedded sub.
                                if (iLeaf.ioButton.SWver < 50)
                                {
                                    bOldFirmware = true;
                                }
                                if (ii == 0 || iLeaf.embedSub)
                                {
                                    ArrayList myList = dictESubs[iLeaf.ioButton.sESub].alSWTKs;
                                    SubWithTagKeys iSub = (SubWithTagKeys)myList[0];
                                    linkedSub myLs = (linkedSub)iSub.alLinkedSubs[0];
                                    connection myMotor2 = new connection();
                                    connection myMotor3 = new connection();
                                    foreach (KeyValuePair<string, connection> entry in myLs.myF2.dictTagsSoftwareLocal.dict)
                                    {
                                        if (entry.Value.myMotorControlPinType == motorControlPinType.stepperOut2)
                                        {
                                            myMotor2 = myLs.myF2.dictTagsSoftwareLocal.dict[entry.Key];
                                        }
                                        if (entry.Value.myMotorControlPinType == motorControlPinType.stepperOut3)
                                        {
                                            myMotor3 = myLs.myF2.dictTagsSoftwareLocal.dict[entry.Key];
                                        }
                                    }
                                    // Either tag with a pin other than -1, on old firmware, blocks
                                    // programming.
                                    if (myMotor2.iPin != -1 || myMotor3.iPin != -1)
                                    {
                                        if (bOldFirmware)
                                        {
                                            multMotor = true;
                                        }
                                    }
                                }
                            }
                        }
                        SetupHardware.trimLeafNames(ref alLeafsNewScan);
                        for (int ii = 0; ii < alLeafs.Count; ii++)
                        {
                            Leaf leafA = (Leaf)alLeafs[ii];
                            Leaf leafB = (Leaf)alLeafsNewScan[ii];
                            if (leafA.ioButton != null && leafB.ioButton != null)
                            {
                                // The scanned firmware version is copied onto the stored tree
                                // before comparing, so the stored tree reflects the plugged-in
                                // hardware.
                                leafA.ioButton.SWver = leafB.ioButton.SWver;
                                if (string.Compare(leafA.ioButton.TitleForDisplay, leafB.ioButton.TitleForDisplay) != 0)
                                {
                                    DistinctA = true;
                                }
                                else if (leafB.ioButton.SWver < 35)
                                {
                                    SWRequired = true;
                                }
                            }
                            else if (leafA.ioButton != null && leafB.ioButton == null)
                            {
                                DistinctA = true;
                            }
                        }
                        // Example: matching modules with firmware 40 pass the threshold of 35, but
                        // if stepper pins are used they fail the threshold of 50, so the
                        // multiple-motor message is shown. Programming starts only when all three
                        // checks are clear.
                        if (!DistinctA && !SWRequired && !multMotor)
                        {
                            programPressed();
                        }
                        else
                        {
                            // Only one message is shown, chosen in the order mismatch, multiple
                            // motors, firmware upgrade.
                            if (DistinctA)
                            {
                                MessageBox.Show("The hardware plugged in to your USB doesn't match the hardware in 'Setup Hardware'.\n" +
                                    "Press 'Setup Hardware' to adjust or modify hardware to match what's listed in 'Setup Hardware'.");
                            }
                            else if (multMotor)
                            {
                                MessageBox.Show("Using multiple motors requires Firmware v3.2 or higher.\n" +
                                    "Click 'Help' at the top, then press 'Firmware Update'.");
                            }
                            else
                            {
                                MessageBox.Show("Please upgrade your Firmware before programming.\n" +
                                    "Click 'Help' at the top, then press 'Firmware Update'.");
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("The Read Module Definition message returned an error");
            }

            return bLoadSuccessfull;
        }

        /// <summary>
        /// Here the status byte is byte 5, and success is the value 6. Fields follow from byte 6,
        /// with two-byte values high first. Each successful reply requests the next port while
        /// PortNumber + 1 is below the port count taken from the general definition, so that
        /// definition must already be read. With 3 ports, the replies for ports 0 and 1 queue ports
        /// 1 and 2, and the reply for port 2 ends the chain.
        /// </summary>
        public void processReadModulePortDef(byte[] inputArray)
        {
            if (inputArray[5] == 6)
            {
                ModulePortDef myPortDef = new ModulePortDef();
                myPortDef.ModuleIdentifier = (ushort)(inputArray[6] * 256 + inputArray[7]);
                myPortDef.PortNumber = inputArray[8];
                myPortDef.PortID = (char)inputArray[9];
                myPortDef.type = inputArray[10];
                myPortDef.NumberOfPins = inputArray[11];
                myPortDef.ID1 = (ushort)(inputArray[12] * 256 + inputArray[13]);
                myPortDef.ID2 = (ushort)(inputArray[14] * 256 + inputArray[15]);
                myPortDef.ID3 = (ushort)(inputArray[16] * 256 + inputArray[17]);

                if (myPortDef.PortNumber + 1 < myModlueGeneralDef.Ports)
                {
                    ArrayList myParent = new ArrayList();
                    message(UDPMessageTypes.readPortDef, myParent, myModlueGeneralDef.ModuleId, (byte)((int)myPortDef.PortNumber + 1), 0);
                    addMessageToStack(MessageCurrentType.program, myParent, false, false);
                }
            }
            else
            {
                MessageBox.Show("The Read Module Port Definition message returned an error");
            }
        }

        /// <summary>
        /// Replaces myModlueGeneralDef with values decoded from bytes 6 to 60, two-byte values high
        /// first, then refreshes warnings and used bits. A reply with the wrong status shows an
        /// error box and queues nothing.
        /// </summary>
        public void processReadModuleGeneralDef(byte[] inputArray)
        {
            if (inputArray[5] == 6)
            {
                myModlueGeneralDef = new ModuleGeneralDef();
                myModlueGeneralDef.ModuleId = (ushort)(inputArray[6] * 256 + inputArray[7]);
                myModlueGeneralDef.Ports = inputArray[8];
                myModlueGeneralDef.ModuleId = (ushort)(inputArray[9] * 256 + inputArray[10]);
                for (int i = 11; i <= 26; i++)
                {
                    // Bytes 11 to 26 supply a 16-character name, appended one character at a time.
                    myModlueGeneralDef.ModuleName += ((char)inputArray[i]).ToString();
                }
                // Scaled fields: bytes 0x00 0x20 give 32 * 1024 = 32768 for MaxCode. MaxBlock is
                // scaled by 256 in the same way.
                myModlueGeneralDef.MaxCode = (uint)(((inputArray[27] * 256) + inputArray[28]) * 1024);
                myModlueGeneralDef.MaxBlock = (uint)(((inputArray[29] * 256) + inputArray[30]) * 256);
                myModlueGeneralDef.MaxTags = (ushort)(inputArray[31] * 256 + inputArray[32]);
                myModlueGeneralDef.MaxGlobalBits = (ushort)(inputArray[33] * 256 + inputArray[34]);
                myModlueGeneralDef.MaxGlobalU8s = (ushort)(inputArray[35] * 256 + inputArray[36]);
                myModlueGeneralDef.MaxGlobalU16s = (ushort)(inputArray[37] * 256 + inputArray[38]);
                myModlueGeneralDef.MaxGlobalS16s = (ushort)(inputArray[39] * 256 + inputArray[40]);
                myModlueGeneralDef.MaxGlobalS32s = (ushort)(inputArray[41] * 256 + inputArray[42]);
                myModlueGeneralDef.MaxGlobalFloats = (ushort)(inputArray[43] * 256 + inputArray[44]);
                myModlueGeneralDef.MaxSubs = (ushort)(inputArray[45] * 256 + inputArray[46]);
                myModlueGeneralDef.MaxSubLevels = (ushort)(inputArray[47] * 256 + inputArray[48]);
                myModlueGeneralDef.MaxSubDataBlocks = (ushort)(inputArray[49] * 256 + inputArray[50]);
                myModlueGeneralDef.MaxSubDataSize = (ushort)(inputArray[51] * 256 + inputArray[52]);
                myModlueGeneralDef.MaxTimers = (ushort)(inputArray[53] * 256 + inputArray[54]);
                myModlueGeneralDef.MaxFilters = (ushort)(inputArray[55] * 256 + inputArray[56]);
                myModlueGeneralDef.MaxRamps = (ushort)(inputArray[57] * 256 + inputArray[58]);
                myModlueGeneralDef.MaxPIDs = (ushort)(inputArray[59] * 256 + inputArray[60]);

                Warning.updateWarningsAndUsedBits(this);
            }
            else
            {
                MessageBox.Show("The Read Modlue General Definition message returned an error");
                return;
            }

            // A module with ports starts the port chain at port 0, which processReadModulePortDef
            // continues.
            if (myModlueGeneralDef.Ports > 0)
            {
                ArrayList myParent = new ArrayList();
                message(UDPMessageTypes.readPortDef, myParent, myModlueGeneralDef.ModuleId, 0, 0);
                addMessageToStack(MessageCurrentType.program, myParent, false, false);
            }
        }

        /// <summary>
        /// The tag-name walk stops, with no further request, when bytes 10 and 11 (less
        /// iArrayOffset) are both 0xFF. Any other reply raises iTagNumberCount and requests the
        /// next name. The title takes 16 bytes into a 20-character array, so its last four
        /// characters stay '\0'.
        /// </summary>
        public void processReceivedReadTagname(byte[] inputArray)
        {
            if ((inputArray[10-iArrayOffset] == 0xff) && inputArray[11-iArrayOffset] == 0xff)
            {
                return;
            }
            else
            {
                iTagNumberCount++;
                char[] cTitle = new char[20];
                for (int i = 0; i < 16; i++)
                {
                    cTitle[i] = (char)(inputArray[10 + i - iArrayOffset]);
                }
                string sTitle = new string(cTitle);
                sTitle = sTitle.Trim();

                byte bDataOrigin = inputArray[8 - iArrayOffset];
                byte bDataType = inputArray[9 - iArrayOffset];

                SendReadTagnameMessage();
            }
        }

        public void processReceivedPACControl(byte[] inputArray)
        {
            // Addition binds tighter than &, so the mask applies to the combined routing value
            // from bytes 1 and 2.
            ushort i = (ushort)(inputArray[1] * 256 + inputArray[2] & 65535);
            int iModuleIndex = SetupHardware.getLeafIndexFromRoutingNumber(i);
            ArrayList alParent = new ArrayList();
            // Queues a readStatus request for the module that sent the message, on the status
            // stack.
            message(UDPMessageTypes.readStatus, alParent, iModuleIndex);

            addMessageToStack(MessageCurrentType.status, alParent, false, true);
        }
        #endregion routing



        /// <summary>
        /// Combines bytes 1 and 2, high byte first, into the routing value and maps it to a leaf
        /// index. For example, 0x10 and 0xFF give 0x10FF, the value getRoutingUInt16 builds for
        /// module 5.
        /// </summary>
        public int getLeafIndexFromByteArray(byte[] inputArray)
        {
            byte iMSB = inputArray[1];
            UInt16 iMSB16 = iMSB;
            byte iLSB = inputArray[2];
            UInt16 iLSB16 = iLSB;
            UInt16 iCombined = (UInt16)((iMSB16 * 256) + iLSB16);

            int iLeafIndex = SetupHardware.getLeafIndexFromRoutingNumber(iCombined);
            return iLeafIndex;
        }
    }
}
