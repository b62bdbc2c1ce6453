using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
	public partial class Form1 : Form
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.itemRecentProjects = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
			this.pageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.undoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
			this.itemCut = new System.Windows.Forms.ToolStripMenuItem();
			this.itemCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.itemFind = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.itemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.itemRungInsertAbove = new System.Windows.Forms.ToolStripMenuItem();
			this.itemRungInsertBelow = new System.Windows.Forms.ToolStripMenuItem();
			this.itemRungDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.itemRowInsertAbove = new System.Windows.Forms.ToolStripMenuItem();
			this.itemRowInsertBelow = new System.Windows.Forms.ToolStripMenuItem();
			this.itemRowDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.itemColumnInsertBefore = new System.Windows.Forms.ToolStripMenuItem();
			this.itemColumnInsertAfter = new System.Windows.Forms.ToolStripMenuItem();
			this.itemColumnDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.vBuilderWebsiteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bootloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.setIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.getToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
			this.modMessageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.readIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colOutputs = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSeconds = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.imageListPlusMinus = new System.Windows.Forms.ImageList(this.components);
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.imageList3 = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.progressText = new System.Windows.Forms.ToolStripStatusLabel();
			this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.tsStatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
			this.progressRunningText = new System.Windows.Forms.ToolStripStatusLabel();
			this.progressRunning = new System.Windows.Forms.ToolStripProgressBar();
			this.labelLastSavedTime = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripSpring = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripUSB = new System.Windows.Forms.ToolStripStatusLabel();
			this.labelGridPosition = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.saveClickFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.dataSetErrorsWarnings = new System.Data.DataSet();
			this.dtErrorsWarnings = new System.Data.DataTable();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
			this.calibrateThermocouplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sendProgramToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.imagesTreeView = new System.Windows.Forms.ImageList(this.components);
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn7 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn8 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn9 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn10 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn11 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn12 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataSetWatch = new System.Data.DataSet();
			this.dataTable1 = new System.Data.DataTable();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataColumn12 = new System.Data.DataColumn();
			this.dataSetCallStack = new System.Data.DataSet();
			this.tableCallStack = new System.Data.DataTable();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn14 = new System.Data.DataColumn();
			this.dataColumn15 = new System.Data.DataColumn();
			this.dataColumn17 = new System.Data.DataColumn();
			this.dataColumn16 = new System.Data.DataColumn();
			this.dataColumn18 = new System.Data.DataColumn();
			this.dataColumn20 = new System.Data.DataColumn();
			this.dataColumn21 = new System.Data.DataColumn();
			this.dataColumn22 = new System.Data.DataColumn();
			this.dataGridViewImageColumn13 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn14 = new System.Windows.Forms.DataGridViewImageColumn();
			this.menuSubroutine = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.timerBackup = new System.Windows.Forms.Timer(this.components);
			this.dataGridViewImageColumn15 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn16 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn17 = new System.Windows.Forms.DataGridViewImageColumn();
			this.tsbOpenProject = new System.Windows.Forms.ToolStripButton();
			this.tsbNewProject = new System.Windows.Forms.ToolStripButton();
			this.tsbSaveAll = new System.Windows.Forms.ToolStripButton();
			this.tsbPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbAddresses = new System.Windows.Forms.ToolStripButton();
			this.tsbModbus = new System.Windows.Forms.ToolStripButton();
			this.tsbFind = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.bnProgram = new System.Windows.Forms.ToolStripButton();
			this.bnRuntimePlay = new System.Windows.Forms.ToolStripSplitButton();
			this.bnRuntimeStop = new System.Windows.Forms.ToolStripSplitButton();
			this.bnRuntimeRestart = new System.Windows.Forms.ToolStripSplitButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.bnRuntimeDebug = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.bnLeaf = new System.Windows.Forms.ToolStripSplitButton();
			this.bnStepIn = new System.Windows.Forms.ToolStripButton();
			this.bnStepOver = new System.Windows.Forms.ToolStripButton();
			this.bnStepOut = new System.Windows.Forms.ToolStripButton();
			this.bnTagNameValue = new System.Windows.Forms.ToolStripButton();
			this.bnHexDec = new System.Windows.Forms.ToolStripButton();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.dsRuntimeErrorsWarnings = new System.Data.DataSet();
			this.dtRuntimeErrorsWarnings = new System.Data.DataTable();
			this.dataColumn23 = new System.Data.DataColumn();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataColumn26 = new System.Data.DataColumn();
			this.dataColumn27 = new System.Data.DataColumn();
			this.dataColumn28 = new System.Data.DataColumn();
			this.dataColumn29 = new System.Data.DataColumn();
			this.dataColumn30 = new System.Data.DataColumn();
			this.dataColumn33 = new System.Data.DataColumn();
			this.dataColumn34 = new System.Data.DataColumn();
			this.dataColumn35 = new System.Data.DataColumn();
			this.cbShowErrors = new System.Windows.Forms.CheckBox();
			this.cbSingleStep = new System.Windows.Forms.CheckBox();
			this.dataGridViewImageColumn19 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn20 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn21 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn22 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn23 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn24 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn25 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn26 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn27 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn28 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn29 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn30 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn31 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn32 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn33 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn34 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn35 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn36 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn37 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn38 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn39 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn40 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn41 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn42 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn43 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn44 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn45 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn46 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn47 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn48 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn49 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn50 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn51 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn52 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn53 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn54 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn55 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn56 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn57 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn58 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn59 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn60 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn61 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn62 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn63 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn64 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn65 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn66 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn67 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn68 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn69 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn70 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn71 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn72 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn73 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn74 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn75 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn76 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn77 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn78 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn79 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn80 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn81 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn82 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn83 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn84 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn85 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn86 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn87 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn88 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn89 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn90 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn91 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn92 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn93 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn94 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn95 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn96 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn97 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn98 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn99 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn100 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn101 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn102 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn103 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn104 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn105 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn106 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn107 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn108 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn109 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn110 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn111 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn112 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn113 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn114 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn115 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn116 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn117 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn118 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn119 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn120 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn121 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn122 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn123 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn124 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn125 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn126 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn127 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn128 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn129 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn130 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn131 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn132 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn133 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn134 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn135 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn136 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn137 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn138 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn139 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn140 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn141 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn142 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn143 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn144 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn145 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn146 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn147 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn148 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn149 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn150 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn151 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn152 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn153 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn154 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn155 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn156 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn157 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn158 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn159 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn160 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn161 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn162 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn163 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn164 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn165 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn166 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn167 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn168 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn169 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn170 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn171 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn172 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn173 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn174 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn175 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn176 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn177 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn178 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn179 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn180 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn181 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn182 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn183 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn184 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn185 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn186 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn187 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn188 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn189 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn190 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn191 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn192 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn193 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn194 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn195 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn196 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn197 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn198 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn199 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn200 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn201 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn202 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn203 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn204 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn205 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn206 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn207 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn208 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn209 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn210 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn211 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn212 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn213 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn214 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn215 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn216 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn217 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn218 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn219 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn220 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn221 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn222 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn223 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn224 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn225 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn226 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn227 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn228 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn229 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn230 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn231 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn232 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn233 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn234 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn235 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn236 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn237 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn238 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn239 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn240 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn241 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn242 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn243 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn244 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn245 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn246 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn247 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn248 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn249 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn250 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn251 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn252 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn253 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn254 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn255 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn256 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn257 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn258 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn259 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn260 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn261 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn262 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn263 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn264 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn265 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn266 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn267 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn268 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn269 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn270 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn271 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn272 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn273 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn274 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn275 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn276 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn277 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn278 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn279 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn280 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn281 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn282 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn283 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn284 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn285 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn286 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn287 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn288 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn289 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn290 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn291 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn292 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn293 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn294 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn295 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn296 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn297 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn298 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn299 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn300 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn301 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn302 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn303 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn304 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn305 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn306 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn307 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn308 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn309 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn310 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn311 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn312 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn313 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn314 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn315 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn316 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn317 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn318 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn319 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn320 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn321 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn322 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn323 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn324 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn325 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn326 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn327 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn328 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn329 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn330 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn331 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn332 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn333 = new System.Windows.Forms.DataGridViewImageColumn();
			this.panelWarning1 = new Renrorio.panelWarning();
			this.bnQuestionWarning = new System.Windows.Forms.Panel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.gridErrorsWarnings = new System.Windows.Forms.DataGridView();
			this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rungDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rowDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.columnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Symbol = new System.Windows.Forms.DataGridViewImageColumn();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.buttonErrors = new System.Windows.Forms.ToolStripButton();
			this.buttonWarnings = new System.Windows.Forms.ToolStripButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.gridWatch = new System.Windows.Forms.DataGridView();
			this.addressNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.gridCallStack = new System.Windows.Forms.DataGridView();
			this.fileAbbrevDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Object = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.rungDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Row = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.image = new System.Windows.Forms.DataGridViewImageColumn();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.gridRuntimeErrorsWarnings = new System.Windows.Forms.DataGridView();
			this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ObjectDisplayed = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewImageColumn18 = new System.Windows.Forms.DataGridViewImageColumn();
			this.ModuleImage = new System.Windows.Forms.DataGridViewImageColumn();
			this.toolStrip4 = new System.Windows.Forms.ToolStrip();
			this.bnRuntimeErrors = new System.Windows.Forms.ToolStripButton();
			this.bnRuntimeWarnings = new System.Windows.Forms.ToolStripButton();
			this.panelBar1 = new Renrorio.panelBar();
			this.bnQuestionProgram = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.subEntriesWithEmbedded1 = new Renrorio.SubEntriesWithEmbedded();
			this.labelName = new System.Windows.Forms.Label();
			this.panelModule = new System.Windows.Forms.Panel();
			this.labelNumberOf = new System.Windows.Forms.Label();
			this.panelToolbar1 = new Renrorio.panelToolbar();
			this.panel3 = new System.Windows.Forms.Panel();
			this.toolStrip5 = new System.Windows.Forms.ToolStrip();
			this.buttonCoil = new System.Windows.Forms.ToolStripButton();
			this.buttonTurnOnOff = new System.Windows.Forms.ToolStripButton();
			this.buttonMath = new System.Windows.Forms.ToolStripButton();
			this.buttonCopy = new System.Windows.Forms.ToolStripButton();
			this.buttonCounter = new System.Windows.Forms.ToolStripButton();
			this.buttonDataLog = new System.Windows.Forms.ToolStripButton();
			this.buttonDatabase = new System.Windows.Forms.ToolStripButton();
			this.buttonDrum = new System.Windows.Forms.ToolStripButton();
			this.buttonFilter = new System.Windows.Forms.ToolStripButton();
			this.buttonLoop = new System.Windows.Forms.ToolStripButton();
			this.buttonLoopBreak = new System.Windows.Forms.ToolStripButton();
			this.buttonNext = new System.Windows.Forms.ToolStripButton();
			this.buttonEmail = new System.Windows.Forms.ToolStripButton();
			this.buttonMotionIn = new System.Windows.Forms.ToolStripButton();
			this.buttonMotionOut = new System.Windows.Forms.ToolStripButton();
			this.buttonPID = new System.Windows.Forms.ToolStripButton();
			this.buttonPWM = new System.Windows.Forms.ToolStripButton();
			this.buttonRamp = new System.Windows.Forms.ToolStripButton();
			this.buttonScale = new System.Windows.Forms.ToolStripButton();
			this.buttonSerialComm = new System.Windows.Forms.ToolStripButton();
			this.buttonShiftRotate = new System.Windows.Forms.ToolStripButton();
			this.buttonStatistics = new System.Windows.Forms.ToolStripButton();
			this.buttonSubroutine = new System.Windows.Forms.ToolStripButton();
			this.buttonReturn = new System.Windows.Forms.ToolStripButton();
			this.buttonTimer = new System.Windows.Forms.ToolStripButton();
			this.buttonComment = new System.Windows.Forms.ToolStripButton();
			this.buttonNetwork = new System.Windows.Forms.ToolStripButton();
			this.bnQuestionToolbox = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.buttonWire = new System.Windows.Forms.ToolStripButton();
			this.buttonWireRouter = new System.Windows.Forms.ToolStripButton();
			this.buttonContactNO = new System.Windows.Forms.ToolStripButton();
			this.buttonContactNC = new System.Windows.Forms.ToolStripButton();
			this.buttonRise = new System.Windows.Forms.ToolStripButton();
			this.buttonFall = new System.Windows.Forms.ToolStripButton();
			this.buttonLess = new System.Windows.Forms.ToolStripButton();
			this.buttonGreater = new System.Windows.Forms.ToolStripButton();
			this.buttonLessEqual = new System.Windows.Forms.ToolStripButton();
			this.buttonGreaterEqual = new System.Windows.Forms.ToolStripButton();
			this.buttonEqual = new System.Windows.Forms.ToolStripButton();
			this.buttonNotEqual = new System.Windows.Forms.ToolStripButton();
			this.buttonTimerCompare = new System.Windows.Forms.ToolStripButton();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn19 = new System.Data.DataColumn();
			this.dataColumn31 = new System.Data.DataColumn();
			this.dataColumn32 = new System.Data.DataColumn();
			this.dataGridViewImageColumn334 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn335 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn336 = new System.Windows.Forms.DataGridViewImageColumn();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetErrorsWarnings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtErrorsWarnings)).BeginInit();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetWatch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetCallStack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableCallStack)).BeginInit();
			this.menuSubroutine.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsRuntimeErrorsWarnings)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtRuntimeErrorsWarnings)).BeginInit();
			this.panelWarning1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridErrorsWarnings)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridWatch)).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCallStack)).BeginInit();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridRuntimeErrorsWarnings)).BeginInit();
			this.toolStrip4.SuspendLayout();
			this.panelBar1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelToolbar1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.toolStrip5.SuspendLayout();
			this.panel2.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Renrorio files (*.vio)|*.vio|All files (*.*)|*.*";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "Renrorio files (*.vio)|*.vio";
			// 
			// fileToolStripMenuItem1
			// 
			this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.itemRecentProjects,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.toolStripSeparator13,
            this.pageSetupToolStripMenuItem,
            this.printToolStripMenuItem1,
            this.printPreviewToolStripMenuItem,
            this.toolStripSeparator14,
            this.exitToolStripMenuItem1});
			this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
			this.fileToolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem1.Text = "&File";
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("newToolStripMenuItem.Image")));
			this.newToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
			this.newToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.newToolStripMenuItem.Text = "&New";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
			this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.openToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.openToolStripMenuItem.Text = "&Open";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			// 
			// itemRecentProjects
			// 
			this.itemRecentProjects.Name = "itemRecentProjects";
			this.itemRecentProjects.Size = new System.Drawing.Size(155, 22);
			this.itemRecentProjects.Text = "Recent Projects";
			this.itemRecentProjects.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.itemRecentProjects_DropDownItemClicked);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size(152, 6);
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
			this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.saveToolStripMenuItem.Text = "&Save All";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			// 
			// toolStripSeparator13
			// 
			this.toolStripSeparator13.Name = "toolStripSeparator13";
			this.toolStripSeparator13.Size = new System.Drawing.Size(152, 6);
			// 
			// pageSetupToolStripMenuItem
			// 
			this.pageSetupToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pageSetupToolStripMenuItem.Name = "pageSetupToolStripMenuItem";
			this.pageSetupToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.pageSetupToolStripMenuItem.Text = "Page Setup";
			this.pageSetupToolStripMenuItem.Click += new System.EventHandler(this.pageSetupToolStripMenuItem_Click);
			// 
			// printToolStripMenuItem1
			// 
			this.printToolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("printToolStripMenuItem1.Image")));
			this.printToolStripMenuItem1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
			this.printToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.printToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
			this.printToolStripMenuItem1.Text = "&Print";
			this.printToolStripMenuItem1.Click += new System.EventHandler(this.printToolStripMenuItem1_Click);
			// 
			// printPreviewToolStripMenuItem
			// 
			this.printPreviewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("printPreviewToolStripMenuItem.Image")));
			this.printPreviewToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
			this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.printPreviewToolStripMenuItem.Text = "Print Pre&view";
			this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
			// 
			// toolStripSeparator14
			// 
			this.toolStripSeparator14.Name = "toolStripSeparator14";
			this.toolStripSeparator14.Size = new System.Drawing.Size(152, 6);
			// 
			// exitToolStripMenuItem1
			// 
			this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
			this.exitToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
			this.exitToolStripMenuItem1.Text = "E&xit";
			this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
			// 
			// editToolStripMenuItem1
			// 
			this.editToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem1,
            this.redoToolStripMenuItem1,
            this.toolStripSeparator15,
            this.itemCut,
            this.itemCopy,
            this.itemFind,
            this.toolStripSeparator3,
            this.itemDelete,
            this.toolStripSeparator1,
            this.itemRungInsertAbove,
            this.itemRungInsertBelow,
            this.itemRungDelete,
            this.toolStripSeparator10,
            this.itemRowInsertAbove,
            this.itemRowInsertBelow,
            this.itemRowDelete,
            this.toolStripSeparator9,
            this.itemColumnInsertBefore,
            this.itemColumnInsertAfter,
            this.itemColumnDelete});
			this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
			this.editToolStripMenuItem1.Size = new System.Drawing.Size(39, 20);
			this.editToolStripMenuItem1.Text = "&Edit";
			this.editToolStripMenuItem1.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem1_DropDownOpening);
			// 
			// undoToolStripMenuItem1
			// 
			this.undoToolStripMenuItem1.Enabled = false;
			this.undoToolStripMenuItem1.Name = "undoToolStripMenuItem1";
			this.undoToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control)));
			this.undoToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
			this.undoToolStripMenuItem1.Text = "&Undo";
			this.undoToolStripMenuItem1.Click += new System.EventHandler(this.undoToolStripMenuItem1_Click);
			// 
			// redoToolStripMenuItem1
			// 
			this.redoToolStripMenuItem1.Enabled = false;
			this.redoToolStripMenuItem1.Name = "redoToolStripMenuItem1";
			this.redoToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control)));
			this.redoToolStripMenuItem1.Size = new System.Drawing.Size(186, 22);
			this.redoToolStripMenuItem1.Text = "&Redo";
			this.redoToolStripMenuItem1.Click += new System.EventHandler(this.redoToolStripMenuItem1_Click);
			// 
			// toolStripSeparator15
			// 
			this.toolStripSeparator15.Name = "toolStripSeparator15";
			this.toolStripSeparator15.Size = new System.Drawing.Size(183, 6);
			// 
			// itemCut
			// 
			this.itemCut.Image = ((System.Drawing.Image)(resources.GetObject("itemCut.Image")));
			this.itemCut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.itemCut.Name = "itemCut";
			this.itemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
			this.itemCut.Size = new System.Drawing.Size(186, 22);
			this.itemCut.Text = "Cu&t";
			this.itemCut.Click += new System.EventHandler(this.cutToolStripMenuItem1_Click);
			// 
			// itemCopy
			// 
			this.itemCopy.Image = ((System.Drawing.Image)(resources.GetObject("itemCopy.Image")));
			this.itemCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.itemCopy.Name = "itemCopy";
			this.itemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
			this.itemCopy.Size = new System.Drawing.Size(186, 22);
			this.itemCopy.Text = "&Copy";
			this.itemCopy.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
			// 
			// itemFind
			// 
			this.itemFind.Name = "itemFind";
			this.itemFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
			this.itemFind.Size = new System.Drawing.Size(186, 22);
			this.itemFind.Text = "&Find";
			this.itemFind.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(183, 6);
			// 
			// itemDelete
			// 
			this.itemDelete.Name = "itemDelete";
			this.itemDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.itemDelete.Size = new System.Drawing.Size(186, 22);
			this.itemDelete.Text = "&Delete";
			this.itemDelete.Click += new System.EventHandler(this.DeleteStripMenuItem1_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(183, 6);
			// 
			// itemRungInsertAbove
			// 
			this.itemRungInsertAbove.Name = "itemRungInsertAbove";
			this.itemRungInsertAbove.Size = new System.Drawing.Size(186, 22);
			this.itemRungInsertAbove.Text = "Rung Insert Above";
			this.itemRungInsertAbove.Click += new System.EventHandler(this.itemRungInsertAbove_Click);
			// 
			// itemRungInsertBelow
			// 
			this.itemRungInsertBelow.Name = "itemRungInsertBelow";
			this.itemRungInsertBelow.Size = new System.Drawing.Size(186, 22);
			this.itemRungInsertBelow.Text = "Rung Insert Below";
			this.itemRungInsertBelow.Click += new System.EventHandler(this.itemRungInsertBelow_Click);
			// 
			// itemRungDelete
			// 
			this.itemRungDelete.Name = "itemRungDelete";
			this.itemRungDelete.Size = new System.Drawing.Size(186, 22);
			this.itemRungDelete.Text = "Rung Delete";
			this.itemRungDelete.Click += new System.EventHandler(this.itemRungDelete_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(183, 6);
			// 
			// itemRowInsertAbove
			// 
			this.itemRowInsertAbove.Name = "itemRowInsertAbove";
			this.itemRowInsertAbove.Size = new System.Drawing.Size(186, 22);
			this.itemRowInsertAbove.Text = "Row Insert Above";
			this.itemRowInsertAbove.Click += new System.EventHandler(this.itemRowInsertAbove_Click);
			// 
			// itemRowInsertBelow
			// 
			this.itemRowInsertBelow.Name = "itemRowInsertBelow";
			this.itemRowInsertBelow.Size = new System.Drawing.Size(186, 22);
			this.itemRowInsertBelow.Text = "Row Insert Below";
			this.itemRowInsertBelow.Click += new System.EventHandler(this.itemRowInsertBelow_Click);
			// 
			// itemRowDelete
			// 
			this.itemRowDelete.Name = "itemRowDelete";
			this.itemRowDelete.Size = new System.Drawing.Size(186, 22);
			this.itemRowDelete.Text = "Row Delete";
			this.itemRowDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.itemRowDelete.Click += new System.EventHandler(this.itemRowDelete_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(183, 6);
			// 
			// itemColumnInsertBefore
			// 
			this.itemColumnInsertBefore.Name = "itemColumnInsertBefore";
			this.itemColumnInsertBefore.Size = new System.Drawing.Size(186, 22);
			this.itemColumnInsertBefore.Text = "Column Insert Before";
			this.itemColumnInsertBefore.Click += new System.EventHandler(this.itemColumnInsertBefore_Click);
			// 
			// itemColumnInsertAfter
			// 
			this.itemColumnInsertAfter.Name = "itemColumnInsertAfter";
			this.itemColumnInsertAfter.Size = new System.Drawing.Size(186, 22);
			this.itemColumnInsertAfter.Text = "Column Insert After";
			this.itemColumnInsertAfter.Click += new System.EventHandler(this.itemColumnInsertAfter_Click);
			// 
			// itemColumnDelete
			// 
			this.itemColumnDelete.Name = "itemColumnDelete";
			this.itemColumnDelete.Size = new System.Drawing.Size(186, 22);
			this.itemColumnDelete.Text = "Column Delete";
			this.itemColumnDelete.Click += new System.EventHandler(this.itemColumnDelete_Click);
			// 
			// InitializeComponentPart2
			// 
			InitializeComponentPart2();
			// 
			// InitializeComponentPart3
			// 
			InitializeComponentPart3();
			//
			// InitializeComponentPart4
			// 
			InitializeComponentPart4();
			// 
			// InitializeComponentPart5
			// 
			InitializeComponentPart5();
			//
			// InitializeComponentPart6
			// 
			InitializeComponentPart6();
		}
	}
}
