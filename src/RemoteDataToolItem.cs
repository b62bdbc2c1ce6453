/*
 * A single row control for editing one remote connection. It has a remote-address text box, a
 * picker for the local element, a picker for the link-valid element and a Delete button. Each edit
 * is written into myConnection and then announced through remoteDataTextChanged. Local and
 * link-valid edits are also compared before and after, and a changed address raises an update
 * event unless the scroll or remote-IP flag is set. Around each notification, the error-message
 * flags are switched off and then restored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    public class RemoteDataToolItem : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds remoteElement, localElement and remoteFailBit. The text handlers rewrite these,
        /// and setTextFromConnectionValues reads them back into the controls.
        /// </summary>
        public remoteAddressConnection myConnection = new remoteAddressConnection();
        /// <summary>
        /// Filled by tbRefreshValid from the text box. Its errorAddress picks the colour, and
        /// tbRemote_TextChanged converts it into myConnection.remoteElement.
        /// </summary>
        private tagPickerData tpdRemote = new tagPickerData();
        /// <summary>
        /// While false, tbRefreshValid changes the colours but leaves errorProvider1's message as
        /// it was. The local and link-valid handlers clear it for the duration of their
        /// notification.
        /// </summary>
        public bool bRemoteAllowErrorMessageUpdate = true;
        /// <summary>
        /// When this flag or the next one is true, the local and link-valid handlers still store
        /// the new element but skip the before/after comparison and raise no update event.
        /// </summary>
        public bool bScrollCaused_LocalTextChanged = false;
        public bool bChangingRemoteIPCaused_LocalTextChanged = false;

        public event delegateRemoteDataTextChanged remoteDataTextChanged;
        public event delegateUpdateConnection_bRemote_Status updateConnection_bRemote_Status;
        public event delegateUpdateConnection_bLinkValid updateConnection_bLinkValid;
        public Button bnDelete;
        public TextBox tbRemote;
        public tagPicker tpLocal;
        public tagPicker tpLinkValid;
        private Panel panel1;
        private Panel panelColor;
        public ErrorProvider errorProvider1;

        public RemoteDataToolItem()
        {
            // This must come first, because it creates the pickers and text box that the following
            // lines configure and subscribe to.
            InitializeComponent();

            tpLinkValid.setStyleComboBoxOnly();
            tpLocal.setStyleComboBoxOnly();

            tpLinkValid.eventUpdateTag += new delegateUpdateTag(tpLinkValid_eventUpdateTag);
            tpLocal.eventUpdateTag += new delegateUpdateTag(tpLocal_eventUpdateTag);

            tpLinkValid.cb.TextChanged += new EventHandler(cbLinkValid_TextChanged);
            tpLocal.cb.TextChanged += new EventHandler(cbLocal_TextChanged);

            tbRemote.PreviewKeyDown += new PreviewKeyDownEventHandler(tbRemote_PreviewKeyDown);
            tbRemote.TextChanged += new EventHandler(tbRemote_TextChanged);
            tpLocal.bTheRemoteTagPicker = true;
        }

        /// <summary>
        /// The order matters. Validation refreshes tpdRemote from the current text, then tpdRemote
        /// is converted into remoteElement, and only then are listeners notified, so they see the
        /// new remote element.
        /// </summary>
        void tbRemote_TextChanged(object sender, EventArgs e)
        {
            this.tpLocal.bAllowErrorMessageUpdate = false;
            this.tpLinkValid.bAllowErrorMessageUpdate = false;
            tbRefreshValid();
            myConnection.remoteElement = Element.transferTagPickerDataToElement(tpdRemote);
            remoteDataTextChanged();
            this.tpLocal.bAllowErrorMessageUpdate = true;
            this.tpLinkValid.bAllowErrorMessageUpdate = true;
        }

        /// <summary>
        /// This fires on every key before it is processed. It raises the notification without
        /// revalidating or copying the text into remoteElement, so listeners still see the previous
        /// remote element.
        /// </summary>
        void tbRemote_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.tpLocal.bAllowErrorMessageUpdate = false;
            this.tpLinkValid.bAllowErrorMessageUpdate = false;
            // set the local data using the remote 
            // trigger a transfer from the remote to the local
            remoteDataTextChanged();
            this.tpLocal.bAllowErrorMessageUpdate = true;
            this.tpLinkValid.bAllowErrorMessageUpdate = true;
        }
        /// <summary>
        /// Each Text assignment raises the matching TextChanged handler above, so loading values
        /// also re-stores elements and fires notifications. Update events are suppressed only if
        /// the scroll or remote-IP flag is set at the time.
        /// </summary>
        public void setTextFromConnectionValues(dictionaryConnections inputDictConns)
        {

            tbRemote.Text = Element.getText(myConnection.remoteElement, true, inputDictConns);
            tpLocal.cb.Text = Element.getText(myConnection.localElement, true, inputDictConns);

            tpLinkValid.cb.Text = Element.getText(myConnection.remoteFailBit, true, inputDictConns);

        }
        public void tbRefreshValid()
        {
            ValidTypes vTemp = new ValidTypes();
            vTemp.allowNewTags = true;
            dictionaryConnections tempDict = new dictionaryConnections();
            // The validation is given a freshly created, empty dictionary rather than a shared
            // one.
            ValidTypes.getAddressChangeValid(ref tpdRemote, tbRemote.Text.ToString(), tempDict, true, false); // optional - not orignal location
            // This branch is taken when errorAddress is newTag. The text box and the panel behind
            // it both turn the valid colour, and any error text is cleared.
            if (tpdRemote.errorAddress == ValidTypes.myErrors.newTag &&
                (tpdRemote.errorAddress == ValidTypes.myErrors.noError || tpdRemote.errorAddress == ValidTypes.myErrors.newTag))
            {
                tbRemote.BackColor = ValidTypes.getColor(ValidTypes.myColors.valid);
                this.panelColor.BackColor = ValidTypes.getColor(ValidTypes.myColors.valid);

                if (this.bRemoteAllowErrorMessageUpdate == true)
                {
                    this.errorProvider1.SetError(tbRemote, "");
                }

            }
            else
            {
                // this gets done without a special invoke because it's all happeneing on the main thread - can't tell that from visual though
                if (tpLocal.bOptional == true && tpdRemote.errorAddress == ValidTypes.myErrors.blank &&
                    tpdRemote.errorAddress == ValidTypes.myErrors.blank)
                {
                    tbRemote.BackColor = ValidTypes.getColor(ValidTypes.myColors.optional);
                    this.panelColor.BackColor = ValidTypes.getColor(ValidTypes.myColors.optional);
                    // set error message if necessary
                    if (this.bRemoteAllowErrorMessageUpdate == true)
                    {
                        this.errorProvider1.SetError(tbRemote, "");
                    }
                }
                else
                {
                    // Every other result is shown in the invalid colour, and setErrorMessages
                    // builds the error text from tpdRemote.
                    tbRemote.BackColor = ValidTypes.getColor(ValidTypes.myColors.invalid);
                    this.panelColor.BackColor = ValidTypes.getColor(ValidTypes.myColors.invalid);
                    // set error message if necessary
                    if (this.bRemoteAllowErrorMessageUpdate == true)
                    {
                        tagPicker.setErrorMessages(this.errorProvider1, tbRemote, true, tpdRemote, false, true, true);
                    }
                }

            }
        }

        private void cbLinkValid_TextChanged(object sender, EventArgs e)
        {
            // A data-only snapshot is taken before remoteFailBit is replaced, so the later
            // comparison is against the old value.
            Element preLinkValid = Element.transferDataOnly(myConnection.remoteFailBit);

            this.bRemoteAllowErrorMessageUpdate = false;
            this.tpLinkValid.bAllowErrorMessageUpdate = false;
            myConnection.remoteFailBit = Element.transferTagPickerDataToElement(tpLinkValid.myTPData);
            remoteDataTextChanged();
            // This runs while the picker's own message flag is still false, before both flags are
            // restored.
            this.tpLinkValid.adjustErrorStatus();
            this.bRemoteAllowErrorMessageUpdate = true;
            this.tpLinkValid.bAllowErrorMessageUpdate = true;

            Element postLinkValid = Element.transferDataOnly(myConnection.remoteFailBit);

            // if not scrolling the whole screen and we are not just passing through the old addresses - see if anything
            // has changed
            if (this.bScrollCaused_LocalTextChanged == false && this.bChangingRemoteIPCaused_LocalTextChanged == false)
            {
                // this means it's an active change made occurrence - not just a placement of the determined addresses onto the screen
                // so check to see if the tag changed - if it changed, set the new value
                if (String.Compare(preLinkValid.sAddress, postLinkValid.sAddress) != 0 ||
                    String.Compare(preLinkValid.sIndex, postLinkValid.sIndex) != 0)
                {
                    this.updateConnection_bLinkValid(preLinkValid, postLinkValid);
                }
            }
        }

        /// <summary>
        /// This mirrors cbLinkValid_TextChanged for the local element. It snapshots before, stores
        /// the picker's data, notifies, adjusts the picker's status, then compares.
        /// </summary>
        private void cbLocal_TextChanged(object sender, EventArgs e)
        {
            Element preChange = Element.transferDataOnly(myConnection.localElement);

            this.bRemoteAllowErrorMessageUpdate = false;
            this.tpLocal.bAllowErrorMessageUpdate = false;
            myConnection.localElement = Element.transferTagPickerDataToElement(tpLocal.myTPData);
            remoteDataTextChanged(); // find out if the remote element connects up with the local element
            this.tpLocal.adjustErrorStatus();
            this.bRemoteAllowErrorMessageUpdate = true;
            this.tpLocal.bAllowErrorMessageUpdate = true;

            Element postChange = Element.transferDataOnly(myConnection.localElement);

            // if we're scrolling the view don't update the tag
            // if a connection has been deleted (but not changed to a different connection), don't send out any
            // status updates as regards to the remote element - we might be passing through - don't want to update the
            // information across the system and cause loads of undo calls
            // also, only do the update if the address changes - not any other peice info (kind of shouldn't change, but if it does, 
            // it's a file load and that's all we're aiming to do)
            if (this.bScrollCaused_LocalTextChanged == false && 
                this.bChangingRemoteIPCaused_LocalTextChanged == false )
            {
                // Only sAddress is compared. Changing "B" index "1" to "B" index "2" raises no
                // updateConnection_bRemote_Status, while "B" to "C" does.
                if (String.Compare(preChange.sAddress, postChange.sAddress) != 0)
                {
                    this.updateConnection_bRemote_Status(preChange, postChange);
                }
            }
        }

        private void tpRemote_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }
        private void tpLocal_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }
        private void tpLinkValid_eventUpdateTag(tagPicker inputTP, string sValue)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components owns errorProvider1, so disposing it releases that provider along with
            // the base control's resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// tbRemote sits inside panelColor, which sits inside panel1. The two-pixel margin of
        /// panelColor shows as a coloured frame that tbRefreshValid recolours. Across the 492-pixel
        /// row, the remote box spans 0–143, the local picker 143–286, the link-valid picker
        /// 286–429, and Delete starts at 429.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bnDelete = new System.Windows.Forms.Button();
            this.tpLinkValid = new Renrorio.tagPicker();
            this.tpLocal = new Renrorio.tagPicker();
            this.tbRemote = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelColor = new System.Windows.Forms.Panel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1.SuspendLayout();
            this.panelColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // bnDelete
            // 
            this.bnDelete.Location = new System.Drawing.Point(429, -1);
            this.bnDelete.Margin = new System.Windows.Forms.Padding(0);
            this.bnDelete.Name = "bnDelete";
            this.bnDelete.Size = new System.Drawing.Size(63, 27);
            this.bnDelete.TabIndex = 8;
            this.bnDelete.Text = "Delete";
            this.bnDelete.UseVisualStyleBackColor = true;
            // 
            // tpLinkValid
            // 
            this.tpLinkValid.BackColor = System.Drawing.Color.Gray;
            this.tpLinkValid.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpLinkValid.Location = new System.Drawing.Point(286, -1);
            this.tpLinkValid.Margin = new System.Windows.Forms.Padding(0);
            this.tpLinkValid.Name = "tpLinkValid";
            this.tpLinkValid.Size = new System.Drawing.Size(143, 27);
            this.tpLinkValid.TabIndex = 11;
            // 
            // tpLocal
            // 
            this.tpLocal.BackColor = System.Drawing.Color.Gray;
            this.tpLocal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpLocal.Location = new System.Drawing.Point(143, 0);
            this.tpLocal.Margin = new System.Windows.Forms.Padding(0);
            this.tpLocal.Name = "tpLocal";
            this.tpLocal.Size = new System.Drawing.Size(143, 27);
            this.tpLocal.TabIndex = 10;
            // 
            // tbRemote
            // 
            this.tbRemote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.tbRemote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbRemote.Location = new System.Drawing.Point(2, 0);
            this.tbRemote.Margin = new System.Windows.Forms.Padding(0);
            this.tbRemote.Name = "tbRemote";
            this.tbRemote.Size = new System.Drawing.Size(137, 19);
            this.tbRemote.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panelColor);
            this.panel1.ForeColor = System.Drawing.SystemColors.Control;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(143, 27);
            this.panel1.TabIndex = 13;
            // 
            // panelColor
            // 
            this.panelColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(190)))));
            this.panelColor.Controls.Add(this.tbRemote);
            this.panelColor.ForeColor = System.Drawing.SystemColors.Control;
            this.panelColor.Location = new System.Drawing.Point(2, 2);
            this.panelColor.Margin = new System.Windows.Forms.Padding(0);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(137, 21);
            this.panelColor.TabIndex = 14;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // RemoteDataToolItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tpLinkValid);
            this.Controls.Add(this.tpLocal);
            this.Controls.Add(this.bnDelete);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RemoteDataToolItem";
            this.Size = new System.Drawing.Size(492, 27);
            this.panel1.ResumeLayout(false);
            this.panelColor.ResumeLayout(false);
            this.panelColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
