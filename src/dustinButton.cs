/*
 * Owner-drawn button whose paint handler picks one of three images from the hover and pressed
 * flags, stretches it over the whole control, then centres sText in black on top. The mouse
 * handlers only change bHover and bDown and call Invalidate, so the next paint shows the new
 * state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    // a button drawn from three images (mouse away, hovering, pressed) with sText centred on it
    public class dustinButton : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        public Image imageMouseNone;
        public Image imageMouseHover;
        public Image imageMouseDown;
        public string sText = "";

        private bool bHover = false;
        private bool bDown = false;

        public dustinButton()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            // This style is turned on before BackColor is set to Transparent, because WinForms
            // rejects a transparent back colour on a control that lacks it.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        private void dustinButton_Paint(object sender, PaintEventArgs e)
        {
            Image imageNow = imageMouseNone;
            // Pressed wins over hover. There is no fallback, so a null image for the current state
            // draws no image at all, only the text.
            if (bDown)
                imageNow = imageMouseDown;
            else if (bHover)
                imageNow = imageMouseHover;

            if (imageNow != null)
                e.Graphics.DrawImage(imageNow, 0, 0, Width, Height);

            SizeF sizeText = e.Graphics.MeasureString(sText, Font);
            // Centring example: Width 90 and a text 30 wide give x = (90 - 30) / 2 = 30.
            e.Graphics.DrawString(sText, Font, Brushes.Black, (Width - sizeText.Width) / 2, (Height - sizeText.Height) / 2);
        }

        private void dustinButton_MouseEnter(object sender, EventArgs e)
        {
            bHover = true;
            Invalidate();
        }

        private void dustinButton_MouseLeave(object sender, EventArgs e)
        {
            bHover = false;
            // Leaving also clears bDown, so a press released outside the control does not leave it
            // drawn pressed.
            bDown = false;
            Invalidate();
        }

        private void dustinButton_MouseDown(object sender, MouseEventArgs e)
        {
            bDown = true;
            Invalidate();
        }

        private void dustinButton_MouseUp(object sender, MouseEventArgs e)
        {
            bDown = false;
            Invalidate();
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
            // dustinButton
            // 
            this.Name = "dustinButton";
            this.Size = new Size(90, 20);
            this.Paint += new PaintEventHandler(this.dustinButton_Paint);
            this.MouseEnter += new EventHandler(this.dustinButton_MouseEnter);
            this.MouseLeave += new EventHandler(this.dustinButton_MouseLeave);
            this.MouseDown += new MouseEventHandler(this.dustinButton_MouseDown);
            this.MouseUp += new MouseEventHandler(this.dustinButton_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
