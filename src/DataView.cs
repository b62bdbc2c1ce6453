/*
 * A window that logs byte frames as timestamped hex lines in a read-only text box. Received frames
 * come from the public bytesRx buffer and sent frames from the array passed in. Both go through
 * addFrame, which trims trailing zero bytes and moves the append onto the UI thread when called
 * from another thread.
 */
using System;
using System.Windows.Forms;

namespace Renrorio
{
    public class DataView : Form
    {
        /// <summary>
        /// Callers fill this buffer before calling RXData, which logs it in place.
        /// </summary>
        public byte[] bytesRx = new byte[1024];

        private System.ComponentModel.IContainer components = null;
        private TextBox tbData;

        public DataView()
        {
            InitializeComponent();
        }

        public void RXData()
        {
            addFrame("RX", bytesRx);
        }

        public void TXData(byte[] bytesTx)
        {
            addFrame("TX", bytesTx);
        }

        private void addFrame(string sDirection, byte[] byFrame)
        {
            //a received frame sits in a zero-filled buffer: show it up to its last non-zero byte
            int iLength = byFrame.Length;
            // Trimming never goes below Form1.iFrameTypeIndex + 1 bytes, so the leading bytes
            // always show even when zero; if that sum were 3, an all-zero buffer would print three
            // bytes. A frame shorter than the bound is printed whole.
            while (iLength > Form1.iFrameTypeIndex + 1 && byFrame[iLength - 1] == 0)
            {
                iLength--;
            }
            string sLine = DateTime.Now.ToString("HH:mm:ss.fff") + " " + sDirection + "  " +
                BitConverter.ToString(byFrame, 0, iLength).Replace("-", " ") + "\r\n";
            // BeginInvoke queues the append and returns without waiting, so a caller on another
            // thread is not blocked by the UI.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { tbData.AppendText(sLine); });
            }
            else
            {
                tbData.AppendText(sLine);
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
            this.tbData = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbData
            // 
            this.tbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbData.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbData.Multiline = true;
            this.tbData.Name = "tbData";
            this.tbData.ReadOnly = true;
            this.tbData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbData.TabIndex = 0;
            this.tbData.WordWrap = false;
            // 
            // DataView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 360);
            this.Controls.Add(this.tbData);
            this.Name = "DataView";
            this.Text = "Data View";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
