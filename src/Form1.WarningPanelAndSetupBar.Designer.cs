using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Designer part 5: the warning panel with its error, watch, call stack and runtime error
		/// grids, the setup bar with the hardware tree and the list of subroutines, and the toolbox
		/// up to the ramp button, which part 6 finishes.
		/// </summary>
		private void InitializeComponentPart5()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			// 
			// dataGridViewImageColumn323 .. dataGridViewImageColumn333
			// 
			this.dataGridViewImageColumn323.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn323.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn323.HeaderText = "";
			this.dataGridViewImageColumn323.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn323.Name = "dataGridViewImageColumn323";
			this.dataGridViewImageColumn323.ReadOnly = true;
			this.dataGridViewImageColumn324.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn324.HeaderText = "";
			this.dataGridViewImageColumn324.Name = "dataGridViewImageColumn324";
			this.dataGridViewImageColumn324.ReadOnly = true;
			this.dataGridViewImageColumn324.Width = 22;
			this.dataGridViewImageColumn325.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn325.DataPropertyName = "image";
			this.dataGridViewImageColumn325.HeaderText = "";
			this.dataGridViewImageColumn325.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn325.Name = "dataGridViewImageColumn325";
			this.dataGridViewImageColumn325.ReadOnly = true;
			this.dataGridViewImageColumn325.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn325.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn326.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn326.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn326.HeaderText = "";
			this.dataGridViewImageColumn326.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn326.Name = "dataGridViewImageColumn326";
			this.dataGridViewImageColumn326.ReadOnly = true;
			this.dataGridViewImageColumn327.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn327.HeaderText = "";
			this.dataGridViewImageColumn327.Name = "dataGridViewImageColumn327";
			this.dataGridViewImageColumn327.ReadOnly = true;
			this.dataGridViewImageColumn327.Width = 22;
			this.dataGridViewImageColumn328.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn328.DataPropertyName = "image";
			this.dataGridViewImageColumn328.HeaderText = "";
			this.dataGridViewImageColumn328.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn328.Name = "dataGridViewImageColumn328";
			this.dataGridViewImageColumn328.ReadOnly = true;
			this.dataGridViewImageColumn328.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn328.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn329.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn329.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn329.HeaderText = "";
			this.dataGridViewImageColumn329.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn329.Name = "dataGridViewImageColumn329";
			this.dataGridViewImageColumn329.ReadOnly = true;
			this.dataGridViewImageColumn330.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn330.HeaderText = "";
			this.dataGridViewImageColumn330.Name = "dataGridViewImageColumn330";
			this.dataGridViewImageColumn330.ReadOnly = true;
			this.dataGridViewImageColumn330.Width = 22;
			this.dataGridViewImageColumn331.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
			this.dataGridViewImageColumn331.DataPropertyName = "image";
			this.dataGridViewImageColumn331.HeaderText = "";
			this.dataGridViewImageColumn331.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn331.Name = "dataGridViewImageColumn331";
			this.dataGridViewImageColumn331.ReadOnly = true;
			this.dataGridViewImageColumn331.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewImageColumn331.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dataGridViewImageColumn332.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn332.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn332.HeaderText = "";
			this.dataGridViewImageColumn332.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn332.Name = "dataGridViewImageColumn332";
			this.dataGridViewImageColumn332.ReadOnly = true;
			this.dataGridViewImageColumn333.DataPropertyName = "ModuleImage";
			this.dataGridViewImageColumn333.HeaderText = "";
			this.dataGridViewImageColumn333.Name = "dataGridViewImageColumn333";
			this.dataGridViewImageColumn333.ReadOnly = true;
			this.dataGridViewImageColumn333.Width = 22;
			// 
			// panelWarning1
			// 
			this.panelWarning1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.panelWarning1.Controls.Add(this.bnQuestionWarning);
			this.panelWarning1.Controls.Add(this.tabControl1);
			this.panelWarning1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelWarning1.Location = new System.Drawing.Point(200, 669);
			this.panelWarning1.Name = "panelWarning1";
			this.panelWarning1.Size = new System.Drawing.Size(653, 180);
			this.panelWarning1.TabIndex = 4;
			this.panelWarning1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelWarning1_MouseDown);
			// 
			// bnQuestionWarning
			// 
			this.bnQuestionWarning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bnQuestionWarning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(177)))), ((int)(((byte)(235)))));
			this.bnQuestionWarning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bnQuestionWarning.Location = new System.Drawing.Point(630, 13);
			this.bnQuestionWarning.Name = "bnQuestionWarning";
			this.bnQuestionWarning.Size = new System.Drawing.Size(18, 18);
			this.bnQuestionWarning.TabIndex = 1;
			this.bnQuestionWarning.Visible = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(0, 10);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(653, 170);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tabControl1_KeyPress);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.gridErrorsWarnings);
			this.tabPage1.Controls.Add(this.toolStrip1);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(645, 145);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Errors / Warnings";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// gridErrorsWarnings
			// 
			this.gridErrorsWarnings.AllowUserToAddRows = false;
			this.gridErrorsWarnings.AllowUserToDeleteRows = false;
			this.gridErrorsWarnings.AutoGenerateColumns = false;
			this.gridErrorsWarnings.BackgroundColor = System.Drawing.Color.White;
			this.gridErrorsWarnings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridErrorsWarnings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Symbol,
            this.numberDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.fileDataGridViewTextBoxColumn,
            this.rungDataGridViewTextBoxColumn1,
            this.rowDataGridViewTextBoxColumn,
            this.columnDataGridViewTextBoxColumn});
			this.gridErrorsWarnings.DataMember = "tableErrorsWarnings";
			this.gridErrorsWarnings.DataSource = this.dataSetErrorsWarnings;
			this.gridErrorsWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridErrorsWarnings.Location = new System.Drawing.Point(0, 25);
			this.gridErrorsWarnings.Name = "gridErrorsWarnings";
			this.gridErrorsWarnings.ReadOnly = true;
			this.gridErrorsWarnings.RowHeadersVisible = false;
			this.gridErrorsWarnings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridErrorsWarnings.Size = new System.Drawing.Size(645, 120);
			this.gridErrorsWarnings.TabIndex = 1;
			this.gridErrorsWarnings.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridErrorsWarnings_CellEndEdit);
			this.gridErrorsWarnings.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridErrorsWarnings_CellMouseDoubleClick);
			this.gridErrorsWarnings.Paint += new System.Windows.Forms.PaintEventHandler(this.gridErrorsWarnings_Paint);
			this.gridErrorsWarnings.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridErrorsWarnings_KeyDown);
			this.gridErrorsWarnings.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridErrorsWarnings_KeyPress);
			// 
			// Symbol
			// 
			this.Symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.Symbol.DataPropertyName = "Symbol";
			this.Symbol.HeaderText = "";
			this.Symbol.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.Symbol.Name = "Symbol";
			this.Symbol.ReadOnly = true;
			// 
			// numberDataGridViewTextBoxColumn
			// 
			this.numberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.numberDataGridViewTextBoxColumn.DataPropertyName = "Number";
			this.numberDataGridViewTextBoxColumn.HeaderText = "";
			this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
			this.numberDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// descriptionDataGridViewTextBoxColumn
			// 
			this.descriptionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// fileDataGridViewTextBoxColumn
			// 
			this.fileDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.fileDataGridViewTextBoxColumn.DataPropertyName = "File";
			this.fileDataGridViewTextBoxColumn.HeaderText = "File";
			this.fileDataGridViewTextBoxColumn.Name = "fileDataGridViewTextBoxColumn";
			this.fileDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// rungDataGridViewTextBoxColumn1
			// 
			this.rungDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.rungDataGridViewTextBoxColumn1.DataPropertyName = "Rung";
			this.rungDataGridViewTextBoxColumn1.HeaderText = "Rung";
			this.rungDataGridViewTextBoxColumn1.Name = "rungDataGridViewTextBoxColumn1";
			this.rungDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// rowDataGridViewTextBoxColumn
			// 
			this.rowDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.rowDataGridViewTextBoxColumn.DataPropertyName = "RealRow";
			this.rowDataGridViewTextBoxColumn.HeaderText = "Row";
			this.rowDataGridViewTextBoxColumn.Name = "rowDataGridViewTextBoxColumn";
			this.rowDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// columnDataGridViewTextBoxColumn
			// 
			this.columnDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.columnDataGridViewTextBoxColumn.DataPropertyName = "ColumnAlpha";
			this.columnDataGridViewTextBoxColumn.HeaderText = "Column";
			this.columnDataGridViewTextBoxColumn.Name = "columnDataGridViewTextBoxColumn";
			this.columnDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonErrors,
            this.buttonWarnings});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(645, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// buttonErrors
			// 
			this.buttonErrors.Checked = true;
			this.buttonErrors.CheckState = System.Windows.Forms.CheckState.Checked;
			this.buttonErrors.Image = Renrorio.Properties.Resources.stopSmallBMP;
			this.buttonErrors.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonErrors.Name = "buttonErrors";
			this.buttonErrors.Size = new System.Drawing.Size(66, 22);
			this.buttonErrors.Text = "0 Errors";
			this.buttonErrors.Click += new System.EventHandler(this.buttonErrors_Click);
			// 
			// buttonWarnings
			// 
			this.buttonWarnings.Checked = true;
			this.buttonWarnings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.buttonWarnings.Image = Renrorio.Properties.Resources.yeildSmallBMP;
			this.buttonWarnings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonWarnings.Name = "buttonWarnings";
			this.buttonWarnings.Size = new System.Drawing.Size(81, 22);
			this.buttonWarnings.Text = "0 Warnings";
			this.buttonWarnings.Click += new System.EventHandler(this.buttonWarnings_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.gridWatch);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(645, 145);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Watch";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// gridWatch
			// 
			this.gridWatch.AutoGenerateColumns = false;
			this.gridWatch.BackgroundColor = System.Drawing.Color.White;
			this.gridWatch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridWatch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.addressNameDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn,
            this.dataTypeDataGridViewTextBoxColumn});
			this.gridWatch.DataMember = "tableWatch";
			this.gridWatch.DataSource = this.dataSetWatch;
			this.gridWatch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridWatch.Location = new System.Drawing.Point(0, 0);
			this.gridWatch.Name = "gridWatch";
			this.gridWatch.RowHeadersWidth = 25;
			this.gridWatch.Size = new System.Drawing.Size(645, 145);
			this.gridWatch.TabIndex = 0;
			this.gridWatch.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridWatch_CellValidated);
			this.gridWatch.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridWatch_CellValueChanged);
			// 
			// addressNameDataGridViewTextBoxColumn
			// 
			this.addressNameDataGridViewTextBoxColumn.DataPropertyName = "AddressName";
			this.addressNameDataGridViewTextBoxColumn.HeaderText = "Tag Name";
			this.addressNameDataGridViewTextBoxColumn.Name = "addressNameDataGridViewTextBoxColumn";
			this.addressNameDataGridViewTextBoxColumn.Width = 200;
			// 
			// valueDataGridViewTextBoxColumn
			// 
			this.valueDataGridViewTextBoxColumn.DataPropertyName = "Value";
			this.valueDataGridViewTextBoxColumn.HeaderText = "Value";
			this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
			this.valueDataGridViewTextBoxColumn.ReadOnly = true;
			this.valueDataGridViewTextBoxColumn.Width = 200;
			// 
			// dataTypeDataGridViewTextBoxColumn
			// 
			this.dataTypeDataGridViewTextBoxColumn.DataPropertyName = "DataType";
			this.dataTypeDataGridViewTextBoxColumn.HeaderText = "Data Type";
			this.dataTypeDataGridViewTextBoxColumn.Name = "dataTypeDataGridViewTextBoxColumn";
			this.dataTypeDataGridViewTextBoxColumn.ReadOnly = true;
			this.dataTypeDataGridViewTextBoxColumn.Width = 120;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.gridCallStack);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(645, 145);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Call Stack";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// gridCallStack
			// 
			this.gridCallStack.AllowUserToAddRows = false;
			this.gridCallStack.AllowUserToDeleteRows = false;
			this.gridCallStack.AutoGenerateColumns = false;
			this.gridCallStack.BackgroundColor = System.Drawing.Color.White;
			this.gridCallStack.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridCallStack.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.image,
            this.fileAbbrevDataGridViewTextBoxColumn,
            this.rungDataGridViewTextBoxColumn,
            this.Row,
            this.Column,
            this.Object});
			this.gridCallStack.DataMember = "tableCallStack";
			this.gridCallStack.DataSource = this.dataSetCallStack;
			this.gridCallStack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCallStack.Location = new System.Drawing.Point(0, 0);
			this.gridCallStack.Name = "gridCallStack";
			this.gridCallStack.ReadOnly = true;
			this.gridCallStack.RowHeadersVisible = false;
			this.gridCallStack.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridCallStack.Size = new System.Drawing.Size(645, 145);
			this.gridCallStack.TabIndex = 0;
			// 
			// image
			// 
			this.image.DataPropertyName = "image";
			this.image.HeaderText = "";
			this.image.Name = "image";
			this.image.ReadOnly = true;
			this.image.Width = 22;
			// 
			// fileAbbrevDataGridViewTextBoxColumn
			// 
			this.fileAbbrevDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.fileAbbrevDataGridViewTextBoxColumn.DataPropertyName = "FileAbbrev";
			this.fileAbbrevDataGridViewTextBoxColumn.HeaderText = "File";
			this.fileAbbrevDataGridViewTextBoxColumn.Name = "fileAbbrevDataGridViewTextBoxColumn";
			this.fileAbbrevDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// rungDataGridViewTextBoxColumn
			// 
			this.rungDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.rungDataGridViewTextBoxColumn.DataPropertyName = "Rung";
			this.rungDataGridViewTextBoxColumn.HeaderText = "Rung";
			this.rungDataGridViewTextBoxColumn.Name = "rungDataGridViewTextBoxColumn";
			this.rungDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// Row
			// 
			this.Row.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Row.DataPropertyName = "Row";
			this.Row.HeaderText = "Row";
			this.Row.Name = "Row";
			this.Row.ReadOnly = true;
			// 
			// Column
			// 
			this.Column.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column.DataPropertyName = "Column";
			this.Column.HeaderText = "Column";
			this.Column.Name = "Column";
			this.Column.ReadOnly = true;
			// 
			// Object
			// 
			this.Object.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Object.DataPropertyName = "Object";
			this.Object.HeaderText = "Object";
			this.Object.Name = "Object";
			this.Object.ReadOnly = true;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.gridRuntimeErrorsWarnings);
			this.tabPage4.Controls.Add(this.toolStrip4);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(645, 145);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Runtime Errors / Warnings";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// gridRuntimeErrorsWarnings
			// 
			this.gridRuntimeErrorsWarnings.AllowUserToAddRows = false;
			this.gridRuntimeErrorsWarnings.AllowUserToDeleteRows = false;
			this.gridRuntimeErrorsWarnings.AutoGenerateColumns = false;
			this.gridRuntimeErrorsWarnings.BackgroundColor = System.Drawing.Color.White;
			this.gridRuntimeErrorsWarnings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridRuntimeErrorsWarnings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn18,
            this.ModuleImage,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn6,
            this.ObjectDisplayed});
			this.gridRuntimeErrorsWarnings.DataMember = "tableRuntimeErrorsWarnings";
			this.gridRuntimeErrorsWarnings.DataSource = this.dsRuntimeErrorsWarnings;
			this.gridRuntimeErrorsWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRuntimeErrorsWarnings.Location = new System.Drawing.Point(0, 25);
			this.gridRuntimeErrorsWarnings.Name = "gridRuntimeErrorsWarnings";
			this.gridRuntimeErrorsWarnings.ReadOnly = true;
			this.gridRuntimeErrorsWarnings.RowHeadersVisible = false;
			this.gridRuntimeErrorsWarnings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.gridRuntimeErrorsWarnings.Size = new System.Drawing.Size(645, 120);
			this.gridRuntimeErrorsWarnings.TabIndex = 1;
			this.gridRuntimeErrorsWarnings.DoubleClick += new System.EventHandler(this.dataGridView1_DoubleClick);
			// 
			// dataGridViewImageColumn18
			// 
			this.dataGridViewImageColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.dataGridViewImageColumn18.DataPropertyName = "Symbol";
			this.dataGridViewImageColumn18.HeaderText = "";
			this.dataGridViewImageColumn18.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.dataGridViewImageColumn18.Name = "dataGridViewImageColumn18";
			this.dataGridViewImageColumn18.ReadOnly = true;
			// 
			// ModuleImage
			// 
			this.ModuleImage.DataPropertyName = "ModuleImage";
			this.ModuleImage.HeaderText = "";
			this.ModuleImage.Name = "ModuleImage";
			this.ModuleImage.ReadOnly = true;
			this.ModuleImage.Width = 22;
			// 
			// dataGridViewTextBoxColumn8
			// 
			this.dataGridViewTextBoxColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn8.DataPropertyName = "Description";
			this.dataGridViewTextBoxColumn8.HeaderText = "Description";
			this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
			this.dataGridViewTextBoxColumn8.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn9
			// 
			this.dataGridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn9.DataPropertyName = "File";
			this.dataGridViewTextBoxColumn9.HeaderText = "File";
			this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
			this.dataGridViewTextBoxColumn9.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn10
			// 
			this.dataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn10.DataPropertyName = "RealRow";
			this.dataGridViewTextBoxColumn10.HeaderText = "Row";
			this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
			this.dataGridViewTextBoxColumn10.ReadOnly = true;
			// 
			// dataGridViewTextBoxColumn6
			// 
			this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn6.DataPropertyName = "ColumnAlpha";
			this.dataGridViewTextBoxColumn6.HeaderText = "Column";
			this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
			this.dataGridViewTextBoxColumn6.ReadOnly = true;
			// 
			// ObjectDisplayed
			// 
			this.ObjectDisplayed.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.ObjectDisplayed.DataPropertyName = "ObjectDisplayed";
			this.ObjectDisplayed.HeaderText = "Object";
			this.ObjectDisplayed.Name = "ObjectDisplayed";
			this.ObjectDisplayed.ReadOnly = true;
			// 
			// toolStrip4
			// 
			this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bnRuntimeErrors,
            this.bnRuntimeWarnings});
			this.toolStrip4.Location = new System.Drawing.Point(0, 0);
			this.toolStrip4.Name = "toolStrip4";
			this.toolStrip4.Size = new System.Drawing.Size(645, 25);
			this.toolStrip4.TabIndex = 0;
			this.toolStrip4.Text = "toolStrip4";
			// 
			// bnRuntimeErrors
			// 
			this.bnRuntimeErrors.Checked = true;
			this.bnRuntimeErrors.CheckState = System.Windows.Forms.CheckState.Checked;
			this.bnRuntimeErrors.Image = Renrorio.Properties.Resources.stopSmallBMP;
			this.bnRuntimeErrors.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnRuntimeErrors.Name = "bnRuntimeErrors";
			this.bnRuntimeErrors.Size = new System.Drawing.Size(66, 22);
			this.bnRuntimeErrors.Text = "0 Errors";
			this.bnRuntimeErrors.Click += new System.EventHandler(this.bnRuntimeErrors_Click);
			// 
			// bnRuntimeWarnings
			// 
			this.bnRuntimeWarnings.Checked = true;
			this.bnRuntimeWarnings.CheckState = System.Windows.Forms.CheckState.Checked;
			this.bnRuntimeWarnings.Image = Renrorio.Properties.Resources.yeildSmallBMP;
			this.bnRuntimeWarnings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bnRuntimeWarnings.Name = "bnRuntimeWarnings";
			this.bnRuntimeWarnings.Size = new System.Drawing.Size(81, 22);
			this.bnRuntimeWarnings.Text = "0 Warnings";
			this.bnRuntimeWarnings.Click += new System.EventHandler(this.bnRuntimeWarnings_Click);
			// 
			// panelBar1
			// 
			this.panelBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.panelBar1.Controls.Add(this.bnQuestionProgram);
			this.panelBar1.Controls.Add(this.panelModule);
			this.panelBar1.Controls.Add(this.panel1);
			this.panelBar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelBar1.Location = new System.Drawing.Point(0, 49);
			this.panelBar1.Name = "panelBar1";
			this.panelBar1.Size = new System.Drawing.Size(200, 800);
			this.panelBar1.TabIndex = 2;
			this.panelBar1.SizeChanged += new System.EventHandler(this.panelBar1_SizeChanged);
			this.panelBar1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelBar1_Paint);
			this.panelBar1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBar1_MouseDown);
			// 
			// bnQuestionProgram
			// 
			this.bnQuestionProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bnQuestionProgram.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(177)))), ((int)(((byte)(235)))));
			this.bnQuestionProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.bnQuestionProgram.Location = new System.Drawing.Point(168, 3);
			this.bnQuestionProgram.Name = "bnQuestionProgram";
			this.bnQuestionProgram.Size = new System.Drawing.Size(18, 18);
			this.bnQuestionProgram.TabIndex = 0;
			this.bnQuestionProgram.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.labelName);
			this.panel1.Controls.Add(this.labelNumberOf);
			this.panel1.Controls.Add(this.subEntriesWithEmbedded1);
			this.panel1.Location = new System.Drawing.Point(1, 185);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(189, 614);
			this.panel1.TabIndex = 2;
			// 
			// subEntriesWithEmbedded1
			// 
			this.subEntriesWithEmbedded1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.subEntriesWithEmbedded1.Location = new System.Drawing.Point(0, 18);
			this.subEntriesWithEmbedded1.Name = "subEntriesWithEmbedded1";
			this.subEntriesWithEmbedded1.Size = new System.Drawing.Size(189, 596);
			this.subEntriesWithEmbedded1.TabIndex = 2;
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelName.Location = new System.Drawing.Point(3, 3);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(35, 13);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Name";
			// 
			// panelModule
			// 
			this.panelModule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelModule.BackColor = System.Drawing.Color.White;
			this.panelModule.Location = new System.Drawing.Point(0, 28);
			this.panelModule.Name = "panelModule";
			this.panelModule.Size = new System.Drawing.Size(190, 110);
			this.panelModule.TabIndex = 1;
			this.panelModule.Paint += new System.Windows.Forms.PaintEventHandler(this.panelModule_Paint);
			this.panelModule.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
			this.panelModule.Click += new System.EventHandler(this.bnModule_Click);
			// 
			// labelNumberOf
			// 
			this.labelNumberOf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelNumberOf.AutoSize = true;
			this.labelNumberOf.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNumberOf.Location = new System.Drawing.Point(140, 3);
			this.labelNumberOf.Name = "labelNumberOf";
			this.labelNumberOf.Size = new System.Drawing.Size(44, 13);
			this.labelNumberOf.TabIndex = 1;
			this.labelNumberOf.Text = "Number";
			// 
			// panelToolbar1
			// 
			this.panelToolbar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.panelToolbar1.Controls.Add(this.panel3);
			this.panelToolbar1.Controls.Add(this.bnQuestionToolbox);
			this.panelToolbar1.Controls.Add(this.panel2);
			this.panelToolbar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelToolbar1.Location = new System.Drawing.Point(853, 49);
			this.panelToolbar1.Name = "panelToolbar1";
			this.panelToolbar1.Size = new System.Drawing.Size(135, 800);
			this.panelToolbar1.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel3.AutoScroll = true;
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.panel3.Controls.Add(this.toolStrip5);
			this.panel3.Location = new System.Drawing.Point(10, 180);
			this.panel3.Margin = new System.Windows.Forms.Padding(0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(125, 620);
			this.panel3.TabIndex = 39;
			// 
			// toolStrip5
			// 
			this.toolStrip5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.toolStrip5.Dock = System.Windows.Forms.DockStyle.Top;
			this.toolStrip5.Enabled = false;
			this.toolStrip5.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStrip5.GripMargin = new System.Windows.Forms.Padding(0);
			this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buttonCoil,
            this.buttonTurnOnOff,
            this.buttonMath,
            this.buttonCopy,
            this.buttonCounter,
            this.buttonDataLog,
            this.buttonDatabase,
            this.buttonDrum,
            this.buttonFilter,
            this.buttonLoop,
            this.buttonLoopBreak,
            this.buttonNext,
            this.buttonEmail,
            this.buttonMotionIn,
            this.buttonMotionOut,
            this.buttonPID,
            this.buttonPWM,
            this.buttonRamp,
            this.buttonScale,
            this.buttonSerialComm,
            this.buttonShiftRotate,
            this.buttonStatistics,
            this.buttonSubroutine,
            this.buttonReturn,
            this.buttonTimer,
            this.buttonComment,
            this.buttonNetwork});
			this.toolStrip5.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStrip5.Location = new System.Drawing.Point(0, 0);
			this.toolStrip5.Name = "toolStrip5";
			this.toolStrip5.Padding = new System.Windows.Forms.Padding(0);
			this.toolStrip5.Size = new System.Drawing.Size(115, 594);
			this.toolStrip5.TabIndex = 1;
			// 
			// buttonCoil
			// 
			this.buttonCoil.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonCoil.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCoil.Image = ((System.Drawing.Image)(resources.GetObject("buttonCoil.Image")));
			this.buttonCoil.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCoil.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonCoil.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonCoil.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCoil.Name = "buttonCoil";
			this.buttonCoil.Size = new System.Drawing.Size(114, 22);
			this.buttonCoil.Text = " ";
			this.buttonCoil.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCoil.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonCoil.ToolTipText = "Coil";
			this.buttonCoil.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonCoil_MouseDown);
			this.buttonCoil.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonCoil.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonCoil.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonTurnOnOff
			// 
			this.buttonTurnOnOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonTurnOnOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonTurnOnOff.Image = ((System.Drawing.Image)(resources.GetObject("buttonTurnOnOff.Image")));
			this.buttonTurnOnOff.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonTurnOnOff.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonTurnOnOff.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonTurnOnOff.Margin = new System.Windows.Forms.Padding(0);
			this.buttonTurnOnOff.Name = "buttonTurnOnOff";
			this.buttonTurnOnOff.Size = new System.Drawing.Size(114, 22);
			this.buttonTurnOnOff.Text = " ";
			this.buttonTurnOnOff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonTurnOnOff.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonTurnOnOff.ToolTipText = "Turn On / Off";
			this.buttonTurnOnOff.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonTurnOnOff_MouseDown);
			this.buttonTurnOnOff.MouseLeave += new System.EventHandler(this.buttonTurnOnOff_MouseLeave);
			this.buttonTurnOnOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonTurnOnOff_MouseUp);
			this.buttonTurnOnOff.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonMath
			// 
			this.buttonMath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonMath.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMath.Image = ((System.Drawing.Image)(resources.GetObject("buttonMath.Image")));
			this.buttonMath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonMath.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonMath.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonMath.Margin = new System.Windows.Forms.Padding(0);
			this.buttonMath.Name = "buttonMath";
			this.buttonMath.Size = new System.Drawing.Size(114, 22);
			this.buttonMath.Text = " ";
			this.buttonMath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonMath.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonMath.ToolTipText = "Calculator";
			this.buttonMath.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMath_MouseDown);
			this.buttonMath.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonMath.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonMath.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonCopy
			// 
			this.buttonCopy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCopy.Image = ((System.Drawing.Image)(resources.GetObject("buttonCopy.Image")));
			this.buttonCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonCopy.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Size = new System.Drawing.Size(114, 22);
			this.buttonCopy.Text = " ";
			this.buttonCopy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonCopy.ToolTipText = "Copy";
			this.buttonCopy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonCopy_MouseDown);
			this.buttonCopy.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonCopy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonCopy.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonCounter
			// 
			this.buttonCounter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonCounter.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonCounter.Image = ((System.Drawing.Image)(resources.GetObject("buttonCounter.Image")));
			this.buttonCounter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCounter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonCounter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonCounter.Margin = new System.Windows.Forms.Padding(0);
			this.buttonCounter.Name = "buttonCounter";
			this.buttonCounter.Size = new System.Drawing.Size(114, 22);
			this.buttonCounter.Text = " ";
			this.buttonCounter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonCounter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonCounter.ToolTipText = "Counter";
			this.buttonCounter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonCounter_MouseDown);
			this.buttonCounter.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonCounter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonCounter.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonDataLog
			// 
			this.buttonDataLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonDataLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonDataLog.Image = ((System.Drawing.Image)(resources.GetObject("buttonDataLog.Image")));
			this.buttonDataLog.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDataLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonDataLog.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonDataLog.Margin = new System.Windows.Forms.Padding(0);
			this.buttonDataLog.Name = "buttonDataLog";
			this.buttonDataLog.Size = new System.Drawing.Size(114, 22);
			this.buttonDataLog.Text = " ";
			this.buttonDataLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDataLog.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonDataLog.ToolTipText = "Data Log";
			this.buttonDataLog.Visible = false;
			this.buttonDataLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDataLog_MouseDown);
			this.buttonDataLog.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonDataLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonDataLog.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonDatabase
			// 
			this.buttonDatabase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonDatabase.Image = ((System.Drawing.Image)(resources.GetObject("buttonDatabase.Image")));
			this.buttonDatabase.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDatabase.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonDatabase.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonDatabase.Margin = new System.Windows.Forms.Padding(0);
			this.buttonDatabase.Name = "buttonDatabase";
			this.buttonDatabase.Size = new System.Drawing.Size(114, 22);
			this.buttonDatabase.Text = " ";
			this.buttonDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDatabase.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonDatabase.ToolTipText = "Database";
			this.buttonDatabase.Visible = false;
			this.buttonDatabase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDatabase_MouseDown);
			this.buttonDatabase.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonDatabase.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonDatabase.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonDrum
			// 
			this.buttonDrum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonDrum.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonDrum.Image = ((System.Drawing.Image)(resources.GetObject("buttonDrum.Image")));
			this.buttonDrum.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDrum.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonDrum.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonDrum.Margin = new System.Windows.Forms.Padding(0);
			this.buttonDrum.Name = "buttonDrum";
			this.buttonDrum.Size = new System.Drawing.Size(114, 22);
			this.buttonDrum.Text = " ";
			this.buttonDrum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonDrum.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonDrum.ToolTipText = "Drum Sequencer";
			this.buttonDrum.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDrum_MouseDown);
			this.buttonDrum.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonDrum.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonDrum.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonFilter
			// 
			this.buttonFilter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonFilter.Image = ((System.Drawing.Image)(resources.GetObject("buttonFilter.Image")));
			this.buttonFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonFilter.Margin = new System.Windows.Forms.Padding(0);
			this.buttonFilter.Name = "buttonFilter";
			this.buttonFilter.Size = new System.Drawing.Size(114, 22);
			this.buttonFilter.Text = " ";
			this.buttonFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonFilter.ToolTipText = "Filter";
			this.buttonFilter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonFilter_MouseDown);
			this.buttonFilter.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonFilter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonFilter.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonLoop
			// 
			this.buttonLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonLoop.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoop.Image")));
			this.buttonLoop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLoop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonLoop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonLoop.Margin = new System.Windows.Forms.Padding(0);
			this.buttonLoop.Name = "buttonLoop";
			this.buttonLoop.Size = new System.Drawing.Size(114, 22);
			this.buttonLoop.Text = " ";
			this.buttonLoop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLoop.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonLoop.ToolTipText = "Loop";
			this.buttonLoop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonLoop_MouseDown);
			this.buttonLoop.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonLoop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonLoop.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonLoopBreak
			// 
			this.buttonLoopBreak.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonLoopBreak.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonLoopBreak.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoopBreak.Image")));
			this.buttonLoopBreak.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLoopBreak.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonLoopBreak.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonLoopBreak.Margin = new System.Windows.Forms.Padding(0);
			this.buttonLoopBreak.Name = "buttonLoopBreak";
			this.buttonLoopBreak.Size = new System.Drawing.Size(114, 22);
			this.buttonLoopBreak.Text = " ";
			this.buttonLoopBreak.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonLoopBreak.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonLoopBreak.ToolTipText = "Loop Break";
			this.buttonLoopBreak.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonLoopBreak_MouseDown);
			this.buttonLoopBreak.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonLoopBreak.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonLoopBreak.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonNext
			// 
			this.buttonNext.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
			this.buttonNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonNext.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonNext.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonNext.Margin = new System.Windows.Forms.Padding(0);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(114, 22);
			this.buttonNext.Text = " ";
			this.buttonNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonNext.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonNext.ToolTipText = "Next";
			this.buttonNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonNext_MouseDown);
			this.buttonNext.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonNext.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonEmail
			// 
			this.buttonEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonEmail.Image = ((System.Drawing.Image)(resources.GetObject("buttonEmail.Image")));
			this.buttonEmail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonEmail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonEmail.Margin = new System.Windows.Forms.Padding(0);
			this.buttonEmail.Name = "buttonEmail";
			this.buttonEmail.Size = new System.Drawing.Size(114, 22);
			this.buttonEmail.Text = " ";
			this.buttonEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonEmail.ToolTipText = "Email";
			this.buttonEmail.Visible = false;
			this.buttonEmail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonEmail_MouseDown);
			this.buttonEmail.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonEmail.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonEmail.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonMotionIn
			// 
			this.buttonMotionIn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonMotionIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMotionIn.Image = ((System.Drawing.Image)(resources.GetObject("buttonMotionIn.Image")));
			this.buttonMotionIn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonMotionIn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonMotionIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonMotionIn.Margin = new System.Windows.Forms.Padding(0);
			this.buttonMotionIn.Name = "buttonMotionIn";
			this.buttonMotionIn.Size = new System.Drawing.Size(114, 22);
			this.buttonMotionIn.Text = " ";
			this.buttonMotionIn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonMotionIn.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonMotionIn.ToolTipText = "Motion In";
			this.buttonMotionIn.Click += new System.EventHandler(this.buttonMotionIn_Click);
			this.buttonMotionIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMotionIn_MouseDown);
			this.buttonMotionIn.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonMotionIn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonMotionIn.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonMotionOut
			// 
			this.buttonMotionOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonMotionOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonMotionOut.Image = ((System.Drawing.Image)(resources.GetObject("buttonMotionOut.Image")));
			this.buttonMotionOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonMotionOut.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonMotionOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonMotionOut.Margin = new System.Windows.Forms.Padding(0);
			this.buttonMotionOut.Name = "buttonMotionOut";
			this.buttonMotionOut.Size = new System.Drawing.Size(114, 22);
			this.buttonMotionOut.Text = " ";
			this.buttonMotionOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonMotionOut.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonMotionOut.ToolTipText = "Motion Out";
			this.buttonMotionOut.Click += new System.EventHandler(this.buttonMotionOut_Click);
			this.buttonMotionOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMotionOut_MouseDown);
			this.buttonMotionOut.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonMotionOut.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonMotionOut.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonPID
			// 
			this.buttonPID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonPID.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPID.Image = ((System.Drawing.Image)(resources.GetObject("buttonPID.Image")));
			this.buttonPID.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPID.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonPID.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonPID.Margin = new System.Windows.Forms.Padding(0);
			this.buttonPID.Name = "buttonPID";
			this.buttonPID.Size = new System.Drawing.Size(114, 22);
			this.buttonPID.Text = " ";
			this.buttonPID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPID.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonPID.ToolTipText = "PID";
			this.buttonPID.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPID_MouseDown);
			this.buttonPID.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonPID.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonPID.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonPWM
			// 
			this.buttonPWM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonPWM.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonPWM.Image = ((System.Drawing.Image)(resources.GetObject("buttonPWM.Image")));
			this.buttonPWM.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPWM.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buttonPWM.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.buttonPWM.Margin = new System.Windows.Forms.Padding(0);
			this.buttonPWM.Name = "buttonPWM";
			this.buttonPWM.Size = new System.Drawing.Size(114, 22);
			this.buttonPWM.Text = " ";
			this.buttonPWM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonPWM.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
			this.buttonPWM.ToolTipText = "PWM";
			this.buttonPWM.Click += new System.EventHandler(this.buttonPWM_Click);
			this.buttonPWM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonPWM_MouseDown);
			this.buttonPWM.MouseLeave += new System.EventHandler(this.buttonContactNO_MouseLeave);
			this.buttonPWM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonContactNO_MouseUp);
			this.buttonPWM.VisibleChanged += new System.EventHandler(this.buttonWire_VisibleChanged);
			// 
			// buttonRamp
			// 
			this.buttonRamp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(233)))), ((int)(((byte)(237)))));
			this.buttonRamp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonRamp.Image = ((System.Drawing.Image)(resources.GetObject("buttonRamp.Image")));
		}
	}
}
