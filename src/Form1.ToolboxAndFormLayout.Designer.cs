/*
 * Sets up toolbox buttons, grid columns and the main form, then resumes their suspended layouts.
 */
namespace Renrorio
{

public partial class Form1 : System.Windows.Forms.Form
{
    private void InitializeComponentPart6()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
        buttonRamp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonRamp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonRamp.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonRamp.Margin = new System.Windows.Forms.Padding(0);
        buttonRamp.Name = "buttonRamp";
        buttonRamp.Size = new System.Drawing.Size(114, 22);
        buttonRamp.Text = " ";
        buttonRamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonRamp.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonRamp.ToolTipText = "Ramp";
        buttonRamp.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonRamp_MouseDown);
        buttonRamp.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonRamp.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonRamp.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonScale
        // 
        buttonScale.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonScale.Image = (System.Drawing.Image)resources.GetObject("buttonScale.Image");
        buttonScale.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonScale.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonScale.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonScale.Margin = new System.Windows.Forms.Padding(0);
        buttonScale.Name = "buttonScale";
        buttonScale.Size = new System.Drawing.Size(114, 22);
        buttonScale.Text = " ";
        buttonScale.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonScale.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonScale.ToolTipText = "Scale";
        buttonScale.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonScale_MouseDown);
        buttonScale.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonScale.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonScale.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonSerialComm
        // 
        buttonSerialComm.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonSerialComm.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonSerialComm.Image = (System.Drawing.Image)resources.GetObject("buttonSerialComm.Image");
        buttonSerialComm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonSerialComm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonSerialComm.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonSerialComm.Margin = new System.Windows.Forms.Padding(0);
        buttonSerialComm.Name = "buttonSerialComm";
        buttonSerialComm.Size = new System.Drawing.Size(114, 22);
        buttonSerialComm.Text = " ";
        buttonSerialComm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonSerialComm.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonSerialComm.ToolTipText = "Serial Comm";
        buttonSerialComm.Visible = false;
        buttonSerialComm.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonSerialComm_MouseDown);
        buttonSerialComm.MouseLeave += new System.EventHandler(buttonSerialComm_MouseLeave);
        buttonSerialComm.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonSerialComm_MouseUp);

        // 
        // buttonShiftRotate
        // 
        buttonShiftRotate.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonShiftRotate.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonShiftRotate.Image = (System.Drawing.Image)resources.GetObject("buttonShiftRotate.Image");
        buttonShiftRotate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonShiftRotate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonShiftRotate.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonShiftRotate.Margin = new System.Windows.Forms.Padding(0);
        buttonShiftRotate.Name = "buttonShiftRotate";
        buttonShiftRotate.Size = new System.Drawing.Size(114, 22);
        buttonShiftRotate.Text = " ";
        buttonShiftRotate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonShiftRotate.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonShiftRotate.ToolTipText = "Shift / Rotate";
        buttonShiftRotate.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonShiftRotate_MouseDown);
        buttonShiftRotate.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonShiftRotate.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonShiftRotate.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonStatistics
        // 
        buttonStatistics.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonStatistics.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonStatistics.Image = (System.Drawing.Image)resources.GetObject("buttonStatistics.Image");
        buttonStatistics.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonStatistics.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonStatistics.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonStatistics.Margin = new System.Windows.Forms.Padding(0);
        buttonStatistics.Name = "buttonStatistics";
        buttonStatistics.Size = new System.Drawing.Size(114, 22);
        buttonStatistics.Text = " ";
        buttonStatistics.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonStatistics.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonStatistics.ToolTipText = "Statistics";
        buttonStatistics.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonStatistics_MouseDown);
        buttonStatistics.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonStatistics.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonStatistics.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonSubroutine
        // 
        buttonSubroutine.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonSubroutine.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonSubroutine.Image = (System.Drawing.Image)resources.GetObject("buttonSubroutine.Image");
        buttonSubroutine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonSubroutine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonSubroutine.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonSubroutine.Margin = new System.Windows.Forms.Padding(0);
        buttonSubroutine.Name = "buttonSubroutine";
        buttonSubroutine.Size = new System.Drawing.Size(114, 22);
        buttonSubroutine.Text = " ";
        buttonSubroutine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonSubroutine.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonSubroutine.ToolTipText = "Subroutine";
        buttonSubroutine.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonSubroutine_MouseDown);
        buttonSubroutine.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonSubroutine.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonSubroutine.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonReturn
        // 
        buttonReturn.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonReturn.Image = (System.Drawing.Image)resources.GetObject("buttonReturn.Image");
        buttonReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonReturn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonReturn.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonReturn.Margin = new System.Windows.Forms.Padding(0);
        buttonReturn.Name = "buttonReturn";
        buttonReturn.Size = new System.Drawing.Size(114, 22);
        buttonReturn.Text = " ";
        buttonReturn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonReturn.ToolTipText = "Subroutine Return";
        buttonReturn.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonReturn_MouseDown);
        buttonReturn.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonReturn.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonReturn.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonTimer
        // 
        buttonTimer.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonTimer.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonTimer.Image = (System.Drawing.Image)resources.GetObject("buttonTimer.Image");
        buttonTimer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonTimer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonTimer.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonTimer.Margin = new System.Windows.Forms.Padding(0);
        buttonTimer.Name = "buttonTimer";
        buttonTimer.Size = new System.Drawing.Size(114, 22);
        buttonTimer.Text = " ";
        buttonTimer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonTimer.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonTimer.ToolTipText = "Timer";
        buttonTimer.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonTimer_MouseDown);
        buttonTimer.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonTimer.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonTimer.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonComment
        // 
        buttonComment.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonComment.Image = (System.Drawing.Image)resources.GetObject("buttonComment.Image");
        buttonComment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonComment.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonComment.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonComment.Margin = new System.Windows.Forms.Padding(0);
        buttonComment.Name = "buttonComment";
        buttonComment.Size = new System.Drawing.Size(114, 22);
        buttonComment.Text = " ";
        buttonComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonComment.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonComment.ToolTipText = "Note";
        buttonComment.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonComment_MouseDown);
        buttonComment.MouseLeave += new System.EventHandler(buttonComment_MouseLeave);
        buttonComment.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonComment_MouseUp_1);
        buttonComment.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonNetwork
        // 
        buttonNetwork.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonNetwork.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonNetwork.Image = (System.Drawing.Image)resources.GetObject("buttonNetwork.Image");
        buttonNetwork.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonNetwork.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonNetwork.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonNetwork.Margin = new System.Windows.Forms.Padding(0);
        buttonNetwork.Name = "buttonNetwork";
        buttonNetwork.Size = new System.Drawing.Size(114, 22);
        buttonNetwork.Text = " ";
        buttonNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonNetwork.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonNetwork.ToolTipText = "Network";
        buttonNetwork.Visible = false;
        buttonNetwork.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonNetwork_MouseDown);
        buttonNetwork.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonNetwork.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonNetwork.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // bnQuestionToolbox
        // 
        bnQuestionToolbox.BackColor = System.Drawing.Color.FromArgb(112, 177, 235);
        bnQuestionToolbox.BackgroundImage = (System.Drawing.Image)resources.GetObject("bnQuestionToolbox.BackgroundImage");
        bnQuestionToolbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        bnQuestionToolbox.Location = new System.Drawing.Point(103, 3);
        bnQuestionToolbox.Name = "bnQuestionToolbox";
        bnQuestionToolbox.Size = new System.Drawing.Size(18, 18);
        bnQuestionToolbox.TabIndex = 19;
        bnQuestionToolbox.Visible = false;
        bnQuestionToolbox.MouseDown += new System.Windows.Forms.MouseEventHandler(bnQuestionToolbox_MouseDown);
        bnQuestionToolbox.MouseEnter += new System.EventHandler(bnQuestionToolbox_MouseEnter);
        bnQuestionToolbox.MouseLeave += new System.EventHandler(bnQuestionToolbox_MouseLeave);
        bnQuestionToolbox.MouseUp += new System.Windows.Forms.MouseEventHandler(bnQuestionToolbox_MouseUp);
        // 
        // panel2
        // 
        panel2.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        panel2.Controls.Add(toolStrip3);
        panel2.Location = new System.Drawing.Point(10, 25);
        panel2.Margin = new System.Windows.Forms.Padding(0);
        panel2.Name = "panel2";
        panel2.Size = new System.Drawing.Size(115, 155);
        panel2.TabIndex = 38;
        // 
        // toolStrip3
        // 
        toolStrip3.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        toolStrip3.Dock = System.Windows.Forms.DockStyle.Fill;
        toolStrip3.Enabled = false;
        toolStrip3.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        toolStrip3.GripMargin = new System.Windows.Forms.Padding(0);
        toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{ buttonWire, buttonWireRouter, buttonContactNO, buttonContactNC, buttonRise, buttonFall, buttonLess, buttonGreater, buttonLessEqual, buttonGreaterEqual, buttonEqual, buttonNotEqual, buttonTimerCompare});
        toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
        toolStrip3.Location = new System.Drawing.Point(0, 0);
        toolStrip3.Name = "toolStrip3";
        toolStrip3.Padding = new System.Windows.Forms.Padding(0);
        toolStrip3.Size = new System.Drawing.Size(115, 155);
        toolStrip3.TabIndex = 1;
        toolStrip3.Resize += new System.EventHandler(toolStrip3_Resize);
        // 
        // buttonWire
        // 
        buttonWire.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonWire.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonWire.Image = (System.Drawing.Image)resources.GetObject("buttonWire.Image");
        buttonWire.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonWire.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonWire.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonWire.Margin = new System.Windows.Forms.Padding(0);
        buttonWire.Name = "buttonWire";
        buttonWire.Size = new System.Drawing.Size(113, 22);
        buttonWire.Text = " ";
        buttonWire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonWire.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonWire.ToolTipText = "Wire";
        buttonWire.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonWire_MouseDown);
        buttonWire.MouseLeave += new System.EventHandler(buttonWire_MouseLeave);
        buttonWire.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonWire.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonWireRouter
        // 
        buttonWireRouter.BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        buttonWireRouter.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        buttonWireRouter.Image = (System.Drawing.Image)resources.GetObject("buttonWireRouter.Image");
        buttonWireRouter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonWireRouter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonWireRouter.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonWireRouter.Margin = new System.Windows.Forms.Padding(0);
        buttonWireRouter.Name = "buttonWireRouter";
        buttonWireRouter.Size = new System.Drawing.Size(113, 22);
        buttonWireRouter.Text = " ";
        buttonWireRouter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        buttonWireRouter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonWireRouter.ToolTipText = "Wire Router";
        buttonWireRouter.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonWireRouter_MouseDown);
        buttonWireRouter.MouseLeave += new System.EventHandler(buttonWireRouter_MouseLeave);
        buttonWireRouter.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonWireRouter_MouseUp);
        buttonWireRouter.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);
 
        // 
        // buttonContactNO
        // 
        buttonContactNO.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 250);
        buttonContactNO.Image = (System.Drawing.Image)resources.GetObject("buttonContactNO.Image");
        buttonContactNO.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonContactNO.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonContactNO.Margin = new System.Windows.Forms.Padding(0);
        buttonContactNO.Name = "buttonContactNO";
        buttonContactNO.Size = new System.Drawing.Size(57, 22);
        buttonContactNO.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        buttonContactNO.ToolTipText = "Normally Open";
        buttonContactNO.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseDown);
        buttonContactNO.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonContactNO.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonContactNO.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonContactNC
        // 
        buttonContactNC.Image = (System.Drawing.Image)resources.GetObject("buttonContactNC.Image");
        buttonContactNC.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonContactNC.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonContactNC.Margin = new System.Windows.Forms.Padding(0);
        buttonContactNC.Name = "buttonContactNC";
        buttonContactNC.Size = new System.Drawing.Size(57, 22);
        buttonContactNC.Text = " ";
        buttonContactNC.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonContactNC.ToolTipText = "Normally Closed";
        buttonContactNC.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonContactNC_MouseDown);
        buttonContactNC.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonContactNC.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonContactNC.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonRise
        // 
        buttonRise.Image = (System.Drawing.Image)resources.GetObject("buttonRise.Image");
        buttonRise.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonRise.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonRise.Margin = new System.Windows.Forms.Padding(0);
        buttonRise.Name = "buttonRise";
        buttonRise.Size = new System.Drawing.Size(57, 22);
        buttonRise.Text = " ";
        buttonRise.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonRise.ToolTipText = "Rising Edge";
        buttonRise.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonRise_MouseDown);
        buttonRise.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonRise.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonRise.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonFall
        // 
        buttonFall.Image = (System.Drawing.Image)resources.GetObject("buttonFall.Image");
        buttonFall.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonFall.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonFall.Margin = new System.Windows.Forms.Padding(0);
        buttonFall.Name = "buttonFall";
        buttonFall.Size = new System.Drawing.Size(57, 22);
        buttonFall.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonFall.ToolTipText = "Falling Edge";
        buttonFall.Click += new System.EventHandler(buttonFall_Click);
        buttonFall.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonFall_MouseDown);
        buttonFall.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonFall.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonFall.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonLess
        // 
        buttonLess.Image = (System.Drawing.Image)resources.GetObject("buttonLess.Image");
        buttonLess.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonLess.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonLess.Margin = new System.Windows.Forms.Padding(0);
        buttonLess.Name = "buttonLess";
        buttonLess.Size = new System.Drawing.Size(57, 22);
        buttonLess.Text = " ";
        buttonLess.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonLess.ToolTipText = "Less Than";
        buttonLess.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonLess_MouseDown);
        buttonLess.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonLess.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonLess.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonGreater
        // 
        buttonGreater.Image = (System.Drawing.Image)resources.GetObject("buttonGreater.Image");
        buttonGreater.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonGreater.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonGreater.Margin = new System.Windows.Forms.Padding(0);
        buttonGreater.Name = "buttonGreater";
        buttonGreater.Size = new System.Drawing.Size(57, 22);
        buttonGreater.Text = " ";
        buttonGreater.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonGreater.ToolTipText = "Greater Than";
        buttonGreater.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonGreater_MouseDown);
        buttonGreater.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonGreater.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonGreater.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonLessEqual
        // 
        buttonLessEqual.Image = (System.Drawing.Image)resources.GetObject("buttonLessEqual.Image");
        buttonLessEqual.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonLessEqual.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonLessEqual.Margin = new System.Windows.Forms.Padding(0);
        buttonLessEqual.Name = "buttonLessEqual";
        buttonLessEqual.Size = new System.Drawing.Size(57, 22);
        buttonLessEqual.Text = " ";
        buttonLessEqual.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonLessEqual.ToolTipText = "Less Than or Equal";
        buttonLessEqual.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonLessEqual_MouseDown);
        buttonLessEqual.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonLessEqual.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonLessEqual.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonGreaterEqual
        // 
        buttonGreaterEqual.Image = (System.Drawing.Image)resources.GetObject("buttonGreaterEqual.Image");
        buttonGreaterEqual.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonGreaterEqual.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonGreaterEqual.Margin = new System.Windows.Forms.Padding(0);
        buttonGreaterEqual.Name = "buttonGreaterEqual";
        buttonGreaterEqual.Size = new System.Drawing.Size(57, 22);
        buttonGreaterEqual.Text = " ";
        buttonGreaterEqual.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonGreaterEqual.ToolTipText = "Greater Than or Equal";
        buttonGreaterEqual.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonGreaterEqual_MouseDown);
        buttonGreaterEqual.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonGreaterEqual.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonGreaterEqual.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonEqual
        // 
        buttonEqual.Image = (System.Drawing.Image)resources.GetObject("buttonEqual.Image");
        buttonEqual.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonEqual.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonEqual.Margin = new System.Windows.Forms.Padding(0);
        buttonEqual.Name = "buttonEqual";
        buttonEqual.Size = new System.Drawing.Size(57, 22);
        buttonEqual.Text = " ";
        buttonEqual.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonEqual.ToolTipText = "Equal";
        buttonEqual.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonEqual_MouseDown);
        buttonEqual.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonEqual.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonEqual.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonNotEqual
        // 
        buttonNotEqual.Image = (System.Drawing.Image)resources.GetObject("buttonNotEqual.Image");
        buttonNotEqual.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonNotEqual.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonNotEqual.Margin = new System.Windows.Forms.Padding(0);
        buttonNotEqual.Name = "buttonNotEqual";
        buttonNotEqual.Size = new System.Drawing.Size(57, 22);
        buttonNotEqual.Text = " ";
        buttonNotEqual.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonNotEqual.ToolTipText = "Not Equal";
        buttonNotEqual.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonNotEqual_MouseDown);
        buttonNotEqual.MouseLeave += new System.EventHandler(buttonContactNO_MouseLeave);
        buttonNotEqual.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonContactNO_MouseUp);
        buttonNotEqual.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // buttonTimerCompare
        // 
        buttonTimerCompare.Image = (System.Drawing.Image)resources.GetObject("buttonTimerCompare.Image");
        buttonTimerCompare.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        buttonTimerCompare.ImageTransparentColor = System.Drawing.Color.Magenta;
        buttonTimerCompare.Margin = new System.Windows.Forms.Padding(0);
        buttonTimerCompare.Name = "buttonTimerCompare";
        buttonTimerCompare.Size = new System.Drawing.Size(57, 22);
        buttonTimerCompare.Text = " ";
        buttonTimerCompare.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        buttonTimerCompare.ToolTipText = "Timer Compare";
        buttonTimerCompare.MouseDown += new System.Windows.Forms.MouseEventHandler(buttonTimerCompare_MouseDown);
        buttonTimerCompare.MouseLeave += new System.EventHandler(buttonTimerCompare_MouseLeave);
        buttonTimerCompare.MouseUp += new System.Windows.Forms.MouseEventHandler(buttonTimerCompare_MouseUp);
        buttonTimerCompare.VisibleChanged += new System.EventHandler(buttonWire_VisibleChanged);

        // 
        // dataColumn1
        // 
        dataColumn1.Caption = "Symbol";
        dataColumn1.ColumnName = "Symbol";
        dataColumn1.DataType = typeof(object);
        // 
        // dataColumn19
        // 
        dataColumn19.ColumnName = "image";
        dataColumn19.DataType = typeof(object);
        // 
        // dataColumn31
        // 
        dataColumn31.Caption = "Symbol";
        dataColumn31.ColumnName = "Symbol";
        dataColumn31.DataType = typeof(object);
        // 
        // dataColumn32
        // 
        dataColumn32.ColumnName = "ModuleImage";
        dataColumn32.DataType = typeof(object);
        // 
        // dataGridViewImageColumn334
        // 
        dataGridViewImageColumn334.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
        dataGridViewImageColumn334.DataPropertyName = "image";
        dataGridViewImageColumn334.HeaderText = "";
        dataGridViewImageColumn334.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
        dataGridViewImageColumn334.Name = "dataGridViewImageColumn334";
        dataGridViewImageColumn334.ReadOnly = true;
        dataGridViewImageColumn334.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        dataGridViewImageColumn334.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        // 
        // dataGridViewImageColumn335
        // 
        dataGridViewImageColumn335.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
        dataGridViewImageColumn335.DataPropertyName = "Symbol";
        dataGridViewImageColumn335.HeaderText = "";
        dataGridViewImageColumn335.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
        dataGridViewImageColumn335.Name = "dataGridViewImageColumn335";
        dataGridViewImageColumn335.ReadOnly = true;
        // 
        // dataGridViewImageColumn336
        // 
        dataGridViewImageColumn336.DataPropertyName = "ModuleImage";
        dataGridViewImageColumn336.HeaderText = "";
        dataGridViewImageColumn336.Name = "dataGridViewImageColumn336";
        dataGridViewImageColumn336.ReadOnly = true;
        dataGridViewImageColumn336.Width = 22;
        // 
        // Form1
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.FromArgb(235, 233, 237);
        ClientSize = new System.Drawing.Size(988, 871);
        Controls.Add(panelWarning1);
        Controls.Add(panelBar1);
        Controls.Add(cbSingleStep);
        Controls.Add(panelToolbar1);
        Controls.Add(statusStrip1);
        Controls.Add(toolStrip2);
        Controls.Add(cbShowErrors);
        Controls.Add(menuStrip1);
        Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        ForeColor = System.Drawing.SystemColors.ControlText;
        Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        IsMdiContainer = true;
        MainMenuStrip = menuStrip1;
        Name = "Form1";
        Text = " Renrorio vBuilder";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form1_FormClosing);
        Load += new System.EventHandler(Form1_Load);
        SizeChanged += new System.EventHandler(Form1_SizeChanged);
        Click += new System.EventHandler(Form1_Click);
        Paint += new System.Windows.Forms.PaintEventHandler(Form1_Paint);
        KeyPress += new System.Windows.Forms.KeyPressEventHandler(Form1_KeyPress);
        statusStrip1.ResumeLayout(false);
        statusStrip1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dataSetErrorsWarnings).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtErrorsWarnings).EndInit();
        menuStrip1.ResumeLayout(false);
        menuStrip1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dataSetWatch).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataTable1).EndInit();
        ((System.ComponentModel.ISupportInitialize)dataSetCallStack).EndInit();
        ((System.ComponentModel.ISupportInitialize)tableCallStack).EndInit();
        menuSubroutine.ResumeLayout(false);
        toolStrip2.ResumeLayout(false);
        toolStrip2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dsRuntimeErrorsWarnings).EndInit();
        ((System.ComponentModel.ISupportInitialize)dtRuntimeErrorsWarnings).EndInit();
        panelWarning1.ResumeLayout(false);
        tabControl1.ResumeLayout(false);
        tabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridErrorsWarnings).EndInit();
        toolStrip1.ResumeLayout(false);
        toolStrip1.PerformLayout();
        tabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridWatch).EndInit();
        tabPage3.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridCallStack).EndInit();
        tabPage4.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridRuntimeErrorsWarnings).EndInit();
        toolStrip4.ResumeLayout(false);
        toolStrip4.PerformLayout();
        panelBar1.ResumeLayout(false);
        panelBar1.PerformLayout();
        panel1.ResumeLayout(false);
        panelToolbar1.ResumeLayout(false);
        panel3.ResumeLayout(false);
        panel3.PerformLayout();
        toolStrip5.ResumeLayout(false);
        toolStrip5.PerformLayout();
        panel2.ResumeLayout(false);
        panel2.PerformLayout();
        toolStrip3.ResumeLayout(false);
        toolStrip3.PerformLayout();
       
        ResumeLayout(false);
        PerformLayout();
    }
}

}
