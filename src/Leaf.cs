/*
 * Models one node of a branching button tree and paints it with System.Drawing. Each node holds
 * its depth, a palette color, optional hardware I/O data, links to a parent and to left and right
 * children, and pixel offsets from its location. Painting goes from the short draw overload, which
 * derives a length and scale, into the full draw. The full draw asks getExitPaths for the curves
 * toward the children and getBrush for the fill, then adds the branch digit, an optional title and
 * a hover X. The static lengths are shared by every node, so the Length setter rescales all of
 * them. transferDataOnly builds a copy of a node's data without its branch links, location or
 * hover state.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace Renrorio
{
    /// <summary>
    /// Child links are read only by draw, which expects both children to be set whenever exit paths
    /// are produced. The parent link is read at depth 3 and deeper.
    /// </summary>
    public class Leaf
    {
        /// <summary>
        /// Always overwritten by the constructor argument and carried into copies by
        /// transferDataOnly.
        /// </summary>
        public int iIndex = -1;
        /// <summary>
        /// Null marks an empty slot. draw and getBrush treat an empty slot below the root as a
        /// placeholder: gray outline, translucent fill, and no exit curves unless forced.
        /// </summary>
        public setupHardwareIOButton ioButton;
        /// <summary>
        /// Rebuilt on every full draw call. It holds Point[] curves, with index 0 toward the left
        /// child and index 1 toward the right, or nothing when no paths apply.
        /// </summary>
        public ArrayList alPtArrayForExitPaths = new ArrayList();
        /// <summary>
        /// getBrush has no case for gray or darkBlue, so those values paint with its black
        /// fallback.
        /// </summary>
        public enum color { blue, green, gray, yellow, orange, brown, pink, red, darkGreen, darkBlue,white };
        bool bSelected;
        color myColor;
        /// <summary>
        /// Tree level, with 1 for the root. Depths 1 to 3 choose exit path shapes, depth 4 switches
        /// the digit text to white, and from depth 3 on visibility depends on the parent's
        /// expansions.
        /// </summary>
        int iDepth = 1;
        public byte[] byArrayLastReadErrorLog = new byte[1024];
        public ArrayList alRuntimeErrors = new ArrayList();
        /// <summary>
        /// Offsets from locationButton to the drawn box, given at the base length. draw and
        /// getExitPaths multiply them by the current scale factor, so 40 at factor 0.64 becomes
        /// (int)25.6 = 25 pixels.
        /// </summary>
        public int iRootOffsetX = -1;
        public int iRootOffsetY = -1;
        public bool bEmbeddNew = true;
        private bool bHoverOverLadder = true;
        public ushort iTimers;
        public ushort iCounters;
        public ushort iCountersHighSpeed;
        public ushort iFilters;
        public ushort iRamps;
        public ushort iPIDs;

        /// <summary>
        /// Compares the whole string, case-sensitively and with the leading dot, against three flow
        /// chart extensions. Any other text, including an upper-case variant or null, falls through
        /// to LadderLogic.
        /// </summary>
        public static Form2.ProjectType getProjectTypeFromExtension(string sInput)
        {
            if ((string.Compare(sInput, ".viof") == 0) || (string.Compare(sInput, ".viofs") == 0) || (string.Compare(sInput, ".viofes") == 0))
            {
                return Form2.ProjectType.FlowChart;
            }
            else
            {
                return Form2.ProjectType.LadderLogic;
            }
        }
        public System.IO.FileInfo Source
        {
            get { return mySource; }
            set { mySource = value; }
        }

        public String Destination
        {
            get { return sDestination; }
            set { sDestination = value; }
        }

        public Form2.ProjectType EmbeddFileType
        {
            get { return myEmbeddFileType; }
            set { myEmbeddFileType = value; }
        }

        public bool HoverOverLadder
        {
            get { return bHoverOverLadder; }
            set { bHoverOverLadder = value; }
        }

        public bool HoverOverFlow
        {
            get { return bHoverOverFlow; }
            set { bHoverOverFlow = value; }
        }

        public bool EmbeddNew
        {
            get { return bEmbeddNew; }
            set { bEmbeddNew = value; }
        }

        public bool HoverOverImport
        {
            get { return bHoverOverImport; }
            set { bHoverOverImport = value; }
        }

        public bool HoverOverNew
        {
            get { return bHoverOverNew; }
            set { bHoverOverNew = value; }
        }

        public bool HoverOverLabel
        {
            get { return bHoverOverLabel; }
            set { bHoverOverLabel = value; }
        }

        /// <summary>
        /// The constructor sets this to true only for depth 1 nodes. Every other node starts false
        /// until set from outside.
        /// </summary>
        public bool ShouldTraverse
        {
            get { return bShouldTraverse; }
            set { bShouldTraverse = value; }
        }

        public bool Traversed
        {
            get { return bTraversed; }
            set { bTraversed = value; }
        }

        public bool Embeddable
        {
            get { return bEmbeddable; }
            set { bEmbeddable = value; }
        }

        public int RootOffsetY
        {
            get { return iRootOffsetY; }
            set { iRootOffsetY = value; }
        }
        public int RootOffsetX
        {
            get { return iRootOffsetX; }
            set { iRootOffsetX = value; }
        }

        /// <summary>
        /// Returns null for null input. The copy is built through the constructor, so a depth 1
        /// copy also gets ShouldTraverse and fresh, hidden embedded controls. Scalar settings are
        /// copied, and the I/O data goes through its own transferDataOnly. Source is the same
        /// FileInfo reference. Branch links, location, hover flags, breakpoints, counters and
        /// sub-node lists stay at constructor defaults.
        /// </summary>
        public static Leaf transferDataOnly(Leaf inputButton)
        {
            if (inputButton != null)
            {
                Leaf outButton = new Leaf(inputButton.colorInside, inputButton.depth, inputButton.Embeddable, inputButton.iIndex);
                outButton.RootOffsetX = inputButton.RootOffsetX;
                outButton.RootOffsetY = inputButton.RootOffsetY;
                // bLeftBranch has no public setter, so the copy takes the field directly to keep
                // drawing on the same side.
                outButton.bLeftBranch = inputButton.bLeftBranch;
                outButton.bEmbedSub = inputButton.bEmbedSub;
                outButton.ioButton = setupHardwareIOButton.transferDataOnly(inputButton.ioButton);
                outButton.EmbeddNew = inputButton.EmbeddNew;
                outButton.EmbeddFileType = inputButton.EmbeddFileType;
                outButton.Source = inputButton.Source;
                outButton.Destination = inputButton.Destination.ToString();
                for (int i = 0; i < inputButton.alCopyFilesToWorkingDirectory.Count; i++)
                {
                    // Each entry is rebuilt from its full path, so the copy's list holds its own
                    // FileInfo objects rather than the source's.
                    System.IO.FileInfo temp = new System.IO.FileInfo(((System.IO.FileInfo)inputButton.alCopyFilesToWorkingDirectory[i]).FullName);
                    outButton.alCopyFilesToWorkingDirectory.Add(temp);
                }
                return outButton;
            }
            else
                return null;
        }
        #region newLeafLoad
        public int iSubMaxDepth;
        public bool embedSub
        {
            get { return bEmbedSub; }
            set { bEmbedSub = value; }
        }
        public System.Collections.ArrayList alSubNodesFlattened = new System.Collections.ArrayList();

        public SubNode subNodes = new SubNode();
        public int iSubDataNumber = 1;
        public int iRungStoppedAt = -1;
        public int iObjectStoppedAt = -1;
        public System.IO.FileInfo mySource;

        public ArrayList alCopyFilesToWorkingDirectory = new ArrayList();

        public ArrayList alBreakpoints = new ArrayList();
        public ArrayList alCallStack = new ArrayList();
        string sDestination = "";
        private bool bDontShowX;

        /// <summary>
        /// When set, draw never shows the hover X, whatever bAllowDrawX says.
        /// </summary>
        public bool DontShowX
        {
            get { return bDontShowX; }
            set { bDontShowX = value; }
        }

        private bool bLeftBranch;
        private bool bHoveringOver;

        /// <summary>
        /// Becomes true only when this node is assigned as another node's BranchLeft, or copied
        /// from such a node. Nothing here sets it back to false. It picks the digit "1" or "2" and
        /// the side toward which exit curves bend.
        /// </summary>
        public bool IsLeftBranch
        {
            get { return bLeftBranch; }
        }

        public bool HoveringOver
        {
            get { return bHoveringOver; }
            set { bHoveringOver = value; }
        }

        public Leaf BranchParent
        {
            get { return myBranchParent; }
            set { myBranchParent = value; }
        }

        public Leaf BranchRight
        {
            get { return myBranchRight; }
            set { myBranchRight = value; }
        }

        public Leaf BranchLeft
        {
            get { return myBranchLeft; }
            // The assigned node is dereferenced to mark it as a left child, so the value must not
            // be null. BranchRight marks nothing, so a right child keeps whatever flag it already
            // carried.
            set
            {
                myBranchLeft = value;
                myBranchLeft.bLeftBranch = true;
            }
        }

        Leaf myBranchParent;
        Leaf myBranchRight;
        Leaf myBranchLeft;
        bool bEmbedSub;
        bool bEmbeddable;
        bool bTraversed;
        bool bShouldTraverse;
        bool bHoverOverLabel;
        bool bHoverOverNew;
        bool bHoverOverImport;
        bool bHoverOverFlow;
        Form2.ProjectType myEmbeddFileType;

        public TreeButtonLocation locationButton = new TreeButtonLocation();
        public TreeButtonLocation locationLabel = new TreeButtonLocation();
        public setupTherm mySetupTherm = new setupTherm();
        public setupSerial mySetupSerial = new setupSerial();
        public setupAnalogOutComboBoxes mySetupAnalogOut = new setupAnalogOutComboBoxes();
        public textboxForNewFiles tbSubName = new textboxForNewFiles();
        public buttonSimple bnImport = new buttonSimple();
        /// <summary>
        /// Embedded editors start hidden and the import button disabled. The name box is capped at
        /// 16 characters.
        /// </summary>
        public Leaf(color colorIn, int depthIn, bool bIsEmbeddable,int iIndexIn)
        {
            tbSubName.MaxLength = 16;
            colorInside = colorIn;
            depth = depthIn;
            iIndex = iIndexIn;
            Embeddable = bIsEmbeddable;
            mySetupTherm.Visible = false;
            mySetupSerial.Visible = false;
            mySetupAnalogOut.Visible = false;
            bnImport.Enabled = false;
            tbSubName.Visible = false;
            // Any edit of the name resets its back color to white, clearing a color set on it
            // elsewhere.
            tbSubName.TextChanged += new EventHandler(tbSubName_TextChanged);
            if (depth == 1)
            {
                bShouldTraverse = true;
            }
        }

        void tbSubName_TextChanged(object sender, EventArgs e)
        {
            tbSubName.BackColor = Color.White;
        }
        public int depth
        {
            get { return iDepth; }
            set { iDepth = value; }
        }
        /// <summary>
        /// Shared by all instances. It is the base length that every scale factor divides by, and
        /// the Length property writes it.
        /// </summary>
        public static int iLength = 25;
        /// <summary>
        /// Box length when drawing for a button through the short draw overload. It is also the
        /// layer 3 size in getLengthToUse.
        /// </summary>
        public static int iLengthForButton = 16;

        public static int iDescriptionWidth = 108;
        public color colorInside
        {
            get { return myColor; }
            set { myColor = value; }
        }

        /// <summary>
        /// Picks the RGB fill for the node's color, falling back to opaque black for colors without
        /// a case. For a node below the root with no I/O data, the fill is rebuilt at alpha 85 of
        /// 255, unless the node is hovered while an I/O button is selected. In that case it stays
        /// opaque. The caller owns the returned brush and must dispose it, as draw does with using.
        /// </summary>
        public System.Drawing.SolidBrush getBrush(bool bIOButtonIsSelected)
        {
            System.Drawing.SolidBrush outBrush = null;
            switch (myColor)
            {
                case color.blue:
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 160, 198));
                    break;
                case color.green:
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(151, 192, 2));
                    break;
                case color.yellow:
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 255, 0));
                    break;
                case color.orange:
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 127, 0));
                    break;
                case color.white:
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 255, 255));
                    break;
                case color.brown:
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(139, 92, 41));
                    break;
                case color.pink:
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(208, 16, 177));
                    break;
                case color.red:
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 0, 0));
                    break;
                case color.darkGreen:
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(1, 90, 44));
                    break;
            }
            if (outBrush == null)
                outBrush = new System.Drawing.SolidBrush(Color.FromArgb(0, 0, 0));
            if (depth > 1 && ioButton == null)
            {
                if ((HoveringOver == true && bIOButtonIsSelected == true))
                {

                }
                else
                {
                    // The opaque brush only supplies the RGB values here, so it is disposed once
                    // they are copied into the translucent brush.
                    System.Drawing.SolidBrush sbOpaque = outBrush;
                    outBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(85, sbOpaque.Color.R, sbOpaque.Color.G, sbOpaque.Color.B));
                    sbOpaque.Dispose();
                }
            }

            return outBrush;
        }



        public setupHardwareIOButton Button
        {
            get { return ioButton; }
            set { ioButton = value; }
        }

        /// <summary>
        /// The setter writes the static iLength. Setting it on one node changes the base length,
        /// and so every scale factor, for all nodes.
        /// </summary>
        public int Length
        {
            get { return iLength; }
            set { iLength = value; }
        }

        /// <summary>
        /// Returns up to two three-point curves from the bottom edge of the box toward the
        /// children. Every pixel constant is multiplied by iLengthToUse over Length and cast down;
        /// with 16 over 25 the factor is 0.64. Depth 1 starts from locationButton itself, and
        /// deeper nodes start from the offset root. Depths 2 and 3 produce curves only when forced
        /// or when the I/O button has expansions, so an unforced call there needs a non-null
        /// Button. Any other depth gives an empty list.
        /// </summary>
        public System.Collections.ArrayList getExitPaths(bool bForceDrawAll, bool bForButton, int iLengthToUse)
        {
            System.Collections.ArrayList alPoints = new System.Collections.ArrayList();
            float fFactor = (float)iLengthToUse / (float)this.Length;
            int iRootX = this.locationButton.ptLocation.X + (int)(this.RootOffsetX * fFactor);
            int iRootY = this.locationButton.ptLocation.Y + (int)(this.RootOffsetY * fFactor);

            // Extra horizontal reach for the outermost curve ends. The integer division runs
            // before scaling: 16 gives 64/5 = 12, times 0.64 is 7.68, cast to 7. A length of 25 at
            // factor 1 gives 20.
            int iRandomnessOnOutgoingLineY = (int)(fFactor * ((4 * iLengthToUse) / 5));
            // Root node example: location (100,50), length 25, factor 1. The left curve is
            // (110,75), (103,87), (88,95) and the right is (115,75), (122,87), (137,95).
            System.Drawing.Point[] ptArrayEdgeLeft = new System.Drawing.Point[] { new System.Drawing.Point(locationButton.ptLocation.X + (int)(10*fFactor), locationButton.ptLocation.Y + iLengthToUse), new System.Drawing.Point(locationButton.ptLocation.X + (int)(3 * fFactor), locationButton.ptLocation.Y + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(locationButton.ptLocation.X - (int)(12 * fFactor), locationButton.ptLocation.Y + iLengthToUse + (int)(20*fFactor)) };
            System.Drawing.Point[] ptArrayEdgeRight = new System.Drawing.Point[] { new System.Drawing.Point(locationButton.ptLocation.X + iLengthToUse - (int)(10*fFactor), locationButton.ptLocation.Y + iLengthToUse), new System.Drawing.Point(locationButton.ptLocation.X + iLengthToUse - (int)(3* fFactor), locationButton.ptLocation.Y + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(locationButton.ptLocation.X + iLengthToUse + (int)(12 * fFactor), locationButton.ptLocation.Y + iLengthToUse + (int)(20*fFactor)) };

            System.Drawing.Point[] ptArrayEdgeLeftFromOffset = new System.Drawing.Point[] { new System.Drawing.Point(iRootX + (int)(7 * fFactor), iRootY + iLengthToUse), new System.Drawing.Point(iRootX - (int)(5 * fFactor), iRootY + iLengthToUse + (int)(12*fFactor)), new System.Drawing.Point(iRootX - (int)(15 * fFactor) - iRandomnessOnOutgoingLineY, iRootY + iLengthToUse + (int)(22*fFactor)) };
            System.Drawing.Point[] ptArrayEdgeLeftFromOffsetRight = new System.Drawing.Point[] { new System.Drawing.Point(iRootX + (int)(10 * fFactor), iRootY + iLengthToUse), new System.Drawing.Point(iRootX + (int)(12 * fFactor), iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX + (int)(17 * fFactor), iRootY + iLengthToUse + (int)(20 * fFactor)) };

            System.Drawing.Point[] ptArrayEdgeRightFromOffsetLeft = new System.Drawing.Point[] { new System.Drawing.Point(iRootX - (int)(10 * fFactor) + iLengthToUse, iRootY + iLengthToUse), new System.Drawing.Point(iRootX - (int)(12 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX - (int)(17 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(20 * fFactor)) };
            System.Drawing.Point[] ptArrayEdgeRightFromOffset = new System.Drawing.Point[] { new System.Drawing.Point(iRootX - (int)(7 * fFactor) + iLengthToUse, iRootY + iLengthToUse), new System.Drawing.Point(iRootX + (int)(5 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX + (int)(15 * fFactor) + iRandomnessOnOutgoingLineY + iLengthToUse, iRootY + iLengthToUse + (int)(22 * fFactor)) };

            // Order matters: draw pairs index 0 with BranchLeft and index 1 with BranchRight.
            if (depth == 1)
            {
                alPoints.Add(ptArrayEdgeLeft);
                alPoints.Add(ptArrayEdgeRight);
            }
            else if (depth == 2 && (bForceDrawAll == true || Button.Expansions > 0))
            {
                // A left node's outer left curve sweeps outward by the extra reach, while its
                // inner curve bends gently right. A right node mirrors this about its own box.
                if (bLeftBranch == true)
                {
                    alPoints.Add(ptArrayEdgeLeftFromOffset);
                    alPoints.Add(ptArrayEdgeLeftFromOffsetRight);
                }
                else
                {
                    alPoints.Add(ptArrayEdgeRightFromOffsetLeft);
                    alPoints.Add(ptArrayEdgeRightFromOffset);
                }
            }
            else if (depth == 3 && (bForceDrawAll == true || Button.Expansions > 0))
            {
                // Chooses among four shapes by the parent's side and this node's side. Only the
                // two outermost curves, left-left's first and right-right's second, add the extra
                // reach. The parent link must be set.
                if (myBranchParent.bLeftBranch == true)
                {
                    if (bLeftBranch == true)
                    {
                        System.Drawing.Point[] ptArrayEdgeLeftLeftLeft = new System.Drawing.Point[] { new System.Drawing.Point(iRootX + (int)(7 * fFactor), iRootY + iLengthToUse), new System.Drawing.Point(iRootX - (int)(8 * fFactor), iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX - (int)(15 * fFactor) - iRandomnessOnOutgoingLineY, iRootY + iLengthToUse + (int)(22 * fFactor)) };
                        System.Drawing.Point[] ptArrayEdgeLeftLeftRight = new System.Drawing.Point[] { new System.Drawing.Point(iRootX + (int)(10 * fFactor), iRootY + iLengthToUse), new System.Drawing.Point(iRootX + (int)(7 * fFactor), iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX + (int)(1 * fFactor), iRootY + iLengthToUse + (int)(20 * fFactor)) };

                        alPoints.Add(ptArrayEdgeLeftLeftLeft);
                        alPoints.Add(ptArrayEdgeLeftLeftRight);
                    }
                    else
                    {
                        System.Drawing.Point[] ptArrayEdgeLeftRightLeft = new System.Drawing.Point[] { new System.Drawing.Point(iRootX + (int)(7 * fFactor), iRootY + iLengthToUse), new System.Drawing.Point(iRootX + (int)(1 * fFactor), iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX - (int)(9 * fFactor), iRootY + iLengthToUse + (int)(20 * fFactor)) };
                        System.Drawing.Point[] ptArrayEdgeLeftRightRight = new System.Drawing.Point[] { new System.Drawing.Point(iRootX + (int)(10 * fFactor), iRootY + iLengthToUse), new System.Drawing.Point(iRootX + (int)(12 * fFactor), iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX + (int)(17 * fFactor), iRootY + iLengthToUse + (int)(20 * fFactor)) };

                        alPoints.Add(ptArrayEdgeLeftRightLeft);
                        alPoints.Add(ptArrayEdgeLeftRightRight);
                    }
                }
                else
                {
                    if (bLeftBranch == true)
                    {
                        System.Drawing.Point[] ptArrayEdgeRightLeftLeft = new System.Drawing.Point[] { new System.Drawing.Point(iRootX - (int)(10 * fFactor) + iLengthToUse, iRootY + iLengthToUse), new System.Drawing.Point(iRootX - (int)(12 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX - (int)(17 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(20 * fFactor)) };
                        System.Drawing.Point[] ptArrayEdgeRightLeftRight = new System.Drawing.Point[] { new System.Drawing.Point(iRootX - (int)(7 * fFactor) + iLengthToUse, iRootY + iLengthToUse), new System.Drawing.Point(iRootX - (int)(1 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX + (int)(9 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(20 * fFactor)) };

                        alPoints.Add(ptArrayEdgeRightLeftLeft);
                        alPoints.Add(ptArrayEdgeRightLeftRight);
                    }
                    else
                    {
                        System.Drawing.Point[] ptArrayEdgeRightRightLeft = new System.Drawing.Point[] { new System.Drawing.Point(iRootX - (int)(10 * fFactor) + iLengthToUse, iRootY + iLengthToUse), new System.Drawing.Point(iRootX - (int)(7 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX - (int)(1 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(20 * fFactor)) };
                        System.Drawing.Point[] ptArrayEdgeRightRightRight = new System.Drawing.Point[] { new System.Drawing.Point(iRootX - (int)(7 * fFactor) + iLengthToUse, iRootY + iLengthToUse), new System.Drawing.Point(iRootX + (int)(8 * fFactor) + iLengthToUse, iRootY + iLengthToUse + (int)(12 * fFactor)), new System.Drawing.Point(iRootX + (int)(17 * fFactor) + iRandomnessOnOutgoingLineY + iLengthToUse, iRootY + iLengthToUse + (int)(22 * fFactor)) };

                        alPoints.Add(ptArrayEdgeRightRightLeft);
                        alPoints.Add(ptArrayEdgeRightRightRight);
                    }
                }
            }
            return alPoints;
        }
        /// <summary>
        /// For non-button drawing, returns the static iLength whatever the layer. For buttons,
        /// layers 1 to 4 map to 71, 25, iLengthForButton and 11. Any other layer returns -1, which
        /// is not a usable size.
        /// </summary>
        public static int getLengthToUse(bool bForButton, int iLayersDeep)
        {
            if (bForButton == false)
                return Leaf.iLength;
            switch (iLayersDeep)
            {
                case 1:
                    return 71;
                case 2:
                    return 25;
                case 3:
                    return iLengthForButton;
                case 4:
                    return 11;
            }
            return -1;
        }
        public void draw(System.Drawing.Graphics gfx, bool bIOButtonIsSelected, bool bMouseDown, bool bForceDrawAll, bool bAllowDrawX, bool bForButton, bool bDrawGrayedOut)
        {
            // The non-button branch goes through getLengthToUse, which returns iLength. With
            // default statics the factor is 16/25 = 0.64 for buttons and 1 otherwise.
            int iLengthToUse = bForButton ? iLengthForButton : getLengthToUse(bForButton, -1);
            float fFactor = (float)iLengthToUse / (float)iLength;
            int iRootX = this.locationButton.ptLocation.X + (int)(fFactor * this.RootOffsetX);
            int iRootY = this.locationButton.ptLocation.Y + (int)(fFactor * this.RootOffsetY);

            // Layer -1 means no title legend. This call also draws no sub-entry mode, no text
            // shift, an enabled label and a single-row box.
            draw(gfx, bIOButtonIsSelected, bMouseDown, bForceDrawAll, bAllowDrawX, bForButton, bDrawGrayedOut, -1, iLengthToUse, fFactor, iRootX, iRootY, false, 0, false);

        }

        /// <summary>
        /// Full paint. The whole body sits in a try with an empty catch, so any exception stops
        /// drawing partway without being reported. Nodes at depth 3 and deeper are skipped unless
        /// forced or the parent has I/O data with expansions. Otherwise a node paints only in
        /// grayed mode or when it has I/O data. Layers go curves, white base, fill and outline,
        /// digit, title, then hover X, so later items cover earlier ones.
        /// </summary>
        public void draw(System.Drawing.Graphics gfx, bool bIOButtonIsSelected, bool bMouseDown, bool bForceDrawAll, bool bAllowDrawX, bool bForButton, bool bDrawGrayedOut, int iLayersDeep, int iLengthToUse, float fScale, int iRootX, int iRootY, bool bSubEntriesWithEmbedded, int iTextShiftY, bool bLabelDisabled , int iRowsHigh=-1)
        {
            try
            {
                // When not forced, the parent is dereferenced here, so nodes at depth 3 and deeper
                // need their parent link set.
                if (bForceDrawAll == false && depth >= 3 && (myBranchParent.ioButton == null || myBranchParent.ioButton.Expansions <= 0))
                {

                }
                else
                {
                    if (bDrawGrayedOut == true || ioButton != null)
                    {
                        // pn draws empty slots and placeholder curves. pnBlack scales as 2 *
                        // fScale but is fixed at 3 above scale 1.5. Scale 1 gives width 2, and
                        // scale 2.84 (71/25) gives 3 rather than 5.68.
                        System.Drawing.Pen pn = new System.Drawing.Pen(System.Drawing.Color.FromArgb(235, 233, 237), 2);
                        System.Drawing.Pen pnBlack = new System.Drawing.Pen(System.Drawing.Brushes.Black, 2 * fScale);
                        if (fScale > 1.5)
                        {
                            pnBlack.Dispose();
                            pnBlack = new System.Drawing.Pen(System.Drawing.Brushes.Black, 3);
                        }
                        System.Drawing.Pen pnToUse = pnBlack;
                        System.Drawing.SolidBrush sbInside = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(235, 233, 237));
                        System.Drawing.SolidBrush sbOutside = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 0, 0));
                        try
                        {
                        // An empty slot below the root gets the gray outline. Its digit brush
                        // becomes the light inside color, the same object as sbInside, unless the
                        // slot is hovered while an I/O button is selected; then the text stays
                        // black.
                        if (depth > 1 && Button == null)
                        {
                            pnToUse = pn;
                            if ((HoveringOver == true && bIOButtonIsSelected== true))
                            {

                            }
                            else
                            {
                                sbOutside.Dispose();
                                sbOutside = sbInside;
                            }
                        }
                        if (depth == 4)
                        {
                            // The old brush is disposed only when it is not sbInside, because
                            // sbInside is still needed for the disabled fill.
                            if (sbOutside != sbInside)
                                sbOutside.Dispose();
                            sbOutside = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                        }

                        // Reset on each call so curves from an earlier paint never linger once
                        // this node has none.
                        alPtArrayForExitPaths = new System.Collections.ArrayList();//new list of pts
                        // Sub-entry rendering draws no curves. Otherwise paths exist only for a
                        // node with I/O data, the root, or a forced depth 2 node.
                        if (bSubEntriesWithEmbedded == false)
                        {
                            if (ioButton != null || depth == 1 || (depth == 2 && bForceDrawAll != false))
                            {
                                alPtArrayForExitPaths = getExitPaths(bForceDrawAll, bForButton, iLengthToUse);
                            }
                        }
                        // A curve to a child holding I/O data is drawn black every time. A curve
                        // to an empty child uses the gray pen and appears only in grayed mode.
                        // Both children are read here, so both must be set.
                        for (int i = 0; i < alPtArrayForExitPaths.Count; i++)
                        {
                            System.Drawing.Pen pnForPath = pn;
                            bool bForPath = true;
                            if (i == 0)
                            {
                                if (myBranchLeft.Button != null)
                                {
                                    pnForPath = pnBlack;
                                    bForPath = false;
                                }
                            }
                            else if (i == 1)
                            {
                                if (myBranchRight.Button != null)
                                {
                                    pnForPath = pnBlack;
                                    bForPath = false;
                                }
                            }
                            if (bDrawGrayedOut == true || bForPath == false)
                            {
                                System.Drawing.Point[] ptArrayExitPath = (System.Drawing.Point[])alPtArrayForExitPaths[i];
                                // Draws a cardinal spline through the three points with tension
                                // 0.8, giving a smooth bend instead of two straight segments.
                                gfx.DrawCurve(pnForPath, ptArrayExitPath, .8F);
                            }

                        }
                        int iHeightToUse=iLengthToUse;
                        int iDescriptionTextOffset = 0;
                        // Each row past the first adds 16 pixels, plus 2. With length 25 and 3
                        // rows, the height is 25 + 32 + 2 = 59 and the digit moves down 16, half
                        // the added 32. One row gives 27 and no shift.
                        if (iRowsHigh > -1)
                        {
                            iHeightToUse = iLengthToUse + (iRowsHigh - 1) * 16 + 2;
                            iDescriptionTextOffset = ((iRowsHigh - 1) * 16) / 2;
                        }
                        // Corner radius scales as 5 * fScale. The width stays iLengthToUse however
                        // many rows are drawn.
                        System.Drawing.Drawing2D.GraphicsPath localPath = drawingMain.getRoundedRectangle(iRootX, iRootY, (int)(5 * fScale), iLengthToUse, iHeightToUse);
                        // The white base goes first so a translucent fill from getBrush blends
                        // with white, not with whatever lies under the box.
                        gfx.FillPath(System.Drawing.Brushes.White, localPath);
                        // Disabled labels ignore the palette color and paint the light gray fill
                        // with a 2-pixel darker gray outline.
                        if (bLabelDisabled == true)
                        {
                            gfx.FillPath(sbInside, localPath);
                            System.Drawing.Pen pnDark = new System.Drawing.Pen(System.Drawing.Color.FromArgb(139, 138, 140), 2);
                            gfx.DrawPath(pnDark, localPath);
                            pnDark.Dispose();
                        }
                        else
                        {
                            using (System.Drawing.SolidBrush sbFill = getBrush(bIOButtonIsSelected))
                            {
                                gfx.FillPath(sbFill, localPath);
                            }
                            gfx.DrawPath(pnToUse, localPath);
                        }

                        float fScaleToUse = fScale;
                        float fOffsetFont = 0;
                        // Below scale 0.45 the font is held at 0.6 scale, so 0.44 gives 11.4
                        // pixels instead of 8.36. fOffsetFont of -1 nudges the text 1 pixel right,
                        // since it is subtracted from X, and 1 pixel up, since it is added to Y.
                        if (fScale < .45)
                        {
                            fScaleToUse = .6F;
                            fOffsetFont = -1;
                        }
                        float fTextOffsetForSub = 0;
                        // Nodes below the root show "1" on a left branch and "2" on a right
                        // branch. The digit is centered by halving the box length and the measured
                        // text width with integer division. fTextOffsetForSub stays 0 throughout.
                        if (depth > 1)
                        {
                            using (System.Drawing.Font myFont = new System.Drawing.Font("Tahoma", 19 * fScaleToUse, FontStyle.Regular, GraphicsUnit.Pixel, 0))
                            {

                            if (bLeftBranch == true)
                            {
                                int iWidthLeft = drawingMain.getStringWidth("1", myFont, gfx);
                                int iOffsetLeft = iLengthToUse / 2 - iWidthLeft / 2;
                                gfx.DrawString("1", myFont, sbOutside, iRootX + iOffsetLeft + fTextOffsetForSub - fOffsetFont, iRootY + 1 * fScale + fOffsetFont + iTextShiftY + iDescriptionTextOffset);
                            }
                            else
                            {
                                int iWidthLeft = drawingMain.getStringWidth("2", myFont, gfx);
                                int iOffsetLeft = iLengthToUse / 2 - iWidthLeft / 2;
                                gfx.DrawString("2", myFont, sbOutside, iRootX + iOffsetLeft + fTextOffsetForSub - fOffsetFont, iRootY + 1 * fScale + fOffsetFont + iTextShiftY + iDescriptionTextOffset);
                            }
                            }
                        }
                        if (iLayersDeep == 1)//a button at the root level for the ladder, gets the top legend
                        {
                            // The title is centered on locationButton.X, not on the offset root.
                            // Its Y is iLengthToUse / 2 as an absolute coordinate, e.g. 35 for a
                            // length of 71. ioButton must be set here.
                            if (bForButton == true)
                            {
                                using (System.Drawing.Font myFontBottom = new System.Drawing.Font("Tahoma", 13, FontStyle.Regular, GraphicsUnit.Pixel, 0))
                                {
                                int iWidthBottom = drawingMain.getStringWidth(ioButton.TitleForDisplay, myFontBottom, gfx);
                                int iOffsetBottom = (this.locationButton.ptLocation.X) + iLengthToUse / 2 - iWidthBottom / 2;
                                gfx.DrawString(ioButton.TitleForDisplay, myFontBottom, System.Drawing.Brushes.Black, iOffsetBottom, iLengthToUse / 2);
                                }
                            }

                        }

                        // The hover X appears only for a filled slot under the mouse while no I/O
                        // button is selected and the mouse is up.
                        if (bIOButtonIsSelected == false && Button!= null && HoveringOver == true && bMouseDown == false && bDontShowX == false)
                        {
                            if (bAllowDrawX == true)
                            {
                                System.Drawing.Pen pnRed = new System.Drawing.Pen(System.Drawing.Brushes.Red, 3);


                                System.Drawing.Pen pnWhite = new System.Drawing.Pen(System.Drawing.Brushes.White, 6);
                                // The white strokes are 6 pixels wide and reach 1 pixel past each
                                // end of the 3-pixel red strokes, framing them in white. Both sit
                                // a fifth of the length inside the box. At length 25, red runs
                                // from root + 5 to root + 20 on both axes and white from root + 4
                                // to root + 21.
                                gfx.DrawLine(pnWhite, iRootX + iLengthToUse / 5 - 1, iRootY + iLengthToUse / 5 - 1, iRootX + iLengthToUse - iLengthToUse / 5 + 1, iRootY + iLengthToUse - iLengthToUse / 5 + 1);
                                gfx.DrawLine(pnWhite, iRootX + iLengthToUse - iLengthToUse / 5 + 1, iRootY + iLengthToUse / 5 - 1, iRootX + iLengthToUse / 5 - 1, iRootY + iLengthToUse - iLengthToUse / 5 + 1);

                                gfx.DrawLine(pnRed, iRootX + iLengthToUse / 5, iRootY + iLengthToUse / 5, iRootX + iLengthToUse - iLengthToUse / 5, iRootY + iLengthToUse - iLengthToUse / 5);
                                gfx.DrawLine(pnRed, iRootX + iLengthToUse - iLengthToUse / 5, iRootY + iLengthToUse / 5, iRootX + iLengthToUse / 5, iRootY + iLengthToUse - iLengthToUse / 5);
                                pnRed.Dispose();
                                pnWhite.Dispose();
                            }
                        }

                        }
                        finally
                        {
                            // Releases the GDI objects even when drawing throws partway. sbOutside
                            // may be the same object as sbInside at this point.
                            pn.Dispose();
                            pnBlack.Dispose();
                            sbInside.Dispose();
                            sbOutside.Dispose();
                        }
                    }
                }
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// The setter stores the value only when it changes and has no other effect here, so it
        /// acts like a plain assignment.
        /// </summary>
        public bool Selected
        {
            get { return bSelected; }
            set
            {
                if (bSelected != value)
                {
                    bSelected = value;
                }
            }
        }
    }
}
