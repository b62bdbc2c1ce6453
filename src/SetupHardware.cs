/*
 * Lets the user edit a fixed tree of 15 Leaf entries and the ESub dictionary held by the parent
 * Form1, through an embedded setupHardwareIO control, and writes the result back only when that
 * control raises clickDone. The constructor copies the parent's ESubs into the control's local
 * dictionary, then either rebuilds the control's tree from the caller's leaves with
 * setLeafsFromSource or just positions an empty tree. The done handler copies the tree back into
 * alLeafs, drops unreferenced ESubs, replaces the parent's dictionary and attaches per-port
 * serial, thermocouple and analog-out settings. The static helpers all assume breadth-first
 * numbering 0 to 14, where node i has children 2i+1 and 2i+2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Renrorio
{
    public partial class SetupHardware : Form
    {
        /// <summary>
        /// Created and configured in InitializeComponent; every edit in this dialog goes through
        /// this control's alLeafs, dictESubsLocal and child controls.
        /// </summary>
        public setupHardwareIO setupHardwareIO1;

        /// <summary>
        /// The constructor replaces this with the caller's list, so setupHardwareIO1_clickDone
        /// clears and refills the caller's own ArrayList.
        /// </summary>
        public ArrayList alLeafs = new ArrayList();
        /// <summary>
        /// Source of the ESubs copied in by the constructor and target of the dictionary rebuilt in
        /// setupHardwareIO1_clickDone.
        /// </summary>
        Form1 form1Parent;

        public SetupHardware(ArrayList alLeafsIn, Form2.ProjectType defaultType, string sProjectDirectory, Form1 f1Input)
        {
            // Stored first because the ESub copy loop below reads form1Parent.dictESubs.
            form1Parent = f1Input;
            // Double-buffered user painting is switched on before the child control is created.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // Only possible after InitializeComponent, which creates setupHardwareIO1.
            setupHardwareIO1.sProjectDirectory = sProjectDirectory;


            alLeafs = alLeafsIn;

            // ESubs are copied into the local dictionary, so edits stay local until the done
            // handler replaces the parent's entries.
            foreach (KeyValuePair<string, ESub> pair in form1Parent.dictESubs)
            {
                this.setupHardwareIO1.dictESubsLocal.Add(pair.Key, ESub.transferDataOnly(pair.Value));
            }

            if (alLeafsIn.Count > 0)
            {
                Leaf l = (Leaf)alLeafsIn[0];

                // The lookup uses the root leaf's Destination as the key, so a Destination missing
                // from dictESubs throws KeyNotFoundException.
                ESub childESub = setupHardwareIO1.dictESubsLocal[l.Destination];

                // Added hidden, so the control owns the motion combo boxes without showing them
                // yet.
                childESub.myMotionComboBoxes.Visible = false;
                setupHardwareIO1.Controls.Add(childESub.myMotionComboBoxes);
            }

            // Must be set before setLeafsFromSource, which reads myDefaultType to choose each
            // leaf's EmbeddFileType.
            setupHardwareIO1.myDefaultType = defaultType;
                        
        

            if (alLeafsIn.Count > 0)
            {
                // setLeafsFromSource reads indexes 0 to 14, so a non-empty list needs at least 15
                // leaves.
                setLeafsFromSource(alLeafsIn, false);
            }
            else
            {

                //set up tree
                int iTreeY = setupHardwareIO1.ptBranch.Y + Leaf.iLength + 5;
                // Shifts the tree's X by half the difference between 52 and Leaf.iLength from the
                // branch point; the same formula is used in setLeafsFromSource.
                int iTreeX = setupHardwareIO1.ptBranch.X + (52 - Leaf.iLength) / 2;
                // The target positions are set first, then the tree is moved onto them, which is
                // the same two-step order setLeafsFromSource uses.
                setupHardwareIO.setTreePosition(iTreeX, iTreeY, setupHardwareIO1.alLeafs);
                setupHardwareIO.setTreeToPosition(iTreeX, iTreeY, setupHardwareIO1.alLeafs, 1);
            }
                        
            // Subscribed only after the tree is built, so the done handler always sees a fully
            // populated control.
            setupHardwareIO1.clickDone += new clickDelegateDone(setupHardwareIO1_clickDone);
            // Drawing is enabled last, after the leaves and positions are in place.
            setupHardwareIO1.bReadyToDraw = true;
        }
        
        /// <summary>
        /// Rewrites the title of each leaf's ioButton in place; leaves without an ioButton are
        /// skipped.
        /// </summary>
        public static void trimLeafNames( ref ArrayList alLeafsIn)
        {
            for (int i = 0; i < alLeafsIn.Count; i++)
            {
                if (((Leaf)alLeafsIn[i]).ioButton != null)
                {
                    // The title is always trailing-trimmed, even when no prefix matches, because
                    // sOutput starts as the trimmed title and is written back unconditionally.
                    string sInput = ((Leaf)alLeafsIn[i]).ioButton.Title.TrimEnd();
                    string sOutput = ((Leaf)alLeafsIn[i]).ioButton.Title.TrimEnd();
                    // Only the first two dash-separated pieces are examined.
                    string[] sSplit = sInput.Split('-');
               
                    // For example "A100-0012" splits into "A100" and "0012", which passes this
                    // prefix test.
                    if (string.Compare((string)sSplit.GetValue(0), "A100") == 0 
                        || string.Compare((string)sSplit.GetValue(0), "B100") == 0
                        || string.Compare((string)sSplit.GetValue(0), "M100") == 0
                        || string.Compare((string)sSplit.GetValue(0), "E100") == 0
                        || string.Compare((string)sSplit.GetValue(0), "X100") == 0)
                    {
                        // With no dash, sTest is empty, c becomes '0' and the title is left alone.
                        string sTest = sSplit.Length > 1 ? (string)sSplit.GetValue(1) : "";
                        char c = sTest.Length > 2 ? sTest[2] : '0';
                        // Compares character codes, so any third character above '0', letters
                        // included, counts; "A100-0012" becomes "A100-001" while "A100-0002" is
                        // kept.
                        if(c > '0' && sTest.Length == 4)
                        {
                            // Removes the last character of the whole trimmed title, which is also
                            // the fourth character of sTest only when there is a single dash.
                            sOutput = sInput.Remove(sInput.Length -1, 1);
                        }
                    }
                    ((Leaf)alLeafsIn[i]).ioButton.Title = sOutput;
                }
            }
        }

        /// <summary>
        /// Replaces the control's leaves with the given ones, relinks them as the 15-node tree,
        /// resets child controls and positions, and reattaches each leaf's editors;
        /// bFromHardwareScan is not read.
        /// </summary>
        public void setLeafsFromSource(ArrayList alLeafsIn, bool bFromHardwareScan)
        {
            // Titles are trimmed first so the CPU title match below compares normalised text.
            trimLeafNames(ref alLeafsIn);

            

            // The root leaf carries the CPU; a matching CPU button is highlighted and becomes
            // cpuSelected, which later decides whether the IO page opens.
            if (((Leaf)alLeafsIn[0]).ioButton != null)
            {
                for (int i = 0; i < setupHardwareIO1.alCPUs.Count; i++)
                {
                    setupHardwareIOButton button = (setupHardwareIOButton)setupHardwareIO1.alCPUs[i];
                    if (string.Compare(button.Title, ((Leaf)alLeafsIn[0]).ioButton.Title) == 0)
                    {
                        button.Selected = true;
                    }
                }
                setupHardwareIO1.cpuSelected = ((Leaf)alLeafsIn[0]).ioButton;
            }

            // EmbeddNew is carried over by index from the leaves currently in the control, before
            // they are cleared; indexes beyond the incoming list are ignored.
            for (int i = 0; i < setupHardwareIO1.alLeafs.Count; i++)
            {
                Leaf lOut = (Leaf)setupHardwareIO1.alLeafs[i];
                if(alLeafsIn.Count > i)
                {
                    Leaf lIn = (Leaf)alLeafsIn[i];
                    lIn.EmbeddNew = lOut.EmbeddNew;
                }
            }


           // Reads this form's alLeafs, which the constructor made the same list as alLeafsIn; the
           // value is written back to the rebuilt root after the page is turned.
           string oLDString = ((Leaf)alLeafs[0]).Destination;

            // The old leaves are discarded here; their EmbeddNew values were already copied above.
            setupHardwareIO1.alLeafs.Clear();

            // Each incoming entry goes through Leaf.transferDataOnly and the results are linked by
            // index, so alLeafsIn must hold at least 15 leaves.
            Leaf l0 = Leaf.transferDataOnly((Leaf)alLeafsIn[0]);
            Leaf l1 = Leaf.transferDataOnly((Leaf)alLeafsIn[1]);
            Leaf l2 = Leaf.transferDataOnly((Leaf)alLeafsIn[2]);
            Leaf l3 = Leaf.transferDataOnly((Leaf)alLeafsIn[3]);
            Leaf l4 = Leaf.transferDataOnly((Leaf)alLeafsIn[4]);
            Leaf l5 = Leaf.transferDataOnly((Leaf)alLeafsIn[5]);
            Leaf l6 = Leaf.transferDataOnly((Leaf)alLeafsIn[6]);
            Leaf l7 = Leaf.transferDataOnly((Leaf)alLeafsIn[7]);
            Leaf l8 = Leaf.transferDataOnly((Leaf)alLeafsIn[8]);
            Leaf l9 = Leaf.transferDataOnly((Leaf)alLeafsIn[9]);
            Leaf l10 = Leaf.transferDataOnly((Leaf)alLeafsIn[10]);
            Leaf l11 = Leaf.transferDataOnly((Leaf)alLeafsIn[11]);
            Leaf l12 = Leaf.transferDataOnly((Leaf)alLeafsIn[12]);
            Leaf l13 = Leaf.transferDataOnly((Leaf)alLeafsIn[13]);
            Leaf l14 = Leaf.transferDataOnly((Leaf)alLeafsIn[14]);

            // Child links follow breadth-first order: node i's left child is 2i+1 and its right
            // child is 2i+2, for example node 4 gets 9 and 10.
            l0.BranchLeft = l1;
            l0.BranchRight = l2;
            l1.BranchLeft = l3;
            l1.BranchRight = l4;
            l2.BranchLeft = l5;
            l2.BranchRight = l6;
            l3.BranchLeft = l7;
            l3.BranchRight = l8;
            l4.BranchLeft = l9;
            l4.BranchRight = l10;
            l5.BranchLeft = l11;
            l5.BranchRight = l12;
            l6.BranchLeft = l13;
            l6.BranchRight = l14;

            // Parent links mirror the child links, matching getParentFromChildIndex, where parent
            // = (i-1)/2.
            l1.BranchParent = l0;
            l2.BranchParent = l0;
            l3.BranchParent = l1;
            l4.BranchParent = l1;
            l5.BranchParent = l2;
            l6.BranchParent = l2;
            l7.BranchParent = l3;
            l8.BranchParent = l3;
            l9.BranchParent = l4;
            l10.BranchParent = l4;
            l11.BranchParent = l5;
            l12.BranchParent = l5;
            l13.BranchParent = l6;
            l14.BranchParent = l6;

            // Added in index order, so a list position equals the tree index used by the static
            // helpers and by the done handler.
            setupHardwareIO1.alLeafs.Add(l0);
            setupHardwareIO1.alLeafs.Add(l1);
            setupHardwareIO1.alLeafs.Add(l2);
            setupHardwareIO1.alLeafs.Add(l3);
            setupHardwareIO1.alLeafs.Add(l4);
            setupHardwareIO1.alLeafs.Add(l5);
            setupHardwareIO1.alLeafs.Add(l6);
            setupHardwareIO1.alLeafs.Add(l7);
            setupHardwareIO1.alLeafs.Add(l8);
            setupHardwareIO1.alLeafs.Add(l9);
            setupHardwareIO1.alLeafs.Add(l10);
            setupHardwareIO1.alLeafs.Add(l11);
            setupHardwareIO1.alLeafs.Add(l12);
            setupHardwareIO1.alLeafs.Add(l13);
            setupHardwareIO1.alLeafs.Add(l14);

            
            //set up tree
            int iTreeY = setupHardwareIO1.ptBranch.Y + Leaf.iLength + 5;
            // Same layout formula as the constructor's empty-tree path.
            int iTreeX = setupHardwareIO1.ptBranch.X + (52 - Leaf.iLength) / 2;
            setupHardwareIO.setTreePosition(iTreeX, iTreeY, setupHardwareIO1.alLeafs);
            setupHardwareIO.setTreeToPosition(iTreeX, iTreeY, setupHardwareIO1.alLeafs, 1);
                        
            // The page is reset before controls are rebuilt; turnPage may move it on below.
            setupHardwareIO1.page = setupHardwareIO.SetupPage.autoOrManual;

            // Walks backwards so RemoveAt does not shift entries not yet visited; index 0 is never
            // removed, and motion combo boxes are kept.
            for (int i = setupHardwareIO1.Controls.Count - 1; i >= 1; i--)
            {
                Control c = setupHardwareIO1.Controls[i];
                string sType = c.GetType().Name;

                if (string.Compare(sType, "setupMotionComboBoxes") != 0)
                {
                    setupHardwareIO1.Controls.RemoveAt(i);
                }
            }


            // Computes target label positions for the CPU page using this form's width.
            setupHardwareIO.setLabelToPosition(setupHardwareIO.SetupPage.CPU, setupHardwareIO1.alLeafs, Width);

            for (int i = 0; i < setupHardwareIO1.alLeafs.Count; i++)
            {
                Leaf l = (Leaf)setupHardwareIO1.alLeafs[i];
                // Copies the target into both the point and float coordinates, so labels start at
                // their final spot.
                l.locationLabel.ptLocation = new Point(l.locationLabel.ptLocationTo.X, l.locationLabel.ptLocationTo.Y);
                l.locationLabel.fX = l.locationLabel.ptLocationTo.X;
                l.locationLabel.fY = l.locationLabel.ptLocationTo.Y;
                if (l.ioButton != null)
                {
                    int iWidth = 108;
                    int iHeight = 78;
                    int offset = 7;
                    setupHardwareIO.iGetIOConfigBoxX(l.iIndex, iWidth, offset, setupHardwareIO1.Width);
                    setupHardwareIO.iGetIOConfigBoxY(l.iIndex, iHeight, offset);
                }
            }

            // Only opens the IO configuration page when a CPU was chosen, either here or earlier.
            if (setupHardwareIO1.cpuSelected != null)
            {
                setupHardwareIO1.turnPage(setupHardwareIO.SetupPage.IOConfigure);
            }

            ((Leaf)setupHardwareIO1.alLeafs[0]).Destination = oLDString;

            int j;
            // Reattaches per-leaf editors and sets their enabled state from the embedding flags.
            for (j = 0; j < setupHardwareIO1.alLeafs.Count; j++)
            {
                Leaf l = (Leaf)setupHardwareIO1.alLeafs[j];
                // A leaf without an ioButton can never embed, which also makes sure the final else
                // branch always has an ioButton to read sESub from.
                if (l.ioButton == null)
                {
                    l.embedSub = false;                    
                }

                if (!l.embedSub)
                {
                    // Leaves that don't embed get a read-only name box and a disabled import
                    // button.
                    l.tbSubName.ReadOnly = true;
                    l.bnImport.Enabled = false;
                }
                else if (l.EmbeddNew)
                {
                    // A new embedded leaf is offered the next unused ESub name from the control.
                    l.tbSubName.Text = setupHardwareIO1.getFirstAvailableESubName();
                }
                else
                {
                    l.bnImport.Enabled = true;
                    // An existing embedded leaf must have its ioButton.sESub present in the local
                    // dictionary, or the lookup throws.
                    ESub childESub = setupHardwareIO1.dictESubsLocal[l.ioButton.sESub];

                    childESub.myMotionComboBoxes.Visible = false;
                    setupHardwareIO1.Controls.Add(childESub.myMotionComboBoxes);  

                    // Shows the Destination's file name without its extension, for example
                    // "pump.violes" shows "pump".
                    l.bnImport.Text = getButtonTextFromDestination(l.Destination);
                }

                // Every leaf gets the same file type: FlowChart when the default is FlowChart,
                // LadderLogic for any other type.
                if (setupHardwareIO1.myDefaultType == Form2.ProjectType.FlowChart)
                {
                    l.EmbeddFileType = Form2.ProjectType.FlowChart;
                }
                else
                {
                    l.EmbeddFileType = Form2.ProjectType.LadderLogic;
                }


                // The name box and three settings editors of every leaf are added to the control,
                // including leaves that can't embed.
                setupHardwareIO1.Controls.Add(l.tbSubName);

                setupHardwareIO1.Controls.Add(l.mySetupTherm);

                setupHardwareIO1.Controls.Add(l.mySetupAnalogOut);

                setupHardwareIO1.Controls.Add(l.mySetupSerial);
            }

            // The analog-out, serial and thermocouple editors just added are then hidden through
            // the control's visibility methods.
            setupHardwareIO1.setAnalogOutVisiability(false, true);

            setupHardwareIO1.setSerialVisiability(false, true);

            setupHardwareIO1.setThermVisiability(false, true);
        }

        /// <summary>
        /// Returns the breadth-first parent, (i-1)/2, for indexes 1 to 14; the root and any
        /// out-of-range index give -1.
        /// </summary>
        public static int getParentFromChildIndex(int inputIndex)
        {
            switch (inputIndex)
            {
                case 1: return 0;
                case 2: return 0;
                case 3: return 1;
                case 4: return 1;
                case 5: return 2;
                case 6: return 2;
                case 7: return 3;
                case 8: return 3;
                case 9: return 4;
                case 10: return 4;
                case 11: return 5;
                case 12: return 5;
                case 13: return 6;
                case 14: return 6;
                default: return -1;
            }
        }
        /// <summary>
        /// Maps a path string to a routing number; each digit picks a branch, '1' left and '2'
        /// right, starting from the root, which is the empty string.
        /// </summary>
        public static ushort getRoutFromString(string sInput)
        {
            // "-1" and any unlisted string give values that getLeafIndexFromRoutingNumber does not
            // list, so it maps them to -1.
            if (string.Compare(sInput, "-1") == 0)
                return 1;
            if (string.Compare(sInput, "") == 0)
                return 65535;
            // Chained through getLeafIndexFromRoutingNumber, each path string gives the tree index
            // it walks to, for example "21" gives 4351, then 5, which is node 2's left child.
            if (string.Compare(sInput, "1") == 0)
                return 4095;
            if (string.Compare(sInput, "2") == 0)
                return 8191;
            if (string.Compare(sInput, "11") == 0)
                return 255;
            if (string.Compare(sInput, "12") == 0)
                return 511;
            if (string.Compare(sInput, "21") == 0)
                return 4351;
            if (string.Compare(sInput, "22") == 0)
                return 4607;
            if (string.Compare(sInput, "111") == 0)
                return 15;
            if (string.Compare(sInput, "112") == 0)
                return 31;
            if (string.Compare(sInput, "121") == 0)
                return 271;
            if (string.Compare(sInput, "122") == 0)
                return 287;
            if (string.Compare(sInput, "211") == 0)
                return 4111;
            if (string.Compare(sInput, "212") == 0)
                return 4127;
            if (string.Compare(sInput, "221") == 0)
                return 4367;
            if (string.Compare(sInput, "222") == 0)
                return 4383;

            return 0;
        }

        /// <summary>
        /// Converts an absolute tree index into its breadth-first position inside the subtree
        /// rooted at ModuleRelativeTo; module 0 is the whole tree, so the index is returned
        /// unchanged.
        /// </summary>
        public static int getLeafIndexRelativeToModule(int ModuleRelativeTo, int iAbsoluteIndex)
        {
            switch (ModuleRelativeTo)
            {
                case 0:
                    return iAbsoluteIndex;
                case 1:
                    // Node 1's subtree holds 1, 3, 4, 7, 8, 9 and 10, numbered 0 to 6; for example
                    // 9 gives 5.
                    switch (iAbsoluteIndex)
                    {
                        case 1: return 0;
                        case 3: return 1;
                        case 4: return 2;
                        case 7: return 3;
                        case 8: return 4;
                        case 9: return 5;
                        case 10: return 6;
                    }
                    // An index outside the module's subtree drops out of the inner switch and
                    // reaches the -1 at the end.
                    break;
                case 2:
                    switch (iAbsoluteIndex)
                    {
                        case 2: return 0;
                        case 5: return 1;
                        case 6: return 2;
                        case 11: return 3;
                        case 12: return 4;
                        case 13: return 5;
                        case 14: return 6;
                    }
                    break;
                case 3:
                    // Modules 3 to 6 have only themselves and two children, so they give 0, 1 or
                    // 2.
                    switch (iAbsoluteIndex)
                    {
                        case 3: return 0;
                        case 7: return 1;
                        case 8: return 2;
                    }
                    break;
                case 4:
                    switch (iAbsoluteIndex)
                    {
                        case 4: return 0;
                        case 9: return 1;
                        case 10: return 2;
                    }
                    break;
                case 5:
                    switch (iAbsoluteIndex)
                    {
                        case 5: return 0;
                        case 11: return 1;
                        case 12: return 2;
                    }
                    break;
                case 6:
                    switch (iAbsoluteIndex)
                    {
                        case 6: return 0;
                        case 13: return 1;
                        case 14: return 2;
                    }
                    break;
                // Any module without a case, including the bottom-level nodes 7 to 14 and negative
                // values, gives 0 rather than -1.
                default: return 0;
            }
            return -1;
        }

        /// <summary>
        /// Inverse of getRoutFromString for the 15 listed numbers; any other value gives -1.
        /// </summary>
        public static int getLeafIndexFromRoutingNumber(ushort input)
        {
            switch (input)
            {
                case 65535: return 0;
                case 4095:  return 1;
                case 8191: return 2;
                case 255: return 3;
                case 511: return 4;
                case 4351: return 5;
                case 4607: return 6;
                case 15: return 7;
                case 31: return 8;
                case 271: return 9;
                case 287: return 10;
                case 4111: return 11;
                case 4127: return 12;
                case 4367: return 13;
                case 4383: return 14;
                default: return -1;
            }
        }


        /// <summary>
        /// Walks up the parents of iTree until it finds a leaf with embedSub set, and falls back to
        /// the root even when the root does not embed.
        /// </summary>
        public static int getClosestEmbedded(int iTree, ArrayList alLeafs)
        {
            int iOut = -1;

            // Indexing comes first, so an index outside the list throws before the default case
            // can return -1.
            Leaf l = (Leaf)alLeafs[iTree];

            if (l.embedSub || iTree == 0)
            {
                return iTree;
            }

            switch (iTree)
            {
                case 1:
                case 2:
                    // Each pair of siblings recurses to its parent; for example leaf 9 not
                    // embedded with leaf 4 embedded gives 4, and with neither of 4 or 1 embedded
                    // gives 0.
                    return getClosestEmbedded(0,alLeafs);
                case 3:
                case 4:
                    return getClosestEmbedded(1, alLeafs);
                case 5:
                case 6:
                    return getClosestEmbedded(2, alLeafs);
                case 7:
                case 8:
                    return getClosestEmbedded(3, alLeafs);
                case 9:
                case 10:
                    return getClosestEmbedded(4, alLeafs);
                case 11:
                case 12:
                    return getClosestEmbedded(5, alLeafs);
                case 13:
                case 14:
                    return getClosestEmbedded(6, alLeafs);
                default:
                    return iOut;
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog without running setupHardwareIO1_clickDone, so DialogResult
            // is not set to OK and the parent's ESub dictionary is not replaced.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Chooses the flow icon for the extensions "viofes", "viofs" and "viof", and the ladder
        /// icon for anything else.
        /// </summary>
        public static Image getImageFromDestination(string sDestination)
        {
            string[] sSplit = sDestination.Split('.');
            // Reads the piece after the first dot, so a Destination without a dot throws
            // IndexOutOfRangeException.
            string sType = sSplit[1];
            Image im = Properties.Resources.ladderSmall;
            if (string.Compare(sType, "viofes") == 0 || string.Compare(sType, "viofs") == 0 || string.Compare(sType, "viof") == 0)
                im = Properties.Resources.FlowSmall;
            return im;
        }
        /// <summary>
        /// Returns the text before the first dot, or the whole string when there is none;
        /// "conv.viofes" gives "conv".
        /// </summary>
        public static string getButtonTextFromDestination(string sDestination)
        {
            string[] sSplit = sDestination.Split('.');
            return sSplit[0];
        }
        /// <summary>
        /// Copies the edited tree back into alLeafs, prunes and publishes the ESub dictionary,
        /// attaches port settings, sets Destinations and closes with OK.
        /// </summary>
        void setupHardwareIO1_clickDone()
        {
            
            // Clears the list the caller passed in, because the constructor made alLeafs refer to
            // it.
            alLeafs.RemoveRange(0, alLeafs.Count);
            // Passes each of the control's 15 leaves through transferDataOnly and links them with
            // the same breadth-first links as setLeafsFromSource.
            Leaf l0 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[0]);
            Leaf l1 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[1]);
            Leaf l2 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[2]);
            Leaf l3 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[3]);
            Leaf l4 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[4]);
            Leaf l5 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[5]);
            Leaf l6 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[6]);
            Leaf l7 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[7]);
            Leaf l8 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[8]);
            Leaf l9 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[9]);
            Leaf l10 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[10]);
            Leaf l11 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[11]);
            Leaf l12 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[12]);
            Leaf l13 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[13]);
            Leaf l14 = Leaf.transferDataOnly((Leaf)setupHardwareIO1.alLeafs[14]);


            l0.BranchLeft = l1;
            l0.BranchRight = l2;
            l1.BranchLeft = l3;
            l1.BranchRight = l4;
            l2.BranchLeft = l5;
            l2.BranchRight = l6;
            l3.BranchLeft = l7;
            l3.BranchRight = l8;
            l4.BranchLeft = l9;
            l4.BranchRight = l10;
            l5.BranchLeft = l11;
            l5.BranchRight = l12;
            l6.BranchLeft = l13;
            l6.BranchRight = l14;

            l1.BranchParent = l0;
            l2.BranchParent = l0;
            l3.BranchParent = l1;
            l4.BranchParent = l1;
            l5.BranchParent = l2;
            l6.BranchParent = l2;
            l7.BranchParent = l3;
            l8.BranchParent = l3;
            l9.BranchParent = l4;
            l10.BranchParent = l4;
            l11.BranchParent = l5;
            l12.BranchParent = l5;
            l13.BranchParent = l6;
            l14.BranchParent = l6;

            alLeafs.Add(l0);
            alLeafs.Add(l1);
            alLeafs.Add(l2);
            alLeafs.Add(l3);
            alLeafs.Add(l4);
            alLeafs.Add(l5);
            alLeafs.Add(l6);
            alLeafs.Add(l7);
            alLeafs.Add(l8);
            alLeafs.Add(l9);
            alLeafs.Add(l10);
            alLeafs.Add(l11);
            alLeafs.Add(l12);
            alLeafs.Add(l13);
            alLeafs.Add(l14);

            // Keys are collected first because removing from a Dictionary while enumerating it
            // throws InvalidOperationException.
            var keysToRemove = new ArrayList();

            foreach (KeyValuePair<string, ESub> pair in setupHardwareIO1.dictESubsLocal)
            {
                // An ESub is kept only if some leaf's ioButton names it in sESub.
                bool bStillUsed = false;
                for (int i = 0; i < alLeafs.Count; i++)
                {
                    {
                        Leaf l = (Leaf)alLeafs[i];
                        if (l.ioButton != null)
                        {
                            if (string.Compare(l.ioButton.sESub, pair.Key) == 0)
                                bStillUsed = true;
                        }
                    }
                }
                if(!bStillUsed)
                {
                    keysToRemove.Add(pair.Key);
                }
            }
            for(int i =0;i < keysToRemove.Count;i++)
            {
                setupHardwareIO1.dictESubsLocal.Remove((string)keysToRemove[i]);
            }

            // The parent's dictionary is replaced, not merged, with transferDataOnly results of
            // the pruned local entries.
            form1Parent.dictESubs.Clear();

            foreach (KeyValuePair<string, ESub> pair in setupHardwareIO1.dictESubsLocal)
            {
                form1Parent.dictESubs.Add(pair.Key, ESub.transferDataOnly(pair.Value));
            }

            // Each port's config list on the output leaves is cleared before it is refilled below.
            for (int i = 0; i < alLeafs.Count; i++)
            {
                Leaf l = (Leaf)alLeafs[i];
                if (l.ioButton != null)
                {
                    for (int j = 0; j < l.ioButton.alPorts.Count; j++)
                    {
                        port p = (port)l.ioButton.alPorts[j];
                        p.alConfigs.Clear();
                    }
                }
            }

            // Relies on alLeafs and the control's leaves having the same order and, for each pair,
            // the same number of ports.
            for (int i = 0; i < setupHardwareIO1.alLeafs.Count; i++)
            {

                Leaf lOut = (Leaf)setupHardwareIO1.alLeafs[i];
                Leaf lDataOnly = (Leaf)alLeafs[i];
                if (lOut.ioButton != null)
                {
                    // These counters run across all ports of one leaf, so each port type takes
                    // consecutive entries from that leaf's editor list.
                    int iIndexSerial = 0;
                    int iIndexThermocouple = 0;
                    int iIndexAnalogOut = 0;
                    for (int j = 0; j < lOut.ioButton.alPorts.Count; j++)
                    {
                        port outPort = (port)lOut.ioButton.alPorts[j];
                         port dataOnlyPort = (port)lDataOnly.ioButton.alPorts[j];

                        if (outPort.PortType == port.portTypes.RS232 || outPort.PortType == port.portTypes.RS485)
                        {
                            // For example ports RS232 with 2 items, thermocouple with 1, and RS485
                            // with 1 receive serial entries 0 and 1, thermocouple entry 0, and
                            // then serial entry 2.
                            for (int k = 0; k < outPort.NumItems; k++)
                            {
                                // Serial ports stop adding once the editor's list runs out; the
                                // thermocouple and analog-out loops have no such guard.
                                if (lOut.mySetupSerial.alSerialPortData.Count > iIndexSerial)
                                {
                                    dataOnlyPort.alConfigs.Add((serialSetupData)lOut.mySetupSerial.alSerialPortData[iIndexSerial]);
                                    iIndexSerial++;
                                }
                            }

                        }
                        else if (outPort.PortType == port.portTypes.thermocoupleIn)
                        {
                            for (int k = 0; k < outPort.NumItems; k++)
                            {
                                dataOnlyPort.alConfigs.Add((setupThermData)lOut.mySetupTherm.alSetupThermData[iIndexThermocouple]);
                                iIndexThermocouple++;
                            }
                        }
                        else if (outPort.PortType == port.portTypes.analogOut)
                        {
                            for (int k = 0; k < outPort.NumItems; k++)
                            {
                                dataOnlyPort.alConfigs.Add((setupAnalogOutData)lOut.mySetupAnalogOut.alAnalogOutData[iIndexAnalogOut]);
                                iIndexAnalogOut++;
                            }
                        }
                    }
                }
            }
            
            // Starts at 1, so the root keeps its Destination unchanged.
            for (int i = 1; i < alLeafs.Count; i++)
            {
                Leaf l = (Leaf)alLeafs[i];
                if (l.embedSub)
                {
                    string sDestination = "";
                    // Only new embeds get a Destination built from the name box; an existing embed
                    // keeps its own, and a leaf that does not embed is cleared to "".
                    if (l.EmbeddNew)
                    {
                        // The name is read from the control's leaf at the same index; for example
                        // "conv" with FlowChart gives "conv.viofes", which getImageFromDestination
                        // shows as a flow icon.
                        sDestination = ((Leaf)setupHardwareIO1.alLeafs[i]).tbSubName.Text;
                        if (l.EmbeddFileType == Form2.ProjectType.FlowChart)
                            sDestination += ".viofes";
                        else
                            sDestination += ".violes";
                        l.Destination = sDestination;
                    }
                }
                else
                    l.Destination = "";
            }

            
            // OK is set before closing so the caller can tell a Done from an Escape close.
            DialogResult = DialogResult.OK;

            Close();            
        }

        private void setupHardwareIO1_SizeChanged(object sender, EventArgs e)
        {
            // Repaints the whole form whenever the hosted control changes size.
            Refresh();
        }
    }
}
