/*
 * Shows one drum-output tag as text rotated upwards inside a rounded panel, filled with a color
 * that reflects whether the tag is valid, and lets a click pick a new tag. initialData stores the
 * connections dictionary, the element and the module address, then calls adjustErrorStatus, which
 * checks the element's text and sets myColor for bn_Paint. A press and a release inside bn run
 * clickHappened, which opens the Addresses dialog on myTPData. If the dialog returns OK, the
 * chosen tag replaces elementTPV and is reported through eventUpdateTag. getTagValid reads myColor
 * to report validity and sets or clears the error mark on bn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net;
using System.Windows.Forms;

namespace Renrorio
{
    // the tag of one drum output, written upwards in a narrow column above the dot grid. The column
    // (bn) is a button: clicking it opens the tag tool to choose the tag, which becomes elementTPV.
    // myColor is the validity color of the tag, as a tagPicker colors its combo box.
    public class tagPickerVertical : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public Panel bn;
        private ErrorProvider errorProvider1;

        public Element elementTPV = new Element();
        /// <summary>
        /// The control starts with the optional color, so getTagValid reports it as valid before
        /// initialData runs.
        /// </summary>
        public Color myColor = ValidTypes.getColor(ValidTypes.myColors.optional);

        private tagPickerData myTPData = new tagPickerData();
        private dictionaryConnections dictParent = new dictionaryConnections();
        private bool bOptional = true;
        private bool bGlobal = false;
        private IPAddress ipModule = null;
        private Form1 Form1Parent;
        /// <summary>
        /// Set on mouse down, so a release counts as a click only if the press began on bn;
        /// bn_Paint also draws a thicker blue border while it is set.
        /// </summary>
        private bool bBNDown = false;

        public event delegateUpdateTag eventUpdateTag;

        public tagPickerVertical()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            bn.BackColor = Color.Transparent;
            // myTPData is checked against the drum-output value types that DrumData supplies.
            myTPData.vtElement = DrumData.getVTDrumOutput();
        }

        public void initialData(dictionaryConnections dictInput, Element inputElement, bool bInputIsProject, IPAddress ipModuleInput)
        {
            dictParent = dictInput;
            elementTPV = inputElement;
            bGlobal = bInputIsProject;
            ipModule = ipModuleInput;
            // The color is updated at once, so a newly assigned element shows its state without
            // waiting for a click.
            adjustErrorStatus();
        }

        public void setForm1Parent(Form1 inputForm1)
        {
            Form1Parent = inputForm1;
        }

        public void setOptional(bool bIsOptional)
        {
            bOptional = bIsOptional;
            adjustErrorStatus();
        }

        public bool getTagValid()
        {
            // A hidden or disabled control always passes; a visible, enabled one passes only with
            // the valid or optional color.
            if (myColor == ValidTypes.getColor(ValidTypes.myColors.valid) || myColor == ValidTypes.getColor(ValidTypes.myColors.optional)
                || this.Visible == false || this.Enabled == false)
            {
                errorProvider1.SetError(bn, "");
                return true;
            }
            // The message is built from myTPData as it was last updated by adjustErrorStatus or
            // clickHappened.
            errorProvider1.SetError(bn, tagPicker.getErrorMessageFromTagPickerData(myTPData, bOptional, false, true));
            return false;
        }

        private string getText()
        {
            return Element.getText(elementTPV, true, dictParent);
        }

        private void adjustErrorStatus()
        {
            ValidTypes.getAddressChangeValid(ref myTPData, getText(), dictParent, bOptional, false);
            myColor = ValidTypes.addressColor(myTPData, bOptional);
            // This only clears the mark; the mark for an invalid tag is set when getTagValid is
            // called.
            if (myColor != ValidTypes.getColor(ValidTypes.myColors.invalid))
            {
                errorProvider1.SetError(bn, "");
            }
            bn.Refresh();
        }

        private void clickHappened()
        {
            // myTPData is refreshed from the current element so the dialog opens on it.
            ValidTypes.getAddressChangeValid(ref myTPData, getText(), dictParent, bOptional, false);

            Addresses window1 = new Addresses(dictParent, ref myTPData, false, true, bGlobal, true, false, ipModule, Form1Parent);
            if (window1.ShowDialog() == DialogResult.OK)
            {
                string sText = myTPData.sAddress;
                // For example, address "T1" with index "3" gives "T1[3]", while an empty index
                // leaves "T1".
                if (String.Compare(myTPData.sIndex, "") != 0)
                {
                    sText = sText + "[" + myTPData.sIndex + "]";
                }
                // The combined text is checked again before it becomes the new element.
                ValidTypes.getAddressChangeValid(ref myTPData, sText, dictParent, bOptional, false);
                elementTPV = Element.transferTagPickerDataToElement(myTPData);
                adjustErrorStatus();
                if (eventUpdateTag != null)
                {
                    // Handlers receive null as the first argument and only the new text.
                    eventUpdateTag(null, sText);
                }
            }
        }

        private void bn_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            GraphicsPath myPath = drawingMain.getRoundedRectangle(1, 1, 6, bn.Width - 3, bn.Height - 3);
            e.Graphics.FillPath(new SolidBrush(myColor), myPath);
            Pen myCurvePen = new Pen(Brushes.White, 1.0f);
            if (bBNDown)
            {
                myCurvePen = new Pen(Color.FromArgb(32, 97, 175), 2.0f);
            }
            e.Graphics.DrawPath(myCurvePen, myPath);

            // written upwards, starting at the bottom of the column
            string sText = getText();
            SizeF sizeText = e.Graphics.MeasureString(sText, Font);
            // For a 27 by 165 column and text 14 high, this moves the origin to x = 13 - 7 = 6 and
            // y = 161. After the rotation, the text runs upwards from near the bottom, centered
            // across the width.
            e.Graphics.TranslateTransform(bn.Width / 2 - sizeText.Height / 2, bn.Height - 4);
            e.Graphics.RotateTransform(-90);
            e.Graphics.DrawString(sText, Font, Brushes.Black, 0, 0);
            // Resetting the transform keeps the rotation from affecting later drawing.
            e.Graphics.ResetTransform();
        }

        private void bn_MouseDown(object sender, MouseEventArgs e)
        {
            bBNDown = true;
            bn.Refresh();
        }

        private void bn_MouseUp(object sender, MouseEventArgs e)
        {
            // Both edges are inclusive, so releasing exactly on Width or Height still counts as a
            // click.
            bool bClicked = bBNDown && e.X >= 0 && e.X <= bn.Width && e.Y >= 0 && e.Y <= bn.Height;
            bBNDown = false;
            bn.Refresh();
            if (bClicked)
            {
                clickHappened();
            }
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
            this.components = new System.ComponentModel.Container();
            this.bn = new Panel();
            this.errorProvider1 = new ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // bn
            // 
            this.bn.Dock = DockStyle.Fill;
            this.bn.Location = new Point(0, 0);
            this.bn.Margin = new Padding(0);
            this.bn.Name = "bn";
            this.bn.Size = new Size(27, 165);
            this.bn.TabIndex = 0;
            this.bn.Paint += new PaintEventHandler(this.bn_Paint);
            this.bn.MouseDown += new MouseEventHandler(this.bn_MouseDown);
            this.bn.MouseUp += new MouseEventHandler(this.bn_MouseUp);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // tagPickerVertical
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.LightGray;
            this.Controls.Add(this.bn);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "tagPickerVertical";
            this.Size = new Size(27, 165);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
