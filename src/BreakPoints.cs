/*
 * Draws one icon per hardware unit attached to the parent form's runtime info and toggles a
 * breakpoint on one program step for the unit under the mouse. Paint, hit-testing and the click
 * handler share one layout: icons iWidth pixels wide, every iShift pixels, starting at fOffset and
 * at y = 33. Mouse moves update iHighlitedIndex and repaint. A click on the highlighted icon adds
 * or removes the value iBreakpointIndex plus the rung offset of this form's linked subroutine in
 * that unit's alBreakpoints list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Renrorio {
    public class BreakPoints : Form {
        private Form2 parentF2;
        private System.ComponentModel.IContainer components = null;
        private Button bnDone;
        /// <summary>
        /// The step index this dialog toggles. It is local to the parent form, and the rung offset
        /// is added before it is stored.
        /// </summary>
        private int iBreakpointIndex = -1;
        
        /// <summary>
        /// Icon edge length in pixels. With iShift at 25, neighbouring icons have a 4 pixel gap
        /// that hit-tests as no icon.
        /// </summary>
        private int iWidth = 21; 
        private int iShift = 25; 

        /// <summary>
        /// Left edge of the first icon, chosen so the row is centered. It is set in the
        /// constructor.
        /// </summary>
        private float fOffset = -1; 
        /// <summary>
        /// Position of the icon under the mouse in alAttachedLeafs, or -1 when the mouse is over no
        /// icon.
        /// </summary>
        private int iHighlitedIndex = -1; 

        public BreakPoints(Form2 inputF2,int iIndex) {
            // Double buffering keeps the Refresh calls on every highlight change and click from
            // flickering.
            SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            parentF2 = inputF2;
            iBreakpointIndex = iIndex;
            // Must run before the next two lines, because it creates bnDone and sets ClientSize to
            // 375 wide.
            InitializeComponent();

            // The division is done in integers. For 4 units, (375 - 4 * 25) / 2 gives 137.
            fOffset = (ClientSize.Width - parentF2.myRuntimeInfo.alAttachedLeafs.Count * iShift) / 2;
            bnDone.Location = new System.Drawing.Point((ClientSize.Width - bnDone.Width) / 2, bnDone.Location.Y);
        }

        /// <summary>
        /// Escape closes the dialog. All other keys keep their normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            if (keyData == Keys.Escape) {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        

        private void BreakPoints_Paint(object sender, PaintEventArgs e) {

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            float fXPos = 0; 

            Font tmpFont = new Font("Tahoma", 15, FontStyle.Regular, GraphicsUnit.Pixel);
            string label = "Darken to add Breakpoints"; 
            int width = drawingMain.getStringWidth(label, tmpFont, e.Graphics);
            float xEdge = (ClientSize.Width - width) / 2; 
            e.Graphics.DrawString(label, tmpFont, Brushes.Black, xEdge, 3); 
                
            int iLeafIndex = 0; 
            for (int iESubIndex = 0; iESubIndex < parentF2.myRuntimeInfo.alAttachedESubs.Count; iESubIndex++) {
                // The subroutine's steps begin at iRungFirstIndex within the unit's numbering. The
                // first linked entry whose form title matches this form supplies that offset.
                int iRungOffset = 0;
                string esubName = (string)parentF2.myRuntimeInfo.alAttachedESubs[iESubIndex];
                ESub parenteSub = parentF2.myParentForm.dictESubs[esubName];
                SubWithTagKeys swtkOfParentESub = parentF2.myRuntimeInfo.getSWTKFromESub(parentF2, esubName);
                for (int iLink = 0; iLink < swtkOfParentESub.alLinkedSubs.Count; iLink++) {
                    linkedSub s = (linkedSub)swtkOfParentESub.alLinkedSubs[iLink];
                    if (String.Compare(parentF2.Text, s.myF2.Text) == 0) {
                        iRungOffset += s.iRungFirstIndex;
                        break;
                    }
                }

                for (int iConnected = 0; iConnected < parenteSub.alConnectedLeafIndexes.Count; iConnected++) {
                    int iBreakpointLoc = -1; 
                    int iConnectedIndex = (int)parenteSub.alConnectedLeafIndexes[iConnected];
                    Leaf connectedLeaf = (Leaf)parentF2.myParentForm.alLeafs[iConnectedIndex];
                    for (int iBrkIndex = 0; iBrkIndex < connectedLeaf.alBreakpoints.Count; iBrkIndex++) {
                        int j = (int)connectedLeaf.alBreakpoints[iBrkIndex];
                        // Stored breakpoints are unit-wide values, so the local step index is
                        // shifted by the same offset that MouseDown uses.
                        if (j == (iBreakpointIndex + iRungOffset)) {
                            iBreakpointLoc = iBrkIndex; 
                            break; 
                        }
                    }

                    // A unit that has the breakpoint is drawn at full strength, which is the
                    // "darkened" state named in the label.
                    if (iBreakpointLoc > -1) {
                        connectedLeaf.draw(e.Graphics, false, false, false, false, false,false, 1, iWidth, .96f, (int)(fXPos + fOffset), 33, true, -2, false, -1); 
                    }
                    else {
                        // Without a breakpoint, the icon is covered by the background colour at
                        // alpha 200, so it looks faded.
                        connectedLeaf.draw(e.Graphics, false, false, false, false, false, true, 1, iWidth, .96f, (int)(fXPos + fOffset), 33, true, -2, false, -1);

                        GraphicsPath pth2 = drawingMain.getRoundedRectangle((int)(fXPos + fOffset) - 2, 31, 5, iWidth + 4, iWidth + 4);

                        SolidBrush backFade = new SolidBrush(Color.FromArgb(200, this.BackColor.R, this.BackColor.G, this.BackColor.B));
                        e.Graphics.FillPath(backFade, pth2);
                        backFade.Dispose();
                        pth2.Dispose();
                    }
                    iLeafIndex++; 
                    // iLeafIndex has already been incremented, so the icon at position
                    // iHighlitedIndex is the one that gets the grey outline.
                    if (iLeafIndex == iHighlitedIndex + 1) {
                        
                        GraphicsPath pth = drawingMain.getRoundedRectangle((int)(fXPos + fOffset) - 2, 31, 5, iWidth + 4, iWidth + 4);

                        Pen penHiglite = new Pen(Color.FromArgb(150, 150, 150), 2.0f);
                        e.Graphics.DrawPath(penHiglite, pth);
                        penHiglite.Dispose();
                        pth.Dispose();
                    }

                    // The next icon starts iShift pixels to the right, matching the positions that
                    // updateIndex tests.
                    fXPos += iShift;                    

                    
                }
            }
           
            tmpFont.Dispose();


        }
        private void BreakPoints_MouseMove(object sender, MouseEventArgs e) {
            int iPreviousIndex = iHighlitedIndex;

            iHighlitedIndex = updateIndex(e.X, e.Y);
            // Repainting only when the highlighted icon changes avoids a full redraw on every
            // mouse move.
            if (iHighlitedIndex != iPreviousIndex) {
                Refresh();
            }

        }
        private int updateIndex(int x, int y) {
            // Only the icon row counts: y from 33 to 54.
            if ((y >= 33) && (y <= 33 + iWidth)) {
                for (int i = 0; i < parentF2.myRuntimeInfo.alAttachedLeafs.Count; i++) {
                    // With fOffset 137, icon 1 spans x from 162 to 183. Points in the gaps between
                    // icons fall through to -1.
                    int iXPos = (int)(fOffset + iShift * i);
                    int iXEndPos = iXPos + iWidth;
                    if ((x >= iXPos) && (x <= iXEndPos)) {
                        return i;
                    }
                }
            }
            return -1; 
        }
        private void BreakPoints_MouseDown(object sender, MouseEventArgs e) {
            if (iHighlitedIndex > -1) {
                int iBreakpointLoc = -1;
                int iRungOffset = 0;
                
                // The highlighted position indexes alAttachedLeafs, which gives the unit's index
                // into the main form's alLeafs.
                int iConnectedIndex = (int)parentF2.myRuntimeInfo.alAttachedLeafs[iHighlitedIndex];
                Leaf connectedLeaf = (Leaf)parentF2.myParentForm.alLeafs[iConnectedIndex];
                SubWithTagKeys swtkOfLeaf = parentF2.myRuntimeInfo.getSWTKFromLeafIndex(parentF2, iConnectedIndex);
                for (int iLink = 0; iLink < swtkOfLeaf.alLinkedSubs.Count; iLink++) {
                    linkedSub s = (linkedSub)swtkOfLeaf.alLinkedSubs[iLink];
                    if (String.Compare(parentF2.Text, s.myF2.Text) == 0) {
                        iRungOffset += s.iRungFirstIndex;
                        break;
                    }
                }
                // The search matches the value that Paint checks, so a click toggles exactly the
                // state that is drawn.
                for (int iBrkIndex = 0; iBrkIndex < connectedLeaf.alBreakpoints.Count; iBrkIndex++) {
                    int j = (int)connectedLeaf.alBreakpoints[iBrkIndex];
                    if (j == (iBreakpointIndex + iRungOffset)) {
                        iBreakpointLoc = iBrkIndex;
                        break;
                    }
                }
                if (iBreakpointLoc > -1) {
                    connectedLeaf.alBreakpoints.RemoveAt(iBreakpointLoc); 
                }
                else {
                    // A count above 5 means the unit already holds 6 breakpoints, so a new one is
                    // refused.
                    if (connectedLeaf.alBreakpoints.Count > 5) {
                        MessageBox.Show("Up to 6 breakpoints are allowed per unit.\nThere are already 6 Breakpoints for this unit."); 
                    }
                    else {
                        connectedLeaf.alBreakpoints.Add(iBreakpointIndex + iRungOffset); 
                    }
                }
                // Repaints so the icon's faded or darkened state shows the change at once.
                Refresh(); 
            }
        }

        private void bnDone_Click(object sender, EventArgs e) {
            Close(); 
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.bnDone = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bnDone
            // 
            this.bnDone.Location = new System.Drawing.Point(138, 72);
            this.bnDone.Name = "bnDone";
            this.bnDone.Size = new System.Drawing.Size(75, 23);
            this.bnDone.TabIndex = 0;
            this.bnDone.Text = "Done";
            this.bnDone.UseVisualStyleBackColor = true;
            this.bnDone.Click += new System.EventHandler(this.bnDone_Click);
            // 
            // BreakPoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 102);
            this.Controls.Add(this.bnDone);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BreakPoints";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BreakPoints";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.BreakPoints_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BreakPoints_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BreakPoints_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
