/*
 * Draws a selectable tile: a rounded rectangle holding a title and up to four counts (digital in,
 * digital out, analog in, expansions). A null title or a count of -1 hides that line. The
 * properties set the fields and call Refresh so the tile repaints; Selected repaints only when its
 * value changes and switches the fill and text colors. The public fields can also be written
 * directly, but that triggers no repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Renrorio
{
	public class buttonIO : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		public string sTitle = null;
		public int iDigitalIn = -1;
		public int iDigitalOut = -1;
		public int iAnalogInU16 = -1;
		public int iExpansions = -1;
		public bool bSelected = false;

		public buttonIO()
		{

			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// buttonIO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "buttonIO";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonIO_Paint);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Line height in pixels of Tahoma at the given point size; the probe font is disposed on
		/// return.
		/// </summary>
		private static float tahomaHeight(int size)
		{
			using (Font probe = new Font("Tahoma", size, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))))
			{
				return probe.GetHeight();
			}
		}
		private void buttonIO_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			// Integer division: a 200-pixel-wide tile gives a border of 8 and a path offset of 4.
			float borderWidth = this.Width / 25;
			int borderDiameter = (int)(borderWidth / 2);

			// The path starts half a border in and is one border smaller than the control, so the
			// pen, centered on the path, stays inside the control.
			GraphicsPath Rectangle1Path = drawingMain.getRoundedRectangle(borderDiameter, borderDiameter,
				 this.Width / 8, this.Width - (int)borderWidth, this.Height - (int)borderWidth);

			int textHeight = 1;		//Default the size to one and loop to find the biggest font that will fit.
			// The cap is one sixth of the inner height, leaving room for five lines; with Height
			// 120 and a border of 4 the cap is 116 / 6 = 19 pixels.
			while (tahomaHeight(textHeight + 1) < (int)(this.Height - borderWidth) / 6)
			{
				textHeight++;
			}

			Font textFont = new Font("Tahoma", textHeight, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

			// Centers a five-line block vertically; each line keeps its own slot (title 0, counts
			// 1 to 4) even when earlier lines are hidden.
			int startY = (int)((this.Height - textFont.GetHeight() * 5) / 2);

			SolidBrush fillBrush = new SolidBrush(Color.FromArgb(220, 220, 220));
			SolidBrush textBrush = new SolidBrush(Color.FromArgb(102, 102, 102));
			// Selected tiles switch to a blue fill with white text, and the default brushes are
			// disposed before they are replaced.
			if (bSelected)
			{
				fillBrush.Dispose();
				textBrush.Dispose();
				fillBrush = new SolidBrush(Color.FromArgb(0, 160, 198));
				textBrush = new SolidBrush(Color.FromArgb(255, 255, 255));

			}
			Pen OutlinePen = new Pen(Brushes.Black, borderWidth);

			e.Graphics.FillPath(fillBrush, Rectangle1Path);
			e.Graphics.DrawPath(OutlinePen, Rectangle1Path);

			if (sTitle != null)
			{
				int upperStringWidth = drawingMain.getStringWidth(sTitle, textFont, e.Graphics);
				// The title is always drawn in black and is centered horizontally using its
				// measured width.
				e.Graphics.DrawString(sTitle, textFont, Brushes.Black, this.Width / 2 - upperStringWidth / 2, startY);
			}
			if (iDigitalIn > -1)
			{
				string lineText = iDigitalIn.ToString() + " digital in";
				int lineTextWidth = drawingMain.getStringWidth(lineText, textFont, e.Graphics);
				e.Graphics.DrawString(lineText, textFont, textBrush, this.Width / 2 - lineTextWidth / 2, textFont.GetHeight() + startY);
			}
			if (iDigitalOut > -1)
			{
				string lineText = iDigitalOut.ToString() + " digital Out";
				int lineTextWidth = drawingMain.getStringWidth(lineText, textFont, e.Graphics);
				e.Graphics.DrawString(lineText, textFont, textBrush, this.Width / 2 - lineTextWidth / 2, textFont.GetHeight() * 2 + startY);
			}
			if (iAnalogInU16 > -1)
			{
				string lineText = iAnalogInU16.ToString() + " analog in";
				int lineTextWidth = drawingMain.getStringWidth(lineText, textFont, e.Graphics);
				e.Graphics.DrawString(lineText, textFont, textBrush, this.Width / 2 - lineTextWidth / 2, textFont.GetHeight() * 3 + startY);
			}
			if (iExpansions > -1)
			{
				string lineText = iExpansions.ToString() + " expansions";
				int lineTextWidth = drawingMain.getStringWidth(lineText, textFont, e.Graphics);
				e.Graphics.DrawString(lineText, textFont, textBrush, this.Width / 2 - lineTextWidth / 2, textFont.GetHeight() * 4 + startY);
			}
			// Every GDI object created in this paint is disposed here.
			textFont.Dispose();
			fillBrush.Dispose();
			textBrush.Dispose();
			OutlinePen.Dispose();
		}
		public bool Selected
		{
			get { return bSelected; }
			set
			{
				// Refreshes only on a real change, unlike the other setters, which always repaint.
				if (bSelected != value)
				{
					bSelected = value;
					Refresh();
				}

			}
		}
		public String Title
		{
			get { return sTitle; }
			set
			{
				sTitle = value;
				Refresh();
			}
		}
		public int DigitalIn
		{
			get { return iDigitalIn; }
			set
			{
				iDigitalIn = value;
				Refresh();
			}
		}
		public int DigitalOut
		{
			get { return iDigitalOut; }
			set
			{
				iDigitalOut = value;
				Refresh();
			}
		}
		public int AnalogIn
		{
			get { return iAnalogInU16; }
			set
			{
				iAnalogInU16 = value;
				Refresh();
			}
		}
		public int Expansions
		{
			get { return iExpansions; }
			set
			{
				iExpansions = value;
				Refresh();
			}
		}
	}
}
