/*
 * Shows the serial settings of one or two ports as rows of drop-down lists and writes each choice
 * back into the matching entry of alSerialPortData. The caller fills alSerialPortData and then
 * calls assignSerialData, which sets the port labels, hides or shows the second row, and selects
 * the list items that match the stored settings. After that, each list's SelectedIndexChanged
 * handler turns the selected position into a setting and stores it on the entry at index 0 or 1.
 * Small private helpers map list positions to setting values, in the same order as the items added
 * in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;


namespace Renrorio
{
	public class setupSerial : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.ComboBox cbBaudRate1;
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.ComboBox cbParity1;
		public System.Windows.Forms.ComboBox cbStopBits1;
		public System.Windows.Forms.ComboBox cbStopBits2;
		public System.Windows.Forms.ComboBox cbParity2;
		public System.Windows.Forms.ComboBox cbBaudRate2;
		public System.Windows.Forms.Label label2;
		public System.Windows.Forms.ComboBox cbType1;
		public System.Windows.Forms.ComboBox cbType2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Entries are cast to serialSetupData; index 0 feeds the first row of lists and index 1
		/// the second.
		/// </summary>
		public ArrayList alSerialPortData = new ArrayList();

		public setupSerial()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Copies the stored settings into the lists; call it after alSerialPortData is filled,
		/// since nothing else reads the list into the controls.
		/// </summary>
		public void assignSerialData()
		{
			// With a count of 0 or above 2 no case matches, so the labels and the second row's
			// visibility stay as they were.
			switch (alSerialPortData.Count)
			{
				case 1:
				{
					serialSetupData mySerial = (serialSetupData)alSerialPortData[0];
					label2.Visible = false;
					cbType2.Visible = false;
					cbBaudRate2.Visible = false;
					cbParity2.Visible = false;
					cbStopBits2.Visible = false;
					label1.Text = mySerial.sSubPort;
				}
				break;
				case 2:
				{
					serialSetupData mySerial = (serialSetupData)alSerialPortData[0];
					serialSetupData mySerial2 = (serialSetupData)alSerialPortData[1];
					label2.Visible = true;
					cbType2.Visible = true;
					cbBaudRate2.Visible = true;
					cbParity2.Visible = true;
					cbStopBits2.Visible = true;
					label1.Text = mySerial.sSubPort;
					label2.Text = mySerial2.sSubPort;
				}
				break;
			}
			// Setting SelectedIndex raises SelectedIndexChanged, so each assignment also runs its
			// handler, which writes the same value back to the entry. A stored value that matches
			// no case leaves that list's previous selection in place.
			if (alSerialPortData.Count >= 1)
			{
				serialSetupData mySerial = (serialSetupData)alSerialPortData[0];
				switch (mySerial.mySerialType)
				{
					case serialSetupData.serialType.modbus: 
						cbType1.SelectedIndex = 0; 
						break;
					case serialSetupData.serialType.custom:
						cbType1.SelectedIndex = 1;
						break;
				}

				switch (mySerial.myBaudRate)
				{
					case serialSetupData.buadRate.rate9600:
					cbBaudRate1.SelectedIndex = 0; 
					break;
					case serialSetupData.buadRate.rate19200:
					cbBaudRate1.SelectedIndex = 1; 
					break;
					case serialSetupData.buadRate.rate38400:
					cbBaudRate1.SelectedIndex = 2; 
					break;
					case serialSetupData.buadRate.rate57600:
					cbBaudRate1.SelectedIndex = 3; 
					break;
				}
				switch (mySerial.myParity)
				{
					case serialSetupData.parity.None:
					cbParity1.SelectedIndex = 0; 
					break;
					case serialSetupData.parity.Even:
					cbParity1.SelectedIndex = 1; 
					break;
					case serialSetupData.parity.Odd:
					cbParity1.SelectedIndex = 2; 
					break;
				}
				// Stop bits are stored as a count, so 1 selects position 0 and 2 selects position
				// 1.
				switch (mySerial.iStopBits)
				{
					case 1: cbStopBits1.SelectedIndex = 0; break;
					case 2: cbStopBits1.SelectedIndex = 1; break;
				}
			}
			// The second row is filled only when there are exactly two entries.
			if (alSerialPortData.Count == 2)
			{
				serialSetupData mySerial2 = (serialSetupData)alSerialPortData[1];
				switch (mySerial2.mySerialType)
				{
					case serialSetupData.serialType.modbus: 
						cbType2.SelectedIndex = 0; 
						break;
					case serialSetupData.serialType.custom:
						cbType2.SelectedIndex = 1;
						break;
				}
				switch (mySerial2.myBaudRate)
				{
					case serialSetupData.buadRate.rate9600:
					cbBaudRate2.SelectedIndex = 0; 
					break;
					case serialSetupData.buadRate.rate19200:
					cbBaudRate2.SelectedIndex = 1; 
					break;
					case serialSetupData.buadRate.rate38400:
					cbBaudRate2.SelectedIndex = 2; 
					break;
					case serialSetupData.buadRate.rate57600:
					cbBaudRate2.SelectedIndex = 3; 
					break;
				}
				switch (mySerial2.myParity)
				{
					case serialSetupData.parity.None:
					cbParity2.SelectedIndex = 0; 
					break;
					case serialSetupData.parity.Even:
					cbParity2.SelectedIndex = 1; 
					break;
					case serialSetupData.parity.Odd:
					cbParity2.SelectedIndex = 2; 
					break;
				}
				switch (mySerial2.iStopBits)
				{
					case 1: cbStopBits2.SelectedIndex = 0; break;
					case 2: cbStopBits2.SelectedIndex = 1; break;
				}

			}
		}
		private void cbBaudRate1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The guard lets the list change while alSerialPortData is still empty without
			// indexing past its end.
			if (alSerialPortData.Count > 0)
			{
				serialSetupData mySerial = (serialSetupData)alSerialPortData[0];
				mySerial.myBaudRate = cbBaudChanged(cbBaudRate1.SelectedIndex);
			}
		}
		/// <summary>
		/// Maps a position in the baud list to a rate, for example index 2 gives rate38400; -1
		/// (nothing selected) or any other value falls back to rate9600.
		/// </summary>
		private serialSetupData.buadRate cbBaudChanged(int index)
		{
			switch (index)
			{
				case 0: return serialSetupData.buadRate.rate9600; 
				case 1: return serialSetupData.buadRate.rate19200; 
				case 2: return serialSetupData.buadRate.rate38400; 
				case 3: return serialSetupData.buadRate.rate57600; 
			}
			return serialSetupData.buadRate.rate9600;
		}

		/// <summary>
		/// Maps a position in the parity list, ordered None, Even, Odd; any other index gives None.
		/// </summary>
		private serialSetupData.parity cbParityChanged(int index )
		{
			switch (index)
			{
				case 0: return serialSetupData.parity.None; 
				case 1: return serialSetupData.parity.Even; 
				case 2: return serialSetupData.parity.Odd; 
			}
			return serialSetupData.parity.None;
		}
		private serialSetupData.parity cbStopBitsChanged(int index)
		{
			switch (index)
			{
				case 0: return serialSetupData.parity.None; 
				case 1: return serialSetupData.parity.Even; 
				case 2: return serialSetupData.parity.Odd; 
			}
			return serialSetupData.parity.None;
		}
		private void cbBaudRate2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The second row needs a second entry, hence Count greater than 1.
			if (alSerialPortData.Count > 1)
			{
				serialSetupData mySerial = (serialSetupData)alSerialPortData[1];
				mySerial.myBaudRate = cbBaudChanged(cbBaudRate2.SelectedIndex);
			}
		}

		private void cbParity1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (alSerialPortData.Count > 0)
			{
				serialSetupData mySerial = (serialSetupData)alSerialPortData[0];
				mySerial.myParity = cbParityChanged(cbParity1.SelectedIndex);
			}
		}

		private void cbParity2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (alSerialPortData.Count > 1)
			{
				serialSetupData mySerial = (serialSetupData)alSerialPortData[1];
				mySerial.myParity = cbParityChanged(cbParity2.SelectedIndex);
			}
		}

		private void cbStopBits1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (alSerialPortData.Count > 0)
			{
				serialSetupData mySerial = (serialSetupData)alSerialPortData[0];
				// Turns the position back into a count: index 0 gives 1 stop bit and index 1 gives
				// 2; with no selection, -1 gives 0.
				mySerial.iStopBits = cbStopBits1.SelectedIndex + 1;
			}

		}

		private void cbStopBits2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (alSerialPortData.Count > 1)
			{
				serialSetupData mySerial = (serialSetupData)alSerialPortData[1];
				// Same conversion as the first row: index 1 gives 2 stop bits.
				mySerial.iStopBits = cbStopBits2.SelectedIndex +1;
			}

		}

		private void cbType1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (alSerialPortData.Count > 0)
			{
				serialSetupData mySerial = (serialSetupData)alSerialPortData[0];
				mySerial.mySerialType = cbSerialTypeChanged(cbType1.SelectedIndex);
			}
		}
		/// <summary>
		/// Position 0 is Modbus and 1 is Custom, as in the list items; any other index gives
		/// modbus.
		/// </summary>
		private serialSetupData.serialType cbSerialTypeChanged(int index)
		{
			switch (index)
			{
				case 0: return serialSetupData.serialType.modbus;
				case 1: return serialSetupData.serialType.custom;
			}
			return serialSetupData.serialType.modbus;
		}

		private void cbType2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (alSerialPortData.Count > 1)
			{
				serialSetupData mySerial = (serialSetupData)alSerialPortData[1];
				mySerial.mySerialType = cbSerialTypeChanged(cbType2.SelectedIndex);
			}
		}

		/// <summary>
		/// Does nothing; the lists get their values only through assignSerialData.
		/// </summary>
		private void setupSerial_Load(object sender, System.EventArgs e)
		{
		
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbBaudRate1 = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbParity1 = new System.Windows.Forms.ComboBox();
			this.cbStopBits1 = new System.Windows.Forms.ComboBox();
			this.cbStopBits2 = new System.Windows.Forms.ComboBox();
			this.cbParity2 = new System.Windows.Forms.ComboBox();
			this.cbBaudRate2 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbType1 = new System.Windows.Forms.ComboBox();
			this.cbType2 = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// cbBaudRate1
			// 
			this.cbBaudRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBaudRate1.FormattingEnabled = true;
			this.cbBaudRate1.Items.AddRange(new object[] {
															 "9600",
															 "19200",
															 "38400",
															 "57600"});
			this.cbBaudRate1.Location = new System.Drawing.Point(101, 4);
			this.cbBaudRate1.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
			this.cbBaudRate1.Name = "cbBaudRate1";
			this.cbBaudRate1.Size = new System.Drawing.Size(63, 21);
			this.cbBaudRate1.TabIndex = 9;
			this.cbBaudRate1.SelectedIndexChanged += new System.EventHandler(this.cbBaudRate1_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 8);
			this.label1.Name = "label1";
			this.label1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label1.Size = new System.Drawing.Size(20, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "A2";
			// 
			// cbParity1
			// 
			this.cbParity1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbParity1.FormattingEnabled = true;
			this.cbParity1.Items.AddRange(new object[] {
														   "None",
														   "Even",
														   "Odd"});
			this.cbParity1.Location = new System.Drawing.Point(165, 4);
			this.cbParity1.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
			this.cbParity1.Name = "cbParity1";
			this.cbParity1.Size = new System.Drawing.Size(58, 21);
			this.cbParity1.TabIndex = 11;
			this.cbParity1.SelectedIndexChanged += new System.EventHandler(this.cbParity1_SelectedIndexChanged);
			// 
			// cbStopBits1
			// 
			this.cbStopBits1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStopBits1.FormattingEnabled = true;
			this.cbStopBits1.Items.AddRange(new object[] {
															 "1",
															 "2"});
			this.cbStopBits1.Location = new System.Drawing.Point(224, 4);
			this.cbStopBits1.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
			this.cbStopBits1.Name = "cbStopBits1";
			this.cbStopBits1.Size = new System.Drawing.Size(40, 21);
			this.cbStopBits1.TabIndex = 12;
			this.cbStopBits1.SelectedIndexChanged += new System.EventHandler(this.cbStopBits1_SelectedIndexChanged);
			// 
			// cbStopBits2
			// 
			this.cbStopBits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStopBits2.FormattingEnabled = true;
			this.cbStopBits2.Items.AddRange(new object[] {
															 "1",
															 "2"});
			this.cbStopBits2.Location = new System.Drawing.Point(504, 4);
			this.cbStopBits2.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
			this.cbStopBits2.Name = "cbStopBits2";
			this.cbStopBits2.Size = new System.Drawing.Size(40, 21);
			this.cbStopBits2.TabIndex = 16;
			this.cbStopBits2.SelectedIndexChanged += new System.EventHandler(this.cbStopBits2_SelectedIndexChanged);
			// 
			// cbParity2
			// 
			this.cbParity2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbParity2.FormattingEnabled = true;
			this.cbParity2.Items.AddRange(new object[] {
														   "None",
														   "Even",
														   "Odd"});
			this.cbParity2.Location = new System.Drawing.Point(445, 4);
			this.cbParity2.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
			this.cbParity2.Name = "cbParity2";
			this.cbParity2.Size = new System.Drawing.Size(58, 21);
			this.cbParity2.TabIndex = 15;
			this.cbParity2.SelectedIndexChanged += new System.EventHandler(this.cbParity2_SelectedIndexChanged);
			// 
			// cbBaudRate2
			// 
			this.cbBaudRate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBaudRate2.FormattingEnabled = true;
			this.cbBaudRate2.Items.AddRange(new object[] {
															 "9600",
															 "19200",
															 "38400",
															 "57600"});
			this.cbBaudRate2.Location = new System.Drawing.Point(381, 4);
			this.cbBaudRate2.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
			this.cbBaudRate2.Name = "cbBaudRate2";
			this.cbBaudRate2.Size = new System.Drawing.Size(63, 21);
			this.cbBaudRate2.TabIndex = 13;
			this.cbBaudRate2.SelectedIndexChanged += new System.EventHandler(this.cbBaudRate2_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(287, 8);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label2.Size = new System.Drawing.Size(20, 13);
			this.label2.TabIndex = 14;
			this.label2.Text = "A2";
			// 
			// cbType1
			// 
			this.cbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType1.FormattingEnabled = true;
			this.cbType1.Items.AddRange(new object[] {
														 "Modbus",
														 "Custom"});
			this.cbType1.Location = new System.Drawing.Point(28, 4);
			this.cbType1.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
			this.cbType1.Name = "cbType1";
			this.cbType1.Size = new System.Drawing.Size(72, 21);
			this.cbType1.TabIndex = 17;
			this.cbType1.SelectedIndexChanged += new System.EventHandler(this.cbType1_SelectedIndexChanged);
			// 
			// cbType2
			// 
			this.cbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType2.FormattingEnabled = true;
			this.cbType2.Items.AddRange(new object[] {
														 "Modbus",
														 "Custom"});
			this.cbType2.Location = new System.Drawing.Point(308, 4);
			this.cbType2.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
			this.cbType2.Name = "cbType2";
			this.cbType2.Size = new System.Drawing.Size(72, 21);
			this.cbType2.TabIndex = 18;
			this.cbType2.SelectedIndexChanged += new System.EventHandler(this.cbType2_SelectedIndexChanged);
			// 
			// setupSerial
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cbType2);
			this.Controls.Add(this.cbType1);
			this.Controls.Add(this.cbStopBits2);
			this.Controls.Add(this.cbParity2);
			this.Controls.Add(this.cbBaudRate2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbStopBits1);
			this.Controls.Add(this.cbParity1);
			this.Controls.Add(this.cbBaudRate1);
			this.Controls.Add(this.label1);
			this.Name = "setupSerial";
			this.Size = new System.Drawing.Size(546, 30);
			this.Load += new System.EventHandler(this.setupSerial_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
