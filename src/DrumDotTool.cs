/*
 * Shows a square grid where each row is a step and each column an output, and lets a click switch
 * one cell on or off. The picker controls in alTPOutputs and alTPSteps are placed elsewhere, and
 * their positions and sizes define the columns and rows. Row positions are shifted so that the
 * first step's top becomes y 0 here. drumDataLocal.alRows keeps one ArrayList of bools per step,
 * with one bool per output, so it needs at least as many rows and entries as the picker lists. A
 * mouse-up hit-tests the cell, updates that bool and repaints, and painting reads the same data.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class DrumDotTool : UserControl
    {
        private System.ComponentModel.IContainer components = null;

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
            // DrumDotTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DrumDotTool";
            this.Size = new System.Drawing.Size(416, 416);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DrumDotTool_Paint);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrumDotTool_MouseUp);
            this.ResumeLayout(false);
        }

       /// <summary>
       /// Cell size in pixels. The painted backdrop and the fallback row and column size are based
       /// on 16 cells of this width, which is 432 pixels.
       /// </summary>
       public int iWidth = 27;
        
        public ArrayList alTPOutputs = new ArrayList();
        public ArrayList alTPSteps = new ArrayList();

        public DrumData drumDataLocal = new DrumData();

        public DrumDotTool()
        {
            // All painting goes through the Paint handler into a back buffer, so the repaint after
            // each click does not flicker.
            this.SetStyle( ControlStyles.UserPaint |
                           ControlStyles.AllPaintingInWmPaint | 
                           ControlStyles.DoubleBuffer, true );

            // InitializeComponent is called next and sets the designer size of 416 by 416, which
            // replaces this value.
            Size mySize = new Size(16 * iWidth, 16 * iWidth);
            this.Size = mySize;

            InitializeComponent();
        }

        /// <summary>
        /// Finds the cell under the pointer by testing every step row against every output column,
        /// and the first match wins. Both range ends are inclusive, so a click on a shared border
        /// lands in the upper row and the left column. Example: steps at Y 100 and 127 with height
        /// 27 give rows 0 to 27 and 27 to 54 after 100 is subtracted, so a click at y 30 hits row
        /// 1. A click outside every cell changes nothing.
        /// </summary>
        private void clickFunction(object sender, MouseEventArgs e)
        {
            int iRowTouched = -1;
            int iColumnTouched = -1;

            //check for touched
            for (int i = 0; i < alTPSteps.Count; i++)
            {
                tagPickerDrumHorizontal TPDH = (tagPickerDrumHorizontal)alTPSteps[i];
                for (int j = 0; j < alTPOutputs.Count; j++)
                {
                    tagPickerVertical TPV = (tagPickerVertical)alTPOutputs[j];
                    if (e.X >= TPV.Location.X)
                    {
                        if (e.X <= TPV.Location.X + TPV.Width)
                        {
                            if (e.Y >= TPDH.Location.Y - ((tagPickerDrumHorizontal)alTPSteps[0]).Location.Y)//offsetting
                            {
                                if (e.Y <= TPDH.Location.Y + TPDH.Height - ((tagPickerDrumHorizontal)alTPSteps[0]).Location.Y)
                                {
                                    iRowTouched = i;
                                    iColumnTouched = j;
                                    break;
                                }
                            }
                        }
                    }
                }

                if (iRowTouched > -1)
                {
                    break;
                }
            }

            if (iRowTouched < 0)
            {
                return;
            }

            ArrayList alRow = new ArrayList();
            alRow = (ArrayList)drumDataLocal.alRows[iRowTouched];

            // A cell whose row or column is flagged invalid in drumDataLocal is always forced off.
            // Otherwise the click flips its bool.
            if (!((bool)drumDataLocal.alRowsValid[iRowTouched])){
                alRow[iColumnTouched] = false;
            }
            else if (!((bool)drumDataLocal.alColumnsValid[iColumnTouched]))
            {
                alRow[iColumnTouched] = false;
            }
            else if (((bool)alRow[iColumnTouched]) == true)
            {
                alRow[iColumnTouched] = false;
            }
            else
            {
                alRow[iColumnTouched] = true;
            }
            drumDataLocal.alRows[iRowTouched] = alRow;

            // Queues a repaint so the Paint handler draws the new state.
            this.Invalidate();
        }

        /// <summary>
        /// Paints three layers: a light gray square of the full 16-cell size, then a white
        /// rectangle covering only the rows and columns present, then each cell inset by 1 pixel on
        /// every side so the white shows through as grid lines.
        /// </summary>
        private void DrumDotTool_Paint(object sender, PaintEventArgs e)
        {
            Graphics gfx = e.Graphics;

            Color myStepsLeftC = Color.FromArgb(235, 233, 237);
            SolidBrush myStepsLeft = new SolidBrush(myStepsLeftC);

            gfx.FillRectangle(myStepsLeft, 0, 0, iWidth * 16, iWidth * 16);

            float fColumnWidth = iWidth;
            float fRowWidth = iWidth;

            // The average column width is the span from the first output's left edge to the last
            // output's right edge, divided by the count using integer division. For 16 outputs 27
            // pixels wide starting at X 0, that is (405 + 27 - 0) / 16 = 27. Row height is found
            // the same way, so alTPSteps must not be empty whenever outputs exist.
            if(alTPOutputs.Count > 0)
            {
                Point lastOutput = ((tagPickerVertical)alTPOutputs[alTPOutputs.Count - 1]).Location;
                fColumnWidth = ( lastOutput.X + ((tagPickerVertical)alTPOutputs[alTPOutputs.Count - 1]).Width - ((tagPickerVertical)alTPOutputs[0]).Location.X) / alTPOutputs.Count; 
                Point laststep = ((tagPickerDrumHorizontal)alTPSteps[alTPSteps.Count - 1]).Location;
                fRowWidth = (laststep.Y + ((tagPickerDrumHorizontal)alTPSteps[alTPSteps.Count - 1]).Height - ((tagPickerDrumHorizontal)alTPSteps[0]).Location.Y) / alTPSteps.Count;
            }

            gfx.FillRectangle(Brushes.White, 0,0, fColumnWidth * alTPOutputs.Count, fRowWidth * alTPSteps.Count);

            SolidBrush myOutputOn = new SolidBrush(ValidTypes.getColor(ValidTypes.myColors.valid));
            SolidBrush myDisabled = new SolidBrush(Color.FromArgb(255, 190, 190, 190));
            

            for (int i = 0; i < alTPSteps.Count; i++)
            {
                tagPickerDrumHorizontal TPDH = (tagPickerDrumHorizontal)alTPSteps[i];
                ArrayList alRow = (ArrayList)drumDataLocal.alRows[i];
                for (int j = 0; j < alTPOutputs.Count; j++)
                {
                    tagPickerVertical TPV = (tagPickerVertical)alTPOutputs[j];

                    // A cell is active only when the step picker's box shows the valid color and
                    // the output's address is not empty. Active cells are filled with the valid
                    // color, and a true bool adds the DrumButton image on top.
                    if (TPDH.tagPicker1.cb.BackColor == ValidTypes.getColor(ValidTypes.myColors.valid) &&
                        string.Compare(TPV.elementTPV.sAddress, "") != 0)
                    {
                        gfx.FillRectangle(myOutputOn, TPV.Location.X + 1, TPDH.Location.Y + 1 - ((tagPickerDrumHorizontal)alTPSteps[0]).Location.Y, 
                            TPV.Width - 2, TPDH.Height - 2);

                        if (((bool)alRow[j]) == true)
                        {
                            gfx.DrawImage(Renrorio.Properties.Resources.DrumButton, TPV.Location.X + 1, TPDH.Location.Y + 1 - ((tagPickerDrumHorizontal)alTPSteps[0]).Location.Y, 
                                TPV.Width - 2, TPDH.Height - 2);
                        }
                    }
                    else
                    {
                        //If output or comparator and not assigned, then disabled
                        // colored like a popped button
                        gfx.FillRectangle(myDisabled, TPV.Location.X + 1, TPDH.Location.Y + 1 - ((tagPickerDrumHorizontal)alTPSteps[0]).Location.Y,
                            TPV.Width - 2, TPDH.Height - 2);
                    }
                }
            }

            myStepsLeft.Dispose();
            myOutputOn.Dispose();
            myDisabled.Dispose();



        }

        private void DrumDotTool_MouseUp(object sender, MouseEventArgs e)
        {
            clickFunction(sender, e);
        }
    }
}
