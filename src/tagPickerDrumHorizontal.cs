/*
 * A composite control pairs two radio buttons with a tagPicker. Checking either button gives the
 * tagPicker the valid types for that mode, refreshes it, resizes it and invokes the subscribed
 * change handlers. When the duration button is checked, the tagPicker is narrowed and the strip to
 * its right is painted in the combo box's back colour with the time abbreviation. Focus handlers
 * hold back the tagPicker's commit while focus moves from its combo box to the buttons, and commit
 * once focus has left both buttons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace Renrorio
{
    public class tagPickerDrumHorizontal : UserControl
    {
        /// <summary>
        /// Backing delegate for eventEventDurationChange; it is invoked after each radio button's
        /// CheckedChanged.
        /// </summary>
        delegateEventDurationChange g;
        /// <summary>
        /// Size of "min" plus 4 pixels of width; the width is the space kept free for the
        /// abbreviation in duration mode.
        /// </summary>
        SizeF abbrevSize;

        private IContainer components;
        public tagPicker tagPicker1;
        public RadioButton rbEvent;
        public RadioButton rbDuration;

        public event delegateEventDurationChange eventEventDurationChange
        {
            add { g += value; }
            remove { g -= value; }
        }

        ValidTypes vtEvent = new ValidTypes();
        ValidTypes vtDuration = new ValidTypes();

        string sTimeAbbrev = "";
        public tagPickerDrumHorizontal()
        {
            InitializeComponent();

            using (Graphics g = CreateGraphics())
                this.abbrevSize = g.MeasureString("min", Font);
            abbrevSize.Width += 4f;// Compensate for extra space between "l" and space.

            tagPicker1.cb.BackColorChanged += new EventHandler(cb_BackColorChanged);
            tagPicker1.cb.LostFocus += new EventHandler(cb_LostFocus);
            rbDuration.Enter += new EventHandler(rbFocusEntered);
            rbEvent.Enter += new EventHandler(rbFocusEntered);

            rbDuration.Leave += new EventHandler(rbLeave);
            rbEvent.Leave += new EventHandler(rbLeave);

        }

        private void rbLeave(object sender, EventArgs e)
        {
            // Commits only if the combo box earlier lost focus to a button, which set the flag,
            // and neither button holds focus now.
            if (tagPicker1.bDrumHorizontalPrevent_commitChanges && !rbDuration.Focused && !rbEvent.Focused)
            {
                tagPicker1.bDrumHorizontalPrevent_commitChanges = false;
                tagPicker1.commitChanges();
            }

        }

        private void rbFocusEntered(object sender, EventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);
            tagPicker1.cb.SelectionLength = 0;
            

        }

        void cb_LostFocus(object sender, EventArgs e)
        {
            // Moving focus straight to a radio button defers the commit; rbLeave clears the flag
            // and commits once focus leaves both buttons.
            if (rbDuration.Focused || rbEvent.Focused)
            {
                tagPicker1.bDrumHorizontalPrevent_commitChanges = true;
            }
            else
            {
                tagPicker1.bDrumHorizontalPrevent_commitChanges = false;
            }
        }

        void cb_BackColorChanged(object sender, EventArgs e)
        {
            Refresh();
        }

        public void setValidTypes(ValidTypes vtEventInput, ValidTypes vtDurationInput)
        {
            vtEvent = vtEventInput;
            vtDuration = vtDurationInput;
        }

        private void rbEvent_CheckedChanged(object sender, EventArgs e)
        {
            setSelectedValidTypes();
            // Switching modes unchecks one button and checks the other, so both handlers run and
            // the handlers here can fire twice per switch.
            g();
        }

        private void rbDuration_CheckedChanged(object sender, EventArgs e)
        {


            setSelectedValidTypes();
            g();
        }

        public void setAbbrevToAdd()
        {
            int iLeftLocation = tagPicker1.Location.X;
            // For example, with Width 253, the tagPicker at X 48 and an abbreviation width of 30,
            // the narrowed width is 175 against a full 205.
            int iAbbrevWidth = Width - iLeftLocation - (int)abbrevSize.Width;
            int iFullWidth = Width - iLeftLocation;

            if (rbEvent.Checked == true)
            {
                tagPicker1.Width = iFullWidth;
            }
            else
            {
                tagPicker1.Width = iAbbrevWidth;
            }


            Refresh();
        }

        void setSelectedValidTypes()
        {
            if (rbEvent.Checked == true)
            {
                tagPicker1.myTPData.vtElement = vtEvent;
            }
            else
            {
                tagPicker1.myTPData.vtElement = vtDuration;
            }
            // The valid types must be assigned before updateTagPicker and adjustErrorStatus so
            // that both use the newly selected set.
            tagPicker1.updateTagPicker();
            tagPicker1.adjustErrorStatus();
            setAbbrevToAdd();
        }

        public void updateTimeAbbrev(string sInput)
        {
            sTimeAbbrev = sInput;
            // The abbreviation is drawn only in duration mode, so only then does the layout and
            // repaint need redoing.
            if (rbEvent.Checked == false)
            {
                setAbbrevToAdd();
            }
        }

        private void tagPickerDrumHorizontal_Paint(object sender, PaintEventArgs e)
        {
            if (rbEvent.Checked == false)
            {
                int abbrevYLocation = Height / 2 - (int)this.abbrevSize.Height / 2;
                // A pen as thick as the control, drawn along its vertical middle, fills the whole
                // strip right of the tagPicker with the combo box colour.
                using (Pen p = new Pen(tagPicker1.cb.BackColor, this.Height))
                    e.Graphics.DrawLine(p, tagPicker1.Location.X + tagPicker1.Width , this.Height / 2 + 1, this.Width, this.Height / 2 + 1);
                e.Graphics.DrawString(sTimeAbbrev, Font, Brushes.Black, tagPicker1.Location.X + tagPicker1.Width, abbrevYLocation);
                // Draws a white line along the top edge of that strip only.
                e.Graphics.DrawLine(Pens.White, tagPicker1.Location.X + tagPicker1.Width, 0, this.Width, 0);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rbEvent = new RadioButton();
            this.rbDuration = new RadioButton();
            this.tagPicker1 = new tagPicker();
            this.SuspendLayout();
            // 
            // rbEvent
            // 
            this.rbEvent.AutoSize = true;
            this.rbEvent.Location = new Point(3, 4);
            this.rbEvent.Name = "rbEvent";
            this.rbEvent.Size = new Size(14, 13);
            this.rbEvent.TabIndex = 1;
            this.rbEvent.UseVisualStyleBackColor = true;
            this.rbEvent.CheckedChanged += new EventHandler(this.rbEvent_CheckedChanged);
            // 
            // rbDuration
            // 
            this.rbDuration.AutoSize = true;
            this.rbDuration.Location = new Point(26, 4);
            this.rbDuration.Name = "rbDuration";
            this.rbDuration.Size = new Size(14, 13);
            this.rbDuration.TabIndex = 2;
            this.rbDuration.UseVisualStyleBackColor = true;
            this.rbDuration.CheckedChanged += new EventHandler(this.rbDuration_CheckedChanged);
            // 
            // tagPicker1
            // 
            this.tagPicker1.BackColor = Color.Gray;
            this.tagPicker1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tagPicker1.Location = new Point(48, 0);
            this.tagPicker1.Name = "tagPicker1";
            this.tagPicker1.Size = new Size(205, 23);
            this.tagPicker1.TabIndex = 0;
            // 
            // tagPickerDrumHorizontal
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(120, 120, 120);
            this.Controls.Add(this.rbDuration);
            this.Controls.Add(this.rbEvent);
            this.Controls.Add(this.tagPicker1);
            this.Name = "tagPickerDrumHorizontal";
            this.Size = new Size(253, 26);
            this.Paint += new PaintEventHandler(this.tagPickerDrumHorizontal_Paint);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
