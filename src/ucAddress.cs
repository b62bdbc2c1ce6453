using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
    /// <summary>
    /// The tag grid of the Tags dialog: the buttons on the left pick a data type and source, the
    /// grid lists the tags of inputDictConns that have that type and source. A tag is renamed by
    /// editing its name; the edited dictionary stays in inputDictConns until the caller commits it.
    /// Double clicking a row or pressing its select button raises gridDoubleClick.
    /// </summary>
    public partial class ucAddress : UserControl
    {
        public dictionaryConnections inputDictConns = new dictionaryConnections();
        public ValidTypes myVTs = new ValidTypes();
        public bool bAllowRemoteData = true;
        public bool bErrorExists;
        public string sButtonClicked = "";

        public event mouseDoubleClickDelegate gridDoubleClick;
        public event delegateDictUpdated dictUpdated;

        private Form1 Form1Parent;
        private bool bIsProject;
        private dataTypes dtSelected = dataTypes._bit;
        private dataSources dsSelected = dataSources.register;
        private bool bUpdateKey;
        private string sKeyBeingEdited = "";
        private connection connBeingEdited;
        private ArrayList alRenames = new ArrayList();
        private ToolStripButton[] bnTypes;
        private dataTypes[] dtTypes = new dataTypes[] {
            dataTypes._bit, dataTypes._ui8, dataTypes._ui16, dataTypes._i16, dataTypes._i32, dataTypes._float,
            dataTypes._bit, dataTypes._i16, dataTypes._i32, dataTypes._float,
            dataTypes._bit, dataTypes._ui16, dataTypes._i16, dataTypes._i32, dataTypes._float };
        private dataSources[] dsTypes = new dataSources[] {
            dataSources.register, dataSources.register, dataSources.register, dataSources.register, dataSources.register, dataSources.register,
            dataSources.input, dataSources.input, dataSources.input, dataSources.input,
            dataSources.output, dataSources.output, dataSources.output, dataSources.output, dataSources.output };

        public ucAddress()
        {
            InitializeComponent();
            bnTypes = new ToolStripButton[] {
                bnBit, bnCharacter, bnUnsignedI16, bnI16, bnI32, bnFloat,
                bnInputBit, bnInputI16, bnInputI32, bnInputFloat,
                bnOutputBit, bnOutputUI16, bnOutputI16, bnOutputI32, bnOutputFloat };
        }

        public void setInitData(Form1 inputForm1)
        {
            Form1Parent = inputForm1;
        }

        /// <summary>
        /// Tags passed in by reference only exist in subroutines, so the By Ref column shows
        /// there only.
        /// </summary>
        public void setIsProject(bool bInputIsProject)
        {
            bIsProject = bInputIsProject;
            ByRef.Visible = !bIsProject;
        }

        /// <summary>
        /// Checks the button of the type and lists the tags of that type and source.
        /// </summary>
        public void selectType(dataTypes inputType, dataSources inputSource)
        {
            dtSelected = inputType;
            dsSelected = inputSource;
            for (int i = 0; i < bnTypes.Length; i++)
            {
                bnTypes[i].Checked = (dtTypes[i] == inputType && dsTypes[i] == inputSource);
            }

            dataTable1.Rows.Clear();
            List<string> alKeys = new List<string>();
            foreach (KeyValuePair<string, connection> kvp in inputDictConns.dict)
            {
                if (kvp.Value.dataType == inputType && kvp.Value.dataSource == inputSource)
                {
                    alKeys.Add(kvp.Key);
                }
            }
            alKeys.Sort();
            for (int i = 0; i < alKeys.Count; i++)
            {
                connection conn = inputDictConns.dict[alKeys[i]];
                DataRow row = dataTable1.NewRow();
                row["TagName"] = alKeys[i];
                row["TagType"] = connection.getDataTypesString(conn.dataType);
                row["ArraySize"] = conn.bIsArray ? conn.iArraySize.ToString() : "";
                row["Used"] = conn.bUsedInCell || conn.bUsedInRemoteDef;
                row["ByRef"] = conn.bPassedByRef;
                dataTable1.Rows.Add(row);
            }
        }

        /// <summary>
        /// A name still in error keeps the grid on its type until it is corrected.
        /// </summary>
        private void bnType_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            if (dgvHasErrorText())
            {
                return;
            }
            int i = Array.IndexOf(bnTypes, (ToolStripButton)sender);
            selectType(dtTypes[i], dsTypes[i]);
        }

        public bool dgvHasErrorText()
        {
            for (int r = 0; r < dataGridView1.Rows.Count; r++)
            {
                if (dataGridView1["TagName", r].ErrorText.CompareTo("") != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns why sName can't be a new tag name in inputDict, or "" when it can.
        /// </summary>
        private static string getTagNameError(string sName, dictionaryConnections inputDict)
        {
            ValidTypes.myErrors myError = ValidTypes.myErrors.noError;
            dataSources ds = dataSources.register;
            if (!connection.getNewTagFormatValid(sName, ref myError, new ValidTypes(), ref ds))
            {
                switch (myError)
                {
                    case ValidTypes.myErrors.addressTooLong:
                        return "Tag must be 16 characters or less";
                    case ValidTypes.myErrors.blank:
                        return "Can't be left blank";
                    default:
                        return "Tag must start with a letter or '_' and contain only letters, numbers, '_' and '.'";
                }
            }
            if (sName.StartsWith("VE_"))
            {
                return "Prefix 'VE_' is reserved and can't be used for Tags";
            }
            if (inputDict.dict.ContainsKey(sName))
            {
                return "A Tag of the same name already exists";
            }
            return "";
        }

        /// <summary>
        /// Key filter for a tag name cell being edited: letters, numbers, '_' and '.' (no number
        /// or '.' first), or numbers only. With bShowErrors the cell's error text follows the name
        /// as typed.
        /// </summary>
        public static void gridKeyPressed(dictionaryConnections inputDictConns, DataGridView dgv, KeyPressEventArgs e, DataGridViewCell cellBeingEdited, DataGridViewTextBoxEditingControl tb, bool bNumbersOnly, bool bShowErrors)
        {
            char c = e.KeyChar;
            int iStart = tb.SelectionStart;
            string sNew = tb.Text;
            if (c == (char)8)
            {
                if (tb.SelectionLength > 0)
                {
                    sNew = sNew.Remove(iStart, tb.SelectionLength);
                }
                else if (iStart > 0)
                {
                    sNew = sNew.Remove(iStart - 1, 1);
                }
            }
            else if (char.IsControl(c))
            {
                return;
            }
            else
            {
                bool bDigit = (c >= '0' && c <= '9');
                bool bAllowed;
                if (bNumbersOnly)
                {
                    bAllowed = bDigit;
                }
                else
                {
                    bAllowed = (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || c == '_' || ((bDigit || c == '.') && iStart > 0);
                }
                if (!bAllowed)
                {
                    e.Handled = true;
                    return;
                }
                sNew = sNew.Remove(iStart, tb.SelectionLength).Insert(iStart, c.ToString());
            }
            if (bShowErrors && cellBeingEdited != null)
            {
                cellBeingEdited.ErrorText = getTagNameError(sNew, inputDictConns);
            }
        }

        /// <summary>
        /// Puts the tag name edited in row iRow of dgv back into inputDict, as a tag of type
        /// inputType and source inputSource (or as the tag it was before the edit, when the edit
        /// began in this grid). An invalid name leaves the error on the cell, sets bError and
        /// returns false; bUpdateKey stays set so the next commit tries again. With bShowError a
        /// new error is also shown in a message box over inputForm.
        /// </summary>
        public bool dgvUpdate(int iRow, DataGridView dgv, dictionaryConnections inputDict, ref bool bUpdateKey, dataTypes inputType, dataSources inputSource, Form inputForm, bool bShowError, ref bool bError)
        {
            DataGridViewCell cell = dgv["TagName", iRow];
            string sNew = cell.EditedFormattedValue.ToString();
            string sError = getTagNameError(sNew, inputDict);
            if (sError != "")
            {
                if (bShowError && cell.ErrorText != sError)
                {
                    MessageBox.Show(inputForm, sError, "Tag Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                cell.ErrorText = sError;
                bError = true;
                return false;
            }
            cell.ErrorText = "";
            bError = false;

            connection conn = connBeingEdited;
            if (conn == null)
            {
                conn = new connection();
                conn.dataType = inputType;
                conn.dataSource = inputSource;
            }
            inputDict.dict.Add(sNew, conn);
            if (sKeyBeingEdited != "" && sKeyBeingEdited != sNew)
            {
                alRenames.Add(new string[] { sKeyBeingEdited, sNew });
            }
            connBeingEdited = null;
            sKeyBeingEdited = "";
            bUpdateKey = false;

            if (dictUpdated != null)
            {
                dictUpdated();
            }
            return true;
        }

        /// <summary>
        /// The tag leaves the dictionary while its name is edited, and dgvUpdate puts it back
        /// under the new name. While one name is in error no other name can be edited.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name != "TagName")
            {
                return;
            }
            DataGridViewCell cell = dataGridView1[e.ColumnIndex, e.RowIndex];
            if (cell.ErrorText == "" && dgvHasErrorText())
            {
                e.Cancel = true;
                return;
            }
            string sKey = cell.Value.ToString();
            bUpdateKey = true;
            if (inputDictConns.dict.ContainsKey(sKey) && cell.ErrorText == "")
            {
                connBeingEdited = inputDictConns.dict[sKey];
                sKeyBeingEdited = sKey;
                inputDictConns.dict.Remove(sKey);
            }
        }

        private void commitGridChanges(int iRow)
        {
            if (bUpdateKey)
            {
                dgvUpdate(iRow, dataGridView1, inputDictConns, ref bUpdateKey, dtSelected, dsSelected, this.ParentForm, false, ref bErrorExists);
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                commitGridChanges(e.RowIndex);
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            commitGridChanges(e.RowIndex);
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(editingControl_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(editingControl_KeyPress);
        }

        private void editingControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            gridKeyPressed(inputDictConns, dataGridView1, e, dataGridView1.CurrentCell, (DataGridViewTextBoxEditingControl)sender, false, true);
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dataGridView1.Columns[e.ColumnIndex].Name == "TagSelect")
            {
                sButtonClicked = dataGridView1["TagName", e.RowIndex].Value.ToString();
                tagChosen(sButtonClicked);
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && !dataGridView1.IsCurrentCellInEditMode)
            {
                tagChosen(dataGridView1["TagName", e.RowIndex].Value.ToString());
            }
        }

        /// <summary>
        /// Remote data and tags passed in by reference can only be chosen where the field allows
        /// them.
        /// </summary>
        private void tagChosen(string sKey)
        {
            if (inputDictConns.dict.ContainsKey(sKey))
            {
                connection conn = inputDictConns.dict[sKey];
                if (conn.bRemote && !bAllowRemoteData)
                {
                    MessageBox.Show(this.ParentForm, "Remote Data can't be written to");
                    return;
                }
                if (conn.bPassedByRef && !myVTs.allowPassedByRef)
                {
                    MessageBox.Show(this.ParentForm, "Tags that are passed in by reference aren't allowed to be used here");
                    return;
                }
            }
            if (gridDoubleClick != null)
            {
                gridDoubleClick();
            }
        }

        /// <summary>
        /// Renamed tags are renamed in the program only once the dialog closes with OK, when the
        /// edited dictionary is committed too.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form f = this.FindForm();
            if (f != null)
            {
                f.FormClosed -= new FormClosedEventHandler(parentForm_FormClosed);
                f.FormClosed += new FormClosedEventHandler(parentForm_FormClosed);
            }
        }

        private void parentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (((Form)sender).DialogResult == DialogResult.OK && Form1Parent != null)
            {
                for (int i = 0; i < alRenames.Count; i++)
                {
                    string[] sFromTo = (string[])alRenames[i];
                    Form1Parent.TagNameChange(sFromTo[0], sFromTo[1]);
                }
            }
            alRenames.Clear();
        }
    }
}
