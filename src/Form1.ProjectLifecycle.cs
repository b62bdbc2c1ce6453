/*
 * Keeps the project's life cycle in one place: making, showing and closing the ladder windows
 * (Form2), writing the project's .vio tree file, and answering the menu, toolbar, zoom and IP-box
 * events. A new project starts in the create dialog; createNewProject then builds the leaf tree,
 * writes the .vio file, makes and saves the project's own window, and registers its ESub in
 * dictESubs. The module dialog can add or replace units, and the .vio file is written again after
 * it. Every window is listed in alLadders and made ladderWithFocus. ladderClosing and ladderClosed
 * keep that list, ladderProject and dictESubs in step as windows go away. Before and after a
 * build, addTemporaryAddresses and removeTemporaryAddresses add and remove tags named by prefix in
 * each window's local tag dictionary.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq; 
using System.Drawing.Text;
using System.Xml.Serialization;
using System.Management;


namespace Renrorio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Writes the tree to &lt;project name&gt;.vio in the project directory as indented XML.
        /// The root Tree element holds the default program type and the checksum, then one leaf
        /// element per written leaf. Each leaf element holds its port configurations and the SWTKs
        /// of its ESub. It ends by calling RuntimeInfo.updateAttachedESubsAndLeafs, so that call
        /// always sees the file just written.
        /// </summary>
        void saveVioFile()
        {
            // create a separate file extension to tell it's a tree file!
            char[] delimiterChars = { '.' };
            // Only the text before the first dot is kept: "Pump.ld" gives "Pump.vio", and "a.b.c"
            // gives "a.vio".
            string[] workArray = sProjectName.Split(delimiterChars);
            string outPutString = workArray[0] + ".vio";

            string filename = sProjectDirectory + "\\" + outPutString;
            FileInfo newFile = new FileInfo(filename);

            // The writer creates the file, or overwrites an existing one of the same name, so the
            // whole tree is rewritten on each call.
            XmlTextWriter writer = new XmlTextWriter(filename, null);
            writer.WriteStartDocument();
            writer.Formatting = Formatting.Indented;
            writer.WriteComment("Renrorio.net");
            writer.WriteComment("vBuilder Project 1.0");
                                    
            writer.WriteStartElement("Tree");

            writer.WriteStartAttribute("Default");
            // Only FlowChart writes "Flow Chart"; every other project type is stored as "Ladder
            // Logic".
            if (this.newProjectType == Form2.ProjectType.FlowChart)
            {
                writer.WriteString("Flow Chart");
            }
            else
            {
                writer.WriteString("Ladder Logic");
            }

            writer.WriteEndAttribute();

            writer.WriteStartAttribute("iProgramCheckSum");
            writer.WriteString(this.iProgramCheckSum.ToString());
            writer.WriteEndAttribute();


            // i is the leaf's position in alLeafs. Leafs are visited in list order, so the file
            // lists them in the same order.
            for (int i = 0; i < alLeafs.Count; i++)
            {
                Leaf lf = (Leaf)alLeafs[i];
                // Leaf 0 is always written, even without an ioButton. Any other leaf without one
                // is skipped, so the index attributes in the file can have gaps, for example 0, 2,
                // 5.
                if (lf.ioButton != null || i == 0)
                {

                    writer.WriteStartElement("leaf");

                    writer.WriteStartAttribute("index");
                    // The leaf's own iIndex is stored, not the loop counter, so a reader can place
                    // it again even when leafs before it were skipped.
                    writer.WriteString(lf.iIndex.ToString());
                    writer.WriteEndAttribute();
                    if (lf.ioButton != null)
                    {
                        writer.WriteStartAttribute("Type");
                        writer.WriteString(lf.ioButton.Title);
                        writer.WriteEndAttribute();

                        // Each EEPROM flag is written only when true, so a false flag leaves no
                        // attribute at all on the element.
                        if (lf.ioButton.bEEPROM_CPU)
                        {
                            writer.WriteStartAttribute("bEEPROM_CPU");
                            writer.WriteString(lf.ioButton.bEEPROM_CPU.ToString());
                            writer.WriteEndAttribute();
                        }
                        if (lf.ioButton.bEEPROM_128K)
                        {
                            writer.WriteStartAttribute("bEEPROM_128K");
                            writer.WriteString(lf.ioButton.bEEPROM_128K.ToString());
                            writer.WriteEndAttribute();
                        }


                    }
                    if (lf.ioButton != null)
                    {
                        writer.WriteStartAttribute("sESub");
                        writer.WriteString(lf.ioButton.sESub.ToString());
                        writer.WriteEndAttribute();
                    }

                    if (lf.ioButton != null)
                    {
                        // j is the port's position in alPorts. It is written as alPortsIndex on
                        // every configuration element, so each element can be tied back to its
                        // port.
                        for (int j = 0; j < lf.ioButton.alPorts.Count; j++)
                        {
                            port p = (port)lf.ioButton.alPorts[j];

                            // thermocouple In.
                            if (p.PortType == port.portTypes.thermocoupleIn)
                            {
                                // Each entry of alConfigs becomes its own element. The cast
                                // requires a thermocouple port to hold only setupThermData
                                // objects; any other type throws InvalidCastException and stops
                                // the save midway.
                                for (int k = 0; k < p.alConfigs.Count; k++)
                                {
                                    setupThermData tsd = (setupThermData)p.alConfigs[k];
                                    writer.WriteStartElement("setupThermData");
                                    writer.WriteStartAttribute("alPortsIndex");
                                    writer.WriteString(j.ToString());
                                    writer.WriteEndAttribute();

                                    // sSignal
                                    writer.WriteStartAttribute("sSignal");
                                    writer.WriteString(tsd.sSignal);
                                    writer.WriteEndAttribute();

                                    // iPinNumber
                                    writer.WriteStartAttribute("iPinNumber");
                                    writer.WriteString(tsd.iPinNumber.ToString());
                                    writer.WriteEndAttribute();

                                    // byPortNum
                                    writer.WriteStartAttribute("byPortNum");
                                    writer.WriteString(tsd.byPortNum.ToString());
                                    writer.WriteEndAttribute();

                                    // myThermType
                                    writer.WriteStartAttribute("myThermType");
                                    // The thermocouple type goes through
                                    // setupThermData.thermTypeToString rather than ToString,
                                    // unlike the analog and serial enums below.
                                    writer.WriteString(setupThermData.thermTypeToString(tsd.myThermType));
                                    writer.WriteEndAttribute();

                                    writer.WriteEndElement();
                                }
                            }
                            #region portIsAnalogOut
                            // analog out
                            else if (p.PortType == port.portTypes.analogOut)
                            {
                                // Same pattern as the thermocouple branch: one setupAnalogOutData
                                // element per entry, and every entry must be a setupAnalogOutData.
                                for (int k = 0; k < p.alConfigs.Count; k++)
                                {
                                    setupAnalogOutData tsd = (setupAnalogOutData)p.alConfigs[k];

                                    writer.WriteStartElement("setupAnalogOutData");

                                    writer.WriteStartAttribute("alPortsIndex");
                                    writer.WriteString(j.ToString());
                                    writer.WriteEndAttribute();

                                    // sSignal
                                    writer.WriteStartAttribute("sSignal");
                                    writer.WriteString(tsd.sSignal);
                                    writer.WriteEndAttribute();

                                    // iPinNumber
                                    writer.WriteStartAttribute("iPinNumber");
                                    writer.WriteString(tsd.iPinNumber.ToString());
                                    writer.WriteEndAttribute();

                                    // byPortNum
                                    writer.WriteStartAttribute("byPortNum");
                                    writer.WriteString(tsd.byPortNum.ToString());
                                    writer.WriteEndAttribute();

                                    // myAnalogOutType
                                    writer.WriteStartAttribute("myAnalogOutType");
                                    writer.WriteString(tsd.myAnalogOutType.ToString());
                                    writer.WriteEndAttribute();
                                    writer.WriteEndElement();

                                }
                            }
                            #endregion portIsAnalogOut

                            // serial ports
                            else if (p.PortType == port.portTypes.RS232 || p.PortType == port.portTypes.RS485)
                            {
                                // RS232 and RS485 ports share the serialData element name. Ports
                                // of any other type write no configuration elements.
                                for (int k = 0; k < p.alConfigs.Count; k++)
                                {
                                    serialSetupData sd = (serialSetupData)p.alConfigs[k];

                                    writer.WriteStartElement("serialData");

                                    writer.WriteStartAttribute("alPortsIndex");
                                    writer.WriteString(j.ToString());
                                    writer.WriteEndAttribute();

                                    // porttype
                                    writer.WriteStartAttribute("mySerialType");
                                    writer.WriteString(sd.mySerialType.ToString());
                                    writer.WriteEndAttribute();

                                    // sSubPort
                                    writer.WriteStartAttribute("sSubPort");
                                    writer.WriteString(sd.sSubPort);
                                    writer.WriteEndAttribute();

                                    // myBaudRate
                                    writer.WriteStartAttribute("myBaudRate");
                                    writer.WriteString(sd.myBaudRate.ToString());
                                    writer.WriteEndAttribute();

                                    // myParity
                                    writer.WriteStartAttribute("myParity");
                                    writer.WriteString(sd.myParity.ToString());
                                    writer.WriteEndAttribute();

                                    // iStopBits
                                    writer.WriteStartAttribute("iStopBits");
                                    writer.WriteString(sd.iStopBits.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("sReceiveDataTagKey");
                                    writer.WriteString(sd.sReceiveDataTagKey);
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("sSendDataTagKey");
                                    writer.WriteString(sd.sSendDataTagKey);
                                    writer.WriteEndAttribute();
                                    writer.WriteEndElement();

                                }
                            }

                        }
                    }

                    // Everything below belongs to the leaf's ESub, looked up by the ioButton's
                    // sESub key.
                    if (lf.ioButton != null)
                    { // here we will write the subs!! nested loop yeah!
                        if (lf.ioButton != null)
                        {
                            ArrayList swtkList = new ArrayList();

                            // When sESub has no entry in dictESubs, swtkList stays empty and the
                            // leaf gets no SWTK children. When it has one, swtkList refers to that
                            // ESub's own alSWTKs list.
                            if (this.dictESubs.ContainsKey(lf.ioButton.sESub))
                            {
                                swtkList = this.dictESubs[lf.ioButton.sESub].alSWTKs;
                            }
                            for (int f = 0; f < swtkList.Count; f++)
                            {
                                SubWithTagKeys swtk = (SubWithTagKeys)swtkList[f];
                                // The SWTK element stays open while its linkedSub, PointerData and
                                // connectionProgramDetails children are written inside it, and
                                // closes only after the dictionary loop.
                                writer.WriteStartElement("SWTK");
                                // WRITE THE DATA FOR THE SWTK!
                                writer.WriteStartAttribute("iDebugRunningObject");
                                writer.WriteString(swtk.iDebugRunningObject.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iIndexOfFirstChar");
                                writer.WriteString(swtk.iIndexOfFirstChar.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iIndexOfFirstFloat");
                                writer.WriteString(swtk.iIndexOfFirstFloat.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iIndexOfFirstPassByRef");
                                writer.WriteString(swtk.iIndexOfFirstPassByRef.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iIndexOfFirstS16");
                                writer.WriteString(swtk.iIndexOfFirstS16.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iIndexOfFirstS32");
                                writer.WriteString(swtk.iIndexOfFirstS32.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iIndexOfFirstU16");
                                writer.WriteString(swtk.iIndexOfFirstU16.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iNumOf16BitWordsOfStackSpaceUsed");
                                writer.WriteString(swtk.iNumOf16BitWordsOfStackSpaceUsed.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iObjectInstances");
                                writer.WriteString(swtk.iObjectInstances.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iSubDataBase");
                                writer.WriteString(swtk.iSubDataBase.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iUsedBits");
                                writer.WriteString(swtk.iUsedBits.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iUsedChars");
                                writer.WriteString(swtk.iUsedChars.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iUsedFloat");
                                writer.WriteString(swtk.iUsedFloat.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iUsedPassByRef");
                                writer.WriteString(swtk.iUsedPassByRef.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iUsedS16");
                                writer.WriteString(swtk.iUsedS16.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iUsedS32");
                                writer.WriteString(swtk.iUsedS32.ToString());
                                writer.WriteEndAttribute();

                                writer.WriteStartAttribute("iUsedU16");
                                writer.WriteString(swtk.iUsedU16.ToString());
                                writer.WriteEndAttribute();

                                // write the linked subs
                                for (int a = 0; a < swtk.alLinkedSubs.Count; a++)
                                {
                                    linkedSub ls = (linkedSub)swtk.alLinkedSubs[a];
                                    writer.WriteStartElement("linkedSub");

                                    writer.WriteStartAttribute("iCallStackCount");
                                    writer.WriteString(ls.iCallStackCount.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("iCallStackCurrent");
                                    writer.WriteString(ls.iCallStackCurrent.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("iCallStackFirst");
                                    writer.WriteString(ls.iCallStackFirst.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("iRungFirstIndex");
                                    writer.WriteString(ls.iRungFirstIndex.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("iRungLastIndex");
                                    writer.WriteString(ls.iRungLastIndex.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("iSubNumber");
                                    writer.WriteString(ls.iSubNumber.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("iTagCount");
                                    writer.WriteString(ls.iTagCount.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("iTagFirstIndex");
                                    writer.WriteString(ls.iTagFirstIndex.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteEndElement();

                                }
                                // Write the pointers that were used along with:
                                // iPtrIndex
                                for (int p = 0; p < swtk.alPointerData.Count; p++)
                                {
                                    // myElement must be set on every pointerData entry, because
                                    // its sAddress is read directly below.
                                    pointerData ptrData = (pointerData)swtk.alPointerData[p]; // grab one of the pointers!
                                    writer.WriteStartElement("PointerData");

                                    writer.WriteStartAttribute("iPtrIndex");
                                    writer.WriteString(ptrData.iPtrIndex.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("iPtrsAllocated");
                                    writer.WriteString(ptrData.iPtrsAllocated.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("mytype");
                                    writer.WriteString(ptrData.mytype.ToString());
                                    writer.WriteEndAttribute();

                                    // The attribute name itself contains a dot,
                                    // "myElement.sAddress", which is a legal XML name. A reader
                                    // must look for exactly this name.
                                    writer.WriteStartAttribute("myElement.sAddress");
                                    writer.WriteString(ptrData.myElement.sAddress.ToString());
                                    writer.WriteEndAttribute();


                                    writer.WriteEndElement();
                                }
                                // write the elements in the DICTIONARY!!

                                foreach (KeyValuePair<string, connectionProgramDetails> keyValuePair in swtk.dict)
                                {
                                    connectionProgramDetails cpd = keyValuePair.Value;

                                    writer.WriteStartElement("connectionProgramDetails");

                                    writer.WriteStartAttribute("Key");
                                    writer.WriteString(keyValuePair.Key.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("TagNumber");
                                    writer.WriteString(cpd.TagNumber.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("index");
                                    writer.WriteString(cpd.index.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteStartAttribute("mask");
                                    writer.WriteString(cpd.mask.ToString());
                                    writer.WriteEndAttribute();

                                    writer.WriteEndElement();
                                }

                                // all done with the SWTK
                                writer.WriteEndElement();
                            }

                        }

                    }
                    // Closes the leaf element opened for this leaf, after all of its port and SWTK
                    // children.
                    writer.WriteEndElement();
                }



            }

            // Closes the root Tree element.
            writer.WriteEndElement();

            writer.WriteEndDocument();
            // Close flushes the writer and releases the file. An exception thrown earlier in this
            // method skips this line and leaves the file incomplete.
            writer.Close();

            // Runs only after the file is closed, and passes false as its first argument.
            RuntimeInfo.updateAttachedESubsAndLeafs(false, this);
        }
        private static void writeElement(string inputField, Element inputElement, XmlTextWriter inputWriter)
        {
            bool bElementIsBlank = Element.getIsBlank(inputElement);
        }

        /// <summary>
        /// Returns true only when debug mode is already off. When it is on, the user may choose to
        /// run debugClicked, but the call still returns false. The caller therefore stops this time
        /// and goes on only on a later call made with debug mode off.
        /// </summary>
        public bool debugExitGoodToContinue()
        {
            // this one doesn't have to be saved... because it can always get back this way!
            if (bDebugMode)
            {
                // while in debug mode, disallow exiting debug mode
                DialogResult dr = MessageBox.Show("First Disable Debug Mode\nExit Debug Mode?", "", MessageBoxButtons.OKCancel);
                // OK runs debugClicked; Cancel changes nothing.
                if (dr == DialogResult.OK)
                {
                    debugClicked();
                }
                return false;
            }
            else
            {
                // debug mode is already off!
                return true;
            }
        }

        /// <summary>
        /// Runs the create-project dialog, then sets up either an open project or the empty start
        /// state. Both outcomes end by refreshing the project display and the recent-files list.
        /// </summary>
        private void createNewProject()
        {
            CreateNewProjectForm cnpf = new CreateNewProjectForm(this);
            // Cleared before the dialog opens, so only the dialog setting it during ShowDialog
            // counts as success. A dialog closed any other way leaves it false.
            bProjectOK = false;
            cnpf.ShowDialog();

            if (bProjectOK)
            {

                // let's give it an initial leaf!!
                alLeafs = setupHardwareIO.createBlankTree();
                Leaf lf = (Leaf)alLeafs[0];
                lf.Destination = this.sProjectName;
                this.subEntriesWithEmbedded1.sProjectDirectory = this.sProjectDirectory;
                this.subEntriesWithEmbedded1.TreeButtons = alLeafs;
                updateRuntimePlayStopDropDowns();
                // The .vio file is written before the project's ESub is added to dictESubs at the
                // end of this branch, so this first file holds no SWTK for it.
                saveVioFile();


                // Makes the project window with bIsProject true, which also sets ladderProject and
                // ladderWithFocus. The save on the next line relies on ladderWithFocus pointing at
                // this new window.
                createNewProject(this.sProjectDirectory + "\\" + this.sProjectName, true, newProjectType,false);

                save(this.sProjectDirectory + "\\" + this.sProjectName, ladderWithFocus);


                // disable the new & open (since at this point two different projects can't exist at the same time)
                newToolStripMenuItem.Enabled = false;
                openToolStripMenuItem.Enabled = false;
                itemRecentProjects.Enabled = false;
                // disable the open and new project buttons
                tsbOpenProject.Enabled = false;
                tsbNewProject.Enabled = false;

                timerBackup.Enabled = true;
                this.saveToolStripMenuItem.Enabled = true;

                this.pageSetupToolStripMenuItem.Enabled = true;
                this.printPreviewToolStripMenuItem.Enabled = true;
                this.printToolStripMenuItem1.Enabled = true;

                // set up the swtk for the project file...
                SubWithTagKeys swtk = new SubWithTagKeys(this.sProjectName);
                swtk.bIsProjectFile = true;
                linkedSub ls = new linkedSub();
                ls.bNameFileAfterThisLinkedSub = true;
                ls.myF2 = this.ladderProject;
                swtk.alLinkedSubs.Add(ls);

                ESub eSub = new ESub();
                eSub.alSWTKs.Add(swtk);

                // Dictionary.Add throws ArgumentException if the key already exists. ladderClosed
                // clears dictESubs when the project window closes, so a following new project
                // starts with an empty dictionary.
                this.dictESubs.Add(this.sProjectName, eSub);
            }
            else
            {
                // enable the new & open
                newToolStripMenuItem.Enabled = true;
                openToolStripMenuItem.Enabled = true;
                itemRecentProjects.Enabled = true;
                // enable the open and new project buttons
                tsbOpenProject.Enabled = true;
                tsbNewProject.Enabled = true;
                timerBackup.Enabled = false;
                this.saveToolStripMenuItem.Enabled = false;
                this.pageSetupToolStripMenuItem.Enabled = false;
                this.printPreviewToolStripMenuItem.Enabled = false;
                this.printToolStripMenuItem1.Enabled = false;
            }
            openProjectDisplay();

            updateRecentFiles("");
        }

        /// <summary>
        /// Makes the window of a new, empty program and shows it: the project's own (bIsProject), a sub, or the
        /// program of an extra unit (bIsEmbeddedSub). Its first, empty rung is the first step of its undo history.
        /// The callers save it to sFullPath.
        /// </summary>
        private void createNewProject(string sFullPath, bool bIsProject, Form2.ProjectType inputType, bool bIsEmbeddedSub)
        {
            // bShow is true, so the window appears at once.
            newProject(sFullPath, true, bIsProject, inputType, bIsEmbeddedSub);

            // Both calls act on ladderWithFocus, which newProject has just set to the new window.
            // They must follow it.
            ladderWithFocus.gridChangeOccured();
            ladderWithFocus.historyAdd();
        }

        /// <summary>
        /// Makes the window of the program in file sFullPath: an MDI child of this form, added to alLadders and
        /// made ladderWithFocus, and ladderProject when it is the project's own file (bIsProjectFile). It is
        /// shown at once when bShow; the callers that first read the file into it show it themselves.
        /// </summary>
        public void newProject(string sFullPath, bool bShow, bool bIsProjectFile, Form2.ProjectType inputType, bool bIsEmbeddedSub)
        {
            // The window receives this form, its path, its type and both flags. It is an MDI
            // child, so it lives inside this form.
            Form2 newF2 = new Form2(this, sFullPath, inputType, bIsProjectFile, bIsEmbeddedSub);
            newF2.MdiParent = this;

            // Each handler below is attached to this one window. The anonymous ones capture newF2,
            // so they act on that window even after ladderWithFocus moves on.
            newF2.cj += new projectClosingDelegate(ladderClosing);
            newF2.ck += new projectClosedDelegate(ladderClosed);
            newF2.cl += delegate { uncheckToolBoxItemsAll(newF2.myType); };
            newF2.cm += delegate { newF2.placeWirePoint(); newF2.Refresh(); };
            newF2.cn += delegate { sendBreakPoints(newF2); };
            newF2.co += delegate
            {
                // Undo is enabled only while iCellHistory is above 1, so the first history entry
                // cannot be undone. Redo is enabled while iCellHistory is below alHistory.Count.
                // Example: with 3 entries, position 3 enables undo and disables redo; one undo to
                // position 2 enables both.
                undoToolStripMenuItem1.Enabled = newF2.iCellHistory > 1;
                redoToolStripMenuItem1.Enabled = newF2.iCellHistory < newF2.alHistory.Count;
            };
            newF2.cp += delegate(Form2 sender) { updateLadderSubData(sender, true); };
            newF2.cq += new delegateChangedDeviceOrObject(updateDeviceOrObject);

            // Every window is listed in alLadders before it is shown, so zoom, deselectAll and the
            // close handlers see it.
            alLadders.Add(newF2);
            if (bIsProjectFile)
            {
                ladderProject = newF2;
            }
            // Each new window becomes ladderWithFocus, even when bShow is false and it is not yet
            // visible.
            ladderWithFocus = newF2;

            if (bShow)
            {
                newF2.Show();
                newF2.Focus();
            }
        }

        /// <summary>
        /// Sends the breakpoints of every unit that runs inputF2's program, after one was set or cleared in it.
        /// </summary>
        private void sendBreakPoints(Form2 inputF2)
        {
            ArrayList alPaths = new ArrayList();
            // alAttachedLeafs holds indexes into alLeafs. Each attached leaf adds its entries to
            // alPaths, and the whole list goes out as one breakpoint message.
            for (int i = 0; i < inputF2.myRuntimeInfo.alAttachedLeafs.Count; i++)
            {
                breakPointMessageSetup(alPaths, (Leaf)alLeafs[(int)inputF2.myRuntimeInfo.alAttachedLeafs[i]]);
            }
            // With no attached leafs, the message is still queued, with an empty path list.
            addMessageToStack(MessageCurrentType.breakpoint, alPaths, false, false);
            inputF2.Refresh();
        }

        /// <summary>
        /// A ladder window is closing; Form2_FormClosing has already cancelled it when a sub's window only hides.
        /// A window closed to make way for a save over its file, and every window when this form closes, closes
        /// for good. When the project's own window closes, the windows of its subs close with it.
        /// </summary>
        private void ladderClosing(Form2 sender, FormClosingEventArgs e)
        {
            // This overrides any cancel set earlier, so these windows always close.
            if (sender.bCloseWithoutOpening || e.CloseReason == CloseReason.MdiFormClosing)
            {
                e.Cancel = false;
            }

            // Only a close of the project window that does not come from this form closing brings
            // the other windows down. On MdiFormClosing, WinForms closes each child by itself.
            if (!e.Cancel && sender == ladderProject && e.CloseReason != CloseReason.MdiFormClosing)
            {
                // Iterates over a copy, because alLadders is changed inside the loop by the Remove
                // below.
                Form2[] otherF2s = (Form2[])alLadders.ToArray(typeof(Form2));
                for (int i = 0; i < otherF2s.Length; i++)
                {
                    if (otherF2s[i] != sender)
                    {
                        // The flag is set before Close is called on the window.
                        otherF2s[i].bForceClose = true;
                        otherF2s[i].Close();
                        alLadders.Remove(otherF2s[i]);
                    }
                }
            }
        }

        /// <summary>
        /// A ladder window has closed: it leaves alLadders. When it was the project's, no project is open any
        /// more, and a new one can be made or opened.
        /// </summary>
        private void ladderClosed(Form2 sender)
        {
            alLadders.Remove(sender);
            // When the window that had focus closes, focus falls back to the project window, which
            // may itself be null.
            if (ladderWithFocus == sender)
            {
                ladderWithFocus = ladderProject;
            }

            // With the project gone, the ESubs are cleared. A new project can then add its own key
            // to dictESubs again without a duplicate-key exception.
            if (sender == ladderProject)
            {
                ladderProject = null;
                ladderWithFocus = null;
                dictESubs.Clear();

                // enable the new & open, as when no project was made
                newToolStripMenuItem.Enabled = true;
                openToolStripMenuItem.Enabled = true;
                itemRecentProjects.Enabled = true;
                tsbOpenProject.Enabled = true;
                tsbNewProject.Enabled = true;
                timerBackup.Enabled = false;
                this.saveToolStripMenuItem.Enabled = false;
                this.pageSetupToolStripMenuItem.Enabled = false;
                this.printPreviewToolStripMenuItem.Enabled = false;
                this.printToolStripMenuItem1.Enabled = false;
            }
        }

        private void deselectAll()
        {
            // Clears the selection and any object waiting to be placed in every open window, not
            // only the focused one.
            for (int i = 0; i < alLadders.Count; i++)
            {
                Form2 f2 = (Form2)alLadders[i];
                f2.deselectAll();
                // unset any unplaced objects
                f2.iSetUnplacedSpecificNull();
                // A fresh empty cell replaces the unplaced one, so nothing from the old object is
                // carried over.
                f2.unplacedCell = new cell();
            }

        }

        
        private void tsbPrint_Click_1(object sender, EventArgs e)
        {
            printPressed();
        }

        private void printPressed()
        {
            // The preview is modal. The focused window's size is set again only after it closes,
            // so ladderWithFocus must be set by then.
            this.printPreviewDialog1.ShowDialog();
            this.ladderWithFocus.adjustFormSize(true);
        }

        private void tsbAddresses_Click(object sender, EventArgs e)
        {
            ladderWithFocus.AddressesFunction();
        }

        private void Form1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void bnModule_Click(object sender, EventArgs e)
        {
            // Ends the press that panel1_MouseDown started, and repaints the panel to show the
            // released state.
            bMouseDown = false;
            panelModule.Refresh();
            // Does nothing until a project is open.
            if (ladderProject == null)
            {
                return;
            }
            mySetupHardware = new SetupHardware(alLeafs, newProjectType, sProjectDirectory, this);
            // The handler is attached before the dialog is shown, so auto-setup events raised
            // while the dialog is open reach this form.
            mySetupHardware.setupHardwareIO1.eventAutoSetup += new delegateAutoSetup(setupHardwareIO1_eventAutoSetup);
            // A cancelled dialog leaves the tree and ESubs alone; nothing below runs.
            if (mySetupHardware.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // the dialog has replaced alLeafs and dictESubs; a unit's program that is not open yet is made or imported
            foreach (string sESub in new List<string>(dictESubs.Keys))
            {
                ESub eSub = dictESubs[sESub];
                // An ESub that already has SWTKs has its program loaded; only ESubs without SWTKs
                // are handled below.
                if (eSub.alSWTKs.Count > 0)
                {
                    continue;
                }
                string sFullPath = this.sProjectDirectory + "\\" + sESub;
                if (eSub.bNewESub)
                {
                    // A new unit program: its type comes from the first leaf connected to the
                    // ESub. It is made as an embedded sub rather than a project window, saved at
                    // once, and given one SWTK of its own, built the same way as the project's.
                    createNewProject(sFullPath, false, ((Leaf)alLeafs[(int)eSub.alConnectedLeafIndexes[0]]).EmbeddFileType, true);
                    save(sFullPath, ladderWithFocus);

                    SubWithTagKeys swtk = new SubWithTagKeys(sESub);
                    swtk.bIsProjectFile = true;
                    linkedSub ls = new linkedSub();
                    ls.bNameFileAfterThisLinkedSub = true;
                    ls.myF2 = ladderWithFocus;
                    swtk.alLinkedSubs.Add(ls);
                    eSub.alSWTKs.Add(swtk);

                    // its file exists now: next time it is the leafs' existing program, as Open.openESub leaves it
                    eSub.bNewESub = false;
                    // Every leaf that runs this ESub has its EmbeddNew flag cleared, not only the
                    // first one.
                    foreach (int iLeaf in eSub.alConnectedLeafIndexes)
                    {
                        ((Leaf)alLeafs[iLeaf]).EmbeddNew = false;
                    }
                }
                else
                {
                    // Open.openESub makes the ESub again, with the leafs that run it
                    dictESubs.Remove(sESub);
                    bool bMissingFile = true;
                    // Files that each leaf lists are copied into the project directory first, so
                    // openESub finds them. A file already there is not overwritten; File.Copy
                    // without overwrite would throw on it.
                    foreach (int iLeaf in eSub.alConnectedLeafIndexes)
                    {
                        Leaf l = (Leaf)alLeafs[iLeaf];
                        foreach (FileInfo fi in l.alCopyFilesToWorkingDirectory)
                        {
                            if (!File.Exists(this.sProjectDirectory + "\\" + fi.Name))
                            {
                                File.Copy(fi.FullName, this.sProjectDirectory + "\\" + fi.Name);
                            }
                        }
                        // Called once for each connected leaf, with the same ESub key.
                        // bMissingFile starts true and is passed by reference to every call.
                        Open.openESub(l, this, sESub, this.sProjectDirectory, ref bMissingFile, false);
                    }
                }
            }
            // Serial comm visibility follows leaf 0, the project's own leaf.
            Open.setSerialCommVisible(this, ((Leaf)alLeafs[0]).ioButton);
            // The .vio file is written again only after dictESubs holds the new and reopened
            // ESubs, so their SWTKs go into the file.
            saveVioFile();
            // alLeafs may now be a different list than before the dialog, so the sub list is given
            // it again and repainted.
            this.subEntriesWithEmbedded1.TreeButtons = alLeafs;
            this.subEntriesWithEmbedded1.Refresh();
            panelModule.Refresh();
            updateRuntimePlayStopDropDowns();
        }


        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            bMouseDown = true;
        }

        private void panelBar1_SizeChanged(object sender, EventArgs e)
        {
            // Without an open window there is nothing to resize.
            if (ladderWithFocus != null)
            {
                ladderWithFocus.adjustFormSize(true);
            }
        }

        private void panelBar1_MouseDown(object sender, MouseEventArgs e)
        {

        }
        private void panelIP_Paint(object sender, PaintEventArgs e)
        {

        }
        private void tsbSave_Click_1(object sender, EventArgs e)
        { 
            save();
        }

        private void tsbZoomIn_Click(object sender, EventArgs e)
        {
            // Each click multiplies the scale by 1.25. A click from above 0.75 goes past the limit
            // and disables further zooming in. Example: 0.64 gives 0.8 and stays enabled; 0.8
            // gives 1.0 and disables zoom in; 1.0 gives 1.25 and disables it.
            if (fScale <= .75)
            {
                fScale = fScale * (float)1.25;
                // Every open window is resized to the new scale, not only the focused one.
                for (int i = 0; i < alLadders.Count; i++)
                {
                    Form2 f2 = (Form2)alLadders[i];
                    f2.adjustFormSize(true);
                }
                tsbZoomOut.Enabled = true;
            }
            else
            {
                fScale = fScale * (float)1.25;
                for (int i = 0; i < alLadders.Count; i++)
                {
                    Form2 f2 = (Form2)alLadders[i];
                    f2.adjustFormSize(true);
                }
                tsbZoomOut.Enabled = true;
                tsbZoomIn.Enabled = false;
            }
        }

        private void tsbZoomOut_Click(object sender, EventArgs e)
        {
            // Each click divides the scale by 1.25. A click from below 0.5 disables further
            // zooming out. Example: 1.0, 0.8, 0.64, 0.512 and then 0.4096 stay enabled; the next
            // click gives 0.32768 and disables zoom out.
            if (fScale >= .5)
            {
                fScale = fScale / (float)1.25;
                for (int i = 0; i < alLadders.Count; i++)
                {
                    Form2 f2 = (Form2)alLadders[i];
                    f2.adjustFormSize(true);
                }
                tsbZoomIn.Enabled = true;
            }
            else
            {
                fScale = fScale / (float)1.25;
                for (int i = 0; i < alLadders.Count; i++)
                {
                    Form2 f2 = (Form2)alLadders[i];
                    f2.adjustFormSize(true);
                }
                tsbZoomIn.Enabled = true;
                tsbZoomOut.Enabled = false;
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            createNewProject();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openProjectWithDialog();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Save menu saves every window through saveAll. The toolbar save button saves only
            // the focused one.
            saveAll("");
        }

        private void save()
        {
            // A window that has never been saved goes through saveAs to get a path. Otherwise its
            // Text is used as the file path.
            if (ladderWithFocus.bNewProject == true)
            {
                saveAs();
            }
            else
            {
                save(ladderWithFocus.Text, ladderWithFocus);
            }
        }



        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveAs();
        }

        private void printToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult printDialogResult = this.printDialog1.ShowDialog();
            // Prints only when the print dialog returns OK.
            if (printDialogResult == DialogResult.OK)
            {
                this.printDocument1.Print();
            }
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tbIP1_KeyPress(object sender, KeyPressEventArgs e)
        {
            IPTextKeyPress(sender, e);
        }

        private void tbIP2_KeyPress(object sender, KeyPressEventArgs e)
        {
            IPTextKeyPress(sender, e);
        }

        private void tbIP3_KeyPress(object sender, KeyPressEventArgs e)
        {
            IPTextKeyPress(sender, e);
        }

        private void tbIP4_KeyPress(object sender, KeyPressEventArgs e)
        {
            IPTextKeyPress(sender, e);
        }

        /// <summary>
        /// Shared by the four IP boxes. Each box's key presses go through
        /// tools.textBoxRestrictToNumbers with the value 8.
        /// </summary>
        public void IPTextKeyPress(object sender, KeyPressEventArgs e)
        {
            tools.textBoxRestrictToNumbers((TextBox)sender, e, 8);
        }

        private void tbPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Goes through the same helper as the IP boxes, with 16 instead of 8.
            tools.textBoxRestrictToNumbers((TextBox)sender, e, 16);
        }

        private void tbPort_TextChanged(object sender, EventArgs e)
        {
            IPOrPortTextChanged(sender);
        }

        private void tbIP1_TextChanged(object sender, EventArgs e)
        {
            IPOrPortTextChanged(sender);
        }

        private void tbIP2_TextChanged(object sender, EventArgs e)
        {
            IPOrPortTextChanged(sender);
        }

        private void tbIP3_TextChanged(object sender, EventArgs e)
        {
            IPOrPortTextChanged(sender);
        }

        private void tbIP4_TextChanged(object sender, EventArgs e)
        {
            IPOrPortTextChanged(sender);
        }

        /// <summary>
        /// Colours only by emptiness: an empty box turns LightCoral and any text turns PaleGreen.
        /// The number itself is not checked here.
        /// </summary>
        private void IPOrPortTextChanged(object sender)
        {
            TextBox tb = (TextBox)sender;
            if (tb.Text == "")
            {
                tb.BackColor = Color.LightCoral;
            }
            else
            {
                tb.BackColor = Color.PaleGreen;
            }
        }



        /// <summary>
        /// Removes, from each unit's program windows, every local tag whose key contains one of the
        /// temporary-address prefixes. This is the reverse of addTemporaryAddresses, which adds
        /// tags with some of these prefixes.
        /// </summary>
        private void removeTemporaryAddresses()
        {
            FileInfo fi = new FileInfo(ladderProject.Text);

            for (int i = 0; i < alLeafs.Count; i++)
            {
                Leaf lf = (Leaf)alLeafs[i];
                if (lf.ioButton != null)
                {

                    ArrayList swtkList = new ArrayList();
                    // A leaf whose sESub is not in dictESubs gets an empty list and nothing is
                    // removed for it.
                    if (this.dictESubs.ContainsKey(lf.ioButton.sESub))
                    {
                        swtkList = this.dictESubs[lf.ioButton.sESub].alSWTKs;
                    }
                    for (int j = 0; j < swtkList.Count; j++)
                    {
                        SubWithTagKeys swtk = (SubWithTagKeys)swtkList[j];
                        ArrayList alKeysToRemove = new ArrayList();
                        // alLinkedSubs must hold at least one entry. The window of the first one
                        // is found again through getOpenFile, by its Text.
                        linkedSub ls = (linkedSub)swtk.alLinkedSubs[0];
                        // so now we will have to pull up the file
                        Form2 fileLf = this.getOpenFile(ls.myF2.Text.ToString());
                        foreach (KeyValuePair<string, connection> keyValuePair in fileLf.dictTagsSoftwareLocal.dict)
                        {
                            // Contains, not StartsWith: a key holding any of these prefixes
                            // anywhere in its text is removed.
                            if (keyValuePair.Key.Contains(sTimerQueueBitPrefix) ||
                                keyValuePair.Key.Contains(sTimerRollPointPrefix) ||
                                keyValuePair.Key.Contains(sCounterLastStateBitPrefix) ||
                                keyValuePair.Key.Contains(sDrumLastStepPrefix) ||
                                keyValuePair.Key.Contains(sDrumLoopCountBlank) ||
                                keyValuePair.Key.Contains(sDrumCurrentOutputPrefix) ||
                                keyValuePair.Key.Contains(sDrumQueueBitPrefix) ||
                                keyValuePair.Key.Contains(sDrumRollPointPrefix) ||
                                keyValuePair.Key.Contains(sContactPerviousValuePrefix) ||
                                keyValuePair.Key.Contains(sRampSoftStartRegisterPrefix) ||
                                keyValuePair.Key.Contains(sRampScratchRegisterPrefix) ||
                                keyValuePair.Key.Contains(sStatLastStateBitPrefix) ||
                                keyValuePair.Key.Contains(sPIDTimerPrefix) ||
                                keyValuePair.Key.Contains(sMathTempI32Prefix) ||
                                keyValuePair.Key.Contains(sMathTempFloatPrefix) ||
                                keyValuePair.Key.Contains(sMathTempUI16Prefix) ||
                                keyValuePair.Key.Contains(sLoopActiveFlagPrefix) ||
                                keyValuePair.Key.Contains(sLoopNumberPrefix))
                            {
                                alKeysToRemove.Add(keyValuePair.Key);
                            }



                        }
                        // Keys are removed only after the enumeration ends, because changing a
                        // Dictionary while enumerating it throws InvalidOperationException.
                        for (int k = 0; k < alKeysToRemove.Count; k++)
                        {
                            fileLf.dictTagsSoftwareLocal.dict.Remove((string)alKeysToRemove[k]);
                        }


                    }
                }
            }
        }

        private void addTemporaryAddresses()
        {

            // Gives each auto-address element of the drawn cells a tag name made of a prefix and a
            // counter, and adds a register connection of the matching data type to the window's
            // local tags.
            for (int i = 0; i < alLeafs.Count; i++)
            {
                // The four counters restart at 0 for each leaf, and keep counting across all of
                // that leaf's SWTKs, object instances, linked subs and cells. Two leafs therefore
                // produce the same names from 0 up.
                int CC_RP = 0;
                int Drum_Step = 0;
                int LoopNumber = 0;
                int PID_Timer = 0;
                Leaf lf = (Leaf)alLeafs[i];
                if (lf.ioButton != null)
                {
                    ArrayList swtkList = new ArrayList();
                    if (this.dictESubs.ContainsKey(lf.ioButton.sESub))
                    {
                        swtkList = this.dictESubs[lf.ioButton.sESub].alSWTKs;
                    }



                    for (int j = 0; j < swtkList.Count; j++)
                    {
                        SubWithTagKeys swtk = (SubWithTagKeys)swtkList[j];


                        // The whole walk is repeated once per object instance, and the counters
                        // keep running between passes. Example: one Rise cell with
                        // iObjectInstances 2 adds two keys, with counters 0 and 1. The cell's
                        // element ends up holding the name from the last pass, counter 1.
                        for (int k = 0; k < swtk.iObjectInstances; k++)
                        {  // for every object... we need to do this for each one

                            for (int l = 0; l < swtk.alLinkedSubs.Count; l++)
                            {  // for each linked sub
                                linkedSub ls = (linkedSub)swtk.alLinkedSubs[l];
                                Form2 fLf = ls.myF2;
                                bool bIsProject = fLf.bIsProject; // project!

                                for (int m = 0; m < fLf.alCells.Count; m++)
                                {
                                    // for each cell needing assignment
                                    cell c = (cell)fLf.alCells[m];
                                    // Rise and Fall contacts get a one-bit previous-value tag.
                                    if (c.CellType == cell.types.Rise || c.CellType == cell.types.Fall)
                                    {
                                        ConnectionSingle cs = (ConnectionSingle)c.specific;

                                        cs.eAutoPreviousValue.sAddress = sContactPerviousValuePrefix + CC_RP.ToString();
                                        cs.eAutoPreviousValue.dtAddress = dataTypes._bit;
                                        connection cn = new connection();
                                        cn.dataType = dataTypes._bit;
                                        cn.dataSource = dataSources.register;
                                        string strPreviousValue = sContactPerviousValuePrefix + CC_RP.ToString();
                                        // A key that already exists, from an earlier pass or an
                                        // earlier call, is kept as it is. Dictionary.Add would
                                        // throw on the duplicate.
                                        if (!fLf.dictTagsSoftwareLocal.dict.ContainsKey(strPreviousValue))
                                        {
                                            fLf.dictTagsSoftwareLocal.dict.Add(strPreviousValue, cn);
                                        }

                                        // CC_RP is shared with the statistics coils below.
                                        // Example: cells Rise, coilStatistics, Fall get counters
                                        // 0, 1 and 2 under their own prefixes.
                                        CC_RP = CC_RP + 1;
                                    }

                                    // Statistics coils get a one-bit last-state tag, numbered from
                                    // the same CC_RP counter as the contacts.
                                    if (c.CellType == cell.types.coilStatistics)
                                    {

                                        StatisticsData sd = (StatisticsData)c.specific;
                                        sd.eAutoLastState.sAddress = sStatLastStateBitPrefix + CC_RP.ToString();
                                        sd.eAutoLastState.dtAddress = dataTypes._bit;

                                        connection cn = new connection();
                                        cn.dataType = dataTypes._bit;
                                        cn.dataSource = dataSources.register;
                                        string strLastState = sStatLastStateBitPrefix + CC_RP.ToString();
                                        if (!fLf.dictTagsSoftwareLocal.dict.ContainsKey(strLastState))
                                        {
                                            fLf.dictTagsSoftwareLocal.dict.Add(strLastState, cn);
                                        }
                                        CC_RP = CC_RP + 1;

                                    }
                                    if (c.CellType == cell.types.coilPID)
                                    {
                                        PIDData pd = (PIDData)c.specific;
                                        // Only PID coils of type startContinue get a timer tag, a
                                        // 32-bit integer. Other PID types neither get one nor move
                                        // the PID counter.
                                        if (pd.myPIDType == PIDData.PIDType.startContinue)
                                        {
                                            string pidKey = sPIDTimerPrefix + PID_Timer.ToString();
                                            pd.eAutoKeyTimer.sAddress = pidKey;
                                            pd.eAutoKeyTimer.dtAddress = dataTypes._i32;

                                            connection cn = new connection();
                                            cn.dataType = dataTypes._i32;
                                            cn.dataSource = dataSources.register;

                                            if (!fLf.dictTagsSoftwareLocal.dict.ContainsKey(pidKey))
                                            {
                                                fLf.dictTagsSoftwareLocal.dict.Add(pidKey, cn);
                                            }
                                            PID_Timer = PID_Timer + 1;
                                        }
                                    }
                                    // Each loop coil gets two tags with the same number: a one-bit
                                    // active flag and a 16-bit loop number.
                                    if (c.CellType == cell.types.coilLoop)
                                    {
                                        LoopData pd = (LoopData)c.specific;
                                        pd.eAutoLoopActiveFlag.sAddress = sLoopActiveFlagPrefix + LoopNumber.ToString();
                                        pd.eAutoLoopActiveFlag.dtAddress = dataTypes._bit;

                                        pd.eAutoLoopNumber.sAddress = sLoopNumberPrefix + LoopNumber.ToString();
                                        pd.eAutoLoopNumber.dtAddress = dataTypes._ui16;

                                        connection cnActiveFlag = new connection();
                                        cnActiveFlag.dataType = dataTypes._bit;
                                        cnActiveFlag.dataSource = dataSources.register;
                                        string strActiveFlag = sLoopActiveFlagPrefix + LoopNumber.ToString();
                                        if (!fLf.dictTagsSoftwareLocal.dict.ContainsKey(strActiveFlag))
                                        {
                                            fLf.dictTagsSoftwareLocal.dict.Add(strActiveFlag, cnActiveFlag);
                                        }

                                        connection cnLoopNumber = new connection();
                                        cnLoopNumber.dataType = dataTypes._ui16;
                                        cnLoopNumber.dataSource = dataSources.register;
                                        string strLoopNumber = sLoopNumberPrefix + LoopNumber.ToString();
                                        if (!fLf.dictTagsSoftwareLocal.dict.ContainsKey(strLoopNumber))
                                        {
                                            fLf.dictTagsSoftwareLocal.dict.Add(strLoopNumber, cnLoopNumber);
                                        }
                                        LoopNumber += 1;
                                    }
                                    // Each drum gets a 16-bit last-step tag and a 16-bit
                                    // current-output tag, both numbered by Drum_Step.
                                    if (c.CellType == cell.types.coilDrum)
                                    {

                                        // for drum cells we also need to write the current output pattern to an accessible tag
                                        // for real time... it will be used to remake the output pattern column so that it can be correct
                                        // even while it is executing

                                        // set it up to be written to a real time tag -> set a temporary address ;)
                                        DrumData dData = (DrumData)c.specific;
                                        dData.eKeyAutoLastStep.sAddress = sDrumLastStepPrefix + Drum_Step.ToString();
                                        dData.eKeyAutoLastStep.dtAddress = dataTypes._ui16;

                                        dData.eKeyAutoCurrentOutputPattern.sAddress = sDrumCurrentOutputPrefix + Drum_Step.ToString();
                                        dData.eKeyAutoCurrentOutputPattern.dtAddress = dataTypes._ui16;
                                        // Non-continuous drums have no per-drum counter. All of
                                        // them in a window point at the one sDrumLoopCountBlank
                                        // key, which is added only once.
                                        if (dData.bContinuousMode == false)
                                        {
                                            dData.eKeyLoopCount.sAddress = sDrumLoopCountBlank;
                                            dData.eKeyLoopCount.dtAddress = dataTypes._ui16;
                                            if (!fLf.dictTagsSoftwareLocal.dict.ContainsKey(sDrumLoopCountBlank))
                                            {
                                                connection cnLoopCount = new connection();
                                                cnLoopCount.dataType = dataTypes._ui16;
                                                cnLoopCount.dataSource = dataSources.register;
                                                fLf.dictTagsSoftwareLocal.dict.Add(sDrumLoopCountBlank, cnLoopCount);
                                            }
                                        }

                                        // let's create a temp register for it!
                                        connection cnLastStep = new connection(); 

                                        cnLastStep.dataType = dataTypes._ui16;
                                        cnLastStep.dataSource = dataSources.register;

                                        string strLastStep = sDrumLastStepPrefix + Drum_Step.ToString();
                                        if (!fLf.dictTagsSoftwareLocal.dict.ContainsKey(strLastStep))
                                        {
                                            fLf.dictTagsSoftwareLocal.dict.Add(strLastStep, cnLastStep);
                                        }

                                        connection cnCurrentOutput = new connection(); 

                                        cnCurrentOutput.dataType = dataTypes._ui16;
                                        cnCurrentOutput.dataSource = dataSources.register;

                                        string strCurrentOutput = sDrumCurrentOutputPrefix + Drum_Step.ToString();
                                        if (!fLf.dictTagsSoftwareLocal.dict.ContainsKey(strCurrentOutput))
                                        {
                                            fLf.dictTagsSoftwareLocal.dict.Add(strCurrentOutput, cnCurrentOutput);
                                        }

                                        // Drum_Step moves on once per drum, whether or not the
                                        // drum is continuous.
                                        Drum_Step = Drum_Step + 1;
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
