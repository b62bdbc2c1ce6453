/*
 * Hosts one borderless ListBox, inset 12 pixels and anchored to all four sides so it follows the
 * control's size. The control paints an 8-pixel white frame around its own edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    // the list of subroutines that the Subroutine dialog offers; the dialog fills listBox1 and follows its selection
    public class SubroutineSelectTool : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public ListBox listBox1;

        public SubroutineSelectTool()
        {
            // Double buffering and user painting are set before the child list is created.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // An 8-pixel pen is centred on the client edge, so about half its width falls outside
            // and roughly a 4-pixel white frame shows.
            Pen myPen = new Pen(Brushes.White, 8.0f);
            e.Graphics.DrawRectangle(myPen, ClientRectangle);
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
            this.listBox1 = new ListBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.listBox1.BorderStyle = BorderStyle.None;
            this.listBox1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listBox1.IntegralHeight = false;
            this.listBox1.Location = new Point(12, 12);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(246, 476);
            this.listBox1.TabIndex = 0;
            // 
            // SubroutineSelectTool
            // 
            this.BackColor = Color.FromArgb(190, 190, 190);
            this.Controls.Add(this.listBox1);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SubroutineSelectTool";
            this.Size = new Size(270, 500);
            this.ResumeLayout(false);
        }
    }
}
