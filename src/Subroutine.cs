/*
 * Implements a modal dialog that lets the user pick which subroutine a ladder cell calls and map
 * the tags passed into it. The constructor builds the candidate list from the subroutines linked
 * to the ladder's attached E-Subs, fills the list box, and restores the cell's saved choice. Each
 * list selection reloads the pass grid through selectedIndexChanged. OK validates every tag
 * picker, commits the grid's local connection dictionary back to the ladder, and rewrites the
 * cell's SubOutData. Cancel or Escape closes without writing anything back.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace Renrorio
{
    /// <summary>
    /// Dialog bound to one ladder cell; its result is signalled through form2Parent.bPopupOK and
    /// written into the cell's SubOutData.
    /// </summary>
    public class Subroutine : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private OKCancelHelp okCancelHelp1;
        private OpenFileDialog openFileDialog1;
        public Label label1;
        private DataSet dataSet1;
        private DataTable dataTable1;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        public Label label2;
        private SubroutineSelectTool subroutineSelectTool1;
        private SubOutGrid subroutinePassGrid1;
        private Panel panelExplainHowToCreateSubs;
        private Panel panelSubCallingItself;
        private Form2 form2Parent;
        private SubOutData parentSOD;
        /// <summary>
        /// The cell being edited; OK stores its recalculated height override here.
        /// </summary>
        cell parentCell;
        /// <summary>
        /// File names (directory stripped) of the subroutines this ladder may call; it can include
        /// the ladder's own file, which is kept out of the list box.
        /// </summary>
        ArrayList alSubroutines;

        /// <summary>
        /// Call data shown in the pass grid for the current selection, rebuilt on every selection
        /// change.
        /// </summary>
        private SubOutData tempData = null;
        /// <summary>
        /// Starts as the cell's stored flag, then is reset on each selection to match the chosen
        /// ladder; OK saves it and uses it to decide which connection flag is recorded.
        /// </summary>
        private bool bIsEmbeddedSub = false;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Subroutine));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.panelExplainHowToCreateSubs = new System.Windows.Forms.Panel();
            this.subroutinePassGrid1 = new SubOutGrid(form2Parent.myParentForm, form2Parent);
            this.subroutineSelectTool1 = new SubroutineSelectTool();
            this.okCancelHelp1 = new OKCancelHelp();
            this.panelSubCallingItself = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Renrorio Subroutine (*.vsb)|*.vsb";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(86, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 18);
            this.label1.TabIndex = 126;
            this.label1.Text = "Select Subroutine";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
            this.dataTable1.TableName = "Table1";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "tagNameHere";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "tagPassType";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "tagDataType";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "tagNameInSub";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(496, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 18);
            this.label2.TabIndex = 130;
            this.label2.Text = "Pass Data To Subroutine";
            //
            // panelExplainHowToCreateSubs
            //
            this.panelExplainHowToCreateSubs.BackgroundImage = global::Renrorio.Properties.Resources.SubroutineInstructions;
            this.panelExplainHowToCreateSubs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelExplainHowToCreateSubs.Location = new System.Drawing.Point(117, 85);
            this.panelExplainHowToCreateSubs.Name = "panelExplainHowToCreateSubs";
            this.panelExplainHowToCreateSubs.Size = new System.Drawing.Size(686, 344);
            this.panelExplainHowToCreateSubs.TabIndex = 133;
            // 
            // subroutinePassGrid1
            // 
            this.subroutinePassGrid1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.subroutinePassGrid1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subroutinePassGrid1.Location = new System.Drawing.Point(318, 40);
            this.subroutinePassGrid1.Name = "subroutinePassGrid1";
            this.subroutinePassGrid1.Size = new System.Drawing.Size(557, 499);
            this.subroutinePassGrid1.TabIndex = 132;
            // 
            // subroutineSelectTool1
            // 
            this.subroutineSelectTool1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.subroutineSelectTool1.Location = new System.Drawing.Point(24, 40);
            this.subroutineSelectTool1.Name = "subroutineSelectTool1";
            this.subroutineSelectTool1.Size = new System.Drawing.Size(270, 500);
            this.subroutineSelectTool1.TabIndex = 131;
            // 
            // okCancelHelp1
            // 
            this.okCancelHelp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.okCancelHelp1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.okCancelHelp1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.okCancelHelp1.IncludeDeleteButton = false;
            this.okCancelHelp1.Location = new System.Drawing.Point(0, 566);
            this.okCancelHelp1.Name = "okCancelHelp1";
            this.okCancelHelp1.Size = new System.Drawing.Size(903, 30);
            this.okCancelHelp1.TabIndex = 121;
            // 
            // panelSubCallingItself
            // 
            this.panelSubCallingItself.BackgroundImage = Renrorio.Properties.Resources.SubCallingItself;
            this.panelSubCallingItself.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelSubCallingItself.Location = new System.Drawing.Point(189, 40);
            this.panelSubCallingItself.Name = "panelSubCallingItself";
            this.panelSubCallingItself.Size = new System.Drawing.Size(686, 344);
            this.panelSubCallingItself.TabIndex = 134;
            //
            // Subroutine
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(903, 596);
            this.Controls.Add(this.panelSubCallingItself);
            this.Controls.Add(this.okCancelHelp1);
            this.Controls.Add(this.panelExplainHowToCreateSubs);
            this.Controls.Add(this.subroutinePassGrid1);
            this.Controls.Add(this.subroutineSelectTool1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Subroutine";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Subroutine";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Subroutine_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public Subroutine(cell inputCell, Form2 inputForm, ArrayList alTreeLeafs)
        {
            parentCell = inputCell;
            // The cell's specific payload is assumed to be SubOutData; all saved state (file name,
            // keys, embedded device) is read from and written back to this object.
            parentSOD = (SubOutData)inputCell.specific;
            // Must be set before InitializeComponent, because that method builds the SubOutGrid
            // from form2Parent.myParentForm and form2Parent.
            form2Parent = inputForm;

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Runs after InitializeComponent because the embedded-device filter inside
            // getValidSubroutinesList calls into subroutinePassGrid1.
            alSubroutines = getValidSubroutinesList(alTreeLeafs, inputForm.Text);
            bIsEmbeddedSub = parentSOD.bIsEmbeddedSub;


            okCancelHelp1.clickCancel += new clickDelegateOK(okCancelHelp1_clickCancel);
            okCancelHelp1.clickHelp += new clickDelegateOK(okCancelHelp1_clickHelp);
            okCancelHelp1.clickOK += new clickDelegateOK(okCancelHelp1_clickOK);

            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            this.label1.BackColor = Color.Transparent;
            this.label2.BackColor = Color.Transparent;

            // The grid edits this separate dictionary; only OK commits it back into
            // dictTagsSoftwareLocal, so Cancel leaves the ladder's tags untouched.
            subroutinePassGrid1.dictConnsLocal = connection.transferDictConnsDataOnly(inputForm.dictTagsSoftwareLocal);

            // Attached before any SelectedIndex assignment below, so selecting the saved or first
            // entry immediately loads the pass grid through selectedIndexChanged.
            subroutineSelectTool1.listBox1.SelectedIndexChanged += new EventHandler(listBox1_SelectedIndexChanged);

            subroutinePassGrid1.setIPAddressModule(form2Parent.myParentForm.ipModule);

            // Only the Name part is used, to skip the ladder's own file so the list never offers a
            // subroutine calling itself.
            FileInfo myF2PathParts = new FileInfo(form2Parent.Text);

            for (int i = 0; i < alSubroutines.Count; i++)
            {
                //if we're not listing @fh and we didn't just add the name
                if ((string.Compare(alSubroutines[i].ToString(), myF2PathParts.Name) != 0) &&
                    !subroutineSelectTool1.listBox1.Items.Contains(alSubroutines[i]))
                {
                    subroutineSelectTool1.listBox1.Items.Add(alSubroutines[i]);
                }
            }


            // Restores the subroutine the cell already calls; IndexOf returns -1 if that name is
            // no longer valid, and the first entry is chosen below instead.
            int selectedItem = subroutineSelectTool1.listBox1.Items.IndexOf(parentSOD.sFileNameShort);
            if (selectedItem > -1)
            {
                subroutineSelectTool1.listBox1.SelectedIndex = selectedItem;
            }
            // An empty list box has two causes. With no valid subroutines at all, the how-to panel
            // fills the form. If alSubroutines only held this ladder's own name, the self-calling
            // panel fills it instead.
            if (subroutineSelectTool1.listBox1.Items.Count == 0)
            {
                if (alSubroutines.Count == 0)
                {
                    // if no subroutines
                    panelExplainHowToCreateSubs.Dock = DockStyle.Fill;
                    panelSubCallingItself.Visible = false;
                }
                else
                {
                    // if this is the only subroutine
                    panelSubCallingItself.Dock = DockStyle.Fill;
                    panelExplainHowToCreateSubs.Visible = false;
                }
            }
            else
            {
                // if there are subroutines
                panelExplainHowToCreateSubs.Visible = false;
                panelSubCallingItself.Visible = false;

                if (subroutineSelectTool1.listBox1.SelectedIndex == -1)
                {
                    subroutineSelectTool1.listBox1.SelectedIndex = 0;
                }
            }

            // Re-applies the saved embedded device after the selection handler has run. If the
            // saved name is empty or no longer offered, the first device is picked. With an empty
            // combo box, nothing is selected.
            if (String.Compare(parentSOD.sEmbeddedDevice, "") != 0)
            {
                if (subroutinePassGrid1.cbWhichBranch.Items.Contains(parentSOD.sEmbeddedDevice))
                {
                    subroutinePassGrid1.cbWhichBranch.SelectedItem = parentSOD.sEmbeddedDevice;
                }
                else if (subroutinePassGrid1.cbWhichBranch.Items.Count > 0)
                {
                    // the selectedIndex points to whatever device is in the first of the list of devices
                    subroutinePassGrid1.cbWhichBranch.SelectedIndex = 0;
                }
            }
            else if (subroutinePassGrid1.cbWhichBranch.Items.Count > 0)
            {
                // the selectedIndex points to whatever device is in the first of the list of devices
                subroutinePassGrid1.cbWhichBranch.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Routes Escape to the Cancel path so it behaves exactly like the Cancel button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                okCancelHelp1_clickCancel();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Builds the callable-subroutine names in four passes. First it collects every subroutine
        /// directly linked by the attached E-Subs. Next it keeps only those linked by every
        /// attached E-Sub, then adds subroutines reached through embedded leaves. Finally it drops
        /// embedded ladders that have no device relative to this one. Forms are compared by their
        /// Text, so the same path is never added twice.
        /// </summary>
        private ArrayList getValidSubroutinesList(ArrayList alTreeLeafs, string sF2Title)
        {
            // Holds indexes into myParentForm.alLeafs, which is why each entry is cast to int
            // below.
            ArrayList alAttachedESubs = new ArrayList();
            int i;
            // fill with all attached E-Subs
            for (i = 0; i < form2Parent.myRuntimeInfo.alAttachedLeafs.Count; i++)
            {
                alAttachedESubs.Add(form2Parent.myRuntimeInfo.alAttachedLeafs[i]);
            }

            ArrayList alValidF2s = new ArrayList();

            // fill with all subs that are directly called by attached or embedded subs
            for (int s = 0; s < alAttachedESubs.Count; s++)
            {
                Leaf myLeaf = (Leaf)form2Parent.myParentForm.alLeafs[(int)alAttachedESubs[s]];
                ArrayList alSWTKs = form2Parent.myParentForm.dictESubs[myLeaf.ioButton.sESub].alSWTKs;

                for (int j = 0; j < alSWTKs.Count; j++)
                {
                    SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTKs[j];

                    // Project files are skipped here and in the pruning pass, so only their
                    // non-project links count.
                    if (!mySWTK.bIsProjectFile)
                    {
                        for (int k = 0; k < mySWTK.alLinkedSubs.Count; k++)
                        {
                            linkedSub myLinkedSub = (linkedSub)mySWTK.alLinkedSubs[k];
                            bool bFoundF2InValidF2sAlready = false;
                            for (int m = 0; m < alValidF2s.Count; m++)
                            {
                                Form2 myTestF2 = (Form2)alValidF2s[m];
                                if (string.Compare(myTestF2.Text, myLinkedSub.myF2.Text) == 0)
                                {
                                    bFoundF2InValidF2sAlready = true;
                                    break;
                                }
                            }

                            if (!bFoundF2InValidF2sAlready)
                            {
                                alValidF2s.Add(myLinkedSub.myF2);
                            }
                        }
                    }
                }
            }

            // this only needs to be done once per ladder
            for (int iValidF2 = alValidF2s.Count - 1; iValidF2 >= 0; iValidF2--)
            {
                Form2 myF2 = (Form2)alValidF2s[iValidF2];

                for (int s = 0; s < alAttachedESubs.Count; s++)
                {
                    Leaf myLeaf = (Leaf)form2Parent.myParentForm.alLeafs[(int)alAttachedESubs[s]];
                    ArrayList alSWTKs = form2Parent.myParentForm.dictESubs[myLeaf.ioButton.sESub].alSWTKs;
                    bool bJustFoundF2 = false;
                    for (int j = 0; j < alSWTKs.Count; j++)
                    {
                        SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTKs[j];

                        if (!mySWTK.bIsProjectFile)
                        {
                            for (int k = 0; k < mySWTK.alLinkedSubs.Count; k++)
                            {
                                linkedSub myLinkedSub = (linkedSub)mySWTK.alLinkedSubs[k];
                                if (String.Compare(myLinkedSub.myF2.Text, myF2.Text) == 0)
                                {
                                    bJustFoundF2 = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (!bJustFoundF2)
                    {
                        alValidF2s.RemoveAt(iValidF2);
                        break;
                    }
                }
            }


            // fill with all subs that are indirectly called by attached or embedded subs
            for (int s = 0; s < alAttachedESubs.Count; s++)
            {
                // Indexes alAttachedLeafs directly; alAttachedESubs was copied from it in the same
                // order, so this is the same leaf as entry s.
                Leaf myLeaf = (Leaf)form2Parent.myParentForm.alLeafs[(int)form2Parent.myRuntimeInfo.alAttachedLeafs[s]];

                // myLeaf is the E-Sub! whatever is embedded within the Sub
                Subroutine.AddESubsToSubList(myLeaf, alValidF2s, true, form2Parent.myParentForm);
            }

            for (int iValidF2 = alValidF2s.Count - 1; iValidF2 >= 0; iValidF2--)
            {
                Form2 myF2 = (Form2)alValidF2s[iValidF2];
                if (myF2.bIsEmbeddedSub)
                {
                    FileInfo myF2PathParts = new FileInfo(myF2.Text);

                    // this function returns all devices that are relative to @fh
                    ArrayList alDevices = new ArrayList();
                    // Only the returned flag is used; the device list filled here is discarded.
                    bool bRelativeToThisDevice = subroutinePassGrid1.getRelativeEmbeddedDevices(alDevices, myF2PathParts.Name);
                    if (!bRelativeToThisDevice)
                    {
                        alValidF2s.RemoveAt(iValidF2);
                    }
                }
            }

            // generate 'valid subroutines' list from @fh and other subs called
            ArrayList alValidSubroutines = new ArrayList();

            // put all valid F2s in valid subs to ArrayList
            for (int iValidF2 = 0; iValidF2 < alValidF2s.Count; iValidF2++)
            {
                FileInfo myF2PathParts = new FileInfo(((Form2)alValidF2s[iValidF2]).Text);

                // Names are stored without their directory, matching how sFileNameShort and the
                // list box identify subroutines.
                alValidSubroutines.Add(myF2PathParts.Name);
            }


            return alValidSubroutines;
        }


        // this is a recursive function to collect all @fh linked subs
        public static void AddESubsToSubList(Leaf inputLeaf, ArrayList alF2s, bool bSkipAddingFirstTimeThrough, Form1 inputForm1)
        {
            if (inputLeaf.ioButton != null)
            {
                if (String.Compare(inputLeaf.ioButton.sESub, "") != 0)
                {
                    ArrayList alSWTKs = inputForm1.dictESubs[inputLeaf.ioButton.sESub].alSWTKs;

                    if (alSWTKs.Count > 0)
                    {

                        // Only the first key set and its first linked sub are examined for each
                        // leaf.
                        SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTKs[0];
                        linkedSub mySubLink = (linkedSub)mySWTK.alLinkedSubs[0];

                        // multiple ESubs could point to a @fh-1, we want to skip this skipping check when we're tracing "embedded" ESubs
                        if (!bSkipAddingFirstTimeThrough)
                        {
                            // if we're not passing a new form and this ESub links to a @fh-1
                            if (inputLeaf.embedSub)
                            {
                                bool bFoundF2InValidF2sAlready = false;
                                for (int x = 0; x < alF2s.Count; x++)
                                {
                                    Form2 myTestF2 = (Form2)alF2s[x];
                                    if (String.Compare(myTestF2.Text, mySubLink.myF2.Text) == 0)
                                    {
                                        bFoundF2InValidF2sAlready = true;
                                        break;
                                    }
                                }

                                if (!bFoundF2InValidF2sAlready)
                                {
                                    alF2s.Add(mySubLink.myF2);
                                }

                            }
                        }
                    }
                }
            }

            if (inputLeaf.BranchLeft != null)
            {
                if (inputLeaf.BranchLeft.ioButton != null)
                {
                    // The third condition lets the first call descend into embedded children even
                    // when the root itself is embedSub.
                    if (!inputLeaf.embedSub || !inputLeaf.BranchLeft.embedSub || bSkipAddingFirstTimeThrough)
                    {
                        AddESubsToSubList(inputLeaf.BranchLeft, alF2s, false, inputForm1);
                    }
                }
            }

            if (inputLeaf.BranchRight != null)
            {
                if (inputLeaf.BranchRight.ioButton != null)
                {
                    if (!inputLeaf.embedSub || !inputLeaf.BranchRight.embedSub || bSkipAddingFirstTimeThrough)
                    {
                        AddESubsToSubList(inputLeaf.BranchRight, alF2s, false, inputForm1);
                    }
                }
            }
        }


        /// <summary>
        /// Reloads the pass grid for the chosen subroutine. Reselecting the cell's current
        /// subroutine copies its stored keys, so existing mappings survive. Any other choice loads
        /// fresh data from the file of that name in the ladder's folder. For a ladder titled
        /// C:\P\Main.vsb, choosing Pump.vsb reads C:\P\Pump.vsb.
        /// </summary>
        private void selectedIndexChanged()
        {
            subroutinePassGrid1.sSelectedName = subroutineSelectTool1.listBox1.SelectedItem.ToString();

            // Passed by ref to getCongfigureOutputsDataFromSub and then handed to addTools.
            dictionaryConnections myUnused = new dictionaryConnections();

            if (subroutineSelectTool1.listBox1.SelectedItem != null)
            {
                // if this is the current form, we don't want input to this ESub to get configured as well
                if (String.Compare(subroutineSelectTool1.listBox1.SelectedItem.ToString(), parentSOD.sFileNameShort) == 0)
                {
                    tempData = new SubOutData();
                    tempData.sFileNameShort = parentSOD.sFileNameShort.ToString();

                    // The key lists are rebuilt element by element with transferDataOnly rather
                    // than taking the parent's lists.
                    for (int i = 0; i < parentSOD.alElementSubKeys.Count; i++)
                    {
                        tempData.alElementSubKeys.Add(Element.transferDataOnly((Element)parentSOD.alElementSubKeys[i]));
                    }
                    for (int i = 0; i < parentSOD.alElementKeys.Count; i++)
                    {
                        tempData.alElementKeys.Add(Element.transferDataOnly((Element)parentSOD.alElementKeys[i]));
                    }
                    tempData.eKeyDataSetNumber = Element.transferDataOnly(parentSOD.eKeyDataSetNumber);

                    FileInfo myF2PathParts = new FileInfo(form2Parent.Text);
                    // The return value is ignored on this branch; the call is made only to fill
                    // myUnused.
                    form2Parent.myParentForm.getCongfigureOutputsDataFromSub(
                        myF2PathParts.Directory.ToString() + "\\" + subroutineSelectTool1.listBox1.SelectedItem.ToString(), ref myUnused);
                }
                else
                {
                    FileInfo myF2PathParts = new FileInfo(form2Parent.Text);
                    tempData = form2Parent.myParentForm.getCongfigureOutputsDataFromSub(
                        myF2PathParts.Directory.ToString() + "\\" + subroutineSelectTool1.listBox1.SelectedItem.ToString(), ref myUnused);
                }

                // Reset first so a subroutine with no matching open ladder counts as not embedded;
                // if several ladders share the name, the last match decides.
                bIsEmbeddedSub = false;
                for (int i = 0; i < form2Parent.myParentForm.alLadders.Count; i++)
                {
                    Form2 myLadderF2 = (Form2)form2Parent.myParentForm.alLadders[i];
                    FileInfo myLadderF2PathParts = new FileInfo(myLadderF2.Text);

                    // if it's the ladder we're looking for
                    if (string.Compare(myLadderF2PathParts.Name, subroutineSelectTool1.listBox1.SelectedItem.ToString()) == 0)
                    {
                        bIsEmbeddedSub = myLadderF2.bIsEmbeddedSub;
                    }
                }

                // The second argument is true when the ladder being edited is itself a project or
                // an embedded subroutine.
                subroutinePassGrid1.addTools(tempData, (form2Parent.bIsProject || form2Parent.bIsEmbeddedSub), myUnused, bIsEmbeddedSub);

                // this is a subroutine calling itself and there's actually embedded devices in this subroutine
                if (String.Compare(subroutineSelectTool1.listBox1.SelectedItem.ToString(), parentSOD.sFileNameShort) == 0 &&
                    subroutinePassGrid1.cbWhichBranch.Items.Contains(parentSOD.sEmbeddedDevice))
                {
                    subroutinePassGrid1.cbWhichBranch.SelectedItem = parentSOD.sEmbeddedDevice;
                }
                // the selectedIndex points to whatever device is in the first of the list of devices
                else if (subroutinePassGrid1.cbWhichBranch.Items.Count > 0)
                {
                    subroutinePassGrid1.cbWhichBranch.SelectedIndex = 0;
                }
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            selectedIndexChanged();
        }

        /// <summary>
        /// Saves only when every tag picker validates. On success it commits the connection
        /// dictionary, then rebuilds the cell's parallel lists and closes with bPopupOK set to
        /// true. With nothing to select, it closes with bPopupOK set to false. Any invalid name
        /// shows a message and keeps the dialog open.
        /// </summary>
        private void okCancelHelp1_clickOK()
        {
            bool bTagNamesValid = true;

            if (subroutineSelectTool1.listBox1.Items.Count == 0)
            {
                this.form2Parent.bPopupOK = false;
                this.Close();
                return;
            }

            // check for valid names
            for (int i = 0; i < subroutinePassGrid1.alTools.Count; i++)
            {
                if (!((SubOutTool)subroutinePassGrid1.alTools[i]).tpNameHere.getTagValidCheckInvisiableAsWell())
                {
                    bTagNamesValid = false;
                }
            }
            // check for valid names on dataset number
            if (!subroutinePassGrid1.tpDataSetNumber.getTagValid())
            {
                bTagNamesValid = false;
            }

            // if valid names, save data
            if (bTagNamesValid)
            {
                connection.commitDictChanges(form2Parent.dictTagsSoftwareLocal, subroutinePassGrid1.dictConnsLocal, form2Parent.bIsProject);

                // The three lists are cleared together and refilled in one loop, so index i in
                // alElementKeys, alElementSubKeys and alIsPassedByRefOrFromEmbedded always
                // describes the same passed tag.
                parentSOD.alElementKeys.Clear();
                parentSOD.alElementSubKeys.Clear();
                parentSOD.sFileNameShort = subroutineSelectTool1.listBox1.SelectedItem.ToString();
                parentSOD.alIsPassedByRefOrFromEmbedded.Clear();
                for (int i = 0; i < subroutinePassGrid1.alTools.Count; i++)
                {
                    parentSOD.alElementKeys.Add(Element.transferTagPickerDataToElement(((SubOutTool)subroutinePassGrid1.alTools[i]).tpNameHere.myTPData));
                    parentSOD.alElementSubKeys.Add(Element.transferTagPickerDataToElement(((SubOutTool)subroutinePassGrid1.alTools[i]).tpNameInSub.myTPData));
                    // Looks up the connection behind the in-sub tag by its address so its pass
                    // flags can be recorded below.
                    connection myConn = ((SubOutTool)subroutinePassGrid1.alTools[i]).tpNameInSub.dictParent.GetConn(((SubOutTool)subroutinePassGrid1.alTools[i]).tpNameInSub.myTPData.sAddress);

                    // For embedded subroutines the list records bFromEmbedded; otherwise it
                    // records bPassedByRef. The list name covers both meanings.
                    if (bIsEmbeddedSub)
                    {
                        parentSOD.alIsPassedByRefOrFromEmbedded.Add(myConn.bFromEmbedded);
                    }
                    else
                    {
                        parentSOD.alIsPassedByRefOrFromEmbedded.Add(myConn.bPassedByRef);
                    }
                }




                // grab graphics to draw in cell height override calculations
                drawingCell dc = new drawingCell();
                dc.myCell = parentCell;
                Graphics g = this.CreateGraphics();
                // Measures the cell's new contents against the committed local dictionary, showing
                // names in decimal, and stores the result as the cell's height override.
                parentCell.iCellHeightOverride = drawingMain.drawDetailsSubroutine(dc, subroutinePassGrid1.dictConnsLocal, g, new ArrayList(),
                    Form1.tagNameOrValue.name, Form1.tagDecOrHex.dec, form2Parent.myType, form2Parent.myParentForm, true);
                g.Dispose();

                parentSOD.eKeyDataSetNumber = Element.transferTagPickerDataToElement(subroutinePassGrid1.tpDataSetNumber.myTPData);
                parentSOD.bIsEmbeddedSub = bIsEmbeddedSub;
                // An embedded device is kept only for embedded subroutines; otherwise it is
                // cleared so a stale device is not restored when the dialog reopens.
                if (parentSOD.bIsEmbeddedSub)
                {
                    parentSOD.sEmbeddedDevice = subroutinePassGrid1.cbWhichBranch.Text;
                }
                else
                {
                    parentSOD.sEmbeddedDevice = "";
                }
                form2Parent.bPopupOK = true;
                this.Close();
            }
            else
            {
                // Leaves the dialog open so the invalid entries can be corrected.
                MessageBox.Show("Green up your 'Name Here' address boxes");
            }
        }

        private void okCancelHelp1_clickHelp()
        {
            System.Diagnostics.Process.Start("http://help.example/subroutine/");
        }

        /// <summary>
        /// Closes without committing the dictionary or changing parentSOD; bPopupOK is not touched
        /// here.
        /// </summary>
        private void okCancelHelp1_clickCancel()
        {
            this.Close();
        }

        /// <summary>
        /// Draws the background fade first, then refreshes the pass grid so it repaints over the
        /// new background.
        /// </summary>
        private void Subroutine_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // draws the fade in the upper left
            drawingMain.drawFormUpperFade(g, this.ClientSize.Height, this.ClientSize.Width);

            subroutinePassGrid1.Refresh();
        }

    }
}
