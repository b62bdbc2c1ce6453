using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Designer part 2: the Help and Tools menus, the status strip, the data tables of the error,
		/// watch, call stack and runtime error grids, the main toolbar, the dialogs and timers.
		/// </summary>
		private void InitializeComponentPart2()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.vBuilderWebsiteToolStripMenuItem1,
            this.toolStripSeparator4,
            this.bootloadToolStripMenuItem,
            this.aboutToolStripMenuItem1});
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			this.helpToolStripMenuItem1.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem1.Text = "&Help";
			// 
			// vBuilderWebsiteToolStripMenuItem1
			// 
			this.vBuilderWebsiteToolStripMenuItem1.Name = "vBuilderWebsiteToolStripMenuItem1";
			this.vBuilderWebsiteToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
			this.vBuilderWebsiteToolStripMenuItem1.Text = "vBuilder Website";
			this.vBuilderWebsiteToolStripMenuItem1.Click += new System.EventHandler(this.vBuilderWebsiteToolStripMenuItem1_Click);
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			this.contentsToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.contentsToolStripMenuItem.Text = "&Contents";
			this.contentsToolStripMenuItem.Visible = false;
			// 
			// indexToolStripMenuItem
			// 
			this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
			this.indexToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.indexToolStripMenuItem.Text = "&Index";
			this.indexToolStripMenuItem.Visible = false;
			// 
			// searchToolStripMenuItem
			// 
			this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
			this.searchToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.searchToolStripMenuItem.Text = "&Search";
			this.searchToolStripMenuItem.Visible = false;
			// 
			// bootloadToolStripMenuItem
			// 
			this.bootloadToolStripMenuItem.Name = "bootloadToolStripMenuItem";
			this.bootloadToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
			this.bootloadToolStripMenuItem.Text = "Firmware Update";
			this.bootloadToolStripMenuItem.Click += new System.EventHandler(this.bootloadToolStripMenuItem_Click);
			// 
			// setIPToolStripMenuItem
			// 
			this.setIPToolStripMenuItem.Name = "setIPToolStripMenuItem";
			this.setIPToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.setIPToolStripMenuItem.Text = "Set IP Address";
			this.setIPToolStripMenuItem.Click += new System.EventHandler(this.setIPToolStripMenuItem_Click);
			// 
			// getToolStripMenuItem
			// 
			this.getToolStripMenuItem.Name = "getToolStripMenuItem";
			this.getToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.getToolStripMenuItem.Text = "Get IP Address";
			this.getToolStripMenuItem.Click += new System.EventHandler(this.getToolStripMenuItem_Click);
			// 
			// toolStripSeparator17
			// 
			this.toolStripSeparator17.Name = "toolStripSeparator17";
			this.toolStripSeparator17.Size = new System.Drawing.Size(203, 6);
			// 
			// modMessageToolStripMenuItem
			// 
			this.modMessageToolStripMenuItem.Name = "modMessageToolStripMenuItem";
			this.modMessageToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.modMessageToolStripMenuItem.Text = "Mod Message";
			this.modMessageToolStripMenuItem.Visible = false;
			this.modMessageToolStripMenuItem.Click += new System.EventHandler(this.modMessageToolStripMenuItem_Click);
			// 
			// readIToolStripMenuItem
			// 
			this.readIToolStripMenuItem.Name = "readIToolStripMenuItem";
			this.readIToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.readIToolStripMenuItem.Text = "Read I";
			this.readIToolStripMenuItem.Visible = false;
			this.readIToolStripMenuItem.Click += new System.EventHandler(this.readIToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem1
			// 
			this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
			this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(168, 22);
			this.aboutToolStripMenuItem1.Text = "&About...";
			this.aboutToolStripMenuItem1.Visible = false;
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(206, 22);
			this.toolStripMenuItem2.Text = "COM Ports";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
			// 
			// dataGridViewTextBoxColumn1 .. dataGridViewTextBoxColumn5, colOutputs, colSeconds
			// 
			this.dataGridViewTextBoxColumn1.HeaderText = "";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.colOutputs.HeaderText = "Outputs";
			this.colOutputs.Name = "colOutputs";
			this.dataGridViewTextBoxColumn2.HeaderText = "";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn3.HeaderText = "";
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.colSeconds.HeaderText = "Seconds";
			this.colSeconds.Name = "colSeconds";
			this.dataGridViewTextBoxColumn4.HeaderText = "";
			this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
			this.dataGridViewTextBoxColumn5.HeaderText = "";
			this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
			// 
			// colorDialog1
			// 
			this.colorDialog1.FullOpen = true;
			// 
			// fontDialog1
			// 
			this.fontDialog1.ShowColor = true;
			// 
			// toolTip1
			// 
			this.toolTip1.ShowAlways = true;
			// 
			// imageListPlusMinus
			// 
			this.imageListPlusMinus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListPlusMinus.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListPlusMinus.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// imageList3
			// 
			this.imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList3.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressText,
            this.progressBar,
            this.tsStatusMessage,
            this.progressRunningText,
            this.progressRunning,
            this.labelLastSavedTime,
            this.toolStripSpring,
            this.toolStripSeparator6,
            this.toolStripUSB,
            this.toolStripSeparator12,
            this.labelGridPosition,
            this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 849);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(988, 22);
			this.statusStrip1.TabIndex = 5;
			this.statusStrip1.Text = "statusStrip1";
			this.statusStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.statusStrip1_Paint);
			// 
			// progressText
			// 
			this.progressText.Name = "progressText";
			this.progressText.Size = new System.Drawing.Size(0, 17);
			// 
			// progressBar
			// 
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(100, 16);
			this.progressBar.Visible = false;
			// 
			// tsStatusMessage
			// 
			this.tsStatusMessage.Name = "tsStatusMessage";
			this.tsStatusMessage.Size = new System.Drawing.Size(0, 17);
			// 
			// progressRunningText
			// 
			this.progressRunningText.Name = "progressRunningText";
			this.progressRunningText.Size = new System.Drawing.Size(0, 17);
			// 
			// progressRunning
			// 
			this.progressRunning.Name = "progressRunning";
			this.progressRunning.Size = new System.Drawing.Size(100, 16);
			this.progressRunning.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressRunning.Visible = false;
			// 
			// labelLastSavedTime
			// 
			this.labelLastSavedTime.Name = "labelLastSavedTime";
			this.labelLastSavedTime.Size = new System.Drawing.Size(0, 17);
			// 
			// toolStripSpring
			// 
			this.toolStripSpring.Name = "toolStripSpring";
			this.toolStripSpring.Size = new System.Drawing.Size(853, 17);
			this.toolStripSpring.Spring = true;
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 22);
			// 
			// toolStripUSB
			// 
			this.toolStripUSB.Name = "toolStripUSB";
			this.toolStripUSB.Size = new System.Drawing.Size(29, 17);
			this.toolStripUSB.Text = "USB";
			this.toolStripUSB.Visible = false;
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size(6, 22);
			// 
			// labelGridPosition
			// 
			this.labelGridPosition.AutoSize = false;
			this.labelGridPosition.Name = "labelGridPosition";
			this.labelGridPosition.Size = new System.Drawing.Size(50, 17);
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
			// 
			// dataSetErrorsWarnings
			// 
			this.dataSetErrorsWarnings.DataSetName = "NewDataSet";
			this.dataSetErrorsWarnings.Tables.AddRange(new System.Data.DataTable[] {
            this.dtErrorsWarnings});
			// 
			// dtErrorsWarnings
			// 
			this.dtErrorsWarnings.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9});
			this.dtErrorsWarnings.TableName = "tableErrorsWarnings";
			// 
			// dataColumn2 .. dataColumn9
			// 
			this.dataColumn2.ColumnName = "Number";
			this.dataColumn2.DataType = typeof(int);
			this.dataColumn3.ColumnName = "Description";
			this.dataColumn4.ColumnName = "File";
			this.dataColumn5.ColumnName = "Rung";
			this.dataColumn5.DataType = typeof(int);
			this.dataColumn6.ColumnName = "Row";
			this.dataColumn6.DataType = typeof(int);
			this.dataColumn7.ColumnName = "Column";
			this.dataColumn7.DataType = typeof(int);
			this.dataColumn8.ColumnName = "RealRow";
			this.dataColumn8.DataType = typeof(int);
			this.dataColumn9.ColumnName = "ColumnAlpha";
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.editToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.helpToolStripMenuItem1});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(988, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			this.menuStrip1.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.menuStrip1_ItemAdded);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem12,
            this.calibrateThermocouplesToolStripMenuItem,
            this.sendProgramToFileToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripSeparator17,
            this.setIPToolStripMenuItem,
            this.getToolStripMenuItem,
            this.modMessageToolStripMenuItem,
            this.readIToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(48, 20);
			this.toolStripMenuItem1.Text = "&Tools";
			// 
			// toolStripMenuItem12
			// 
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(206, 22);
			this.toolStripMenuItem12.Text = "Real Time Clock";
			this.toolStripMenuItem12.Click += new System.EventHandler(this.realTimeClockToolStripMenuItem_Click);
			// 
			// calibrateThermocouplesToolStripMenuItem
			// 
			this.calibrateThermocouplesToolStripMenuItem.Name = "calibrateThermocouplesToolStripMenuItem";
			this.calibrateThermocouplesToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.calibrateThermocouplesToolStripMenuItem.Text = "Calibrate Thermocouples";
			this.calibrateThermocouplesToolStripMenuItem.Click += new System.EventHandler(this.calibrateThermocouplesToolStripMenuItem_Click);
			// 
			// sendProgramToFileToolStripMenuItem
			// 
			this.sendProgramToFileToolStripMenuItem.Name = "sendProgramToFileToolStripMenuItem";
			this.sendProgramToFileToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
			this.sendProgramToFileToolStripMenuItem.Text = "Send Program to File";
			this.sendProgramToFileToolStripMenuItem.Click += new System.EventHandler(this.sendProgramToFileToolStripMenuItem_Click);
			// 
			// imagesTreeView
			// 
			this.imagesTreeView.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imagesTreeView.ImageSize = new System.Drawing.Size(16, 16);
			this.imagesTreeView.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(165, 6);
			// 
			// dataGridViewImageColumn1 .. dataGridViewImageColumn12
			// 
			this.dataGridViewImageColumn1.HeaderText = "";
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn2.HeaderText = "";
			this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
			this.dataGridViewImageColumn3.HeaderText = "";
			this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
			this.dataGridViewImageColumn4.HeaderText = "";
			this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
			this.dataGridViewImageColumn5.HeaderText = "";
			this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
			this.dataGridViewImageColumn6.HeaderText = "";
			this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
			this.dataGridViewImageColumn7.HeaderText = "";
			this.dataGridViewImageColumn7.Name = "dataGridViewImageColumn7";
			this.dataGridViewImageColumn8.HeaderText = "";
			this.dataGridViewImageColumn8.Name = "dataGridViewImageColumn8";
			this.dataGridViewImageColumn9.HeaderText = "";
			this.dataGridViewImageColumn9.Name = "dataGridViewImageColumn9";
			this.dataGridViewImageColumn10.HeaderText = "";
			this.dataGridViewImageColumn10.Name = "dataGridViewImageColumn10";
			this.dataGridViewImageColumn11.HeaderText = "";
			this.dataGridViewImageColumn11.Name = "dataGridViewImageColumn11";
			this.dataGridViewImageColumn12.HeaderText = "";
			this.dataGridViewImageColumn12.Name = "dataGridViewImageColumn12";
			// 
			// dataSetWatch
			// 
			this.dataSetWatch.DataSetName = "NewDataSet";
			this.dataSetWatch.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
			// 
			// dataTable1
			// 
			this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12});
			this.dataTable1.TableName = "tableWatch";
			// 
			// dataColumn10 .. dataColumn12
			// 
			this.dataColumn10.ColumnName = "AddressName";
			this.dataColumn11.ColumnName = "Value";
			this.dataColumn12.ColumnName = "DataType";
			// 
			// dataSetCallStack
			// 
			this.dataSetCallStack.DataSetName = "NewDataSet";
			this.dataSetCallStack.Tables.AddRange(new System.Data.DataTable[] {
            this.tableCallStack});
			// 
			// tableCallStack
			// 
			this.tableCallStack.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn17,
            this.dataColumn16,
            this.dataColumn18,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn19});
			this.tableCallStack.TableName = "tableCallStack";
			// 
			// dataColumn13 .. dataColumn22
			// 
			this.dataColumn13.ColumnName = "File";
			this.dataColumn14.ColumnName = "FileAbbrev";
			this.dataColumn15.ColumnName = "Rung";
			this.dataColumn15.DataType = typeof(int);
			this.dataColumn17.ColumnName = "RungUnprocessed";
			this.dataColumn17.DataType = typeof(int);
			this.dataColumn16.ColumnName = "Row";
			this.dataColumn16.DataType = typeof(int);
			this.dataColumn18.ColumnName = "RowUnprocessed";
			this.dataColumn18.DataType = typeof(int);
			this.dataColumn20.ColumnName = "Column";
			this.dataColumn21.ColumnName = "ColumnUnprocessed";
			this.dataColumn21.DataType = typeof(int);
			this.dataColumn22.ColumnName = "Object";
			this.dataColumn22.DataType = typeof(int);
			// 
			// dataGridViewImageColumn13, dataGridViewImageColumn14
			// 
			this.dataGridViewImageColumn13.HeaderText = "";
			this.dataGridViewImageColumn13.Name = "dataGridViewImageColumn13";
			this.dataGridViewImageColumn14.HeaderText = "";
			this.dataGridViewImageColumn14.Name = "dataGridViewImageColumn14";
			// 
			// menuSubroutine
			// 
			this.menuSubroutine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deToolStripMenuItem});
			this.menuSubroutine.Name = "menuSubroutine";
			this.menuSubroutine.Size = new System.Drawing.Size(108, 26);
			this.menuSubroutine.Opening += new System.ComponentModel.CancelEventHandler(this.menuSubroutine_Opening);
			// 
			// deToolStripMenuItem
			// 
			this.deToolStripMenuItem.Name = "deToolStripMenuItem";
			this.deToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
			this.deToolStripMenuItem.Text = "Delete";
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			this.printDialog1.UseEXDialog = true;
			// 
			// timerBackup
			// 
			this.timerBackup.Interval = 60000;
			this.timerBackup.Tick += new System.EventHandler(this.timerBackup_Tick);
			// 
			// dataGridViewImageColumn15 .. dataGridViewImageColumn17
			// 
			this.dataGridViewImageColumn15.HeaderText = "";
			this.dataGridViewImageColumn15.Name = "dataGridViewImageColumn15";
			this.dataGridViewImageColumn16.HeaderText = "";
			this.dataGridViewImageColumn16.Name = "dataGridViewImageColumn16";
			this.dataGridViewImageColumn17.HeaderText = "";
			this.dataGridViewImageColumn17.Name = "dataGridViewImageColumn17";
			// 
			// tsbNewProject
			// 
			this.tsbNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNewProject.Image = ((System.Drawing.Image)(resources.GetObject("tsbNewProject.Image")));
			this.tsbNewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNewProject.Name = "tsbNewProject";
			this.tsbNewProject.Size = new System.Drawing.Size(23, 22);
			this.tsbNewProject.Text = "New Project";
			this.tsbNewProject.Click += new System.EventHandler(this.tsbNewProject_Click_1);
			// 
			// tsbOpenProject
			// 
			this.tsbOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbOpenProject.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpenProject.Image")));
			this.tsbOpenProject.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOpenProject.Name = "tsbOpenProject";
			this.tsbOpenProject.Size = new System.Drawing.Size(23, 22);
			this.tsbOpenProject.Text = "Open Project";
			this.tsbOpenProject.Click += new System.EventHandler(this.tsbOpenProject_Click);
			// 
			// tsbSaveAll
			// 
			this.tsbSaveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSaveAll.Enabled = false;
			this.tsbSaveAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveAll.Image")));
			this.tsbSaveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSaveAll.Name = "tsbSaveAll";
			this.tsbSaveAll.Size = new System.Drawing.Size(23, 22);
			this.tsbSaveAll.Text = "Save";
			this.tsbSaveAll.Click += new System.EventHandler(this.tsbSave_Click_1);
			// 
			// tsbPrint
			// 
			this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPrint.Enabled = false;
			this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
			this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new System.Drawing.Size(23, 22);
			this.tsbPrint.Text = "Print";
			this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click_1);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbAddresses
			// 
			this.tsbAddresses.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbAddresses.Enabled = false;
			this.tsbAddresses.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddresses.Name = "tsbAddresses";
			this.tsbAddresses.Size = new System.Drawing.Size(35, 22);
			this.tsbAddresses.Text = "Tags";
			this.tsbAddresses.Click += new System.EventHandler(this.tsbAddresses_Click);
			// 
			// tsbModbus
			// 
			this.tsbModbus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbModbus.Enabled = false;
			this.tsbModbus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbModbus.Name = "tsbModbus";
			this.tsbModbus.Size = new System.Drawing.Size(51, 22);
			this.tsbModbus.Text = "Modbus";
			this.tsbModbus.Click += new System.EventHandler(this.tsbModbus_Click);
			// 
			// tsbFind
			// 
			this.tsbFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbFind.Enabled = false;
			this.tsbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFind.Name = "tsbFind";
			this.tsbFind.Size = new System.Drawing.Size(34, 22);
			this.tsbFind.Text = "Find";
			this.tsbFind.Click += new System.EventHandler(this.tsbFind_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbZoomIn
			// 
			this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbZoomIn.Enabled = false;
			this.tsbZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbZoomIn.Name = "tsbZoomIn";
			this.tsbZoomIn.Size = new System.Drawing.Size(23, 22);
			this.tsbZoomIn.Text = "+";
			this.tsbZoomIn.ToolTipText = "Zoom In";
			this.tsbZoomIn.Click += new System.EventHandler(this.tsbZoomIn_Click);
			// 
			// tsbZoomOut
			// 
			this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbZoomOut.Enabled = false;
			this.tsbZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbZoomOut.Name = "tsbZoomOut";
			this.tsbZoomOut.Size = new System.Drawing.Size(23, 22);
			this.tsbZoomOut.Text = "-";
			this.tsbZoomOut.ToolTipText = "Zoom Out";
			this.tsbZoomOut.Click += new System.EventHandler(this.tsbZoomOut_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
			// 
			// bnProgram
			// 
			this.bnProgram.Enabled = false;
			this.bnProgram.Image = ((System.Drawing.Image)(resources.GetObject("bnProgram.Image")));
			this.bnProgram.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnProgram.Name = "bnProgram";
			this.bnProgram.Size = new System.Drawing.Size(63, 22);
			this.bnProgram.Text = "Program";
			this.bnProgram.Click += new System.EventHandler(this.bnUSBProgram_Click);
			// 
			// bnRuntimePlay
			// 
			this.bnRuntimePlay.Enabled = false;
			this.bnRuntimePlay.Image = ((System.Drawing.Image)(resources.GetObject("bnRuntimePlay.Image")));
			this.bnRuntimePlay.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnRuntimePlay.Name = "bnRuntimePlay";
			this.bnRuntimePlay.Size = new System.Drawing.Size(52, 22);
			this.bnRuntimePlay.Text = "Run";
			this.bnRuntimePlay.ButtonClick += new System.EventHandler(this.bnRuntimePlay_ButtonClick);
			this.bnRuntimePlay.VisibleChanged += new System.EventHandler(this.bnRuntimePlay_VisibleChanged);
			// 
			// bnRuntimeStop
			// 
			this.bnRuntimeStop.Enabled = false;
			this.bnRuntimeStop.Image = ((System.Drawing.Image)(resources.GetObject("bnRuntimeStop.Image")));
			this.bnRuntimeStop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnRuntimeStop.Name = "bnRuntimeStop";
			this.bnRuntimeStop.Size = new System.Drawing.Size(55, 22);
			this.bnRuntimeStop.Text = "Stop";
			this.bnRuntimeStop.Visible = false;
			this.bnRuntimeStop.ButtonClick += new System.EventHandler(this.bnRuntimeStop_ButtonClick);
			this.bnRuntimeStop.VisibleChanged += new System.EventHandler(this.bnRuntimeStop_VisibleChanged);
			// 
			// bnRuntimeRestart
			// 
			this.bnRuntimeRestart.Enabled = false;
			this.bnRuntimeRestart.Image = ((System.Drawing.Image)(resources.GetObject("bnRuntimeRestart.Image")));
			this.bnRuntimeRestart.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnRuntimeRestart.Name = "bnRuntimeRestart";
			this.bnRuntimeRestart.Size = new System.Drawing.Size(67, 22);
			this.bnRuntimeRestart.Text = "Restart";
			this.bnRuntimeRestart.ButtonClick += new System.EventHandler(this.bnRuntimeRestart_ButtonClick);
			this.bnRuntimeRestart.Click += new System.EventHandler(this.bnRuntimeRestart_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
			// 
			// bnRuntimeDebug
			// 
			this.bnRuntimeDebug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bnRuntimeDebug.Enabled = false;
			this.bnRuntimeDebug.Image = Renrorio.Properties.Resources.runtimeDebugModeOFF;
			this.bnRuntimeDebug.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnRuntimeDebug.Name = "bnRuntimeDebug";
			this.bnRuntimeDebug.Size = new System.Drawing.Size(23, 22);
			this.bnRuntimeDebug.Text = "Debug Mode is OFF";
			this.bnRuntimeDebug.Click += new System.EventHandler(this.bnRuntimeDebug_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
			// 
			// bnLeaf
			// 
			this.bnLeaf.AutoSize = false;
			this.bnLeaf.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
			this.bnLeaf.Enabled = false;
			this.bnLeaf.Name = "bnLeaf";
			this.bnLeaf.Size = new System.Drawing.Size(45, 22);
			this.bnLeaf.ToolTipText = "Unit being debugged";
			this.bnLeaf.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.bnLeaf_DropDownItemClicked);
			this.bnLeaf.Paint += new System.Windows.Forms.PaintEventHandler(this.bnLeaf_Paint);
			// 
			// bnStepIn
			// 
			this.bnStepIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bnStepIn.Enabled = false;
			this.bnStepIn.Image = ((System.Drawing.Image)(resources.GetObject("bnStepIn.Image")));
			this.bnStepIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnStepIn.Name = "bnStepIn";
			this.bnStepIn.Size = new System.Drawing.Size(23, 22);
			this.bnStepIn.Text = "Step In";
			this.bnStepIn.Click += new System.EventHandler(this.bnStepIn_Click);
			this.bnStepIn.EnabledChanged += new System.EventHandler(this.bnStepIn_EnabledChanged);
			// 
			// bnStepOver
			// 
			this.bnStepOver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bnStepOver.Enabled = false;
			this.bnStepOver.Image = ((System.Drawing.Image)(resources.GetObject("bnStepOver.Image")));
			this.bnStepOver.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnStepOver.Name = "bnStepOver";
			this.bnStepOver.Size = new System.Drawing.Size(23, 22);
			this.bnStepOver.Text = "Step Over";
			this.bnStepOver.Click += new System.EventHandler(this.bnStepOver_Click);
			// 
			// bnStepOut
			// 
			this.bnStepOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bnStepOut.Enabled = false;
			this.bnStepOut.Image = ((System.Drawing.Image)(resources.GetObject("bnStepOut.Image")));
			this.bnStepOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnStepOut.Name = "bnStepOut";
			this.bnStepOut.Size = new System.Drawing.Size(23, 22);
			this.bnStepOut.Text = "Step Out";
			this.bnStepOut.Click += new System.EventHandler(this.bnStepOut_Click);
			// 
			// bnTagNameValue
			// 
			this.bnTagNameValue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bnTagNameValue.Enabled = false;
			this.bnTagNameValue.Image = Renrorio.Properties.Resources.runtimeTagName;
			this.bnTagNameValue.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnTagNameValue.Name = "bnTagNameValue";
			this.bnTagNameValue.Size = new System.Drawing.Size(23, 22);
			this.bnTagNameValue.Text = "viewing Tag Names\r\nClick to view Values";
			this.bnTagNameValue.Click += new System.EventHandler(this.bnTagNameValue_Click);
			this.bnTagNameValue.EnabledChanged += new System.EventHandler(this.bnTagNameValue_EnabledChanged);
			// 
			// bnHexDec
			// 
			this.bnHexDec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bnHexDec.Image = Renrorio.Properties.Resources.runtimeTagValueDec;
			this.bnHexDec.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnHexDec.Name = "bnHexDec";
			this.bnHexDec.Size = new System.Drawing.Size(23, 22);
			this.bnHexDec.Text = "viewing Decimal\r\nClick to view Hexadecimal";
			this.bnHexDec.Click += new System.EventHandler(this.bnHexDec_Click);
			// 
			// toolStrip2
			// 
			this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNewProject,
            this.tsbOpenProject,
            this.tsbSaveAll,
            this.tsbPrint,
            this.toolStripSeparator5,
            this.tsbAddresses,
            this.tsbModbus,
            this.tsbFind,
            this.toolStripSeparator2,
            this.tsbZoomIn,
            this.tsbZoomOut,
            this.toolStripSeparator7,
            this.bnProgram,
            this.bnRuntimePlay,
            this.bnRuntimeStop,
            this.bnRuntimeRestart,
            this.toolStripSeparator8,
            this.bnRuntimeDebug,
            this.toolStripSeparator11,
            this.bnLeaf,
            this.bnStepIn,
            this.bnStepOver,
            this.bnStepOut,
            this.bnTagNameValue,
            this.bnHexDec});
			this.toolStrip2.Location = new System.Drawing.Point(0, 24);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(988, 25);
			this.toolStrip2.TabIndex = 1;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// dsRuntimeErrorsWarnings
			// 
			this.dsRuntimeErrorsWarnings.DataSetName = "NewDataSet";
			this.dsRuntimeErrorsWarnings.Tables.AddRange(new System.Data.DataTable[] {
            this.dtRuntimeErrorsWarnings});
			// 
			// dtRuntimeErrorsWarnings
			// 
			this.dtRuntimeErrorsWarnings.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn31,
            this.dataColumn32,
            this.dataColumn23,
            this.dataColumn24,
            this.dataColumn25,
            this.dataColumn26,
            this.dataColumn27,
            this.dataColumn28,
            this.dataColumn29,
            this.dataColumn30,
            this.dataColumn33,
            this.dataColumn34,
            this.dataColumn35});
			this.dtRuntimeErrorsWarnings.TableName = "tableRuntimeErrorsWarnings";
			// 
			// dataColumn23 .. dataColumn35
			// 
			this.dataColumn23.ColumnName = "Description";
			this.dataColumn24.ColumnName = "File";
			this.dataColumn25.ColumnName = "RealRow";
			this.dataColumn25.DataType = typeof(int);
			this.dataColumn26.ColumnName = "Row";
			this.dataColumn26.DataType = typeof(int);
			this.dataColumn27.ColumnName = "Rung";
			this.dataColumn27.DataType = typeof(int);
			this.dataColumn28.ColumnName = "Column";
			this.dataColumn28.DataType = typeof(int);
			this.dataColumn29.ColumnName = "ColumnAlpha";
			this.dataColumn30.ColumnName = "leafNumber";
			this.dataColumn30.DataType = typeof(int);
			this.dataColumn33.ColumnName = "Object";
			this.dataColumn33.DataType = typeof(int);
			this.dataColumn34.ColumnName = "ObjectDisplayed";
			this.dataColumn35.ColumnName = "Number";
			this.dataColumn35.DataType = typeof(int);
			// 
			// cbShowErrors
			// 
			this.cbShowErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbShowErrors.AutoSize = true;
			this.cbShowErrors.Location = new System.Drawing.Point(800, 29);
			this.cbShowErrors.Name = "cbShowErrors";
			this.cbShowErrors.Size = new System.Drawing.Size(84, 16);
			this.cbShowErrors.TabIndex = 6;
			this.cbShowErrors.Text = "Show Errors";
			this.cbShowErrors.UseVisualStyleBackColor = true;
			this.cbShowErrors.Visible = false;
			// 
			// cbSingleStep
			// 
			this.cbSingleStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbSingleStep.AutoSize = true;
			this.cbSingleStep.Location = new System.Drawing.Point(895, 29);
			this.cbSingleStep.Name = "cbSingleStep";
			this.cbSingleStep.Size = new System.Drawing.Size(81, 16);
			this.cbSingleStep.TabIndex = 7;
			this.cbSingleStep.Text = "Single Step";
			this.cbSingleStep.UseVisualStyleBackColor = true;
			this.cbSingleStep.Visible = false;
			// 
			// dataGridViewImageColumn19 .. dataGridViewImageColumn64
			// 
			this.dataGridViewImageColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn19.DataPropertyName = "image";
			this.dataGridViewImageColumn19.HeaderText = "";
			this.dataGridViewImageColumn19.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn19.Name = "dataGridViewImageColumn19";
			this.dataGridViewImageColumn19.ReadOnly = true;
			this.dataGridViewImageColumn19.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn20.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn20.HeaderText = "";
			this.dataGridViewImageColumn20.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn20.Name = "dataGridViewImageColumn20";
			this.dataGridViewImageColumn20.ReadOnly = true;
			this.dataGridViewImageColumn21.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn21.HeaderText = "";
			this.dataGridViewImageColumn21.Name = "dataGridViewImageColumn21";
			this.dataGridViewImageColumn21.ReadOnly = true;
			this.dataGridViewImageColumn21.Width = 22;
			this.dataGridViewImageColumn22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn22.DataPropertyName = "image";
			this.dataGridViewImageColumn22.HeaderText = "";
			this.dataGridViewImageColumn22.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn22.Name = "dataGridViewImageColumn22";
			this.dataGridViewImageColumn22.ReadOnly = true;
			this.dataGridViewImageColumn22.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn23.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn23.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn23.HeaderText = "";
			this.dataGridViewImageColumn23.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn23.Name = "dataGridViewImageColumn23";
			this.dataGridViewImageColumn23.ReadOnly = true;
			this.dataGridViewImageColumn24.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn24.HeaderText = "";
			this.dataGridViewImageColumn24.Name = "dataGridViewImageColumn24";
			this.dataGridViewImageColumn24.ReadOnly = true;
			this.dataGridViewImageColumn24.Width = 22;
			this.dataGridViewImageColumn25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn25.DataPropertyName = "image";
			this.dataGridViewImageColumn25.HeaderText = "";
			this.dataGridViewImageColumn25.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn25.Name = "dataGridViewImageColumn25";
			this.dataGridViewImageColumn25.ReadOnly = true;
			this.dataGridViewImageColumn25.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn25.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn26.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn26.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn26.HeaderText = "";
			this.dataGridViewImageColumn26.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn26.Name = "dataGridViewImageColumn26";
			this.dataGridViewImageColumn26.ReadOnly = true;
			this.dataGridViewImageColumn27.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn27.HeaderText = "";
			this.dataGridViewImageColumn27.Name = "dataGridViewImageColumn27";
			this.dataGridViewImageColumn27.ReadOnly = true;
			this.dataGridViewImageColumn27.Width = 22;
			this.dataGridViewImageColumn28.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn28.DataPropertyName = "image";
			this.dataGridViewImageColumn28.HeaderText = "";
			this.dataGridViewImageColumn28.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn28.Name = "dataGridViewImageColumn28";
			this.dataGridViewImageColumn28.ReadOnly = true;
			this.dataGridViewImageColumn28.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn28.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn29.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn29.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn29.HeaderText = "";
			this.dataGridViewImageColumn29.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn29.Name = "dataGridViewImageColumn29";
			this.dataGridViewImageColumn29.ReadOnly = true;
			this.dataGridViewImageColumn30.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn30.HeaderText = "";
			this.dataGridViewImageColumn30.Name = "dataGridViewImageColumn30";
			this.dataGridViewImageColumn30.ReadOnly = true;
			this.dataGridViewImageColumn30.Width = 22;
			this.dataGridViewImageColumn31.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn31.DataPropertyName = "image";
			this.dataGridViewImageColumn31.HeaderText = "";
			this.dataGridViewImageColumn31.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn31.Name = "dataGridViewImageColumn31";
			this.dataGridViewImageColumn31.ReadOnly = true;
			this.dataGridViewImageColumn31.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn31.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn32.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn32.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn32.HeaderText = "";
			this.dataGridViewImageColumn32.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn32.Name = "dataGridViewImageColumn32";
			this.dataGridViewImageColumn32.ReadOnly = true;
			this.dataGridViewImageColumn33.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn33.HeaderText = "";
			this.dataGridViewImageColumn33.Name = "dataGridViewImageColumn33";
			this.dataGridViewImageColumn33.ReadOnly = true;
			this.dataGridViewImageColumn33.Width = 22;
			this.dataGridViewImageColumn34.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn34.DataPropertyName = "image";
			this.dataGridViewImageColumn34.HeaderText = "";
			this.dataGridViewImageColumn34.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn34.Name = "dataGridViewImageColumn34";
			this.dataGridViewImageColumn34.ReadOnly = true;
			this.dataGridViewImageColumn34.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn34.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn35.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn35.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn35.HeaderText = "";
			this.dataGridViewImageColumn35.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn35.Name = "dataGridViewImageColumn35";
			this.dataGridViewImageColumn35.ReadOnly = true;
			this.dataGridViewImageColumn36.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn36.HeaderText = "";
			this.dataGridViewImageColumn36.Name = "dataGridViewImageColumn36";
			this.dataGridViewImageColumn36.ReadOnly = true;
			this.dataGridViewImageColumn36.Width = 22;
			this.dataGridViewImageColumn37.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn37.DataPropertyName = "image";
			this.dataGridViewImageColumn37.HeaderText = "";
			this.dataGridViewImageColumn37.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn37.Name = "dataGridViewImageColumn37";
			this.dataGridViewImageColumn37.ReadOnly = true;
			this.dataGridViewImageColumn37.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn37.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn38.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn38.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn38.HeaderText = "";
			this.dataGridViewImageColumn38.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn38.Name = "dataGridViewImageColumn38";
			this.dataGridViewImageColumn38.ReadOnly = true;
			this.dataGridViewImageColumn39.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn39.HeaderText = "";
			this.dataGridViewImageColumn39.Name = "dataGridViewImageColumn39";
			this.dataGridViewImageColumn39.ReadOnly = true;
			this.dataGridViewImageColumn39.Width = 22;
			this.dataGridViewImageColumn40.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn40.DataPropertyName = "image";
			this.dataGridViewImageColumn40.HeaderText = "";
			this.dataGridViewImageColumn40.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn40.Name = "dataGridViewImageColumn40";
			this.dataGridViewImageColumn40.ReadOnly = true;
			this.dataGridViewImageColumn40.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn40.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn41.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn41.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn41.HeaderText = "";
			this.dataGridViewImageColumn41.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn41.Name = "dataGridViewImageColumn41";
			this.dataGridViewImageColumn41.ReadOnly = true;
			this.dataGridViewImageColumn42.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn42.HeaderText = "";
			this.dataGridViewImageColumn42.Name = "dataGridViewImageColumn42";
			this.dataGridViewImageColumn42.ReadOnly = true;
			this.dataGridViewImageColumn42.Width = 22;
			this.dataGridViewImageColumn43.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn43.DataPropertyName = "image";
			this.dataGridViewImageColumn43.HeaderText = "";
			this.dataGridViewImageColumn43.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn43.Name = "dataGridViewImageColumn43";
			this.dataGridViewImageColumn43.ReadOnly = true;
			this.dataGridViewImageColumn43.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn43.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn44.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn44.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn44.HeaderText = "";
			this.dataGridViewImageColumn44.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn44.Name = "dataGridViewImageColumn44";
			this.dataGridViewImageColumn44.ReadOnly = true;
			this.dataGridViewImageColumn45.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn45.HeaderText = "";
			this.dataGridViewImageColumn45.Name = "dataGridViewImageColumn45";
			this.dataGridViewImageColumn45.ReadOnly = true;
			this.dataGridViewImageColumn45.Width = 22;
			this.dataGridViewImageColumn46.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn46.DataPropertyName = "image";
			this.dataGridViewImageColumn46.HeaderText = "";
			this.dataGridViewImageColumn46.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn46.Name = "dataGridViewImageColumn46";
			this.dataGridViewImageColumn46.ReadOnly = true;
			this.dataGridViewImageColumn46.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn46.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn47.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn47.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn47.HeaderText = "";
			this.dataGridViewImageColumn47.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn47.Name = "dataGridViewImageColumn47";
			this.dataGridViewImageColumn47.ReadOnly = true;
			this.dataGridViewImageColumn48.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn48.HeaderText = "";
			this.dataGridViewImageColumn48.Name = "dataGridViewImageColumn48";
			this.dataGridViewImageColumn48.ReadOnly = true;
			this.dataGridViewImageColumn48.Width = 22;
			this.dataGridViewImageColumn49.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn49.DataPropertyName = "image";
			this.dataGridViewImageColumn49.HeaderText = "";
			this.dataGridViewImageColumn49.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn49.Name = "dataGridViewImageColumn49";
			this.dataGridViewImageColumn49.ReadOnly = true;
			this.dataGridViewImageColumn49.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn49.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn50.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn50.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn50.HeaderText = "";
			this.dataGridViewImageColumn50.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn50.Name = "dataGridViewImageColumn50";
			this.dataGridViewImageColumn50.ReadOnly = true;
			this.dataGridViewImageColumn51.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn51.HeaderText = "";
			this.dataGridViewImageColumn51.Name = "dataGridViewImageColumn51";
			this.dataGridViewImageColumn51.ReadOnly = true;
			this.dataGridViewImageColumn51.Width = 22;
			this.dataGridViewImageColumn52.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn52.DataPropertyName = "image";
			this.dataGridViewImageColumn52.HeaderText = "";
			this.dataGridViewImageColumn52.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn52.Name = "dataGridViewImageColumn52";
			this.dataGridViewImageColumn52.ReadOnly = true;
			this.dataGridViewImageColumn52.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn52.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn53.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn53.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn53.HeaderText = "";
			this.dataGridViewImageColumn53.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn53.Name = "dataGridViewImageColumn53";
			this.dataGridViewImageColumn53.ReadOnly = true;
			this.dataGridViewImageColumn54.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn54.HeaderText = "";
			this.dataGridViewImageColumn54.Name = "dataGridViewImageColumn54";
			this.dataGridViewImageColumn54.ReadOnly = true;
			this.dataGridViewImageColumn54.Width = 22;
			this.dataGridViewImageColumn55.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn55.DataPropertyName = "image";
			this.dataGridViewImageColumn55.HeaderText = "";
			this.dataGridViewImageColumn55.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn55.Name = "dataGridViewImageColumn55";
			this.dataGridViewImageColumn55.ReadOnly = true;
			this.dataGridViewImageColumn55.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn55.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn56.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn56.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn56.HeaderText = "";
			this.dataGridViewImageColumn56.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn56.Name = "dataGridViewImageColumn56";
			this.dataGridViewImageColumn56.ReadOnly = true;
			this.dataGridViewImageColumn57.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn57.HeaderText = "";
			this.dataGridViewImageColumn57.Name = "dataGridViewImageColumn57";
			this.dataGridViewImageColumn57.ReadOnly = true;
			this.dataGridViewImageColumn57.Width = 22;
			this.dataGridViewImageColumn58.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn58.DataPropertyName = "image";
			this.dataGridViewImageColumn58.HeaderText = "";
			this.dataGridViewImageColumn58.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn58.Name = "dataGridViewImageColumn58";
			this.dataGridViewImageColumn58.ReadOnly = true;
			this.dataGridViewImageColumn58.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn58.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn59.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn59.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn59.HeaderText = "";
			this.dataGridViewImageColumn59.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn59.Name = "dataGridViewImageColumn59";
			this.dataGridViewImageColumn59.ReadOnly = true;
			this.dataGridViewImageColumn60.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn60.HeaderText = "";
			this.dataGridViewImageColumn60.Name = "dataGridViewImageColumn60";
			this.dataGridViewImageColumn60.ReadOnly = true;
			this.dataGridViewImageColumn60.Width = 22;
			this.dataGridViewImageColumn61.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn61.DataPropertyName = "image";
			this.dataGridViewImageColumn61.HeaderText = "";
			this.dataGridViewImageColumn61.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn61.Name = "dataGridViewImageColumn61";
			this.dataGridViewImageColumn61.ReadOnly = true;
			this.dataGridViewImageColumn61.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn61.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn62.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn62.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn62.HeaderText = "";
			this.dataGridViewImageColumn62.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn62.Name = "dataGridViewImageColumn62";
			this.dataGridViewImageColumn62.ReadOnly = true;
			this.dataGridViewImageColumn63.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn63.HeaderText = "";
			this.dataGridViewImageColumn63.Name = "dataGridViewImageColumn63";
			this.dataGridViewImageColumn63.ReadOnly = true;
			this.dataGridViewImageColumn63.Width = 22;
			this.dataGridViewImageColumn64.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn64.DataPropertyName = "image";
			this.dataGridViewImageColumn64.HeaderText = "";
			this.dataGridViewImageColumn64.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn64.Name = "dataGridViewImageColumn64";
			this.dataGridViewImageColumn64.ReadOnly = true;
		}
	}
}
