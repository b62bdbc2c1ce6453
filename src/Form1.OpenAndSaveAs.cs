/*
 * the methods write and read the project's XML attributes (elements, drum events, connections),
 * keep the recent-projects list in user settings, and run the save-as, open and backup-recovery
 * dialogs. Saving goes through the write helpers, which emit one XML element per non-blank Element
 * or drum row; reading goes the other way through the reader helpers, which walk attributes by
 * name and fill existing objects. The recent-files list lives in Properties.Settings and is
 * rebuilt into the menu after each change. Each open ladder window's Text doubles as its file
 * path, so lookups, save-as conflicts and subroutine updates all compare against that title.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Renrorio;
using System.Xml;
using System.Management;
using System.Collections;

namespace Renrorio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// writes one attribute whose text comes from WriteValue, so the XML form depends on the
        /// runtime type of inputObject, for example a bool becomes lowercase "true" or "false".
        /// </summary>
        private static void writeAttribute(string inputField, object inputObject, XmlTextWriter inputWriter)
        {
            inputWriter.WriteStartAttribute(inputField);
            inputWriter.WriteValue(inputObject);
            inputWriter.WriteEndAttribute();
        }
        /// <summary>
        /// writes one drum row as an element whose attribute names (number, KeyAddress,
        /// DataTypeAddress, KeyIndex, bEvent, outputPattern) are the ones
        /// getElementDrumEventFromReader looks for; a blank element writes nothing, so that row is
        /// absent from the file.
        /// </summary>
        private static void writeElementDrumEvent(string inputField, Element inputElement, XmlTextWriter inputWriter, bool bEvent, ArrayList alInput, int iNumber, dictionaryConnections inputDictConns)
        {
            if (!Element.getIsBlank(inputElement)) { 
                inputWriter.WriteStartElement(inputField);

                // number is written first because the reader uses it to pick which row the later
                // attributes fill.
                inputWriter.WriteStartAttribute("number");
                inputWriter.WriteValue(iNumber);
                inputWriter.WriteEndAttribute();

                inputWriter.WriteStartAttribute("KeyAddress");
                inputWriter.WriteString(inputElement.sAddress);
                inputWriter.WriteEndAttribute();

                inputWriter.WriteStartAttribute("DataTypeAddress");
                inputWriter.WriteValue(connection.getDataTypesString(Element.getDataTypeAddress(inputElement, inputDictConns)));
                inputWriter.WriteEndAttribute();

                inputWriter.WriteStartAttribute("KeyIndex");
                inputWriter.WriteString(inputElement.sIndex);
                inputWriter.WriteEndAttribute();

                // WriteValue turns the bool into lowercase "true"/"false", which is the exact form
                // the reader compares against.
                inputWriter.WriteStartAttribute("bEvent");
                inputWriter.WriteValue(bEvent);
                inputWriter.WriteEndAttribute();

                // packs the output flags into one integer, flag j setting bit j: flags [true,
                // false, true] give 1 + 4 = 5, and an empty list gives 0.
                int iValue = 0;
                for (int j = 0; j < alInput.Count; j++)
                {
                    bool bInput = (bool)alInput[j];
                    if (bInput)
                    {
                        iValue += (int)Math.Pow(2, j);
                    }
                }

                inputWriter.WriteStartAttribute("outputPattern");
                inputWriter.WriteValue(iValue);
                inputWriter.WriteEndAttribute();

                inputWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// same as the overload below with bForceWrite false, so a blank element is skipped.
        /// </summary>
        private static void writeElement(string inputField, Element inputElement, XmlTextWriter inputWriter, dictionaryConnections inputDictConns)
        {
            writeElement(inputField, inputElement, inputWriter, false, inputDictConns);
        }
        /// <summary>
        /// writes an Element as sAddress, sIndex and dtAddress attributes; bForceWrite makes a
        /// blank element still produce its XML element.
        /// </summary>
        private static void writeElement(string inputField, Element inputElement, XmlTextWriter inputWriter, bool bForceWrite, dictionaryConnections inputDictConns)
        {
            if (!Element.getIsBlank(inputElement) || bForceWrite)
            {
                inputWriter.WriteStartElement(inputField);

                inputWriter.WriteStartAttribute("sAddress");
                inputWriter.WriteString(inputElement.sAddress);
                inputWriter.WriteEndAttribute();

                inputWriter.WriteStartAttribute("sIndex");
                inputWriter.WriteString(inputElement.sIndex);
                inputWriter.WriteEndAttribute();

                // the data type is looked up through the connections dictionary rather than read
                // from the element, and stored as its string name.
                inputWriter.WriteStartAttribute("dtAddress");
                inputWriter.WriteValue(connection.getDataTypesString(Element.getDataTypeAddress(inputElement, inputDictConns)));
                inputWriter.WriteEndAttribute();

                inputWriter.WriteEndElement();
            }
        }
        /// <summary>
        /// stores the bool as a value attribute using ToString, which gives "True" or "False" with
        /// a capital letter, the casing the connection reader checks for.
        /// </summary>
        private static void writeBool(string inputField, bool inputBool, XmlTextWriter inputWriter)
        {
            inputWriter.WriteStartElement(inputField);

            inputWriter.WriteStartAttribute("value");
            inputWriter.WriteString(inputBool.ToString());
            inputWriter.WriteEndAttribute();

            inputWriter.WriteEndElement();
        }
        /// <summary>
        /// keeps the settings list of recent projects: creates it when missing, moves the current
        /// project's .vio path to the front, caps the list at 20 entries, saves the settings and
        /// rebuilds the menu.
        /// </summary>
        public void updateRecentFiles(string sInput)
        {
            if (Properties.Settings.Default.alRecentPrograms == null)
            {
                Properties.Settings.Default.alRecentPrograms = new ArrayList();
            }
            // drops sInput from the list if present; IndexOf finds only its first copy.
            int iIndexOfFile = Properties.Settings.Default.alRecentPrograms.IndexOf(sInput);
            if (iIndexOfFile > -1)
            {
                Properties.Settings.Default.alRecentPrograms.RemoveAt(iIndexOfFile);
            }          

            // the stored name is built from sProjectName, not from sInput: everything before the
            // first dot plus ".vio", so "plant.v2.vio" becomes "plant.vio", joined to
            // sProjectDirectory with a backslash.
            char[] splitString = { '.' };
            string[] sSplit = sProjectName.Split(splitString);
            string sShortProjectName = sSplit[0] + ".vio";
            string sFileName = sProjectDirectory + "\\" + sShortProjectName;

            FileInfo myInfo = new FileInfo(sFileName);

            // walks backwards so RemoveAt does not shift the entries still to be checked; every
            // copy of the path is removed before it is inserted once at the front.
            for (int i = Properties.Settings.Default.alRecentPrograms.Count - 1; i >= 0; i--)
            {
                string s = (string)Properties.Settings.Default.alRecentPrograms[i];
                if (string.Compare(s, sFileName) == 0)
                {
                    Properties.Settings.Default.alRecentPrograms.RemoveAt(i);
                }
            }

            Properties.Settings.Default.alRecentPrograms.Insert(0, sFileName);
            // with the new path at index 0, anything from index 20 on is dropped, leaving at most
            // 20 entries.
            while (Properties.Settings.Default.alRecentPrograms.Count > 20)
            {
                Properties.Settings.Default.alRecentPrograms.RemoveAt(20);
            }
            // saving here is what makes the list survive a restart; refreshRecentFiles only reads
            // it.
            Properties.Settings.Default.Save();
            refreshRecentFiles();
        }
        /// <summary>
        /// rebuilds the recent-projects menu from the settings list in stored order, listing only
        /// paths that still exist on disk.
        /// </summary>
        private void refreshRecentFiles()
        {
            int iCount = 0;
            itemRecentProjects.DropDownItems.Clear();
            if (Properties.Settings.Default.alRecentPrograms != null)
            {
                for (int i = 0; i < Properties.Settings.Default.alRecentPrograms.Count; i++)
                {
                    if(File.Exists((string)Properties.Settings.Default.alRecentPrograms[i]))
                    {
                        itemRecentProjects.DropDownItems.Add((string)Properties.Settings.Default.alRecentPrograms[i]);
                        iCount++;
                    }
                    // checked after each entry, so the loop stops once six existing files have
                    // been added; missing files do not count toward the limit.
                    if (iCount > 5)
                    {
                        return;
                    }
                }
            }
        }

        private void dispalyRecentFiles()
        {
        }

        /// <summary>
        /// asks for a new file name for the focused ladder window, saves it there, retitles the
        /// window and records it in the recent files.
        /// </summary>
        private void saveAs()
        {
            FileInfo myInfo = null;
            // the dialog starts in the folder of a .vio window; since the loop keeps overwriting,
            // the last such window in alLadders wins, and with none the dialog keeps its earlier
            // folder.
            for (int i = 0; i < alLadders.Count; i++)
            {
                Form2 l = (Form2)alLadders[i];
                myInfo = new System.IO.FileInfo(l.Text);
                if (string.Compare(myInfo.Extension, ".vio") == 0)
                {
                    saveFileDialog1.InitialDirectory = myInfo.Directory.ToString();
                }
            }
            // the focused window's extension picks the filter: .vio gives the project filter,
            // anything else the subroutine (.vsb) filter.
            myInfo = new System.IO.FileInfo(ladderWithFocus.Text);
            if (string.Compare(myInfo.Extension, ".vio") == 0)
            {
                saveFileDialog1.Filter = "Renrorio files (*.vio)|*.vio";
            }
            else
            {
                saveFileDialog1.Filter = "Renrorio Subroutine (*.vsb)|*.vsb";
            }
            DialogResult dr = saveFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                updateRecentFiles(saveFileDialog1.FileName);
                if (saveFileDialog1.FileName != "")
                {
                    string strippedFileName = saveFileDialog1.FileName;

                    bool bClosingOtherInstance = false;
                    Form2 instanceOfProjectBeingOpenedBySort = null;
                    // looks for a different open window already titled with the chosen path, since
                    // window titles are file paths.
                    for (int i = 0; i < alLadders.Count; i++)
                    {
                        Form2 l = (Form2)alLadders[i];
                        if (l != ladderWithFocus && l.Text == saveFileDialog1.FileName)
                        {
                            instanceOfProjectBeingOpenedBySort = l;
                            break;
                        }
                    }
                    if (instanceOfProjectBeingOpenedBySort != null && !bClosingOtherInstance)
                    {

                        string closeOtherInstance = "Another instance of " + saveFileDialog1.FileName + " is open. .\nOK to close other instance and continue save\nCancel to cancel save";

                        // OK closes that other window, flagged with bCloseWithoutOpening before
                        // Close, and then saves; Cancel leaves without saving anything.
                        DialogResult result = MessageBox.Show(closeOtherInstance, "close other project instance", MessageBoxButtons.OKCancel);
                        if (result == DialogResult.OK)
                        {
                            bClosingOtherInstance = true;
                            instanceOfProjectBeingOpenedBySort.bCloseWithoutOpening = true;
                            instanceOfProjectBeingOpenedBySort.Close();
                            // the title and bNewProject are changed only after save returns, so
                            // the window keeps its old name if save throws.
                            save(saveFileDialog1.FileName, ladderWithFocus);
                            ladderWithFocus.Text = saveFileDialog1.FileName;
                            ladderWithFocus.bNewProject = false;
                            updateRecentFiles(saveFileDialog1.FileName);
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    else
                    {
                        save(saveFileDialog1.FileName, ladderWithFocus);
                        ladderWithFocus.Text = saveFileDialog1.FileName;
                        ladderWithFocus.bNewProject = false;
                        updateRecentFiles(saveFileDialog1.FileName);
                    }
                }
            }
        }
        /// <summary>
        /// returns the chosen path, or an empty string when the dialog ends with anything but OK,
        /// so callers test for "" to detect cancel.
        /// </summary>
        private string saveClickAs()
        {
            DialogResult dr = saveClickFileDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                return saveClickFileDialog.FileName;
            }
            return "";
        }
        //the window shows whether a project is open: its name in the title, the tools that work on
        //a project, and new and open only while none is
        public void openProjectDisplay()
        {
            // bProjectOpen is derived from ladderProject each time rather than set by callers, so
            // calling this after any open or close brings the whole window into line.
            bProjectOpen = ladderProject != null;
            if (bProjectOpen)
            {
                this.Text = " Renrorio vBuilder - " + sProjectName;
            }
            else
            {
                this.Text = " Renrorio vBuilder";
            }
            newToolStripMenuItem.Enabled = !bProjectOpen;
            openToolStripMenuItem.Enabled = !bProjectOpen;
            itemRecentProjects.Enabled = !bProjectOpen;
            tsbNewProject.Enabled = !bProjectOpen;
            tsbOpenProject.Enabled = !bProjectOpen;

            saveToolStripMenuItem.Enabled = bProjectOpen;
            pageSetupToolStripMenuItem.Enabled = bProjectOpen;
            printToolStripMenuItem1.Enabled = bProjectOpen;
            printPreviewToolStripMenuItem.Enabled = bProjectOpen;
            tsbSaveAll.Enabled = bProjectOpen;
            tsbPrint.Enabled = bProjectOpen;
            tsbAddresses.Enabled = bProjectOpen;
            tsbModbus.Enabled = bProjectOpen;
            tsbFind.Enabled = bProjectOpen;
            tsbZoomIn.Enabled = bProjectOpen;
            tsbZoomOut.Enabled = bProjectOpen;
            bnProgram.Enabled = bProjectOpen;
            toolStrip3.Enabled = bProjectOpen;
            toolStrip5.Enabled = bProjectOpen;
            // the backup timer only runs while a project is open.
            timerBackup.Enabled = bProjectOpen;

            // project-type button adjustment needs a focused ladder, so it is skipped when none is
            // focused.
            if (ladderWithFocus != null)
            {
                AdjustButtonsBasedOnProjectType(ladderWithFocus.myType);
            }
            panelModule.Refresh();
            subEntriesWithEmbedded1.Refresh();
        }
        /// <summary>
        /// lets the user pick a project file, records its folder in sProjectDirectory and opens it
        /// through Open.openVioFile; cancel leaves the state unchanged.
        /// </summary>
        private void openProjectWithDialog()
        {
            DialogResult dr = openFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {
                FileInfo myInfo = new FileInfo(openFileDialog1.FileName);
                // the directory is stored before openVioFile runs, so the project folder is
                // already set while the file is opened.
                this.sProjectDirectory = myInfo.Directory.ToString();
                Renrorio.Open.openVioFile(myInfo, this);
                this.updateRuntimePlayStopDropDowns();
            }
            else if (dr == DialogResult.Cancel)
            {
                return;
            }
        }
        /// <summary>
        /// finds the open ladder window whose title is the given file; both sides go through
        /// Path.GetFullPath, so a relative and an absolute form of the same path match, but the
        /// compare is case-sensitive. Returns null when none matches.
        /// </summary>
        public Form2 getOpenFile(string sFileFullName)
        {
            for (int i = 0; i < alLadders.Count; i++)
            {
                Form2 l = (Form2)alLadders[i];
                if (string.Compare(Path.GetFullPath(l.Text), Path.GetFullPath(sFileFullName)) == 0)
                {
                    return (Form2)alLadders[i];
                }
            }
            return null;
        }
        /// <summary>
        /// offers to recover files left behind by an unclean exit; a backup is a file in the same
        /// folder with the same name plus a trailing "~", such as "main.vio" and "main.vio~".
        /// </summary>
        public void recoverBackupFiles(FileInfo myInfo)
        {
            string[] files = Directory.GetFiles(myInfo.Directory.ToString()); ;
            ArrayList backupFilesSorted = new ArrayList();
            ArrayList backupFilesSortedShortName = new ArrayList();
            for (int i = 0; i < files.Count(); i++)
            {
                FileInfo fileInfo1 = new FileInfo(files[i]);
                // names whose extension contains "~" are backups themselves, so only the other
                // files are checked for a matching backup.
                if (fileInfo1.Extension.Contains("~") == false)
                {
                    // every file is compared with every other, so the work grows with the square
                    // of the folder's file count.
                    for (int j = 0; j < files.Count(); j++)
                    {
                        FileInfo fileInfo2 = new FileInfo(files[j]);
                        if (string.Compare(fileInfo1.Name + ("~"), fileInfo2.Name) == 0)
                        {
                            backupFilesSorted.Add(fileInfo1.FullName.ToString());
                            backupFilesSortedShortName.Add(fileInfo1.Name.ToString());
                        }
                    }
                }
            }
            string openFiles = "";
            for (int i = 0; i < backupFilesSortedShortName.Count; i++)
            {
                openFiles = openFiles + "     " + ((string)backupFilesSortedShortName[i]) + "\n";
            }
            // the prompt appears only when at least one pair was found; the text lists each
            // recovered name indented on its own line.
            if (string.Compare(openFiles, "") != 0)
            {
                string unexpectedShutDown = "vBuilder didn't shut down properly last time\n" + "Recover:\n" + openFiles;
                DialogResult dr = MessageBox.Show(unexpectedShutDown, "Recover files?", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    for (int i = 0; i < backupFilesSorted.Count; i++)
                    {
                        // Yes: File.Replace puts the backup's contents in place of the original,
                        // removes the backup and keeps the replaced original as Backup.tst in the
                        // same folder, which is deleted straight away.
                        File.Replace(((string)(backupFilesSorted[i]) + "~"), ((string)backupFilesSorted[i]), myInfo.Directory + ("\\Backup.tst"));
                        File.Delete(myInfo.Directory + ("\\Backup.tst"));
                    }

                }
                else
                {
                    // No: the "~" backups are deleted and the originals are left as they are.
                    for (int i = 0; i < backupFilesSorted.Count; i++)
                    {
                        File.Delete(((string)(backupFilesSorted[i]) + "~"));
                    }
                }
            }

        }
        /// <summary>
        /// measures how many cells high the focused ladder's subroutine input parameter area is by
        /// drawing it onto a page six rows high at the origin, and stores the result in
        /// iSubInputParameterCellsHigh.
        /// </summary>
        public void setupInputParameterCellHeight()
        {
            ladderWithFocus.Refresh();

            Graphics g = this.CreateGraphics();
            drawingPage myDrawingPage = new drawingPage();
            myDrawingPage.columnFrom = 0;
            myDrawingPage.rowFrom = 0;
            myDrawingPage.columnsWide = 0;
            myDrawingPage.rowsWide = 6;
            myDrawingPage.iShiftPixelsDown = 0;
            myDrawingPage.iShiftPixelsRight = 0;

            // the cell position is reset to 0,0 before drawing so the parameters are laid out from
            // the top-left corner.
            ladderWithFocus.updateCellPosition(0, 0, true);
            // the previous height is passed in and the returned height replaces it; an empty list
            // and name/dec display modes are passed.
            ladderWithFocus.iSubInputParameterCellsHigh = drawingMain.drawSubInputParameters(ladderWithFocus.dictTagsSoftwareLocal, myDrawingPage, ladderWithFocus.iSubInputParameterCellsHigh, ladderWithFocus.hoverValues, ladderWithFocus, g, ladderWithFocus.bMouseInsideForm, new ArrayList(), tagNameOrValue.name, tagDecOrHex.dec, 0);
            g.Dispose();
        }

        /// <summary>
        /// reads a subroutine file and returns its Input elements, in file order, as a new
        /// SubOutData, while adding each Connection in the file to dictConns, which is first
        /// replaced by the result of transferDictConnsDataOnly.
        /// </summary>
        public SubOutData getCongfigureOutputsDataFromSub(string sInput, ref dictionaryConnections dictConns)
        {
            XmlTextReader textReader = new XmlTextReader(sInput);
            try
            {
            // no XmlResolver, so external references in the file are not fetched while it is read.
            textReader.XmlResolver = null;
            FileInfo myInfo = new FileInfo(sInput);
            textReader.Normalization = true;

            SubOutData mySubOutData = new SubOutData();
            dictConns = connection.transferDictConnsDataOnly(dictConns);

            while (textReader.Read())
            {
                System.Xml.XmlNodeType nType = textReader.NodeType;
                if (nType == XmlNodeType.Element)
                {
                    if (textReader.Name == "Connection") 
                    {
                        string sKeyTemp = "";
                        connection myConnection = getConnectionFromReader(textReader, ref sKeyTemp);
                        // each Connection element's sKey attribute becomes its dictionary key.
                        dictConns.dict.Add(sKeyTemp, myConnection);
                    }
                    if (textReader.Name == "Input")
                    {
                        mySubOutData.alElementSubKeys.Add(Open.getElementFromReader(textReader));
                    }

                }
            }
            return mySubOutData;
            }
            finally
            {
                textReader.Close();
            }
        }
        //the subroutine blocks that call inputF2 take on how each of its parameters is now passed
        public void updateLadderSubData(Form2 inputF2, bool bRefresh)
        {
            FileInfo fiSub = new FileInfo(inputF2.Text);
            for (int i = 0; i < alLadders.Count; i++)
            {
                Form2 myF2 = (Form2)alLadders[i];
                bool bChanged = false;
                for (int j = 0; j < myF2.alCells.Count; j++)
                {
                    cell myCell = (cell)myF2.alCells[j];
                    if (myCell.CellType == cell.types.coilSubroutine)
                    {
                        SubOutData mySubOutData = (SubOutData)myCell.specific;
                        if (string.Compare(mySubOutData.sFileNameShort, fiSub.Name) == 0)
                        {
                            mySubOutData.alIsPassedByRefOrFromEmbedded.Clear();
                            for (int k = 0; k < mySubOutData.alElementSubKeys.Count; k++)
                            {
                                // the parameter's connection is looked up in the subroutine's own
                                // local tags by the block's stored address.
                                connection myConn = inputF2.dictTagsSoftwareLocal.GetConn(((Element)mySubOutData.alElementSubKeys[k]).sAddress);
                                // an embedded subroutine reports whether each parameter comes from
                                // the embedded side; otherwise the flag is whether it is passed by
                                // reference.
                                if (inputF2.bIsEmbeddedSub)
                                {
                                    mySubOutData.alIsPassedByRefOrFromEmbedded.Add(myConn.bFromEmbedded);
                                }
                                else
                                {
                                    mySubOutData.alIsPassedByRefOrFromEmbedded.Add(myConn.bPassedByRef);
                                }
                            }
                            bChanged = true;
                        }
                    }
                }
                // a window is redrawn only if one of its blocks was updated and the caller asked
                // for a refresh.
                if (bChanged && bRefresh)
                {
                    myF2.Refresh();
                }
            }
        }

        /// <summary>
        /// runs updateLadderSubData with each open window as the subroutine, so every block in
        /// every window is brought up to date.
        /// </summary>
        public void updateLadderSubDataAll(bool bRefresh)
        {
            for (int i = 0; i < alLadders.Count; i++)
            {
                updateLadderSubData((Form2)alLadders[i], bRefresh);
            }
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// fills one drum row from the attributes written by writeElementDrumEvent; number must
        /// come before the other attributes, since each of them writes into the row given by
        /// iNumber, which is 0 until number is read.
        /// </summary>
        public void getElementDrumEventFromReader(System.Xml.XmlReader inputTextReader, ref DrumData inputDrumData)
        {
            int iAttributeCount = inputTextReader.AttributeCount;
            Element tempElement = new Element();
            int iNumber = 0;
            for (int i = 0; i < iAttributeCount; i++)
            {
                inputTextReader.MoveToNextAttribute();
                if (inputTextReader.Name == "number")
                {
                    iNumber = Convert.ToInt32(inputTextReader.Value);
                }
                if (inputTextReader.Name == "KeyAddress")
                {
                    ((Element)inputDrumData.alElementInputs[iNumber]).sAddress = inputTextReader.Value;
                }
                else if (inputTextReader.Name == "DataTypeAddress")
                {
                    ((Element)inputDrumData.alElementInputs[iNumber]).dtAddress = connection.convertStringToDataTypes(inputTextReader.Value);
                }
                else if (inputTextReader.Name == "KeyIndex")
                {
                    ((Element)inputDrumData.alElementInputs[iNumber]).sIndex = inputTextReader.Value;
                }                
                else if (inputTextReader.Name == "bEvent")
                {
                    // only lowercase "true", the form WriteValue writes, counts as an event;
                    // anything else marks the row as timed.
                    if (string.Compare(inputTextReader.Value, "true") == 0)
                    {
                        inputDrumData.alBoolIsEventNotTime[iNumber] = true;
                    }
                    else
                    {
                        inputDrumData.alBoolIsEventNotTime[iNumber] = false;
                    }
                }
                else if (inputTextReader.Name == "outputPattern")
                {
                    // unpacks the saved integer into the row's first 16 flags, flag j taking bit
                    // j: 5 sets flags 0 and 2 and clears the other 14; higher bits are ignored.
                    ArrayList alType = (ArrayList)inputDrumData.alRows[iNumber];
                    for(int j = 0; j < 16; j++)
                    {
                        int iPos = (int) Math.Pow(2, j);
                        int iCheck = Convert.ToInt32(inputTextReader.Value);
                        if ((iPos & iCheck) > 0)
                        {
                            alType[j] = true;
                        }
                        else
                        {
                            alType[j] = false;
                        }
                    }
                }
            }
            // a row is marked valid only once its element has been read, so rows absent from the
            // file keep their earlier valid state.
            inputDrumData.alRowsValid[iNumber] = true;
        }
        /// <summary>
        /// builds a connection from an XML element's attributes, returning the sKey attribute
        /// through the ref parameter; unknown attribute names are ignored and missing ones keep the
        /// defaults of a new connection.
        /// </summary>
        public static connection getConnectionFromReader(System.Xml.XmlReader textReader, ref string sKey)
        {
            connection myConnection = new connection();

            int iAttributeCount = textReader.AttributeCount;

            for (int i = 0; i < iAttributeCount; i++)
            {
                textReader.MoveToNextAttribute();
                switch (textReader.Name)
                {
                    case "sKey":
                        sKey = textReader.Value;
                        break;
                    case "bIsArray":
                        // flags are true only for the exact text "True", the casing bool.ToString
                        // writes; "true" or any other text gives false.
                        if (string.Compare(textReader.Value, "True") == 0)
                        {
                            myConnection.bIsArray = true;
                        }
                        else
                        {
                            myConnection.bIsArray = false;
                        }
                        break;
                    case "bFromEmbedded":
                        if (string.Compare(textReader.Value, "True") == 0)
                        {
                            myConnection.bFromEmbedded = true;
                        }
                        else
                        {
                            myConnection.bFromEmbedded = false;
                        }
                        break;
                    case "bPassedByRef":
                        if (string.Compare(textReader.Value, "True") == 0)
                        {
                            myConnection.bPassedByRef = true;
                        }
                        else
                        {
                            myConnection.bPassedByRef = false;
                        }
                        break;
                    case "bRemote":
                        if (string.Compare(textReader.Value, "True") == 0)
                        {
                            myConnection.bRemote = true;
                        }
                        else
                        {
                            myConnection.bRemote = false;
                        }
                        break;
                    case "bIsSerialRX":
                        if (string.Compare(textReader.Value, "True") == 0)
                        {
                            myConnection.bIsSerialRX = true;
                        }
                        else
                        {
                            myConnection.bIsSerialRX = false;
                        }
                        break;
                    case "bISSerialTX":
                        if (string.Compare(textReader.Value, "True") == 0)
                        {
                            myConnection.bISSerialTX = true;
                        }
                        else
                        {
                            myConnection.bISSerialTX = false;
                        }
                        break;

                    // numeric attributes go through Convert.ToInt32, so non-numeric text throws
                    // and stops the read.
                    case "iArraySize":
                        myConnection.iArraySize = Convert.ToInt32(textReader.Value);
                        break;
                    case "iModbusStart":
                        myConnection.iModbusStart = Convert.ToInt32(textReader.Value);
                        break;
                    case "iModbusEnd":
                        myConnection.iModbusEnd = Convert.ToInt32(textReader.Value);
                        break;
                    case "sModule":
                        myConnection.sModule = textReader.Value;
                        break;
                    case "iPort":
                        myConnection.iPort = Convert.ToInt32(textReader.Value);
                        break;
                    case "iPin":
                        myConnection.iPin = Convert.ToInt32(textReader.Value);
                        break;
                    case "motorControlPinType":
                        myConnection.myMotorControlPinType = connection.getMotorControlPinTypeFromSaveString(textReader.Value);
                        break;
                    case "dataType":
                        myConnection.dataType = connection.convertStringToDataTypesForOpenFunction(textReader.Value);
                        break;
                    case "myThermType":
                        myConnection.myThermType = setupThermData.stringToThermType(textReader.Value);
                        break;
                    case "bRemoteWritable":
                        if (string.Compare(textReader.Value, "True") == 0)
                        {
                            myConnection.bRemoteWritable = true;
                        }
                        else
                        {
                            myConnection.bRemoteWritable = false;
                        }
                        break;
                    case "dataSource":
                        myConnection.dataSource = connection.convertStringToDataSources(textReader.Value);
                        break;

                }
            }
            return myConnection;
        }
        /// <summary>
        /// counts the pages needed to print the focused ladder: for each band of iRowsHigh rows,
        /// alPages keeps how many pages of iColumnsWide columns the widest cell in that band needs,
        /// and iPageTotal is their sum.
        /// </summary>
        void calculatePagesToPrint()
        {
            // all paging state is reset first, so the count does not build on an earlier run.
            alInnerConnection = new ArrayList();
            iColumnStep = 0;
            iRowStep = 0;
            alPages = new ArrayList();
            iPageCount = 0;
            iPageTotal = 0;

            for (int i = 0; i < ladderWithFocus.alCells.Count; i++)
            {
                cell c = (cell)ladderWithFocus.alCells[i];
                // the variable ends up holding the cell's last screen row, its real row plus its
                // height minus one, after comments, rung layout and the subroutine parameter area
                // are allowed for.
                int rowFrom = Form2.getRealRow(c.iRung, c.iRow, ladderWithFocus.alRowsInRungs, ladderWithFocus.alComments, ladderWithFocus.iSubInputParameterCellsHigh); ;
                rowFrom += (cell.getCellsHigh(ladderWithFocus.myType, c) - 1);

                // columnTo is a double so the division below is not truncated: with iColumnsWide
                // 10, a cell at column 14 two wide gives columnTo 15 and ceiling(1.5) = 2 pages
                // across.
                double columnTo = c.iColumn + cell.getCellsWide(ladderWithFocus.myType, c) - 1;

                int page_to = (int)Math.Ceiling(columnTo / iColumnsWide);

                // integer division gives the band: with iRowsHigh 12, last row 25 gives (25 - 1) /
                // 12 = 2, the third band.
                int page_from = (rowFrom - 1) / iRowsHigh;
                // alPages is padded with zeros up to that band, so bands with no cells still hold
                // 0.
                while (alPages.Count <= page_from)
                {
                    alPages.Add(0);
                }
                if ((int)alPages[page_from] < page_to)
                {
                    alPages[page_from] = page_to;
                }
            }
            // the total is the sum of each band's page count, bands with no cells adding nothing.
            for (int i = 0; i < alPages.Count; i++)
            {
                iPageTotal += (int)alPages[i];
            }
        }
    }
}
