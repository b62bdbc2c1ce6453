using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class configureInputsTool : System.Windows.Forms.UserControl
    {
        // event that sends notice that a control element has changed
        public event changeMade myChangeMade;

        // globals to efficiently store infromation from edits
        private System.ComponentModel.IContainer components;
        public passParamTool passParamTool1;
        public tagPicker tpNameInSub;
        dictionaryConnections localDictConns;

        // bEmbeddedSub is an indiciation that this is a sub in a jDraw screen or something, 
        // as compared to a function block which would have a static io list and be called as a runtime module
        bool bEmbeddedSub;

        // bThrowChangeMadeEvent tells the objects to either send a change made event with changes
        // or simply update the screen without the event - which will update everyone and cause a loop to occur
        private bool bThrowChangeMadeEvent;
        private bool bWasArrayLastTime = false;
        private bool bWasInexedArrayElementLastTime = false;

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
            this.passParamTool1 = new passParamTool();
            this.tpNameInSub = new tagPicker();
            this.SuspendLayout();
            // 
            // passParamTool1
            // 
            this.passParamTool1.Location = new System.Drawing.Point(0, -1);
            this.passParamTool1.Margin = new System.Windows.Forms.Padding(0);
            this.passParamTool1.Name = "passParamTool1";
            this.passParamTool1.Size = new System.Drawing.Size(74, 27);
            this.passParamTool1.TabIndex = 7;
            // 
            // tpNameInSub
            // 
            this.tpNameInSub.BackColor = System.Drawing.Color.White;
            this.tpNameInSub.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpNameInSub.Location = new System.Drawing.Point(78, 0);
            this.tpNameInSub.Margin = new System.Windows.Forms.Padding(0);
            this.tpNameInSub.Name = "tpNameInSub";
            this.tpNameInSub.Size = new System.Drawing.Size(205, 27);
            this.tpNameInSub.TabIndex = 5;
            // 
            // configureInputsTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.passParamTool1);
            this.Controls.Add(this.tpNameInSub);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "configureInputsTool";
            this.Size = new System.Drawing.Size(283, 27);
            this.ResumeLayout(false);

        }
        public configureInputsTool(bool bIsEmbeddedSub, dictionaryConnections inputDictConns)
        {
            // save the dictionary of the connections from the jdraw so that they can check 
            // for embedded subs in the ways the next function does - and also give up their
            // buttons to the menus that we load to create the found path
            localDictConns = inputDictConns;

            // isembedded sub true means there is no job manager setup - it's an embedded sub and will
            // not have a known io list - all inputs are added as passed by reference or value - 
            // by value means it's a copy, by reference means it can write back
            bEmbeddedSub = bIsEmbeddedSub;

            // intialize the components - this creates everything so all the controls all get created
            InitializeComponent();


            // whenever the tag picker in the form has the tag picker write back a changed value
            // that will update the entire dialogue
            this.tpNameInSub.eventUpdateTag += new delegateUpdateTag(tpNameInSub_eventUpdateTag);
            this.tpNameInSub.eventTPCommit += new delegatetpCommit(tpNameInSub_eventTPCommit);
            this.tpNameInSub.cb.TextChanged += new EventHandler(cb_TextChanged);

            // can show an image on the parent picture box instead of just having the picturebox's
            // same as the parent - so I can kind've superimpose controls over a non-rectangular background
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            tpNameInSub.BackColor = Color.Transparent;

            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);

            if (bIsEmbeddedSub)
            {
                this.passParamTool1.setEmbeddedSub(); // by default - it's by value
            }
        }

        void cb_TextChanged(object sender, EventArgs e)
        {
            tpNameInSub_eventTPCommit();
        }

        void tpNameInSub_eventTPCommit()
        {
            if (this.bThrowChangeMadeEvent)
            {
                this.myChangeMade(this);
            }

            restrictArrayInputToByRef();
            restrictArrayElementInputToByVal();
            restrictEmbeddedSubBasedOnIOType();

        }

        public void throwChangeMadeEvent(bool bThrowEvent)
        {
            bThrowChangeMadeEvent = bThrowEvent;
        }

        public void restrictEmbeddedSubBasedOnIOType()
        {
            if (bEmbeddedSub)
            {
                if (localDictConns.dict.ContainsKey(tpNameInSub.myTPData.sAddress))
                {
                    connection searchConn = localDictConns.dict[tpNameInSub.myTPData.sAddress];

                    if (searchConn.dataSource == dataSources.input)
                    {
                        // the source of this address is an embedded input - this means that it gets passed from above
                        this.passParamTool1.bReferenceOrFromEmbedded = true;
                        this.passParamTool1.Enabled = false;
                        passParamTool1.setImage();
                    }
                    else
                    {
                        this.passParamTool1.Enabled = true;
                        this.passParamTool1.setImage();

                    }
                }
                else
                {
                    this.passParamTool1.Enabled = true;
                    this.passParamTool1.setImage();

                }
            }
        }

        private void restrictArrayElementInputToByVal()
        {
            if (bEmbeddedSub == false)
            {
                if (tpNameInSub.myTPData.errorAddress == ValidTypes.myErrors.noError)
                {
                    if (tpNameInSub.myTPData.bWholeArray == false)
                    {
                        if (String.Compare(tpNameInSub.myTPData.sIndex, "") != 0)
                        {
                            // an array element is being passed - make this by value since individual elements may not
                            // be passed by reference
                            if (this.bWasInexedArrayElementLastTime == false)
                            {
                                this.passParamTool1.bReferenceOrFromEmbedded = false;
                                this.passParamTool1.Enabled = false;
                                this.passParamTool1.setImage();
                            }
                            this.bWasInexedArrayElementLastTime = true;
                            return;
                        }
                    }
                }
                if (this.bWasInexedArrayElementLastTime == true)
                {
                    this.passParamTool1.Enabled = true;
                    this.passParamTool1.setImage();
                }
                this.bWasInexedArrayElementLastTime = false;
            }
        }




        /// <summary>
        /// if a whole array is passed as an input, it can only be passed by reference
        /// </summary>
        private void restrictArrayInputToByRef()
        {
            if (tpNameInSub.myTPData.errorAddress == ValidTypes.myErrors.noError)
            {
                if (tpNameInSub.myTPData.bWholeArray == true)
                {
                    // an array is being passed - make this by reference since individual elements may not
                    // be passed by reference
                    if (this.bWasArrayLastTime == false)
                    {
                        this.passParamTool1.bReferenceOrFromEmbedded = true;
                        this.passParamTool1.Enabled = false;
                        this.passParamTool1.setImage();
                    }
                    this.bWasArrayLastTime = true;
                    return; // do not reset was array last time to false in this case
                }
            }

            if (this.bWasArrayLastTime == true)
            {
                this.passParamTool1.Enabled = true;
                this.passParamTool1.setImage();
            }
            this.bWasArrayLastTime = false;

            return;
        }

        // cb index has changed - so get all new text
        void tpNameInSub_eventUpdateTag(tagPicker inputTP, string sValue)
        {
            // since something's changed - there is no need for any further validation here,
            // update the picos by sending a changed flag to jprog
            this.tpNameInSub_eventTPCommit();
        }


    }

}
