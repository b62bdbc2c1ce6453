/*
 * Drives the program's main window from one shared test collection and checks what it writes,
 * queues, sends and receives: ControllerTests takes the Form1 from the MainWindow fixture, so
 * every test there sees the state the test before left behind. The two tests that need a
 * controller open a project with openProjectWithController and close it in a finally block, and
 * most others put a fresh Messages in form.myMessages before and after, so frames queued by one
 * test don't show up in the next. Replies from the controller reach the form either as UDP
 * datagrams pumped through the message loop or by calling processReceivedData directly.
 * ControllerRuleTests needs no window and checks the UDP loopback, the conversion of controller
 * seconds into a date, and module routing numbers.
 */
namespace Renrorio.Tests
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>Compiling the program and talking to the controller, through the main window.</summary>
    [Collection("Program")]
    public class ControllerTests
    {
        /// <summary>
        /// The same form is shared by every test in the collection, which is why each test resets
        /// the messages, project and flags it touches.
        /// </summary>
        private readonly Form1 form;

        public ControllerTests(MainWindow main)
        {
            form = main.Form;
        }

        /// <summary>File > New ladder project, then the controller picked in its tree file (as saveVioFile writes it) and opened again.</summary>
        private string openProjectWithController()
        {
            form.ladderProject?.Close();           // a test before may have left its project open
            string folder = User.NewProject(form, "pump", "rbLadder");
            form.ladderProject.Close();
            Application.DoEvents();

            string vio = Path.Combine(folder, "pump.vio");
            // The tree file first lists leaf 0 as an empty element; adding a Type and sESub turns
            // it into a picked controller, so reopening the file loads that controller, as the
            // Title assert confirms.
            File.WriteAllText(vio, File.ReadAllText(vio).Replace("<leaf index=\"0\" />", "<leaf index=\"0\" Type=\"A100-110\" sESub=\"pump.viol\" />"));
            form.sProjectDirectory = folder;
            Open.openVioFile(new FileInfo(vio), form);
            Application.DoEvents();
            Assert.Equal("A100-110", ((Leaf)form.alLeafs[0]).ioButton.Title);
            return folder;
        }

        private void closeProject()
        {
            // The queue is replaced before the close, so frames queued by the test are dropped and
            // don't reach the next test.
            form.myMessages = new Messages();
            form.ladderProject.Close();
            Application.DoEvents();
        }

        /// <summary>
        /// Polls for up to 3 seconds while pumping the message loop, so that datagrams handled on
        /// the UI thread get processed; it returns quietly on timeout and leaves the verdict to the
        /// caller's assert.
        /// </summary>
        private static void waitFor(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 3000)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        [Fact]
        public void SendProgramToFileCompilesProgramIntoFramedMessages()
        {
            string folder = openProjectWithController();
            try
            {
                // an input of expansion module 12, as a project file names it
                form.ladderProject.dictTagsSoftwareLocal.dict.Add("Level", new connection { dataType = dataTypes._bit, dataSource = dataSources.input, sModule = "12", iPort = 2, iPin = 1 });
                User.MenuItem(form, "sendProgramToFileToolStripMenuItem").PerformClick();

                byte[] bin = File.ReadAllBytes(Path.Combine(folder, "pump.bin"));
                // The file starts with a big-endian frame count in bytes 4 to 7, and each frame
                // after it carries one length byte in front; for a count of 5 and a first length
                // byte of 20, the first frame is bytes 9 to 28 and at moves to 29.
                int count = (bin[4] << 24) | (bin[5] << 16) | (bin[6] << 8) | bin[7];
                int at = 8;
                var frames = new System.Collections.Generic.List<byte[]>();
                for (int i = 0; i < count; i++)
                {
                    frames.Add(bin.Skip(at + 1).Take(bin[at]).ToArray());
                    at += 1 + bin[at];
                }
                // The length prefixes must cover the file exactly, with no byte left over and none
                // missing.
                Assert.Equal(bin.Length, at);
                Assert.All(frames, f => Assert.Equal(new byte[] { Form1.byFrameStart, 0xFF, 0xFF }, f.Take(3)));
                Assert.Equal(new byte[] { 0xF1, 2 }, frames[0].Skip(Form1.iFrameTypeIndex).Take(2));      // stop, then erase
                Assert.Equal(0xAA, frames[1][Form1.iFrameTypeIndex]);
                Assert.Contains(frames, f => System.Text.Encoding.ASCII.GetString(f).Contains("pump.viol"));
                // Single fails the test if the Level tag is written in no type 9 frame, or in more
                // than one.
                byte[] level = frames.Single(f => f[Form1.iFrameTypeIndex] == 9 && System.Text.Encoding.ASCII.GetString(f).Contains("Level"));
                Assert.Equal(new byte[] { 0x12, 0x00 }, level.Skip(level.Length - 4).Take(2));          // module digits, 4 bits each
                byte[] sum = frames.Last();                                                                // program checksum last:
                Assert.Equal(0xF6, sum[Form1.iFrameTypeIndex]);                                          // byte sum of the frames
                // For a byte sum of 0x1234 the expected value is 0x123400: bytes 6 and 7 hold the
                // low word (0x34, 0x00) and bytes 8 and 9 the high word (0x00, 0x12). The module
                // term is 0 here, since the assert expects the sum times 256 and nothing more.
                long value = sum[7] | (sum[6] << 8) | (sum[9] << 16) | ((long)sum[8] << 24);               // * 256 + module, low word first
                Assert.Equal(frames.Take(frames.Count - 1).Sum(f => f.Sum(b => (long)b)) * 256, value);
            }
            finally
            {
                closeProject();
            }
        }

        [Fact]
        public void RepliesOverEthernetReachReceivePath()
        {
            openProjectWithController();
            try
            {
                using (var controller = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    var request = new ArrayList();
                    // message puts the readStatus frame, an ArrayList of bytes, into request
                    // instead of sending it, so the test can send it itself.
                    form.message(Form1.UDPMessageTypes.readStatus, request, 0);
                    byte[] sent = ((ArrayList)request[0]).Cast<byte>().ToArray();
                    form.myUDPTools.sendData(sent, (IPEndPoint)controller.Client.LocalEndPoint);
                    IPEndPoint program = null;
                    byte[] got = controller.Receive(ref program);
                    Assert.Equal(new byte[] { 0x56, 0xFF, 0xFF }, got.Take(3));
                    Assert.Equal((byte)Form1.MessageType.readStatus, got[Form1.iFrameTypeIndex]);

                    Leaf leaf = (Leaf)form.alLeafs[0];
                    // status: stopped at a break in rung 3, object 9
                    byte[] status = { 0x56, 0xFF, 0xFF, 0, 15, 0xF3, 6, 1, 2, 0, 3, 0, 0, 0, 9 };
                    // A frame whose first byte is not 0x56 must be ignored: after the full wait
                    // below, no stop position has been taken.
                    status[0] = 0x57;
                    controller.Send(status, status.Length, program);
                    // The condition is never true, so this always waits the whole 3 seconds to
                    // give the frame every chance to be handled.
                    waitFor(() => false);
                    Assert.Equal(-1, leaf.iRungStoppedAt);

                    status[0] = 0x56;
                    controller.Send(status, status.Length, program);
                    waitFor(() => leaf.iRungStoppedAt != -1);
                    Assert.Equal(3, leaf.iRungStoppedAt);
                    Assert.Equal(9, leaf.iObjectStoppedAt);

                    // call stack: top index 1, so two entries of rung and object
                    byte[] stack = { 0x56, 0xFF, 0xFF, 0, 16, 0xF5, 6, 1, 0, 4, 0, 1, 0, 2, 0, 7 };
                    controller.Send(stack, stack.Length, program);
                    waitFor(() => leaf.alCallStack.Count == 2);
                    Assert.Equal(new[] { 4, 2 }, leaf.alCallStack.Cast<CallStackItem>().Select(c => c.iRung));
                    Assert.Equal(new[] { 1, 7 }, leaf.alCallStack.Cast<CallStackItem>().Select(c => c.iObject));
                }
            }
            finally
            {
                closeProject();
            }
        }

        [Fact]
        public void RealTimeClockShowsControllerTimeAndSetsItBack()
        {
            // Seconds in the controller's own count, the same count that
            // ControllerSecondsConvertToDateSince2014 converts; the reply below carries them
            // big-endian in bytes 7 to 10.
            uint seconds = (uint)(new DateTime(2016, 2, 29, 13, 5, 7) - new DateTime(2014, 1, 1)).TotalSeconds;
            form.myMessages = new Messages();
            User.Answer<Real_Time_Clock>(dialog =>
            {
                byte[] reply = { 0x56, 0xFF, 0xFF, 0, 11, (byte)Form1.MessageType.getRTC, 6,
                    (byte)(seconds >> 24), (byte)(seconds >> 16), (byte)(seconds >> 8), (byte)seconds };
                form.processReceivedData(reply);
                Assert.Equal("2016-02-29 13:05:07", User.Find<Label>(dialog, "labelControllerTime").Text);
                User.Find<Button>(dialog, "bnSet").PerformClick();
                dialog.Close();
            }, () => User.MenuItem(form, "toolStripMenuItem12").PerformClick());

            // Set queues its frame in alStatus, and it is the only frame there because myMessages
            // was replaced before the dialog opened.
            byte[] set = ((ArrayList)form.myMessages.alStatus[0]).Cast<byte>().ToArray();
            Assert.Equal(new byte[] { Form1.byFrameStart, 0xFF, 0xFF }, set.Take(3));
            Assert.Equal(0x91, set[Form1.iFrameTypeIndex]);
            Assert.Equal(set.Length, set[4]);
            // The set frame carries the same seconds big-endian, but one byte earlier than the
            // reply, in bytes 6 to 9.
            Assert.Equal(seconds, (uint)((set[6] << 24) | (set[7] << 16) | (set[8] << 8) | set[9]));
            form.myMessages = new Messages();
        }

        /// <summary>A hardware scan takes the module that the controller reports into its tree and asks no more of it.</summary>
        [Fact]
        public void HardwareScanTakesTheReportedModule()
        {
            form.myMessages = new Messages();
            form.setupHardwareIO1_eventAutoSetup();
            // Counts the queued readModuleDefinition frames; one before the reply and one after
            // shows that the scan doesn't ask the reported module again.
            Func<int> asked = () => form.myMessages.alStatus.Cast<ArrayList>().Count(f => (byte)f[Form1.iFrameTypeIndex] == (byte)Form1.MessageType.readModuleDefinition);
            Assert.Equal(1, asked());
            // the controller's definition: type, software version 30, organization 1, product 0x001, name, no ports
            byte[] reply = Enumerable.Repeat((byte)0xFF, 44).ToArray();
            new byte[] { 0x56, 0xFF, 0xFF, 0, 44, (byte)Form1.MessageType.readModuleDefinition, 6, 0, 0, 0x10, 0x00, 0, 30, 0, 1, 0, 1 }.CopyTo(reply, 0);
            System.Text.Encoding.ASCII.GetBytes("A100-110").CopyTo(reply, 17);
            reply[41] = 0;
            try
            {
                form.processReceivedData(reply);
                // alLeafsNewScan is private, so it is read by reflection; its first leaf is the
                // module that the scan took in.
                var scanned = (Leaf)((ArrayList)typeof(Form1).GetField("alLeafsNewScan", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form))[0];
                Assert.StartsWith("A100-110", scanned.ioButton?.Title ?? "");
                Assert.Equal(1, asked());
            }
            finally
            {
                form.myMessages = new Messages();
            }
        }

        /// <summary>Tools > Set IP Address: closed without OK it sends nothing; an address with a 0 in it is taken and queued on OK.</summary>
        [Fact]
        public void SetIpAddressIsQueuedOnOkOnly()
        {
            form.myMessages = new Messages();
            ToolStripItem setIP = User.MenuItem(form, "setIPToolStripMenuItem");
            User.Answer<Set_IP>(dialog => dialog.Close(), () => setIP.PerformClick());
            // Closing without OK must leave alProgram empty.
            Assert.Empty(form.myMessages.alProgram);

            User.Answer<Set_IP>(dialog =>
            {
                User.Find<TextBox>(dialog, "tbIP3").Text = "0";
                User.ClickOK(dialog);
            }, () => setIP.PerformClick());
            try
            {
                byte[] frame = ((ArrayList)form.myMessages.alProgram.Cast<object>().Single()).Cast<byte>().ToArray();
                Assert.Equal(new byte[] { 254, 1, 169, 254, 0, 2 }, frame.Skip(frame.Length - 7).Take(6));
            }
            finally
            {
                // The flag is cleared by reflection so that whatever the Set IP send left in it
                // doesn't carry over into later tests.
                typeof(Form1).GetField("bBootloadProgramInProgress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(form, false);
                form.myMessages = new Messages();
            }
        }
    }

    public class ControllerRuleTests
    {
        [Fact]
        public void UdpToolsSendsAndReceivesOnLoopback()
        {
            var tools = new UDPTools();
            byte[] sent = null;
            var received = new System.Threading.ManualResetEventSlim();
            byte[] receivedData = null;
            tools.dataSentEvent += d => sent = d;
            tools.dataReceivedEvent += d => { receivedData = d; received.Set(); };
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // Without a timeout, Receive would block forever if no frame came.
                peer.Client.ReceiveTimeout = 3000;
                byte[] frame = { 0x56, 0xFF, 0xFF, 0, 6, 0xF3 };
                tools.sendData(frame, (IPEndPoint)peer.Client.LocalEndPoint);
                // dataSentEvent passes on the very array that was sent, not a copy.
                Assert.Same(frame, sent);
                IPEndPoint from = null;
                Assert.Equal(frame, peer.Receive(ref from));

                // Replying to the port the frame came from shows that UDPTools receives on the
                // same socket it sends from.
                peer.Send(new byte[] { 0x56, 1, 2 }, 3, new IPEndPoint(IPAddress.Loopback, from.Port));
                Assert.True(received.Wait(3000));
                Assert.Equal(new byte[] { 0x56, 1, 2 }, receivedData);
            }
        }

        [Theory]
        [InlineData(0u)]
        [InlineData(59u)]
        [InlineData(86399u)]          // 2014-01-01 23:59:59
        [InlineData(68169599u)]       // 2016-02-29 23:59:59, a leap day
        [InlineData(94608000u)]       // 2017-01-01, after a leap year
        [InlineData(1000000000u)]
        public void ControllerSecondsConvertToDateSince2014(uint seconds)
        {
            DateTime expected = new DateTime(2014, 1, 1).AddSeconds(seconds);
            RealTimeClockData data = RealTimeClockData.convertTime(seconds);
            Assert.Equal(expected, new DateTime(2000 + data.year, data.month, data.day, data.hour, data.minute, data.second));
            // DayOfWeek counts from Sunday as 0, while dayOfWeekData counts from 1; year is stored
            // as an offset from 2000.
            Assert.Equal((int)expected.DayOfWeek + 1, data.dayOfWeekData);
        }

        [Fact]
        public void RoutingOfEveryModuleLeadsBackToItsLeaf()
        {
            for (int i = 0; i < 15; i++)
            {
                // getRoutingUInt16 and getLeafIndexFromRoutingNumber must undo each other for
                // every leaf index from 0 to 14.
                Assert.Equal(i, SetupHardware.getLeafIndexFromRoutingNumber(Form1.getRoutingUInt16(i)));
            }
        }
    }
}
