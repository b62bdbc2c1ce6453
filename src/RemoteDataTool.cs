/*
 * Shows a list of remote address connections through five fixed rows, with a scroll bar offsetting
 * which entries the rows display once there are more than five. The list always ends in one blank
 * connection, which the bottom row offers as an optional entry whose Delete button has no text.
 * When a row's text changes, increaseArraySizeIfNeeded appends a new blank entry;
 * adjustNumOfEntries and arraySizeChanged then re-bind rows to list entries, and
 * adjustOptionalLine marks which row is the optional one. Row edits, link-valid changes and
 * deletions are forwarded to the owner through the three public events.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

namespace Renrorio
{
    public partial class RemoteDataTool : UserControl
    {
        public event delegateUpdate_bRemote update_bRemote;
        public event delegateUpdate_LinkValid update_LinkValid;
        public event delegateRemoteToolDeleted remoteToolDeleted;
        /// <summary>
        /// Holds tool1 to tool5 in display order, so index i here is row i+1 and the offset into
        /// alRemoteAddressConnections is i plus the scroll value.
        /// </summary>
        public System.Collections.ArrayList alTools = new System.Collections.ArrayList();
        /// <summary>
        /// Connections shown by the rows; the last entry is kept as the blank optional line that
        /// the user fills in to add a connection.
        /// </summary>
        public System.Collections.ArrayList alRemoteAddressConnections = new System.Collections.ArrayList();
        public ValidTypes vtLocal = new ValidTypes();
        public ValidTypes vtFailBit = new ValidTypes();
        /// <summary>
        /// Used to resolve element text when checking for blank lines and filling rows; it is
        /// replaced by the dictionary passed to updateTPLists.
        /// </summary>
        private dictionaryConnections localDictConns = new dictionaryConnections();

        bool bHaltIncreaseSizeForDelete = false;

        /// <summary>
        /// Sets the tag types each row's pickers accept: the local picker takes bit, UI8, UI16,
        /// I16, I32 and float tags with optional arrays, while the fail bit picker takes single
        /// bits only; both accept only writeable, existing tags.
        /// </summary>
        public void defineValidTypes()
        {
            vtLocal.allowBit = true;
            vtLocal.allowUI8 = true;
            vtLocal.allowFloat = true;
            vtLocal.allowI16 = true;
            vtLocal.allowI32 = true;
            vtLocal.allowNewTags = false;
            vtLocal.allowUI16 = true;
            vtLocal.arraySetting = ValidTypes.arrayOptions.optional;
            vtLocal.allowedDataCategories = ValidTypes.dataCategories.writeable;

            vtFailBit.allowBit = true;
            vtFailBit.allowNewTags = false;
            vtFailBit.arraySetting = ValidTypes.arrayOptions.notAllowed;
            vtFailBit.allowedDataCategories = ValidTypes.dataCategories.writeable;

        }

        public RemoteDataTool()
        {
            InitializeComponent();

            // The order added here must match the row numbers passed by the bnDelete handlers
            // below, since deleteClicked indexes this list with the row number minus one.
            alTools.Add(tool1);
            alTools.Add(tool2);
            alTools.Add(tool3);
            alTools.Add(tool4);
            alTools.Add(tool5);

            tool1.bnDelete.Click += new System.EventHandler(bnDelete_Click1);
            tool2.bnDelete.Click += new System.EventHandler(bnDelete_Click2);
            tool3.bnDelete.Click += new System.EventHandler(bnDelete_Click3);
            tool4.bnDelete.Click += new System.EventHandler(bnDelete_Click4);
            tool5.bnDelete.Click += new System.EventHandler(bnDelete_Click5);


            // Every row reports text edits to increaseArraySizeIfNeeded, so typing into the blank
            // last line grows the list by a fresh blank entry.
            for(int i = 0; i < alTools.Count; i++)
            {
                ((RemoteDataToolItem)alTools[i]).remoteDataTextChanged += new delegateRemoteDataTextChanged(increaseArraySizeIfNeeded);
                ((RemoteDataToolItem)alTools[i]).updateConnection_bRemote_Status += RemoteDataTool_updateConnection_bRemote_Status;
                ((RemoteDataToolItem)alTools[i]).updateConnection_bLinkValid += RemoteDataTool_updateConnection_bLinkValid;
            }

            // The list starts empty after field initialization, so this adds the single blank
            // connection that becomes the optional first row.
            if (alRemoteAddressConnections.Count == 0)
                alRemoteAddressConnections.Add(new remoteAddressConnection());
            else
            {
                remoteAddressConnection r = (remoteAddressConnection)alRemoteAddressConnections[alRemoteAddressConnections.Count - 1];
                string remName = Element.getText(r.remoteElement, true ,localDictConns);
                string lvName = Element.getText(r.remoteFailBit, true ,localDictConns);
                string lcName = Element.getText(r.localElement ,true ,localDictConns);
                if (String.Compare(remName, "") != 0 || String.Compare(lvName, "") != 0 || String.Compare(lcName, "") != 0)
                    alRemoteAddressConnections.Add(new remoteAddressConnection());
            }
            
            adjustOptionalLine();
            defineValidTypes();

            // Binds the visible rows to their connections; only tool1 is visible at this point, so
            // only it is filled.
            arraySizeChanged();
        }

        private void RemoteDataTool_updateConnection_bLinkValid(Element elementOld, Element elementNew)
        {
            update_LinkValid(elementOld, elementNew);
        }

        /// <summary>
        /// After forwarding the change, every row's link-valid picker is refreshed so its choices
        /// reflect the new remote status.
        /// </summary>
        private void RemoteDataTool_updateConnection_bRemote_Status(Element elementOld, Element elementNew)
        {
            update_bRemote(elementOld, elementNew);

            for (int i = 0; i < alTools.Count; i++)
                ((RemoteDataToolItem)alTools[i]).tpLinkValid.updateTagPicker();
        }

        private void bnDelete_Click1(object sender, EventArgs e)
        {
            deleteClicked(((Button)sender).Text, 1);
        }
        private void bnDelete_Click2(object sender, EventArgs e)
        {
            deleteClicked(((Button)sender).Text, 2);
        }
        private void bnDelete_Click3(object sender, EventArgs e)
        {
            deleteClicked(((Button)sender).Text, 3);
        }
        private void bnDelete_Click4(object sender, EventArgs e)
        {
            deleteClicked(((Button)sender).Text, 4);
        }
        private void bnDelete_Click5(object sender, EventArgs e)
        {
            deleteClicked(((Button)sender).Text, 5);
        }

        /// <summary>
        /// The row number is 1-based and the list index adds the scroll offset: with the scroll bar
        /// at 2, row 3 removes entry 4. The local element is captured before removal so
        /// remoteToolDeleted can report it, and the event fires even when nothing was removed.
        /// </summary>
        private void deleteClicked(string sText, int iRowNum)
        {
            Element deletedElement = Element.transferTagPickerDataToElement(((RemoteDataToolItem)alTools[iRowNum - 1]).tpLocal.myTPData);
            ((RemoteDataToolItem)alTools[iRowNum - 1]).tpLinkValid.errorProvider1.SetError(((RemoteDataToolItem)alTools[iRowNum - 1]).tpLinkValid.cb, "");
            ((RemoteDataToolItem)alTools[iRowNum - 1]).tpLocal.errorProvider1.SetError(((RemoteDataToolItem)alTools[iRowNum - 1]).tpLocal.cb, "");
            ((RemoteDataToolItem)alTools[iRowNum - 1]).errorProvider1.SetError(((RemoteDataToolItem)alTools[iRowNum - 1]).tbRemote, "");

            bHaltIncreaseSizeForDelete = true;
            // The optional blank row has an empty Delete button text, so clicking it clears error
            // marks but keeps the trailing blank connection in the list.
            if (String.Compare(sText, "") != 0)
            {
                int iScrollBarLocation = 0;
                if(vScrollBar1.Visible)
                    iScrollBarLocation = vScrollBar1.Value;
                
                alRemoteAddressConnections.RemoveAt(iRowNum - 1 + iScrollBarLocation);

                // Re-layout must come before re-binding, since removal can drop the count to five
                // or below, hiding the scroll bar and a row that would otherwise index past the
                // end of the list.
                adjustNumOfEntries();
                arraySizeChanged();
            }
            bHaltIncreaseSizeForDelete = false;

            remoteToolDeleted(deletedElement);
        }

        public void increaseArraySizeIfNeeded()
        {
            bool bChanged = false;
            if (alRemoteAddressConnections.Count == 0)
                alRemoteAddressConnections.Add(new remoteAddressConnection());
            else
            {
                bool bLastLineIsEmpty = false;
                // The loop starts at the last index, so only the final entry is checked; it counts
                // as blank only when local, remote and fail bit text are all empty.
                for (int i = alRemoteAddressConnections.Count - 1; i < alRemoteAddressConnections.Count; i++)
                {
                    remoteAddressConnection r = (remoteAddressConnection)alRemoteAddressConnections[i];
                    if (String.Compare(Element.getText(r.localElement, true, localDictConns), "") == 0 )
                    {
                        if (String.Compare(Element.getText(r.remoteElement, true, localDictConns), "") == 0)
                        {
                            if (String.Compare(Element.getText(r.remoteFailBit, true, localDictConns), "") == 0)
                            {
                                bLastLineIsEmpty = true;
                                break;
                            }
                        }

                    }
                }

                // A filled last entry means the user has started typing into the optional line, so
                // a new blank line is appended after it.
                if (bLastLineIsEmpty == false)
                {
                    alRemoteAddressConnections.Add(new remoteAddressConnection());
                    bChanged = true;
                }
            }

            adjustNumOfEntries();

            if (bChanged)
                arraySizeChanged();

        }

        /// <summary>
        /// Above five entries the scroll bar shows all five rows bound from its offset; with
        /// LargeChange 1, Value can reach Maximum, so seven entries give Maximum 2 and rows showing
        /// entries 2 to 6 at the bottom. At five or fewer, exactly Count rows are shown, their
        /// error marks reset, and the rest hidden.
        /// </summary>
        public void adjustNumOfEntries()
        {
            if (alRemoteAddressConnections.Count > 5)
            {
                vScrollBar1.Visible = true;
                vScrollBar1.Maximum = alRemoteAddressConnections.Count - 5;
                for (int i = 0; i < alTools.Count; i++)
                {
                    ((RemoteDataToolItem)alTools[i]).Visible = true;
                    ((RemoteDataToolItem)alTools[i]).myConnection = ((remoteAddressConnection)alRemoteAddressConnections[i + vScrollBar1.Value]);
                }
            }
            else
            {
                vScrollBar1.Visible = false;
                for (int i = 0; i < alRemoteAddressConnections.Count; i++)
                {
                    ((RemoteDataToolItem)alTools[i]).Visible = true;
                    ((RemoteDataToolItem)alTools[i]).errorProvider1.SetError(((RemoteDataToolItem)alTools[i]).tbRemote, "");
                    ((RemoteDataToolItem)alTools[i]).tpLinkValid.adjustErrorStatus();
                    ((RemoteDataToolItem)alTools[i]).tpLocal.adjustErrorStatus();
                }
                for (int i = alRemoteAddressConnections.Count; i < 5; i++)
                {
                    ((RemoteDataToolItem)alTools[i]).Visible = false;
                }
            }
            adjustOptionalLine();
        }



        /// <summary>
        /// Without scrolling, the last visible row is always the blank entry, so it is made
        /// optional and its Delete text cleared. With scrolling, that holds only when the bar is at
        /// its maximum; otherwise every visible row shows a real entry and keeps its Delete button.
        /// </summary>
        public void adjustOptionalLine()
        {
            int iLines = getNumberOfLinesDisplayed();
            if (!vScrollBar1.Visible)
            {
                for (int i = 0; i < iLines; i++)
                {
                    if (i == (iLines - 1))
                    {
                        ((RemoteDataToolItem)alTools[i]).tpLocal.setOptional(true, true);
                        ((RemoteDataToolItem)alTools[i]).tpLinkValid.setOptional(true, true);
                        ((RemoteDataToolItem)alTools[i]).bnDelete.Text = "";
                        ((RemoteDataToolItem)alTools[i]).tbRefreshValid();
                    }
                    else
                    {
                        ((RemoteDataToolItem)alTools[i]).tpLocal.setOptional(false, true);
                        ((RemoteDataToolItem)alTools[i]).tpLinkValid.setOptional(false, true);
                        ((RemoteDataToolItem)alTools[i]).bnDelete.Text = "Delete";
                        ((RemoteDataToolItem)alTools[i]).tbRefreshValid();
                    }
                }

                return;
            }

            for (int i = 0; i < iLines; i++)
            {
                if ((vScrollBar1.Value == vScrollBar1.Maximum) && (i == (iLines - 1)))
                {
                    
                    ((RemoteDataToolItem)alTools[i]).tpLocal.setOptional(true, true);
                    ((RemoteDataToolItem)alTools[i]).tpLinkValid.setOptional(true, true);
                    ((RemoteDataToolItem)alTools[i]).errorProvider1.SetError(((RemoteDataToolItem)alTools[i]).tbRemote, "");
                    ((RemoteDataToolItem)alTools[i]).bnDelete.Text = "";
                    ((RemoteDataToolItem)alTools[i]).tbRefreshValid();
                }
                else
                {
                    ((RemoteDataToolItem)alTools[i]).tpLocal.setOptional(false, true);
                    ((RemoteDataToolItem)alTools[i]).tpLinkValid.setOptional(false, true);
                    ((RemoteDataToolItem)alTools[i]).bnDelete.Text = "Delete";
                    ((RemoteDataToolItem)alTools[i]).tbRefreshValid();
                }
            }
        }

        /// <summary>
        /// Re-initializes both pickers in every row with the new connection dictionary while
        /// keeping each picker's current text; the link-valid picker takes the local picker's
        /// optional flag so both agree on the blank row.
        /// </summary>
        public void updateTPLists(dictionaryConnections inputDictConns, System.Net.IPAddress ipModule, Form1 inputForm1)
        {
            localDictConns = inputDictConns;
            for (int i = 0; i < alTools.Count; i++)
            {
                string sLocal = ((RemoteDataToolItem)alTools[i]).tpLocal.cb.Text;
                string sLV = ((RemoteDataToolItem)alTools[i]).tpLinkValid.cb.Text;
                bool bOptionalLocal = ((RemoteDataToolItem)alTools[i]).tpLocal.bOptional;
                ((RemoteDataToolItem)alTools[i]).tpLocal.initialData(inputDictConns, vtLocal, true, false, ipModule, sLocal, bOptionalLocal, inputForm1);
                ((RemoteDataToolItem)alTools[i]).tpLinkValid.initialData(inputDictConns, vtFailBit, true, false, ipModule, sLV, bOptionalLocal, inputForm1);
            }
        }

        /// <summary>
        /// Visible rows are filled from the list at i plus the scroll offset; hidden rows keep
        /// their last binding and are skipped.
        /// </summary>
        public void arraySizeChanged()
        {
            int iScrollBarLocation = 0;
            if (vScrollBar1.Visible)
                iScrollBarLocation = vScrollBar1.Value;

            for (int i = 0; i < 5; i++)
            {
                if (((RemoteDataToolItem)alTools[i]).Visible)
                {
                    ((RemoteDataToolItem)alTools[i]).myConnection = (remoteAddressConnection)alRemoteAddressConnections[i + iScrollBarLocation];
                    ((RemoteDataToolItem)alTools[i]).setTextFromConnectionValues(localDictConns);
                }
            }
        }

        /// <summary>
        /// Relies on rows being shown from the top, so the count also gives the index of the last
        /// visible row used by adjustOptionalLine.
        /// </summary>
        public int getNumberOfLinesDisplayed()
        {
            int iReturn = 0;
            if (tool1.Visible)
                iReturn++;
            if (tool2.Visible)
                iReturn++;
            if (tool3.Visible)
                iReturn++;
            if (tool4.Visible)
                iReturn++;
            if (tool5.Visible)
                iReturn++;

            return iReturn;
        }

        /// <summary>
        /// Row items are flagged while they are re-bound, so their text-changed handling can tell
        /// scroll-driven text updates from user edits; the flags are cleared once re-binding and
        /// the optional-line update are done.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < alTools.Count; i++)
            {
                RemoteDataToolItem rdti = (RemoteDataToolItem)alTools[i];
                rdti.bScrollCaused_LocalTextChanged = true;
            }
            bHaltIncreaseSizeForDelete = true;
            arraySizeChanged();
            adjustOptionalLine();
            bHaltIncreaseSizeForDelete = false;
            for (int i = 0; i < alTools.Count; i++)
            {
                RemoteDataToolItem rdti = (RemoteDataToolItem)alTools[i];
                rdti.bScrollCaused_LocalTextChanged = false;
            }
        }
    }
}
