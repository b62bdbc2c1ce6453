/*
 * Handles the main window's setup and the tree of subroutine ladders shown in the solution list.
 * The constructor installs a driver when none with the matching device name is found. It then
 * starts timers, the folder watcher, UDP events and list-control events. List handlers keep one
 * chain in step: dictESubs maps a short file name to an ESub, whose alSWTKs hold SubWithTagKeys
 * groups of linkedSub entries, each wrapping an open Form2 ladder. alLadders, alLeafs and the
 * files on disk must be kept in step with that chain, after which the project is saved and
 * warnings are rebuilt. Timer callbacks run off the UI thread and post their work back with
 * BeginInvoke. LinkSubs makes a child ladder share its parent's tag dictionary.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Timers;
using Microsoft.Win32;
using System.Management;
using System.Runtime.CompilerServices;

namespace Renrorio
{
    public partial class Form1 : Form
    {
        public ProgramSettings mySettings = new ProgramSettings();
        /// <summary>
        /// Polls unit status every 500 ms while running; the interval and handler are set in the
        /// constructor.
        /// </summary>
        System.Timers.Timer timerBreakPoint = new System.Timers.Timer();
        public ArrayList alWarnings = new ArrayList();
        private ArrayList alDebugList = new ArrayList();
        /// <summary>
        /// Set to the construction time in the constructor, so it never stays at default(DateTime)
        /// after startup.
        /// </summary>
        private DateTime PastTimeTextChanged = default(DateTime);
        /// <summary>
        /// Its Created, Deleted, Changed and Renamed events only post a refresh of the subroutine
        /// list to the UI thread.
        /// </summary>
        private FileSystemWatcher myFileSystemWatcher = new FileSystemWatcher();
        public bool bTVProjectClicked = true;

        private String sProjectLastFocusChange = "";

        public float fScale = 0.8f;

        public String sProjectDirectory = "";
        public String sProjectName = "";
        private string sFilePassedIn = "";

        public ArrayList alSubroutinesNew = new ArrayList();
        public ArrayList alSubroutinesImport = new ArrayList();

        public ArrayList alLeafs = new ArrayList();
        public ArrayList alLadders = new ArrayList();

        private string sEntered = "";
        private bool bBlockDataLog = true;
        private ArrayList alPages = new ArrayList();
        private int iColumnsWide = 7;
        private int iRowsHigh = 7;

        private ArrayList alInnerConnection = new ArrayList();

        public ArrayList alRemoteConnections = new ArrayList();

        private int iSpaceAtBottomOfPage = 30;

        private drawingMain myDrawingMain = new drawingMain();

        //remote comm stuff
        private bool bConnectValid = true;
        /// <summary>
        /// Its received and sent events are hooked in the constructor.
        /// </summary>
        public UDPTools myUDPTools = new UDPTools();

        public MemoryBounds myMemoryBounds = new MemoryBounds();
        private ArrayList alValuesToCheck = new ArrayList();
        private object objectFindWords = new object();

        private int iLastHeight = -1;

        private byte[] byteData = new byte[1024];
        public Messages myMessages = new Messages();
        /// <summary>
        /// When this elapses it counts as no reply and resends; see timerMessage_Elapsed.
        /// </summary>
        public System.Timers.Timer timerMessage = new System.Timers.Timer();

        private ArrayList alRecentSent = new ArrayList();

        private String sCatchMessage = "";

        private String sDisabledMessageTimer = "";

        private ArrayList alLeafsNewScan = new ArrayList();

        public ModuleGeneralDef myModlueGeneralDef = new ModuleGeneralDef();

        public ArrayList alRungAt = new ArrayList(); //for jumping to similar rungs

        public int iCurrentDataSet = -1;

        public ArrayList alElementsWatchList = new ArrayList();

        private int iArrayOffset = 2;

        public String sLastThing = "";

        private ArrayList alErrorTimes = new ArrayList();

        public string sCSVPath = "";

        private int iTreeButtonsNewScanItem = -1;
        private PaperSize myPaperSize = new PaperSize();
        private int iPrinterSize = -1;
        private PageSetupDialog myPageSetupDialog = new PageSetupDialog();

        public Dictionary<double, ConfigUnitsPlaced> dictUnitsPlaced = new Dictionary<double, ConfigUnitsPlaced>();
        private int iLowestUnit = -1;
        public ArrayList alUnitsPlaced = new ArrayList();
        public ArrayList alSubNewTypes = new ArrayList();

        private ArrayList alMessagesSinceProgramPressed = new ArrayList();

        public int iRungCallStackSelected = -1;

        /// <summary>
        /// One-shot timer, 8 s, that blanks the last-saved label; it stops itself on the first
        /// tick.
        /// </summary>
        private System.Timers.Timer timerSaveMessage = new System.Timers.Timer();

        private SerialPort _serialPort = new SerialPort();
        private int iCommNum = -1;

        /// <summary>
        /// Keyed by the short file name stored in a leaf's ioButton.sESub; myRename_eventRename
        /// re-keys an entry when its file is renamed.
        /// </summary>
        public Dictionary<String, ESub> dictESubs = new Dictionary<String, ESub>();

        Pen tick = new Pen(System.Drawing.Brushes.White, 2);

        private object recentSent = new object();

        //run time stuff here
        private ArrayList alRecentRecieved = new ArrayList();



        /// <summary>
        /// The setter acts only when the value changes, so assigning the same value causes no
        /// redraw.
        /// </summary>
        public bool bDebugMode
        {
            get
            {
                return _bDebugMode;
            }
            set
            {
                // When a leaf is selected, its item is rebuilt and repainted so the number display
                // follows the new mode.
                if(_bDebugMode != value)
                {
                    _bDebugMode = value;
                    //need to update bin/dec/hex    
                    if(ladderWithFocus.myRuntimeInfo.iLeafSelected > -1)
                    {
                        changeBNLeafItem(ladderWithFocus.myRuntimeInfo.iLeafSelected);
                        bnLeaf.Invalidate();
                    }
                }
            }
        }


        /// <summary>
        /// Opens the named mutex, checks for the comm driver, builds the controls and then, only
        /// for the first instance, wires every event and timer.
        /// </summary>
        public Form1(String sInputFile)
        {
            // mutexWasCreated comes back false when another process already holds this named
            // mutex.
            m = new Mutex(true, PROGRAM_MUTEX_NAME, out mutexWasCreated);
            PastTimeTextChanged = DateTime.Now;

            timerMessage.Elapsed += new ElapsedEventHandler(timerMessage_Elapsed);

            timerBreakPoint.Interval = 500;
            timerBreakPoint.Elapsed += new ElapsedEventHandler(timerBreakPoint_Elapsed);

            myTagNameOrValue = tagNameOrValue.name;

            //i'm trying to see if i can seach for the renrorio comm driver!
            ManagementObjectSearcher objSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PnPSignedDriver");
            ArrayList alNames = new ArrayList();
			
            // Gathers the DeviceName of every signed PnP driver; a driver whose property read
            // throws still adds an empty name, so the list has one entry per driver.
            foreach (ManagementObject driversCollection in objSearcher.Get())
            {
                string name = "";
                try
                {
                    // Get Name
                    name = string.IsNullOrEmpty(driversCollection.GetPropertyValue("DeviceName").ToString()) ? string.Empty : driversCollection.GetPropertyValue("DeviceName").ToString();
                }
                catch
                {
					
                }
                 
                 alNames.Add(name);
					  
            }
			
              bool bFindRenrorioComm = false;
					
          for (int i = 0; i < alNames.Count; i++)
          {
              // The match is exact and case-sensitive, and the first hit ends the search.
              if (string.Compare(alNames[i].ToString(), "RenrorioComm") == 0)
              {
                  bFindRenrorioComm = true;
                    break;
              }
          }
            
            //need to install!
            if (!bFindRenrorioComm)
            { 
                // SetupCopyOEMInf, from the Windows SetupAPI, stages this INF from the drivers
                // folder under the program's start folder into the system driver store.
                string path = Application.StartupPath + "\\drivers\\Renrorio_usb_serial.inf";
                var sb = new StringBuilder(260); // MAX_PATH

                SetupAPI.SetupCopyOEMInf(
                        path,
                        IntPtr.Zero,
                        SetupAPI.OEMSourceMediaTypes.SPOST_PATH,
                        0,
                        sb,
                        (uint)sb.Capacity + 1,
                        IntPtr.Zero,
                        IntPtr.Zero);
			}

            // Controls are created before the single-instance check, so a second instance still
            // gets its components but returns before any handlers or settings are applied.
            InitializeComponent();

            // A second instance stops here, leaving timers, watcher, UDP and list events unwired.
            if (!mutexWasCreated)
            {
                return;
            }
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            // Restores the window size saved in user settings.
            Size = Renrorio.Properties.Settings.Default.Form1Size;
            // Records the warning panel's starting height in iLastHeight.
            iLastHeight = panelWarning1.Height; 

            sFilePassedIn = sInputFile;
            refreshRecentFiles();

            myUDPTools.dataReceivedEvent += new delegateDataReceived(myUDPTools_dataReceivedEvent);
            myUDPTools.dataSentEvent += new delegateDataSent(myUDPTools_dataSentEvent);

            myPageSetupDialog.Document = new PrintDocument();
            

            //file watcher used for change file folder to reload
            myFileSystemWatcher.Created += new FileSystemEventHandler(myFileSystemWatcher_Created);
            myFileSystemWatcher.Deleted += new FileSystemEventHandler(myFileSystemWatcher_Deleted);
            myFileSystemWatcher.Changed += new FileSystemEventHandler(myFileSystemWatcher_Changed);
            myFileSystemWatcher.Renamed += new RenamedEventHandler(myFileSystemWatcher_Renamed);
            //end file watcher used for change file folder to reload

            gridWatch.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(gridWatch_EditingControlShowing);
            
            
            openProjectDisplay();
            toolStripSpring.Text = String.Empty;
            toolStripSpring.Spring = true;

            // The list control is given the same alLeafs object, not a copy, so leafs added or
            // removed here show up there.
            subEntriesWithEmbedded1.TreeButtons = alLeafs;
            subEntriesWithEmbedded1.myF1 = this;
            subEntriesWithEmbedded1.eventSubMenuRightClick += new delegateSubMenuRightClick(subEntriesWithEmbedded1_eventSubMenuRightClick);
            subEntriesWithEmbedded1.eventAddSubPassThrough += new delegateAddSubPassThrough(subEntriesWithEmbedded1_eventAddSubPassThrough);
            subEntriesWithEmbedded1.eventF2DoubleClicked += new delegateF2DoubleClicked(subEntriesWithEmbedded1_eventF2DoubleClicked);
            subEntriesWithEmbedded1.eventUpdateVioFile += new delegateUpdateVioFile(subEntriesWithEmbedded1_eventUpdateVioFile);
            subEntriesWithEmbedded1.vScrollBar1.VisibleChanged += new EventHandler(vScrollBar1_VisibleChanged);
            subEntriesWithEmbedded1.eventNumChangedPassThrough += new delegateNumOfObjectsChangedPassThrough(subEntriesWithEmbedded1_eventNumChangedPassThrough);

            subEntriesWithEmbedded1.eventWriteLogToCSV += new delegateWriteLogToCSV(subEntriesWithEmbedded1_eventWriteLogToCSV);
            
            
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            labelName.BackColor = Color.Transparent;
            labelNumberOf.BackColor = Color.Transparent;
            subEntriesWithEmbedded1.BackColor = Color.White;

            //load any project given to this program as an input parameter
            if (String.Compare(sInputFile, "") != 0)
            {
                startupFileInfo = new System.IO.FileInfo(sInputFile);
                if (startupFileInfo.Extension != ".vio") { startupFileInfo = null; }
            }

            //start section update last save message
            timerSaveMessage.Interval = 8000;
            timerSaveMessage.Elapsed += new ElapsedEventHandler(timerSaveMessage_Elapsed);
            //end section update last save message


            panelBar1.eventTabChange += new delegateTabChange(panelBar1_eventTabChange);


            // The COM form gets this form, and its port-change event triggers a connection
            // recheck.
            myCOMForm = new COM_Form(this);
            myCOMForm.eventUpdateComs += new delegateRefreshComs(myCOMForm_eventUpdateComs);
        }

        /// <summary>
        /// Rechecks connections when the COM form reports its port list changed.
        /// </summary>
        private void myCOMForm_eventUpdateComs()
        {
            checkConns(new object());
        }

        /// <summary>
        /// Asks the unit for the setup of every data log up to the selected one before writing the
        /// CSV.
        /// </summary>
        void subEntriesWithEmbedded1_eventWriteLogToCSV()
        {
            //have to find out if this one has been setup or not

            int iDataLogNum = subEntriesWithEmbedded1.selectedSWE.iSelectedDataLog;
            // The selected data log is looked up by the name found at iSelectedDataLog in the
            // entry's associated names.
            DataLogData batchToWriteData = subEntriesWithEmbedded1.dictDataLogData[((string)(subEntriesWithEmbedded1.selectedSWE.alDataLogNamesAssociated[iDataLogNum]))];
            int iRecords = batchToWriteData.iRecords;
            // Requests go to the first leaf sharing this ESub, addressed by its iIndex.
            Leaf l = (Leaf)subEntriesWithEmbedded1.selectedSWE.alLeafsWithSameESub[0];

            //first send all the requests to find out what they are

            ArrayList alToSend = new ArrayList();
            // Reset before any reply comes back, so only a reply showing a mismatch can clear it.
            bDataLogSetupMatches = true; //we're going to set this to false below -> only if it's not set up!
            // The bound is inclusive: with iSelectedDataLog = 2 three requests are built, for logs
            // 0, 1 and 2.
            for (int i = 0; i <= subEntriesWithEmbedded1.selectedSWE.iSelectedDataLog; i++)
            {
                ArrayList alCommands = new ArrayList();
                setupSendHeader(alCommands, false, 0, l.iIndex, 00);
                alCommands.Add((byte)148); //get datalog setup
                alCommands.Add((byte)i);  //datalog number

                alToSend.Add(alCommands);
            }

                                           
            // All requests are queued together as one status batch.
            addMessageToStack(MessageCurrentType.status, alToSend, false, true);            
        }

        /// <summary>
        /// Forwards the tab change to the list control and shows the two header labels only on the
        /// solution tab.
        /// </summary>
        private void panelBar1_eventTabChange(panelBar.tabPage myTab)
        {
            subEntriesWithEmbedded1.tagChange(myTab);
            
            if(myTab == panelBar.tabPage.solution)
            {
                labelName.Visible = true;
                labelNumberOf.Visible = true;
            }
            else
            {
                labelName.Visible = false;
                labelNumberOf.Visible = false;
            }
        }
        
        /// <summary>
        /// Runs on a thread-pool thread; any exception from touching the label there is swallowed,
        /// so the label may stay unchanged.
        /// </summary>
        private void timerSaveMessage_Elapsed(object sender, ElapsedEventArgs e)
        {
            //want to stop this from being called again
            timerSaveMessage.Stop();
            try
            {
               labelLastSavedTime.Text = "";
            }
            catch
            { }
        }

        //no reply came within the time out: the message last sent goes again
        private void timerMessage_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped first so it cannot elapse again while the resend is pending.
            timerMessage.Stop();
            // The retry count rises only when a reply was still awaited; a tick after the reply
            // arrived just sends the next message.
            if (bWaitingForResponse)
            {
                bWaitingForResponse = false;
                myMessages.iRetryAttempt++;
            }
            // Sending is posted to the UI thread because this handler runs on a pool thread.
            this.BeginInvoke((MethodInvoker)sendOneDataMessage);
        }

        //in debug mode each unit is asked for its status, to see it stop at a break point
        private void timerBreakPoint_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Skips a tick while the last posted batch has not yet run, so slow UI work cannot
            // pile up status batches.
            if (bBlockTillTimerBreakPointDone)
            {
                return;
            }
            bBlockTillTimerBreakPointDone = true;
            this.BeginInvoke((MethodInvoker)delegate
            {
                ArrayList alStatus = new ArrayList();
                for (int i = 0; i < alLeafs.Count; i++)
                {
                    Leaf myLeaf = (Leaf)alLeafs[i];
                    // Only leafs with an ioButton naming a subroutine are polled; the leaf's
                    // position in alLeafs is passed as its index.
                    if (myLeaf.ioButton != null && string.Compare(myLeaf.ioButton.sESub, "") != 0)
                    {
                        message(UDPMessageTypes.readStatus, alStatus, i);
                    }
                }
                addMessageToStack(MessageCurrentType.status, alStatus, false, false);
                // Cleared on the UI thread after queuing, which lets the next tick post again.
                bBlockTillTimerBreakPointDone = false;
            });
        }

        //the tag name cell of the watch grid offers the tags of the ladder with focus
        private void gridWatch_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text cells get an editing TextBox, so other editor types are left as they are.
            TextBox tb = e.Control as TextBox;
            if (tb != null)
            {
                // DataGridView reuses its editing control across cells, so autocomplete is
                // switched off first; without this, other columns would keep the tag suggestions.
                tb.AutoCompleteMode = AutoCompleteMode.None;
                if (gridWatch.CurrentCell.ColumnIndex == 0 && ladderWithFocus != null)
                {
                    AutoCompleteStringCollection alTags = new AutoCompleteStringCollection();
                    // Suggestions are the tag names in the focused ladder's local tag dictionary.
                    foreach (string sKey in ladderWithFocus.dictTagsSoftwareLocal.dict.Keys)
                    {
                        alTags.Add(sKey);
                    }
                    tb.AutoCompleteCustomSource = alTags;
                    tb.AutoCompleteSource = AutoCompleteSource.CustomSource;
                    tb.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                }
            }
        }

        //files added, removed or renamed in the project folder show in the list of subroutines
        private void myFileSystemWatcher_Created(object sender, FileSystemEventArgs e)
        {
            // Watcher events arrive on a pool thread; the refresh is posted to the UI thread.
            this.BeginInvoke((MethodInvoker)subEntriesWithEmbedded1.Refresh);
        }

        private void myFileSystemWatcher_Deleted(object sender, FileSystemEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)subEntriesWithEmbedded1.Refresh);
        }

        private void myFileSystemWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)subEntriesWithEmbedded1.Refresh);
        }

        private void myFileSystemWatcher_Renamed(object sender, RenamedEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)subEntriesWithEmbedded1.Refresh);
        }

        void subEntriesWithEmbedded1_eventNumChangedPassThrough()
        {
            Warning.updateWarningsAndUsedBits(this);
        }

        /// <summary>
        /// Moves the count label left by the scroll bar's width when the bar appears and back when
        /// it hides, keeping it clear of the bar; this relies on show and hide events alternating.
        /// </summary>
        void vScrollBar1_VisibleChanged(object sender, EventArgs e)
        {
            if (subEntriesWithEmbedded1.vScrollBar1.Visible)
            {
                labelNumberOf.Location = new Point(labelNumberOf.Location.X - subEntriesWithEmbedded1.vScrollBar1.Width, labelNumberOf.Location.Y);
            }
            else
            {
                labelNumberOf.Location = new Point(labelNumberOf.Location.X + subEntriesWithEmbedded1.vScrollBar1.Width, labelNumberOf.Location.Y);
            }
        }

        /// <summary>
        /// Runs the list's right-click command chosen by exact menu text: remove, rename or delete.
        /// </summary>
        void subEntriesWithEmbedded1_eventSubMenuRightClick(string sTextClicked, int iLeafIndex, linkedSub selectedLinkedSub)
        {
            if (String.Compare(sTextClicked, "remove") == 0 || String.Compare(sTextClicked, "remove subroutine and it's linked subroutines") == 0)
            {
                bool bFound = false;
                ArrayList alToRemove = new ArrayList();
                // Remove works from the clicked leaf's ESub and finds the group holding a ladder
                // whose title matches the selected one.
                Leaf l = (Leaf)alLeafs[iLeafIndex];
                ArrayList alSWTK = dictESubs[l.ioButton.sESub].alSWTKs;
                for (int i = 0; i < alSWTK.Count; i++)
                {
                    SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTK[i];
                    for (int j = 0; j < mySWTK.alLinkedSubs.Count; j++)
                    {
                        linkedSub l2 = (linkedSub)mySWTK.alLinkedSubs[j];
                        if (String.Compare(l2.myF2.Text, selectedLinkedSub.myF2.Text) == 0)
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (bFound)
                    {
                        for (int j = 0; j < mySWTK.alLinkedSubs.Count; j++)
                        {
                            linkedSub l2 = (linkedSub)mySWTK.alLinkedSubs[j];
                            // Only ladders attached to exactly one ESub are force-closed without a
                            // cancel prompt and recorded for removal; ladders shared with other
                            // ESubs stay open.
                            if (l2.myF2.myRuntimeInfo.alAttachedESubs.Count == 1)
                            {
                                l2.myF2.bForceClose = true;
                                l2.myF2.bPreventCancelOptionOnClosing = true;
                                alToRemove.Add(l2.myF2.Text);
                                l2.myF2.Close();
                            }
                        }
                        // The whole group is dropped; the loop index shift from RemoveAt does no
                        // harm because the loop breaks right after.
                        alSWTK.RemoveAt(i);
                    }

                    if (bFound)
                    {
                        break;
                    }
                }

                //remove in the main alLadders
                for (int i = 0; i < alToRemove.Count; i++)
                {
                    string s = (string)alToRemove[i];
                    for (int j = 0; j < alLadders.Count; j++)
                    {
                        string s2 = ((Form2)alLadders[j]).Text;
                        if (String.Compare(s, s2) == 0)
                        {
                            alLadders.RemoveAt(j);
                            break;
                        }
                    }
                }

                subEntriesWithEmbedded1.Refresh();
                // The project file is written again once the tree has changed, and then warnings
                // are rebuilt.
                saveAll("");
                Warning.updateWarningsAndUsedBits(this);
            }
            else if (String.Compare(sTextClicked, "rename") == 0)
            {
                // The dialog's rename event does the actual work; warnings are rebuilt after it
                // closes.
                Rename myRename = new Rename(selectedLinkedSub.myF2);
                myRename.eventRename += new delegateRename(myRename_eventRename);
                myRename.ShowDialog();
                Warning.updateWarningsAndUsedBits(this);
            }
            else if (String.Compare(sTextClicked, "delete") == 0)
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(selectedLinkedSub.myF2.Text);
                // Delete removes the file from every ESub group, from every ladder's links, from
                // alLadders and from disk, but only after OK.
                DialogResult d = MessageBox.Show("Delete " + fileInfo.Name + "?", "", MessageBoxButtons.OKCancel);
                if(d == DialogResult.OK)
                {
                    foreach(KeyValuePair<String, ESub> kvp in dictESubs)
                    {
                        bool bFound = false;

                        ArrayList alSWTK = kvp.Value.alSWTKs;
                        // Groups are scanned from the end; at most one match is handled per ESub
                        // because of the breaks.
                        for(int i = alSWTK.Count - 1; i >= 0; i--)
                        {
                            SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTK[i];
                            for(int j = 0; j < mySWTK.alLinkedSubs.Count; j++)
                            {
                                linkedSub l2 = (linkedSub)mySWTK.alLinkedSubs[j];
                                if (String.Compare(l2.myF2.Text, selectedLinkedSub.myF2.Text) == 0)
                                {
                                    //if there's one in the array, set this as the next ESub to stick around, then update all of it's children to have this as the stopping point
                                    bool bRemoveEntireESub = false;
                                    // A group holding only this ladder is removed entirely.
                                    if (mySWTK.alLinkedSubs.Count == 1)
                                    {
                                        bRemoveEntireESub = true;
                                    }
                                    else if (j == 0)
                                    {
                                        linkedSub l3 = (linkedSub)mySWTK.alLinkedSubs[1];
                                        l3.myF2.linkF2Parent = null;
                                        l3.bNameFileAfterThisLinkedSub = true;
                                        l3.myF2.dictTagsSoftwareLocal = new dictionaryConnections();
                                        connection.commitDictChanges(l3.myF2.dictTagsSoftwareLocal, l2.myF2.dictTagsSoftwareLocal, false);

                                        // Entries from index 2 on are relinked to the new head, so
                                        // they share its dictionary rather than the deleted one.
                                        for(int k = 2; k < mySWTK.alLinkedSubs.Count; k++)
                                        {
                                            linkedSub lCurrent = (linkedSub)mySWTK.alLinkedSubs[k];
                                            LinkSubs(lCurrent, l3.myF2);
                                        }
                                    }
                                    mySWTK.alLinkedSubs.RemoveAt(j);
                                    if (bRemoveEntireESub)
                                    {
                                        alSWTK.RemoveAt(i);
                                    }
                                    bFound = true;
                                    break;
                                }
                            }
                            if(bFound)
                            {
                                break;
                            }
                        }
                    }
                    // Every ladder drops any linked child whose title equals the deleted file's
                    // full name.
                    for(int i = 0; i < alLadders.Count; i++)
                    {
                        Form2 myF2 = (Form2)alLadders[i];
                        for (int j = myF2.alLinkedF2s.Count - 1; j >= 0; j--)
                        {
                            Form2 myLinkedF2 = (Form2)myF2.alLinkedF2s[j];
                            if (String.Compare(myLinkedF2.Text, fileInfo.FullName) == 0)
                            {
                                myF2.alLinkedF2s.RemoveAt(j);
                            }                            
                        }
                    }
                    // Closes the first open ladder for the file; the following loop then removes
                    // every alLadders entry with that name.
                    for (int i = 0; i < alLadders.Count; i++)
                    {
                        Form2 myF2 = (Form2)alLadders[i];
                        if (String.Compare(myF2.Text, fileInfo.FullName) == 0)
                        {
                            myF2.Close();
                            break;
                        }
                    }

                    for (int j = alLadders.Count - 1; j >= 0; j--)
                    {
                        Form2 myF2 = (Form2)alLadders[j];
                        if (String.Compare(myF2.Text, fileInfo.FullName) == 0)
                        {
                            alLadders.RemoveAt(j);
                        }
                    }

                    // The file's "~" copy is deleted first when present, then the file itself.
                    if (System.IO.File.Exists(fileInfo.FullName + "~"))
                    {
                        System.IO.File.Delete(fileInfo.FullName + "~");
                    }
                    System.IO.File.Delete(fileInfo.FullName);
                    subEntriesWithEmbedded1.Refresh();
                    saveAll("");
                    Warning.updateWarningsAndUsedBits(this);
                }
            }
        }

        /// <summary>
        /// Renames a ladder file and updates every reference to its short name: leafs, dictESubs
        /// keys and subroutine-call cells.
        /// </summary>
        void myRename_eventRename(Form2 myF2, string sName)
        {
            System.IO.FileInfo oldFileInfo = new System.IO.FileInfo(myF2.Text);
            myF2.Focus();
            // Saved before the move so the file moved on disk holds the latest content.
            save();
            // The new title keeps the old extension in the project folder; for example
            // "C:\p\pump.lad" renamed to "tank" becomes "C:\p\tank.lad".
            myF2.Text = sProjectDirectory + "\\" + sName + oldFileInfo.Extension;
            System.IO.FileInfo newFileInfo = new System.IO.FileInfo(myF2.Text);
            // The old "~" copy is deleted, not moved along with the file.
            if (System.IO.File.Exists(oldFileInfo.FullName + "~"))
            {
                System.IO.File.Delete(oldFileInfo.FullName + "~");
            }
            // File.Move throws if a file with the new name already exists, and then nothing below
            // runs.
            System.IO.File.Move(oldFileInfo.FullName, myF2.Text);
            
            
            // For the main project ladder (project and not embedded), the project name follows the
            // new file name before the .vio is written.
            if ((myF2.bIsProject) && (myF2.bIsEmbeddedSub == false))
            {
                System.IO.FileInfo fileInfo = new System.IO.FileInfo(myF2.Text);
                sProjectName = fileInfo.Name;
            }
            saveVioFile();

            if ((myF2.bIsProject) && (myF2.bIsEmbeddedSub == false))
            {
                char[] splitter = { '.' };
                // The old .vio name is the old file name up to its first dot, so "main.v2.lad"
                // maps to "main.vio", which is deleted.
                String[] spl = oldFileInfo.Name.Split(splitter);
                String sWithNewExtension = spl[0] + ".vio";
                string sPath = oldFileInfo.Directory + "\\" + sWithNewExtension;
                System.IO.FileInfo file2RemoveInfo = new System.IO.FileInfo(sPath);
                System.IO.File.Delete(file2RemoveInfo.FullName);

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(myF2.Text);
                sProjectName = fileInfo.Name;
                updateRecentFiles(fileInfo.FullName);
            }

            //let's update the leafs!
            for(int i = 0; i < alLeafs.Count; i++)
            {
                Leaf l = (Leaf)alLeafs[i];
                if (String.Compare(l.Destination, oldFileInfo.Name) == 0)
                {
                    l.Destination = newFileInfo.Name;
                }
                if (l.ioButton != null)
                {
                    if (String.Compare(l.ioButton.sESub, oldFileInfo.Name) == 0)
                    {
                        l.ioButton.sESub = newFileInfo.Name;
                    }
                }
            }

            // The same ESub object is re-keyed, so its groups and ladders are kept.
            if (dictESubs.ContainsKey(oldFileInfo.Name))
            {
                ESub eSubTemp = dictESubs[oldFileInfo.Name];
                dictESubs.Remove(oldFileInfo.Name);
                dictESubs.Add(newFileInfo.Name, eSubTemp);
            }

            //update subroutine calls referencing changed file
            for(int i = 0; i < alLadders.Count; i++)
            {
                Form2 myTempF2 = (Form2)alLadders[i];
                for(int j = 0; j < myTempF2.alCells.Count; j++)
                {
                    cell myCell = (cell)myTempF2.alCells[j];
                    if(myCell.CellType == cell.types.coilSubroutine)
                    {
                        SubOutData mySubOutData = (SubOutData)myCell.specific;
                        if (String.Compare(oldFileInfo.Name, mySubOutData.sFileNameShort) == 0)
                        {
                            mySubOutData.sFileNameShort = newFileInfo.Name;
                        }
                    }
                }
            }
            
            // Written a second time so the .vio reflects the renamed references.
            saveVioFile();
            subEntriesWithEmbedded1.Refresh();
            Warning.updateWarningsAndUsedBits(this);
        }

        void subEntriesWithEmbedded1_eventUpdateVioFile()
        {
            saveVioFile();
        }

        /// <summary>
        /// Brings a double-clicked ladder to the front, showing it if it was hidden.
        /// </summary>
        void subEntriesWithEmbedded1_eventF2DoubleClicked(Form2 myF2)
        {
            myF2.Visible = true;
            myF2.Focus();
            myF2.Activate();
        }

        /// <summary>
        /// Adds a subroutine to the list, either a new ladder file or one or more existing files,
        /// then saves and rebuilds warnings.
        /// </summary>
        void subEntriesWithEmbedded1_eventAddSubPassThrough(SubWithEmbed mySubWithEmbed, SubAdd mySubAdd)
        {            
            if(mySubAdd.bNewSub)
            {
                string sNewName = sProjectDirectory + "\\" + mySubAdd.sDestination;

                // The new ladder is created in the project folder and saved; the next line takes
                // it as the last entry of alLadders, so creation must append there.
                createNewProject(sNewName, false, mySubAdd.myType, false);
                save(sNewName, ladderWithFocus);

                //let's add this in to refresh real nice                        
                linkedSub newLinkedSub = new linkedSub();                                
                newLinkedSub.myF2 = (Form2)(alLadders[alLadders.Count - 1]);                
                if (mySubAdd.bNewDataSet)
                {
                    newLinkedSub.bNameFileAfterThisLinkedSub = true;
                    // Only the first leaf sharing the ESub is used; the new ladder heads a fresh
                    // group added to that ESub.
                    for (int i = 0; i < mySubWithEmbed.alLeafsWithSameESub.Count; i++)
                    {
                        if (i == 0)
                        {
                            Leaf l = (Leaf)mySubWithEmbed.alLeafsWithSameESub[i];
                            SubWithTagKeys myNew = new SubWithTagKeys(l.ioButton.sESub);
                            myNew.alLinkedSubs.Add(newLinkedSub);
                            myNew.bIsProjectFile = false;
                            
                            ArrayList alSWTK = dictESubs[l.ioButton.sESub].alSWTKs;
                            alSWTK.Add(myNew);
                        }
                    }
                }
                else
                {
                    newLinkedSub.bNameFileAfterThisLinkedSub = false;

                    // Without a new data set, every ESub is searched for the group holding the
                    // chosen existing data set's ladder by full name, and the new ladder joins
                    // each such group linked to that ladder, so it shares that ladder's tags.
                    foreach (KeyValuePair<String, ESub> kvpESub in this.dictESubs)
                    {
                        ESub myESub = kvpESub.Value;
                        SubWithTagKeys mySWTKCurrentParent = null;
                        Form2 myParentF2 = null;
                        for(int i = 0; i < myESub.alSWTKs.Count; i++)
                        {
                            SubWithTagKeys mySWTKCurrent = (SubWithTagKeys)myESub.alSWTKs[i];
                            for(int j = 0; j < mySWTKCurrent.alLinkedSubs.Count; j++)
                            {
                                linkedSub l = (linkedSub)mySWTKCurrent.alLinkedSubs[j];
                                if (String.Compare(l.myF2.Text, mySubAdd.fileExistingDataSet.FullName) == 0)
                                {
                                    mySWTKCurrentParent = mySWTKCurrent;
                                    myParentF2 = l.myF2;
                                    break;
                                }
                            }
                            if (mySWTKCurrentParent != null)
                            {
                                break;
                            }
                        }
                        if (mySWTKCurrentParent != null)
                        {
                            LinkSubs(newLinkedSub, myParentF2);
                            mySWTKCurrentParent.alLinkedSubs.Add(newLinkedSub);
                        }
                    }
                }
            }
            else
            {
                SubWithTagKeys swtkParent = null;
                // Each chosen file is added for the first leaf only; the first becomes the head,
                // and the group it returns is the parent for the rest. For files A, B, C: A starts
                // a new group, and B and C are appended to it and linked to A's ladder.
                for (int i = 0; i < mySubAdd.alLinkedSubs.Count; i++)
                {
                    bool bIsFirst = false;
                    if (i == 0)
                    {
                        bIsFirst = true;
                    }
                    for (int j = 0; j < mySubWithEmbed.alLeafsWithSameESub.Count; j++)
                    {
                        if (j == 0)
                        {
                            Leaf l = (Leaf)mySubWithEmbed.alLeafsWithSameESub[j];
                            SubWithTagKeys swtkTemp = AddExistingSub(l, ((System.IO.FileInfo)(mySubAdd.alLinkedSubs[i])).FullName, bIsFirst, swtkParent);
                            if(i == 0)
                            {
                                swtkParent = swtkTemp;
                            }
                        }
                    }                                        
                }
                // With no files chosen, sDestination is added as a head on its own.
                if (mySubAdd.alLinkedSubs.Count == 0)
                {
                    for (int j = 0; j < mySubWithEmbed.alLeafsWithSameESub.Count; j++)
                    {
                        if (j == 0)
                        {
                            Leaf l = (Leaf)mySubWithEmbed.alLeafsWithSameESub[j];
                            SubWithTagKeys swtkTemp = AddExistingSub(l, mySubAdd.sDestination, true, swtkParent);
                        }
                    }
                }
            }

            // saveAll gets the existing sub's full path when there is one, otherwise an empty
            // string.
            if (mySubAdd.fileExistingSub != null)
            {
                saveAll(mySubAdd.fileExistingSub.FullName);
            }
            else
            {
                saveAll("");
            }
            Warning.updateWarningsAndUsedBits(this);
        }

        /// <summary>
        /// Returns the group the file was placed in, opening or copying the file as needed. When
        /// bNameFileAfterThisLinkedSub is false, parentSWTK must be non-null and hold at least one
        /// entry.
        /// </summary>
        public SubWithTagKeys AddExistingSub(Leaf myLeaf, string sInputSubName, bool bNameFileAfterThisLinkedSub, SubWithTagKeys parentSWTK)
        {
            SubWithTagKeys mySWTKToReturn = null;
            System.IO.FileInfo fileExisting = new System.IO.FileInfo(sInputSubName);
            
            Form2 myF2SubResolution = null;
            bool bAlreadyOpen = false;
            Form2.ProjectType t = Leaf.getProjectTypeFromExtension(fileExisting.Extension);
            // Inside the project folder, an already open ladder with the same full name is reused.
            if (String.Compare(sProjectDirectory, fileExisting.Directory.ToString()) == 0)
            {
                sInputSubName = fileExisting.FullName;
                for (int j = 0; j < alLadders.Count; j++)
                {
                    myF2SubResolution = (Form2)(alLadders[j]);
                    if (String.Compare(myF2SubResolution.Text, fileExisting.FullName) == 0)
                    {
                        bAlreadyOpen = true;
                        break;
                    }
                }                
            }
            else
            {
                // A file from elsewhere is copied into the project folder, unless a file of that
                // name already exists there, in which case that file is kept and used.
                String sNew = sProjectDirectory + "\\" + fileExisting.Name;
                if (System.IO.File.Exists(sNew) == false) //then copy it
                {
                    System.IO.File.Copy(fileExisting.FullName, sNew);
                }
                saveVioFile();
                sInputSubName = sNew; //point down stream here
                
                for (int j = 0; j < alLadders.Count; j++)
                {
                    Form2 myF2Temp = (Form2)(alLadders[j]);
                    if (String.Compare(myF2Temp.Text, sNew) == 0)
                    {
                        myF2SubResolution = myF2Temp;
                        bAlreadyOpen = true;
                        break;
                    }
                }
            }

            
            // A ladder not yet open is created, loaded from the file and shown; it is taken as the
            // last entry of alLadders.
            if (!bAlreadyOpen)
            {                
                newProject(sInputSubName, false, false, t, false);
                Open.openProjectInner(sInputSubName, this);
                setupInputParameterCellHeight();
                ((Form2)(alLadders[alLadders.Count - 1])).Visible = true;

                //let's add this in to refresh real nice            
                linkedSub newLinkedSub = new linkedSub();
                newLinkedSub.myF2 = (Form2)(alLadders[alLadders.Count - 1]);
                newLinkedSub.bNameFileAfterThisLinkedSub = bNameFileAfterThisLinkedSub;

                SubWithTagKeys myNew = new SubWithTagKeys(myLeaf.ioButton.sESub);

                // A non-head joins the parent group and is linked to that group's first ladder, so
                // it shares its tag dictionary.
                if (!bNameFileAfterThisLinkedSub)
                {
                    myNew = parentSWTK;
                    linkedSub lparent = (linkedSub)myNew.alLinkedSubs[0];
                    LinkSubs(newLinkedSub, lparent.myF2);
                }

                myNew.alLinkedSubs.Add(newLinkedSub);
                myNew.bIsProjectFile = false;
                    
                ArrayList alSWTK = dictESubs[myLeaf.ioButton.sESub].alSWTKs;
                // Only a head adds a group to the ESub; non-heads extend the existing parent
                // group.
                if(bNameFileAfterThisLinkedSub)
                {
                    alSWTK.Add(myNew);
                }
                mySWTKToReturn = myNew;                
            }
            else if (myF2SubResolution != null)
            {                
                //let's add this in to refresh real nice            
                linkedSub newLinkedSub = new linkedSub();
                newLinkedSub.myF2 = myF2SubResolution;
                newLinkedSub.bNameFileAfterThisLinkedSub = bNameFileAfterThisLinkedSub;

                SubWithTagKeys myNew = new SubWithTagKeys(myLeaf.ioButton.sESub);

                // Unlike the branch above, an already open ladder joining parentSWTK is not passed
                // to LinkSubs, so its parent and tag dictionary stay unchanged.
                if (!bNameFileAfterThisLinkedSub)
                {
                    myNew = parentSWTK;
                }

                myNew.alLinkedSubs.Add(newLinkedSub);
                myNew.bIsProjectFile = false;

                ArrayList alSWTK = dictESubs[myLeaf.ioButton.sESub].alSWTKs;
                if (bNameFileAfterThisLinkedSub)
                {
                    alSWTK.Add(myNew);
                }
                mySWTKToReturn = myNew;
            }

            return mySWTKToReturn;
        }

        /// <summary>
        /// Makes a ladder the child of ParentF2. The parent lists each child title once, and the
        /// child's own tag dictionary is replaced by the parent's dictionary object, so tag edits
        /// in either ladder are seen by both.
        /// </summary>
        public void LinkSubs(linkedSub myLinkedSub, Form2 ParentF2)
        {
            myLinkedSub.myF2.linkF2Parent = ParentF2;
            bool bFound = false;
            // The whole list is scanned without stopping, so a duplicate title anywhere prevents a
            // second add.
            for(int i = 0; i < ParentF2.alLinkedF2s.Count; i++)
            {
                Form2 l = (Form2)ParentF2.alLinkedF2s[i];
                if(String.Compare(l.Text, myLinkedSub.myF2.Text) == 0)
                {
                    bFound = true;
                }
            }
            if (!bFound)
            {
                ParentF2.alLinkedF2s.Add(myLinkedSub.myF2);
            }
            myLinkedSub.myF2.dictTagsSoftwareLocal = ParentF2.dictTagsSoftwareLocal;
        }
    }
}
