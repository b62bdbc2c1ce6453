namespace Renrorio
{
    partial class Form2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.HScrollBar hScrollBar1;
        public System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.ContextMenuStrip rightClickMenu;
        private System.Windows.Forms.ToolStripMenuItem itemCut;
        private System.Windows.Forms.ToolStripMenuItem itemCopy;
        private System.Windows.Forms.ToolStripMenuItem itemDelete;
        private System.Windows.Forms.ToolStripMenuItem itemRungInsertAbove;
        private System.Windows.Forms.ToolStripMenuItem itemRungInsertBelow;
        private System.Windows.Forms.ToolStripMenuItem itemRungDelete;
        private System.Windows.Forms.ToolStripSeparator mySeperator2;
        private System.Windows.Forms.ToolStripMenuItem itemRowInsertAbove;
        private System.Windows.Forms.ToolStripMenuItem itemRowInsertBelow;
        private System.Windows.Forms.ToolStripMenuItem itemRowDelete;
        private System.Windows.Forms.ToolStripSeparator mySeperator3;
        private System.Windows.Forms.ToolStripMenuItem itemColumnInsertBefore;
        private System.Windows.Forms.ToolStripMenuItem itemColumnInsertAfter;
        private System.Windows.Forms.ToolStripMenuItem itemColumnDelete;
        public System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Timer timerGridMove;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.rightClickMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.itemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.itemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.itemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.itemRungInsertAbove = new System.Windows.Forms.ToolStripMenuItem();
            this.itemRungInsertBelow = new System.Windows.Forms.ToolStripMenuItem();
            this.itemRungDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mySeperator2 = new System.Windows.Forms.ToolStripSeparator();
            this.itemRowInsertAbove = new System.Windows.Forms.ToolStripMenuItem();
            this.itemRowInsertBelow = new System.Windows.Forms.ToolStripMenuItem();
            this.itemRowDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mySeperator3 = new System.Windows.Forms.ToolStripSeparator();
            this.itemColumnInsertBefore = new System.Windows.Forms.ToolStripMenuItem();
            this.itemColumnInsertAfter = new System.Windows.Forms.ToolStripMenuItem();
            this.itemColumnDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerGridMove = new System.Windows.Forms.Timer(this.components);
            this.rightClickMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 583);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(800, 17);
            this.hScrollBar1.TabIndex = 0;
            this.hScrollBar1.Visible = false;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(783, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 583);
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // rightClickMenu
            // 
            this.rightClickMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.itemCut,
            this.itemCopy,
            this.itemDelete,
            this.itemRungInsertAbove,
            this.itemRungInsertBelow,
            this.itemRungDelete,
            this.mySeperator2,
            this.itemRowInsertAbove,
            this.itemRowInsertBelow,
            this.itemRowDelete,
            this.mySeperator3,
            this.itemColumnInsertBefore,
            this.itemColumnInsertAfter,
            this.itemColumnDelete});
            this.rightClickMenu.Name = "rightClickMenu";
            this.rightClickMenu.Size = new System.Drawing.Size(187, 280);
            // 
            // itemCut
            // 
            this.itemCut.Name = "itemCut";
            this.itemCut.Size = new System.Drawing.Size(186, 22);
            this.itemCut.Text = "Cu&t";
            this.itemCut.Click += new System.EventHandler(this.itemCut_Click);
            // 
            // itemCopy
            // 
            this.itemCopy.Name = "itemCopy";
            this.itemCopy.Size = new System.Drawing.Size(186, 22);
            this.itemCopy.Text = "&Copy";
            this.itemCopy.Click += new System.EventHandler(this.itemCopy_Click);
            // 
            // itemDelete
            // 
            this.itemDelete.Name = "itemDelete";
            this.itemDelete.Size = new System.Drawing.Size(186, 22);
            this.itemDelete.Text = "&Delete";
            this.itemDelete.Click += new System.EventHandler(this.itemDelete_Click);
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
            // mySeperator2
            // 
            this.mySeperator2.Name = "mySeperator2";
            this.mySeperator2.Size = new System.Drawing.Size(183, 6);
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
            this.itemRowDelete.Click += new System.EventHandler(this.itemRowDelete_Click);
            // 
            // mySeperator3
            // 
            this.mySeperator3.Name = "mySeperator3";
            this.mySeperator3.Size = new System.Drawing.Size(183, 6);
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
            // timerGridMove
            // 
            this.timerGridMove.Interval = 100;
            this.timerGridMove.Tick += new System.EventHandler(this.timerGridMove_Tick);
            // 
            // Form2
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.hScrollBar1);
            this.DoubleBuffered = true;
            this.Name = "Form2";
            this.Text = "Form2";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            this.Shown += new System.EventHandler(this.Form2_Shown);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Form2_Scroll);
            this.SizeChanged += new System.EventHandler(this.Form2_SizeChanged);
            this.TextChanged += new System.EventHandler(this.Form2_TextChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form2_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form2_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Form2_DragOver);
            this.DragLeave += new System.EventHandler(this.Form2_DragLeave);
            this.Enter += new System.EventHandler(this.Form2_Enter);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseDown);
            this.MouseEnter += new System.EventHandler(this.Form2_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.Form2_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseUp);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseWheel);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Form2_PreviewKeyDown);
            this.rightClickMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
