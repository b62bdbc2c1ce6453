/*
 * Shows one row of three controls side by side: the caller's tag picker, a pass-type indicator and
 * a disabled picker holding the subroutine's own name for the tag. When the subroutine-side text
 * changes, the row looks that tag up in the picker's dictionary and copies its pass flag onto the
 * indicator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    // one row of SubOutGrid: the tag passed from here (tpNameHere), how the subroutine takes it
    // (passParamTool1, by value or by reference, or from the embedded device) and the subroutine's
    // own name for it (tpNameInSub, shown only)
    public class SubOutTool : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public tagPicker tpNameHere;
        public passParamTool passParamTool1;
        public tagPicker tpNameInSub;

        private bool bEmbeddedSub;

        public SubOutTool(bool bIsEmbeddedSub)
        {
            // Kept for the text-change handler, which uses it to choose between the embedded flag
            // and the by-reference flag.
            bEmbeddedSub = bIsEmbeddedSub;

            InitializeComponent();

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            tpNameHere.BackColor = Color.Transparent;
            tpNameInSub.BackColor = Color.Transparent;
            // Display only, so the user can't change the subroutine's name from this row.
            tpNameInSub.Enabled = false;

            if (bIsEmbeddedSub)
            {
                // For an embedded subroutine the indicator is switched over before any flag is
                // copied onto it.
                this.passParamTool1.setEmbeddedSub();
            }

            this.tpNameInSub.cb.TextChanged += new EventHandler(tpNameInSub_TextChanged);
            // a tag picker tells of each committed tag; the dialog reads them all at OK
            this.tpNameHere.eventUpdateTag += delegate { };
        }

        // the pass type is the one the subroutine gives its tag
        void tpNameInSub_TextChanged(object sender, EventArgs e)
        {
            // Only an address present in the picker's dictionary updates the indicator; any other
            // text leaves its last state.
            if (tpNameInSub.dictParent.dict.ContainsKey(tpNameInSub.myTPData.sAddress))
            {
                connection connInSub = tpNameInSub.dictParent.dict[tpNameInSub.myTPData.sAddress];
                // Both cases write one shared field, so the indicator always shows whichever of
                // the two flags the row type selects.
                if (bEmbeddedSub)
                    passParamTool1.bReferenceOrFromEmbedded = connInSub.bFromEmbedded;
                else
                    passParamTool1.bReferenceOrFromEmbedded = connInSub.bPassedByRef;
                passParamTool1.setImage();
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
            this.tpNameHere = new tagPicker();
            this.passParamTool1 = new passParamTool();
            this.tpNameInSub = new tagPicker();
            this.SuspendLayout();
            // 
            // tpNameHere
            // 
            this.tpNameHere.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpNameHere.Location = new Point(0, 0);
            this.tpNameHere.Margin = new Padding(0);
            this.tpNameHere.Name = "tpNameHere";
            this.tpNameHere.Size = new Size(180, 22);
            this.tpNameHere.TabIndex = 0;
            // 
            // passParamTool1
            // 
            this.passParamTool1.Location = new Point(188, 0);
            this.passParamTool1.Margin = new Padding(0);
            this.passParamTool1.Name = "passParamTool1";
            this.passParamTool1.Size = new Size(56, 22);
            this.passParamTool1.TabIndex = 1;
            // 
            // tpNameInSub
            // 
            this.tpNameInSub.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tpNameInSub.Location = new Point(263, 0);
            this.tpNameInSub.Margin = new Padding(0);
            this.tpNameInSub.Name = "tpNameInSub";
            this.tpNameInSub.Size = new Size(205, 22);
            this.tpNameInSub.TabIndex = 2;
            // 
            // SubOutTool
            // 
            this.BackColor = Color.FromArgb(190, 190, 190);
            this.Controls.Add(this.tpNameHere);
            this.Controls.Add(this.passParamTool1);
            this.Controls.Add(this.tpNameInSub);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(0);
            this.Name = "SubOutTool";
            this.Size = new Size(468, 23);
            this.ResumeLayout(false);
        }
    }
}
