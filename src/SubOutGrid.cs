/*
 * A WinForms panel that lists one row per pass parameter of a subroutine, letting each parameter's
 * local name be paired with its name inside the subroutine. addTools drives everything: it stores
 * the SubOutData, sets up the header pickers, rebuilds the SubOutTool rows and hands them to
 * setToolLocations, which lays out at most 16 rows at a time under a scroll bar. For embedded
 * subroutines it hides the data-set-number picker and instead fills a branch combo box. Those
 * branch paths come from getRelativeEmbeddedDevices, which walks the leaf trees of Form1 through
 * the recursive getAllRelativeBranches and keeps only the paths common to every matching leaf.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
	public class SubOutGrid : System.Windows.Forms.UserControl
	{
		
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Type rules for the data-set-number picker, filled in by addTools before the picker is
		/// initialised.
		/// </summary>
		ValidTypes vtDataSetNumber = new ValidTypes();
        /// <summary>
        /// The SubOutTool rows, in display order; each one is also a child control while the grid
        /// is populated.
        /// </summary>
        public ArrayList alTools = new ArrayList();
		/// <summary>
		/// Subroutine name, compared with the file name of a linked Form2's text when finding
		/// branches, and shown in the no-parameters message.
		/// </summary>
		public string sSelectedName = "";
        /// <summary>
        /// Replaced by addTools; Paint reads its sub-key count, so until then it decides whether
        /// the empty message is drawn.
        /// </summary>
        SubOutData parentSubOutData = new SubOutData();
		
		/// <summary>
		/// Double buffering with user paint keeps repainting during scrolling flicker-free; the
		/// parent forms are stored before the designer controls are built.
		/// </summary>
		public SubOutGrid(Form1 inputForm1, Form2 inputForm2)
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer,
				true);
			parentForm1 = inputForm1;
			parentForm2 = inputForm2;

			InitializeComponent();
		}

        /// <summary>
        /// After the normal background, strokes an 8-pixel white frame around the clip rectangle,
        /// which on a partial repaint is only the invalidated area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            using (Pen myPen = new Pen(Brushes.White, 8.0f))
            {
                e.Graphics.DrawRectangle(myPen, e.ClipRectangle);
            }
        }

        /// <summary>
        /// Recursively collects the path strings of embedded-sub leaves below inputLeaf whose first
        /// linked Form2 file name equals sSelectedName, appending "»1" for each left step and "»2"
        /// for each right step, so root→left→right yields "»1»2".
        /// </summary>
        public static void getAllRelativeBranches(string sSelectedName, Leaf inputLeaf, string sPinModule, ArrayList alRelativeBranches, Form1 inputForm1)
        {
            ArrayList alSWTKs = new ArrayList();
            if (inputLeaf.embedSub)
            {
                alSWTKs = inputForm1.dictESubs[inputLeaf.ioButton.sESub].alSWTKs;
            }
            // The root (empty path) is never a match itself, even if it is embedded; only a
            // descendant embedded leaf with at least one SubWithTagKeys entry is tested, and only
            // through its first entry's first linked sub.
            if ((inputLeaf.embedSub) && (string.Compare(sPinModule, "") != 0) && (alSWTKs.Count > 0))
            {
                SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTKs[0];
                linkedSub myLS = (linkedSub)mySWTK.alLinkedSubs[0];
                if (myLS.myF2 != null)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(myLS.myF2.Text);
                    if (string.Compare(fi.Name, sSelectedName) == 0)
                    {
                        alRelativeBranches.Add(sPinModule);
                    }
                }
            }
            // Descent stops at an embedded leaf below the root, so nested embedded subs are not
            // searched; children whose ioButton is null are skipped.
            if ((!inputLeaf.embedSub) || (string.Compare(sPinModule, "") == 0))
            {
                if (inputLeaf.BranchLeft != null && (!(inputLeaf.BranchLeft.ioButton == null)))
                {
                    getAllRelativeBranches(sSelectedName, inputLeaf.BranchLeft, sPinModule + "»1", alRelativeBranches, inputForm1);
                }
                if (inputLeaf.BranchRight != null && (!(inputLeaf.BranchRight.ioButton == null)))
                {
                    getAllRelativeBranches(sSelectedName, inputLeaf.BranchRight, sPinModule + "»2", alRelativeBranches, inputForm1);
                }
            }
        }

        /// <summary>
        /// Builds, for each leaf of Form1 that embeds a subroutine linked to this grid's Form2, the
        /// list of matching branch paths, then reduces alRelativeBranches to the paths present in
        /// every list; returns true if any path survives.
        /// </summary>
        public bool getRelativeEmbeddedDevices(ArrayList alRelativeBranches, string sInputName)
        {
            ArrayList alBranchLists = new ArrayList();
            for (int i = 0; i < parentForm1.alLeafs.Count; i++)
            {
                bool bFound = false;
                Leaf myLeaf = (Leaf)parentForm1.alLeafs[i];
                // Only leaves with an I/O button and a non-empty embedded-sub key are looked up in
                // dictESubs.
                if (myLeaf.ioButton != null && string.Compare(myLeaf.ioButton.sESub, "") != 0)
                {
                    ArrayList alSWTKs = parentForm1.dictESubs[myLeaf.ioButton.sESub].alSWTKs;
                    for (int j = 0; j < alSWTKs.Count; j++)
                    {
                        SubWithTagKeys mySWTK = (SubWithTagKeys)alSWTKs[j];
                        for (int k = 0; k < mySWTK.alLinkedSubs.Count; k++)
                        {
                            linkedSub myLS = (linkedSub)mySWTK.alLinkedSubs[k];
                            // A leaf qualifies when any linked sub's Form2 text equals this grid's
                            // Form2 text.
                            if (myLS.myF2 != null && string.Compare(myLS.myF2.Text, parentForm2.Text) == 0)
                            {
                                // bFound limits each leaf to one branch list; the break here ends
                                // the k loop and the check below ends the j loop.
                                if (!bFound)
                                {
                                    ArrayList alBranchList = new ArrayList();
                                    getAllRelativeBranches(sInputName, myLeaf, "", alBranchList, parentForm1);
                                    alBranchLists.Add(alBranchList);
                                    bFound = true;
                                    break;
                                }
                            }
                        }
                        if (bFound)
                        {
                            break;
                        }
                    }
                }
            }

            // The caller's list is cleared first, so with no qualifying leaf it stays empty and
            // false is returned.
            alRelativeBranches.Clear();
            // Intersection: the first list is copied, then each later list removes entries it
            // lacks, e.g. ["»1","»2"] then ["»2"] leaves ["»2"]. Removal runs backwards so
            // RemoveAt does not shift unvisited entries.
            for (int i = 0; i < alBranchLists.Count; i++)
            {
                ArrayList alBranchList = (ArrayList)alBranchLists[i];
                if (i == 0)
                {
                    // add first list of relative branches
                    for (int k = 0; k < alBranchList.Count; k++)
                    {
                        alRelativeBranches.Add((string)alBranchList[k]);
                    }
                }
                else
                {
                    // delete all entries in existing master list that don't exist in all other lists
                    for (int k = (alRelativeBranches.Count - 1); k >= 0; k--)
                    {
                        bool bFound = false;
                        string sRelativeBranch = (string)alRelativeBranches[k];
                        for (int l = 0; l < alBranchList.Count; l++)
                        {
                            string sOtherListItem = (string)alBranchList[l];
                            if (string.Compare(sRelativeBranch, sOtherListItem) == 0)
                            {
                                bFound = true;
                                break;
                            }
                        }
                        if (!bFound)
                        {
                            alRelativeBranches.RemoveAt(k);
                        }
                    }
                }
            }

            if (alRelativeBranches.Count > 0)
            {
                return true;
            }
            return false;
        }
		
        /// <summary>
        /// Rebuilds the grid for inputconfigureOutputsData. dictConnsLocal and the module address
        /// are read here, so they should be set beforehand.
        /// </summary>
        public void addTools(SubOutData inputconfigureOutputsData, bool bInputIsProject, dictionaryConnections inputDictConns, bool bIsEmbeddedSub)
		{
            parentSubOutData = inputconfigureOutputsData;

            // Embedded subs use a branch path instead of a data set number; the combo appears only
            // when more than one common path exists, since one or none leaves nothing to choose.
            if (bIsEmbeddedSub)
            {
                tpDataSetNumber.Visible = false;
                label4.Visible = false;
                cbWhichBranch.Items.Clear();
                ArrayList alRelativeBranches = new ArrayList();
                getRelativeEmbeddedDevices(alRelativeBranches, sSelectedName);
                for (int i = 0; i < alRelativeBranches.Count; i++)
                {
                    cbWhichBranch.Items.Add((string)alRelativeBranches[i]);
                }
                if (alRelativeBranches.Count > 1)
                {
                    cbWhichBranch.Visible = true;
                    labelWhichBranch.Visible = true;
                }
                else
                {
                    cbWhichBranch.Visible = false;
                    labelWhichBranch.Visible = false;
                }
            }
            else
            {
                tpDataSetNumber.Visible = true;
                label4.Visible = true;
                cbWhichBranch.Visible = false;
                labelWhichBranch.Visible = false;
            }
            // Data set number accepts 8-, 16- and 32-bit integer types of any category, but not
            // arrays.
            vtDataSetNumber.allowUI8 = true;
            vtDataSetNumber.allowI16 = true;
            vtDataSetNumber.allowUI16 = true;
            vtDataSetNumber.allowI32 = true;
            vtDataSetNumber.allowedDataCategories = ValidTypes.dataCategories.all;
            vtDataSetNumber.arraySetting = ValidTypes.arrayOptions.notAllowed;
            // The picker starts with the text of the stored data-set-number key; the handler is
            // attached on every call.
            tpDataSetNumber.initialData(dictConnsLocal, vtDataSetNumber, bInputIsProject, false, parentForm1.ipModule, Element.getText(inputconfigureOutputsData.eKeyDataSetNumber, true, dictConnsLocal), true, parentForm1);
            tpDataSetNumber.eventUpdateTag += new delegateUpdateTag(tpDataSetNumber_eventUpdateTag);
            bPauseRefresh = true;
            // Old rows are removed and disposed before new ones are made, so repeated calls do not
            // stack rows.
            this.clearTools();
            int iToolHeight = 0;
			// One row per sub key; alElementKeys may be shorter, in which case the local name
			// starts empty.
			for (int i=0; i<inputconfigureOutputsData.alElementSubKeys.Count; i++)
			{
                SubOutTool newTool = new SubOutTool(bIsEmbeddedSub);
				iToolHeight = newTool.Height;
                ValidTypes vtHere = SubOutData.getVTHere((Element)inputconfigureOutputsData.alElementSubKeys[i], inputDictConns);
                string sText = "";
                if (inputconfigureOutputsData.alElementKeys.Count > i)
                {
                    sText = Element.getText((Element)inputconfigureOutputsData.alElementKeys[i], true, dictConnsLocal);
                }
				// The local-name picker resolves against dictConnsLocal, while the subroutine-name
				// picker uses the subroutine's own connections and offers only the one fixed name.
				newTool.tpNameHere.initialData(dictConnsLocal, vtHere, bInputIsProject, false, IPAddressModule, sText, false, parentForm1);
                newTool.tpNameInSub.initialData(inputDictConns, vtHere, false, false, IPAddressModule, "", false, parentForm1);
				newTool.tpNameInSub.cb.Items.Add(Element.getText((Element)inputconfigureOutputsData.alElementSubKeys[i], true, inputDictConns));
				newTool.tpNameInSub.cb.SelectedItem = Element.getText((Element)inputconfigureOutputsData.alElementSubKeys[i], true, new dictionaryConnections());
				// The pass-type control is shown but cannot be changed here.
				newTool.passParamTool1.Enabled = false;
				newTool.passParamTool1.setImage();
				newTool.passParamTool1.Refresh();
				alTools.Add(newTool);
			}
			// With no parameters the column headers are hidden, leaving room for the message drawn
			// in Paint.
			if (inputconfigureOutputsData.alElementSubKeys.Count == 0)
			{
				label1.Visible = false;
				label2.Visible = false;
				label3.Visible = false;
			}
			else
			{
				label1.Visible = true;
				label2.Visible = true;
				label3.Visible = true;
			}
			// Every row gets the height of the last tool created, which setToolLocations uses as
			// the row pitch.
			for (int i=0; i<alTools.Count; i++)
			{
				this.Controls.Add((SubOutTool)alTools[i]);
				((SubOutTool)alTools[i]).Height = iToolHeight ;
			}
            this.setToolLocations();
            bPauseRefresh = false;
            this.Refresh();
		}

        private void tpDataSetNumber_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            // Nothing needs to be done here.
            
        }

        /// <summary>
        /// The address given here is passed to every row's pickers in addTools.
        /// </summary>
        public void setIPAddressModule(System.Net.IPAddress inputIPAddress)
        {
            IPAddressModule = inputIPAddress;
        }

        /// <summary>
        /// Connections used for local names and the data set number; assigned from outside this
        /// class.
        /// </summary>
        public dictionaryConnections dictConnsLocal;
        bool bPauseRefresh = false;
        public tagPicker tpDataSetNumber;
        
        private System.Net.IPAddress IPAddressModule;

        /// <summary>
        /// Empties alTools from the end, removing each row from Controls if it is there and
        /// disposing it.
        /// </summary>
        public void clearTools()
        {
            while(alTools.Count > 0)
            {
                int i = this.Controls.IndexOf((SubOutTool)alTools[alTools.Count-1]);
                if (i > -1)
                {
                    this.Controls.RemoveAt(i);
                }
                ((SubOutTool)alTools[alTools.Count-1]).Dispose();
                alTools.RemoveAt(alTools.Count-1);
            }
        }

        /// <summary>
        /// Places the rows whose index minus the scroll value lies in 0..15 at x 45, y (index −
        /// value) × height + 75, and hides the rest; e.g. value 3, row 5, height 25 gives y 125.
        /// </summary>
        private void setToolLocations()
        {
            for (int i = 0; i < alTools.Count; i++)
            {
                int iThisPosition = i - vScrollBar1.Value;
                if ((iThisPosition >= 0) && (iThisPosition < 16))
                {
                    ((SubOutTool)alTools[i]).Visible = true;
                    Point loc = new Point(45, iThisPosition * ((SubOutTool)alTools[i]).Height + 75);
                    ((SubOutTool)alTools[i]).Location = loc;
                }
                else
                {
                    ((SubOutTool)alTools[i]).Visible = false;
                }
            }
            // With LargeChange 1 the highest reachable value equals Maximum, so for 20 rows
            // Maximum is 4 and value 4 shows rows 4–19.
            if (alTools.Count > 16)
            {
                vScrollBar1.LargeChange = 1;
                vScrollBar1.Maximum = alTools.Count - 16;
                // The bar sits at the right edge of the first row and spans 16 row heights.
                Point loc = ((SubOutTool)alTools[0]).Location;
                loc.X += ((SubOutTool)alTools[0]).Size.Width;
                vScrollBar1.Location = loc;
                vScrollBar1.Height = (((SubOutTool)alTools[0]).Height) * 16;
                vScrollBar1.Visible = true;
            }
            else
            {
                // With 16 rows or fewer everything fits, so the bar is hidden and its range
                // collapsed to 0.
                vScrollBar1.Maximum = 0;
                vScrollBar1.Visible = false;
            }
            this.Invalidate();
        }
		
		private void subroutinePassGrid_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Each scroll step re-places the rows.
		/// </summary>
		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
            this.setToolLocations();
		}

        /// <summary>
        /// Draws an explanatory message in the empty area when the current data has no sub keys.
        /// </summary>
        private void SubOutGrid_Paint(object sender, PaintEventArgs e)
        {
            if (parentSubOutData.alElementSubKeys.Count == 0)
            {
                e.Graphics.DrawString(sSelectedName + " doesn't have any pass parameters.  This isn't a problem.\nThis is why there's a lot of blank space here.", drawingMain.myPenFont, Brushes.Black, 80, 200);
            }
        }

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; rows in alTools are disposed through
			// clearTools.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        #region sub textboxes

        /// <summary>
        /// Form1 provides the leaf trees, embedded-sub dictionary and module; Form2's text
        /// identifies this subroutine when matching linked subs.
        /// </summary>
        private Form1 parentForm1;
        private Form2 parentForm2;
        private VScrollBar vScrollBar1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label labelWhichBranch;
        /// <summary>
        /// Public so the chosen branch path, such as "»1»2", can be read from outside.
        /// </summary>
        public ComboBox cbWhichBranch;
        #endregion
		/// <summary>
		/// Designer layout: header labels, the data-set picker, branch controls and a hidden scroll
		/// bar that setToolLocations later repositions.
		/// </summary>
		private void InitializeComponent()
		{
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tpDataSetNumber = new Renrorio.tagPicker();
            this.cbWhichBranch = new System.Windows.Forms.ComboBox();
            this.labelWhichBranch = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(513, 99);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(21, 374);
            this.vScrollBar1.TabIndex = 16;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(78, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 14);
            this.label1.TabIndex = 17;
            this.label1.Text = "Name Here";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(228, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 14);
            this.label2.TabIndex = 18;
            this.label2.Text = "Pass Type";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(350, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 14);
            this.label3.TabIndex = 19;
            this.label3.Text = "Name in Subroutine";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(42, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 14);
            this.label4.TabIndex = 21;
            this.label4.Text = "Data Set # (Defaults to 1)";
            // 
            // tpDataSetNumber
            // 
            this.tpDataSetNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.tpDataSetNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpDataSetNumber.Location = new System.Drawing.Point(45, 26);
            this.tpDataSetNumber.Name = "tpDataSetNumber";
            this.tpDataSetNumber.Size = new System.Drawing.Size(205, 22);
            this.tpDataSetNumber.TabIndex = 20;
            // 
            // cbWhichBranch
            // 
            this.cbWhichBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWhichBranch.FormattingEnabled = true;
            this.cbWhichBranch.Location = new System.Drawing.Point(353, 27);
            this.cbWhichBranch.Name = "cbWhichBranch";
            this.cbWhichBranch.Size = new System.Drawing.Size(70, 22);
            this.cbWhichBranch.TabIndex = 22;
            this.cbWhichBranch.Visible = false;
            // 
            // labelWhichBranch
            // 
            this.labelWhichBranch.AutoSize = true;
            this.labelWhichBranch.ForeColor = System.Drawing.Color.Black;
            this.labelWhichBranch.Location = new System.Drawing.Point(350, 7);
            this.labelWhichBranch.Name = "labelWhichBranch";
            this.labelWhichBranch.Size = new System.Drawing.Size(73, 14);
            this.labelWhichBranch.TabIndex = 23;
            this.labelWhichBranch.Text = "Branch Path";
            this.labelWhichBranch.Visible = false;
            // 
            // SubOutGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.Controls.Add(this.labelWhichBranch);
            this.Controls.Add(this.cbWhichBranch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tpDataSetNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.vScrollBar1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SubOutGrid";
            this.Size = new System.Drawing.Size(557, 489);
            this.Load += new System.EventHandler(this.subroutinePassGrid_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SubOutGrid_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
