namespace Renrorio
{
    public class passParamTool : System.Windows.Forms.UserControl
    {
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolTip toolTip1;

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
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // passParamTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "passParamTool";
            this.Size = new System.Drawing.Size(56, 22);
            this.MouseLeave += new System.EventHandler(this.passParamTool_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.passParamTool_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.passParamTool_MouseDown);
            this.ResumeLayout(false);

        }
        #endregion

        //Constructor
        public passParamTool()
        {
            InitializeComponent();
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            setImage();       
        }

        public bool bReferenceOrFromEmbedded = false;
        public void setEmbeddedSub()
        {
            bEmbeddedSub = true;
            setImage();
        }
        private bool bHoverReference = false;
        private bool bHoverValue = false;
        private int iX = 0;
        private int iY = 0;
        private System.Drawing.Image oldTestImage;
        private System.Drawing.Image testImage;
        public bool bEmbeddedSub = false;
        protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (null != testImage)
            {
                e.Graphics.DrawImage(testImage, 0, 0, this.Width, this.Height);
            }
        }
       
        

        public void setImage()
        {
            if (true == bReferenceOrFromEmbedded)
            {
                if (true == this.Enabled)
                {
                    if (true == bHoverValue)
                    {
                        if(true == bEmbeddedSub) testImage = Properties.Resources.eSubOutHover;
                        else                     testImage = Properties.Resources.subroutinePass_Ref_ValueHover;
                    }
                    else
                    {
                        if(true == bEmbeddedSub) testImage = Properties.Resources.eSubOut;
                        else                 testImage = Properties.Resources.subroutinePass_Ref;
                    }
                }
                else
                {
                    if(true == bEmbeddedSub) testImage = Properties.Resources.eSubOutSingle;
                    else                testImage = Properties.Resources.subroutinePass_RefFixed;
                }
            }
            else
            {
                if (true == this.Enabled)
                {
                    if (true == bHoverReference)
                    {
                        if(true == bEmbeddedSub) testImage = Properties.Resources.eSubInHover;
                        else          testImage = Properties.Resources.subroutinePass_Value_RefHover;
                    }
                    else
                    {
                        if(true == bEmbeddedSub) testImage = Properties.Resources.eSubIn;
                        else                   testImage = Properties.Resources.subroutinePass_Value;
                    }
                }
                else
                {
                    if (true == bEmbeddedSub) testImage = Properties.Resources.eSubInSingle;
                    else                      testImage = Properties.Resources.subroutinePass_ValueFixed;
                }
            }
            if (oldTestImage != testImage)
            {
                this.Refresh();
            }
            oldTestImage = testImage;
        }

        private void passParamTool_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (true == bHoverReference)
                bReferenceOrFromEmbedded = true;
            else bReferenceOrFromEmbedded = false;
            setImage();
        }

        private void passParamTool_MouseLeave(object sender, System.EventArgs e)
        {
            bHoverReference = false;
            bHoverValue = false;
            setImage();
        }

        private void passParamTool_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            double x1 = 0.2972972972972973 * this.Width;
            double x2 = 0.7027027027027027 * this.Width;
            double theta45 = System.Math.Atan(0.9);
            double themdegree = theta45 * 180.0 / System.Math.PI;

            if (e.X <= (int)x1)
            {
                bHoverValue = true;
                bHoverReference = false;
            }
            else if (e.X >= x2)
            {
                bHoverValue = false;
                bHoverReference = true;
               
            }
            else
            {
                double theta = System.Math.Atan((this.Size.Height - e.Y) / (e.X - x1));
                double thetaDegree = theta * 180.0 / System.Math.PI;
                if (thetaDegree > themdegree)
                {
                    bHoverValue = true;
                    bHoverReference = false;
                }
                else
                {
                    bHoverValue = false;
                    bHoverReference = true;
                }
            }
            setImage();
        }

        
    }  
}
