/*
 * Lists the main routine and its subroutines as stacked SubEntry rows, with an add button below
 * them. Callers fill alSubEntries through addEntry, which only stores the entry, and then call
 * updateEntries to place the rows as child controls. removeEntry and clearEntries drop entries
 * along with the child controls. Rows are ordered with the main entry first and the rest by name,
 * and each row is one SubEntry number-box height tall. The static drawlinks paints a vertical
 * chain of link shapes, which the Paint handler uses for two fixed chains.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Renrorio;

namespace Renrorio
{
    public class SubEntries : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds SubEntry objects, and updateEntries adds these same objects as child controls.
        /// </summary>
        public ArrayList alSubEntries = new ArrayList();
        /// <summary>
        /// A single add button instance, reused and re-added on every layout.
        /// </summary>
        dustinButton myDB = new dustinButton();

        public SubEntries()
        {
            InitializeComponent();
            myDB.Click += new EventHandler(myDB_Click);
        }

        private void myDB_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Empties both the entry list and the child controls. Nothing is shown again until entries
        /// are added and updateEntries runs.
        /// </summary>
        public void clearEntries()
        {
            foreach (SubEntry seOld in alSubEntries)
            {
                seOld.Dispose();
            }
            alSubEntries = new ArrayList();
            this.Controls.Clear();
        }

        /// <summary>
        /// Removes only the first entry whose name matches exactly, case included, and then
        /// rebuilds the child controls from the remaining list. An unknown name leaves the list
        /// unchanged but still triggers the rebuild.
        /// </summary>
        public void removeEntry(string sEntry)
        {
            for (int i = 0; i < alSubEntries.Count; i++)
            {
                SubEntry se = (SubEntry)alSubEntries[i];
                if (string.Compare(se.sName, sEntry) == 0)
                {
                    alSubEntries.RemoveAt(i);
                    se.Dispose();
                    break;
                }
            }
            this.Controls.Clear();
            updateEntries();
        }

        /// <summary>
        /// Appends without checking for duplicate names or a second main entry. The row only
        /// appears once updateEntries runs.
        /// </summary>
        public void addEntry(string sEntry, bool bIsMain)
        {
            SubEntry newEntry = new SubEntry(bIsMain);
            newEntry.sName = sEntry;
            alSubEntries.Add(newEntry);
        }


        /// <summary>
        /// Adds new entries
        /// </summary>
        public void updateEntries()
        {
            // This throwaway entry only supplies the standard row height through its udNumberOf
            // box.
            SubEntry newEntry = new SubEntry(false);

            int maxNumToShow = this.Height / newEntry.udNumberOf.Height;

            int maxToShow = alSubEntries.Count;

            if (maxNumToShow < maxToShow)
            {
                maxToShow = maxNumToShow;
            }

            int offset = 0;
            if (alSubEntries.Count > 0)
            {
                // The array is sized for every entry that is not a main one. The loop below fills
                // the array with those names and keeps the main name apart.
                int iSubCount = 0;
                foreach (SubEntry seCount in alSubEntries)
                {
                    if (seCount.bMain == false)
                    {
                        iSubCount++;
                    }
                }
                string[] alSortList = new string[iSubCount];
                int i = 0;

                string sMain = "";

                if (alSubEntries.Count > 0)
                {
                    for (int j = 0; j < alSubEntries.Count; j++)
                    {
                        SubEntry se = (SubEntry)alSubEntries[j];
                        if (se.bMain == false)
                        {
                            alSortList[i] = se.sName;
                            i++;
                        }
                        else
                        {
                            sMain = se.sName;
                        }
                    }

                    // Sorts the subroutine names by the default string comparison, so rows follow
                    // name order rather than insertion order.
                    Array.Sort(alSortList);

                    // j starts at -1 so that the main entry is placed first, at y = offset.
                    // Subroutine j lands (j + 1) row heights down, so with 20-pixel rows the main
                    // row sits at 0 and the second sorted subroutine at 40. Each name is matched
                    // back to its SubEntry, so entries with the same name all get the same spot.
                    for (int j = -1; j < alSortList.Length; j++)
                    {
                        string stemp = "";
                        if (j == -1)
                        {
                            stemp = sMain;
                        }
                        else
                        {
                            stemp = alSortList[j];
                        }
                        for (int k = 0; k < alSubEntries.Count; k++)
                        {
                            SubEntry se = (SubEntry)alSubEntries[k];
                            if (string.Compare(stemp, se.sName) == 0)
                            {
                                se.Height = newEntry.udNumberOf.Height;//maybe a better way to do this.
                                se.Width = this.Width;
                                se.Location = new Point(0, offset + (se.Height * (j + 1)));
                                se.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                                this.Controls.Add(se);

                                se.DoubleClick += new EventHandler(newEntry_DoubleClick);
                            }
                        }
                    }

                    // The add button sits one row below the last entry, at Count row heights down,
                    // and is indented by the font height plus 3 pixels.
                    if (alSubEntries.Count > 0)
                    {
                        SubEntry seTemp = (SubEntry)alSubEntries[0];
                        myDB.Height = seTemp.Height;
                        myDB.Width = 90;
                        myDB.Location = new Point(this.Font.Height + 3, offset + (seTemp.Height * (alSubEntries.Count)));
                        myDB.imageMouseNone = Renrorio.Properties.Resources.buttonBlank;
                        myDB.imageMouseHover = Renrorio.Properties.Resources.buttonBlankHover;
                        myDB.imageMouseDown = Renrorio.Properties.Resources.buttonBlankDown;
                        myDB.sText = "Add Subroutine";
                        myDB.Show();
                        this.Controls.Add(myDB);
                    }
                }
            }
        }

        void newEntry_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws iLinks chain links stacked downward from (iX, iY), each one 20 pixels below the
        /// last. Every link is a rounded outline filled with a dark-to-light gradient, with a
        /// smaller inner shape filled in the background gray so it looks hollow. From the second
        /// link on, a narrow gradient piece is drawn that overlaps the link above. An iLinks of 0
        /// or 1 still draws the first link.
        /// </summary>
        public static void drawlinks(Graphics gfx, int iX, int iY, int iLinks)
        {
            SolidBrush myBGBrush = new SolidBrush(Color.FromArgb(235, 233, 237));
            Color LinearBGStart = Color.FromArgb(70, 70, 70);
            Color LinearBGEnd = Color.FromArgb(235, 235, 235);


            GraphicsPath myPath = drawingMain.getRoundedRectangle(iX, iY, 6, 14, 18);

            Rectangle myRect = new Rectangle(iX, iY, 14, 18);
            LinearGradientBrush lgb = new LinearGradientBrush(myRect, LinearBGStart, LinearBGEnd, 250.0f);

            gfx.DrawPath(Pens.Gray, myPath);
            gfx.FillPath(lgb, myPath);


            myPath = drawingMain.getRoundedRectangle(iX + 4, iY + 5, 3, 6, 10);
            gfx.DrawPath(Pens.Gray, myPath);
            gfx.FillPath(myBGBrush, myPath);

            int offset = 0;

            for (int i = 1; i < iLinks; i++)
            {
                offset += 20;

                myPath = drawingMain.getRoundedRectangle(iX, iY + offset, 6, 14, 18);
                myRect = new Rectangle(iX, iY + offset, 14, 18);
                lgb = new LinearGradientBrush(myRect, LinearBGStart, LinearBGEnd, 250.0f);
                gfx.DrawPath(Pens.Gray, myPath);
                gfx.FillPath(lgb, myPath);

                myPath = drawingMain.getRoundedRectangle(iX + 4, iY + 4 + offset, 3, 6, 10);
                gfx.DrawPath(Pens.Gray, myPath);
                gfx.FillPath(myBGBrush, myPath);

                int bufferHack = 10;//shifts the shape up so it looks like it is behind
                myRect = new Rectangle(iX + 4, iY + offset - bufferHack, 6, 18);
                lgb = new LinearGradientBrush(myRect, LinearBGStart, LinearBGEnd, 250.0f);
                myPath = drawingMain.getRoundedRectangle(iX + 4, iY + offset - bufferHack, 3, 6, 18);
                gfx.DrawPath(Pens.Gray, myPath);
                gfx.FillPath(lgb, myPath);
            }
        }

        /// <summary>
        /// High-quality smoothing antialiases the rounded paths. A chain of three links starts at y
        /// 19 and ends at 19 + 40 + 18 = 77, so the chain of two starting at 79 sits just below it.
        /// </summary>
        private void SubEntries_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            drawlinks(e.Graphics, 0, 19, 3);
            drawlinks(e.Graphics, 0, 19 + 20 * 3, 2);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SubEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "SubEntries";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SubEntries_Paint);
            this.ResumeLayout(false);
        }
    }
}
