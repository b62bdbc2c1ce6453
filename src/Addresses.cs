/*
 * Shows a modal tag-picking dialog in which ucAddress1 lists tags from the dictionary it is given,
 * and the user picks one for either the address part or the index part of the caller's
 * tagPickerData. The constructor decides which part is edited and which data types are allowed.
 * Addresses_Load then hands ucAddress1 the dictionary built from the caller's
 * dictionaryConnections, wires the okCancelHelp1 events and preselects a type through
 * setupForCellTypes. OK or a grid double-click checks the grid, commits the edited dictionary back
 * to the parent and stores the chosen tag name before closing with DialogResult.OK. Escape and
 * Cancel close with the Cancel result set in the constructor. The helper methods keep the grid's
 * Used column and the bUsedInRemoteDef and bRemote flags in step with remote-connection elements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Renrorio
{
  public class Addresses : Form
  {
    #region designer variables
    private System.ComponentModel.IContainer components;
    public ToolStripButton bnOK;
    private ToolStripButton bnCancel;
    private ToolStripButton bnHelp;
    public ucAddress ucAddress1;
    public ToolStripButton toolStripButton1;
    private ToolStripButton toolStripButton2;
    private ToolStripButton toolStripButton3;
    private DataSet dataSet1;
    private DataTable dataTable1;
    private DataColumn localName;
    private DataColumn dataColumn6;
    private OKCancelHelp okCancelHelp1;
    private DataColumn dataColumn1;
    private Label label1;
    private ErrorProvider errorProviderRemoteIP;
    #endregion

    #region class variables
    /// <summary>
    /// Raised by okCancelHelp1_clickDelete when the Delete button of okCancelHelp1 is pressed; that
    /// handler is subscribed after ClickDelete, so it runs after the form has been asked to close.
    /// </summary>
    public event clickDelegateAddressDelete clickDelete;
    private ValidTypes myValidTypes = new ValidTypes();

    private object tempObj = new object();

    /// <summary>
    /// Tag name already held by the part of the picker data being edited; setupForCellTypes and
    /// jumpToAddress use it to preselect that tag, and null or empty means nothing is preselected.
    /// </summary>
    private string sParentKey = "";

    private dictionaryConnections parentDict;
    private bool bIncludeDelete;
    private dataTypes initialType;
    /// <summary>
    /// Only this value is read later: when it is dataSources.immediate, setupForCellTypes skips
    /// preselecting sParentKey.
    /// </summary>
    private dataSources initialSource;
    private tagPickerData parentTagPickerData;
    /// <summary>
    /// True when the result goes to sAddress of the picker data, false when it goes to sIndex; the
    /// constructor and okFunction both branch on it.
    /// </summary>
    private bool bParentAdjustAddressSection;
    ValidTypes vtRemoteFailBits = new ValidTypes();
    private System.Net.IPAddress ipModule;
    private bool bFromFind;
    private bool bIsProjectForm;
    private Form1 Form1Parent;

    /// <summary>
    /// Index into alRemoteConnections of the remote connection being edited; -1 means none, and the
    /// TextChanged handlers and IPUpdate check for that before indexing.
    /// </summary>
    private int iConnBeingEdited = -1;

    /// <summary>
    /// Configured in the constructor with a 20 ms interval and an Elapsed handler.
    /// </summary>
    System.Timers.Timer timerRemoteViewHide = new System.Timers.Timer();

    public bool bDontSelectOnClick = false;

    private bool bNewPressed;
    private bool bConnectValid;
    private bool bIndexBeingReset;
    private bool bChangingRemoteIP;
    private bool bSkipSave;
    #endregion

    public Addresses(dictionaryConnections inputDictConns, ref tagPickerData inputTPD, bool includeDelete, bool bShowSelectButton, bool inputIsProjectForm, bool bAdjustAddressSection, bool bInputFromFind, System.Net.IPAddress ipModuleInput, Form1 inputForm1)
    {
      Form1Parent = inputForm1;
      // Starts as Cancel so that any close not made through okFunction reports Cancel to the
      // caller.
      this.DialogResult = DialogResult.Cancel;

      ipModule = ipModuleInput;

      bFromFind = bInputFromFind;

      // Double-buffered user painting, so the full Refresh done on every resize in
      // Addresses_SizeChanged repaints without drawing straight to the screen.
      this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

      bIncludeDelete = includeDelete;
      parentTagPickerData = inputTPD;

      bParentAdjustAddressSection = bAdjustAddressSection;

      // Address mode takes the element's valid types and the current address type, source and name
      // unchanged from the picker data.
      if (bAdjustAddressSection)
      {
        myValidTypes = inputTPD.vtElement;

        initialType = inputTPD.dtAddress;
        initialSource = inputTPD.dsAddress;

        sParentKey = inputTPD.sAddress;
      }
      else
      {
        // Index mode builds a fresh ValidTypes that copies only allowNewTags and sets allowUI16,
        // so setupForCellTypes enables the UI16 buttons for index selection.
        ValidTypes vt = new ValidTypes();

        vt.allowNewTags = inputTPD.vtElement.allowNewTags;

        vt.allowUI16 = true;

        myValidTypes = vt;

        initialType = inputTPD.dtIndex;
        initialSource = inputTPD.dsIndex;

        sParentKey = inputTPD.sIndex;
      }

      // Must run before the lines below, which use okCancelHelp1 and ucAddress1.
      InitializeComponent();

      okCancelHelp1.IncludeDeleteButton = bIncludeDelete;

      ucAddress1.setInitData(inputForm1);

      // Elements limited to writeable data may not pick remote data; every other category allows
      // it.
      if (inputTPD.vtElement.allowedDataCategories == ValidTypes.dataCategories.writeable)
      {
        ucAddress1.bAllowRemoteData = false;
      }
      else
      {
        ucAddress1.bAllowRemoteData = true;
      }

      ucAddress1.myVTs = myValidTypes;
      parentDict = inputDictConns;
      bIsProjectForm = inputIsProjectForm;

      ucAddress1.setIsProject(inputIsProjectForm);

      // Without the select button the TagSelect column is removed; setupForCellTypes checks the
      // column lookup for null for this reason.
      if (bShowSelectButton == false)
      {
        ucAddress1.dataGridView1.Columns.Remove("TagSelect");
      }

      timerRemoteViewHide.Interval = 20;
      timerRemoteViewHide.Elapsed += timerRemoteViewHide_Elapsed;

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: ucAddress1 holds the tag grid and okCancelHelp1 is docked at the bottom.
    /// Its click events are wired in Addresses_Load, not here, while the form's Load, SizeChanged,
    /// Paint and KeyDown handlers are attached at the end of this method.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Addresses));
      this.toolStripButton1 = new ToolStripButton();
      this.toolStripButton2 = new ToolStripButton();
      this.toolStripButton3 = new ToolStripButton();
      this.bnOK = new ToolStripButton();
      this.bnCancel = new ToolStripButton();
      this.bnHelp = new ToolStripButton();
      this.dataSet1 = new DataSet();
      this.dataTable1 = new DataTable();
      this.localName = new DataColumn();
      this.dataColumn6 = new DataColumn();
      this.dataColumn1 = new DataColumn();
      this.label1 = new Label();
      this.errorProviderRemoteIP = new ErrorProvider(this.components);
      this.ucAddress1 = new ucAddress();
      this.okCancelHelp1 = new OKCancelHelp();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProviderRemoteIP)).BeginInit();
      this.SuspendLayout();
      //
      // toolStripButton1
      //
      this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton1.Enabled = false;
      this.toolStripButton1.Image = global::Renrorio.Properties.Resources.OK;
      this.toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
      this.toolStripButton1.ImageTransparentColor = Color.Magenta;
      this.toolStripButton1.Margin = new Padding(5, 0, 5, 0);
      this.toolStripButton1.Name = "toolStripButton1";
      this.toolStripButton1.Padding = new Padding(3);
      this.toolStripButton1.Size = new Size(110, 34);
      this.toolStripButton1.Text = "OK";
      //
      // toolStripButton2
      //
      this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton2.Image = global::Renrorio.Properties.Resources.Cancel;
      this.toolStripButton2.ImageScaling = ToolStripItemImageScaling.None;
      this.toolStripButton2.ImageTransparentColor = Color.Magenta;
      this.toolStripButton2.Margin = new Padding(0);
      this.toolStripButton2.Name = "toolStripButton2";
      this.toolStripButton2.Padding = new Padding(3);
      this.toolStripButton2.Size = new Size(110, 34);
      this.toolStripButton2.Text = "Cancel";
      //
      // toolStripButton3
      //
      this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.toolStripButton3.Image = global::Renrorio.Properties.Resources.help;
      this.toolStripButton3.ImageScaling = ToolStripItemImageScaling.None;
      this.toolStripButton3.ImageTransparentColor = Color.Magenta;
      this.toolStripButton3.Margin = new Padding(5, 0, 5, 0);
      this.toolStripButton3.Name = "toolStripButton3";
      this.toolStripButton3.Padding = new Padding(3);
      this.toolStripButton3.Size = new Size(110, 34);
      this.toolStripButton3.Text = "Help";
      //
      // bnOK
      //
      this.bnOK.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bnOK.Enabled = false;
      this.bnOK.Image = global::Renrorio.Properties.Resources.OK;
      this.bnOK.ImageScaling = ToolStripItemImageScaling.None;
      this.bnOK.ImageTransparentColor = Color.Magenta;
      this.bnOK.Margin = new Padding(173, 0, 5, 0);
      this.bnOK.Name = "bnOK";
      this.bnOK.Padding = new Padding(3);
      this.bnOK.Size = new Size(110, 34);
      this.bnOK.Text = "OK";
      //
      // bnCancel
      //
      this.bnCancel.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bnCancel.Image = global::Renrorio.Properties.Resources.Cancel;
      this.bnCancel.ImageScaling = ToolStripItemImageScaling.None;
      this.bnCancel.ImageTransparentColor = Color.Magenta;
      this.bnCancel.Margin = new Padding(0);
      this.bnCancel.Name = "bnCancel";
      this.bnCancel.Padding = new Padding(3);
      this.bnCancel.Size = new Size(110, 34);
      this.bnCancel.Text = "Cancel";
      //
      // bnHelp
      //
      this.bnHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.bnHelp.Image = global::Renrorio.Properties.Resources.help;
      this.bnHelp.ImageScaling = ToolStripItemImageScaling.None;
      this.bnHelp.ImageTransparentColor = Color.Magenta;
      this.bnHelp.Margin = new Padding(5, 0, 173, 0);
      this.bnHelp.Name = "bnHelp";
      this.bnHelp.Padding = new Padding(3);
      this.bnHelp.Size = new Size(110, 34);
      this.bnHelp.Text = "Help";
      //
      // dataSet1
      //
      this.dataSet1.DataSetName = "NewDataSet";
      this.dataSet1.Tables.AddRange(new DataTable[] {
        this.dataTable1});
      //
      // dataTable1
      //
      this.dataTable1.Columns.AddRange(new DataColumn[] {
        this.localName,
        this.dataColumn6,
        this.dataColumn1});
      this.dataTable1.TableName = "tableNetwork";
      //
      // localName
      //
      this.localName.Caption = "Name";
      this.localName.ColumnName = "localName";
      //
      // dataColumn6
      //
      this.dataColumn6.ColumnName = "remoteName";
      //
      // dataColumn1
      //
      this.dataColumn1.ColumnName = "linkValid";
      //
      // label1
      //
      this.label1.AutoSize = true;
      this.label1.ForeColor = Color.White;
      this.label1.Location = new Point(120, 389);
      this.label1.Name = "label1";
      this.label1.Size = new Size(0, 13);
      this.label1.TabIndex = 148;
      //
      // errorProviderRemoteIP
      //
      this.errorProviderRemoteIP.ContainerControl = this;
      //
      // ucAddress1
      //
      this.ucAddress1.BackColor = Color.FromArgb(235, 233, 237);
      this.ucAddress1.BackgroundImageLayout = ImageLayout.Zoom;
      this.ucAddress1.Location = new Point(19, 19);
      this.ucAddress1.Margin = new Padding(0);
      this.ucAddress1.Name = "ucAddress1";
      this.ucAddress1.Size = new Size(947, 453);
      this.ucAddress1.TabIndex = 0;
      this.ucAddress1.Load += new EventHandler(this.ucAddress1_Load);
      //
      // okCancelHelp1
      //
      this.okCancelHelp1.BackColor = Color.FromArgb(120, 120, 120);
      this.okCancelHelp1.Dock = DockStyle.Bottom;
      this.okCancelHelp1.Font = new Font("Tahoma", 9F);
      this.okCancelHelp1.IncludeDeleteButton = false;
      this.okCancelHelp1.Location = new Point(0, 500);
      this.okCancelHelp1.Name = "okCancelHelp1";
      this.okCancelHelp1.Size = new Size(988, 30);
      this.okCancelHelp1.TabIndex = 10;
      //
      // Addresses
      //
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.FromArgb(120, 120, 120);
      this.ClientSize = new Size(988, 530);
      this.Controls.Add(this.ucAddress1);
      this.Controls.Add(this.okCancelHelp1);
      this.Controls.Add(this.label1);
      this.ForeColor = Color.Black;
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.Name = "Addresses";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Hide;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "Tags";
      this.Load += new EventHandler(this.Addresses_Load);
      this.SizeChanged += new EventHandler(this.Addresses_SizeChanged);
      this.Paint += new PaintEventHandler(this.Addresses_Paint);
      this.KeyDown += new KeyEventHandler(this.Addresses_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProviderRemoteIP)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    // Handle the key pressed in the in the form.
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Test for key presses to proceses in the form.
      if (keyData == Keys.Escape)
      {
        // Close when esc key is pressed.
        ClickCancel();
        // Returning true marks Escape as handled, so the base class does not process the key
        // again.
        return true;
      }
      // Anything else goes back to the system to process
      return base.ProcessCmdKey(ref msg, keyData);
    }

    void remoteDataTool1_remoteToolDeleted(Element inputElement)
    {
    }

    /// <summary>
    /// Recomputes the Used checkmarks for the tags named by the old and new elements of a remote
    /// link.
    /// </summary>
    void remoteDataTool1_update_LinkValid(Element elementOld, Element elementNew)
    {
      adjustUsedBits(elementOld, elementNew);
    }

    private void setBitCountError(string sErrorMessage)
    {
    }

    /// <summary>
    /// Returns an error text when the remote links in the list would use more than 256 bits, and an
    /// empty string otherwise or when the list is empty.
    /// </summary>
    private string remoteBitCountValid(System.Collections.ArrayList alRemoteConns)
    {
      if (alRemoteConns.Count > 0)
      {
        int bits = 0;
        string sErrorInfo = "";

        for (int i = 0; i < (alRemoteConns.Count); i++)
        {
          remoteAddressConnection c1 = (remoteAddressConnection)alRemoteConns[i];

          // Links whose local address is not a known tag add no bits and do not appear in the
          // error listing.
          if (ucAddress1.inputDictConns.dict.ContainsKey(c1.localElement.sAddress))
          {
            connection conn = ucAddress1.inputDictConns.GetConn(c1.localElement.sAddress);

            // A whole array, meaning an array with an empty index, counts its full size; an
            // indexed element or a non-array tag counts 1. For example, an array of 250 plus 10
            // single tags gives 260.
            if ((conn.bIsArray) && (string.Compare(c1.localElement.sIndex, "") == 0))
            {
              bits += conn.iArraySize;

              sErrorInfo += "     " + c1.localElement.sAddress + "     " + conn.iArraySize.ToString() + "\n";
            }
            else
            {
              bits++;

              sErrorInfo += "     " + c1.localElement.sAddress + "     1\n";
            }
          }
        }

        // Exactly 256 bits is accepted; with 260 the message starts "260 remote bits are being
        // linked" and lists each address with its count.
        if (bits > 256)
        {
          string sRetVal = bits.ToString() + " remote bits are being linked, only 256 are allowed\n";
          sRetVal += "     The bits counted are:\n" + sErrorInfo;

          return sRetVal;
        }
        else
        {
          return "";
        }
      }
      else
      {
        return "";
      }
    }

    /// <summary>
    /// Both adjustLinkBits overloads ignore their element arguments: they clear bRemote on every
    /// connection in ucAddress1's dictionary and repaint the grid.
    /// </summary>
    private void adjustLinkBits(Element myElement)
    {
      refreshLinkBits();
      ucAddress1.dataGridView1.Refresh();
    }

    private void refreshLinkBits()
    {
      foreach (KeyValuePair<string, connection> kvp in ucAddress1.inputDictConns.dict)
      {
        kvp.Value.bRemote = false;
      }
    }

    private void adjustLinkBits(Element elementOld, Element elementNew)
    {
      refreshLinkBits();

      ucAddress1.dataGridView1.Refresh();
    }

    /// <summary>
    /// Updates the Used checkmarks first and then the link flags, with both steps ending in a grid
    /// refresh.
    /// </summary>
    private void remoteDataTool1_update_bRemote(Element elementOld, Element elementNew)
    {
      adjustUsedBits(elementOld, elementNew);

      adjustLinkBits(elementOld, elementNew);
    }

    /// <summary>
    /// Sets bUsedInRemoteDef on every tag that a remote connection refers to: the address and index
    /// of each address link's fail bit, and of elDataCurrent and elLinkActive. Names not in the
    /// dictionary are skipped, and existing true flags are left set.
    /// </summary>
    public static void adjustUsedBitsInRemoteConnection(ref dictionaryConnections inputDictConns, remoteConnection inputRemoteConnection)
    {
      for (int i = 0; i < inputRemoteConnection.alRemoteAddressConnections.Count; i++)
      {
        remoteAddressConnection c1 = (remoteAddressConnection)inputRemoteConnection.alRemoteAddressConnections[i];

        if (inputDictConns.dict.ContainsKey(c1.remoteFailBit.sAddress))
          inputDictConns.GetConn(c1.remoteFailBit.sAddress).bUsedInRemoteDef = true;

        if (inputDictConns.dict.ContainsKey(c1.remoteFailBit.sIndex))
          inputDictConns.GetConn(c1.remoteFailBit.sIndex).bUsedInRemoteDef = true;
      }

      if (inputDictConns.dict.ContainsKey(inputRemoteConnection.elDataCurrent.sAddress))
        inputDictConns.GetConn(inputRemoteConnection.elDataCurrent.sAddress).bUsedInRemoteDef = true;

      if (inputDictConns.dict.ContainsKey(inputRemoteConnection.elDataCurrent.sIndex))
        inputDictConns.GetConn(inputRemoteConnection.elDataCurrent.sIndex).bUsedInRemoteDef = true;

      if (inputDictConns.dict.ContainsKey(inputRemoteConnection.elLinkActive.sAddress))
        inputDictConns.GetConn(inputRemoteConnection.elLinkActive.sAddress).bUsedInRemoteDef = true;

      if (inputDictConns.dict.ContainsKey(inputRemoteConnection.elLinkActive.sIndex))
        inputDictConns.GetConn(inputRemoteConnection.elLinkActive.sIndex).bUsedInRemoteDef = true;
    }

    /// <summary>
    /// Clears bUsedInRemoteDef on all connections, then rechecks the grid rows for the element's
    /// address and index tags.
    /// </summary>
    private void adjustUsedBits(Element myElement)
    {
      refreshUsedBits();

      adjustUsedBitCheckmark(myElement.sAddress);

      adjustUsedBitCheckmark(myElement.sIndex);

      ucAddress1.dataGridView1.Refresh();
    }

    /// <summary>
    /// Resets bUsedInRemoteDef on every connection in ucAddress1's dictionary; the adjustUsedBits
    /// overloads call this before re-marking rows.
    /// </summary>
    private void refreshUsedBits()
    {
      foreach (KeyValuePair<string, connection> kvp in ucAddress1.inputDictConns.dict)
      {
        kvp.Value.bUsedInRemoteDef = false;
      }
    }

    /// <summary>
    /// Same as the single-element overload, but marks the rows for both the old element's tags and
    /// the new element's tags.
    /// </summary>
    private void adjustUsedBits(Element elementOld, Element elementNew)
    {
      refreshUsedBits();

      adjustUsedBitCheckmark(elementOld.sAddress);       // Used to uncheck the used tags.
      adjustUsedBitCheckmark(elementOld.sIndex);         // Used for array element indexes.

      adjustUsedBitCheckmark(elementNew.sAddress);       // Used to check the new tags in the grid.
      adjustUsedBitCheckmark(elementNew.sIndex);         // Used for the new array element.

      ucAddress1.dataGridView1.Refresh();
    }

    /// <summary>
    /// Sets the Used column to true on each row whose TagName equals the name, if that connection
    /// is used in a cell or a remote definition. Names not in the dictionary are ignored, and rows
    /// that do not qualify keep their current value.
    /// </summary>
    private void adjustUsedBitCheckmark(string sTagName)
    {
      if (ucAddress1.inputDictConns.dict.ContainsKey(sTagName))
      {
        connection c1 = ucAddress1.inputDictConns.GetConn(sTagName);

        for (int i = 0; i < ucAddress1.dataTable1.Rows.Count; i++)
        {
          DataRow dataRow1 = ucAddress1.dataTable1.Rows[i];

          if (string.Compare((string)dataRow1["TagName"], sTagName) == 0)
          {
            if ((c1.bUsedInCell) || (c1.bUsedInRemoteDef))
              dataRow1["Used"] = true;
          }
        }
      }
    }

    void timerRemoteViewHide_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
    }

    void growForm()
    {
    }

    void shrinkForm()
    {
    }

    private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
    }

    void ucAddress1_dictUpdated()
    {
    }

    /// <summary>
    /// Fail bits of remote links may only be existing writeable bit tags; Addresses_Load calls this
    /// during setup.
    /// </summary>
    private void defineValidTypes()
    {
      vtRemoteFailBits.allowBit = true;
      vtRemoteFailBits.allowedDataCategories = ValidTypes.dataCategories.writeable;
      vtRemoteFailBits.allowNewTags = false;
    }

    /// <summary>
    /// Stores the picked tag as the link-active element of the connection at iConnBeingEdited,
    /// which must be a valid index into alRemoteConnections.
    /// </summary>
    private void tpLinkActive_eventUpdateTag(tagPicker inputTP, string sValue)
    {
      ((remoteConnection)ucAddress1.inputDictConns.alRemoteConnections[iConnBeingEdited]).elLinkActive = Element.transferTagPickerDataToElement(inputTP.myTPData);
    }

    /// <summary>
    /// Same as tpLinkActive_eventUpdateTag, but for the connection's data-current element.
    /// </summary>
    private void tpDataCurrent_eventUpdateTag(tagPicker inputTP, string sValue)
    {
      ((remoteConnection)ucAddress1.inputDictConns.alRemoteConnections[iConnBeingEdited]).elDataCurrent = Element.transferTagPickerDataToElement(inputTP.myTPData);
    }

    /// <summary>
    /// Order matters: ucAddress1 gets its dictionary before setupForCellTypes, which looks up
    /// sParentKey in it.
    /// </summary>
    private void Addresses_Load(object sender, EventArgs e)
    {
      // ucAddress1 edits the dictionary returned here, and okFunction commits it back into
      // parentDict with commitDictChanges.
      ucAddress1.inputDictConns = connection.transferDictConnsDataOnly(parentDict);

      // Delete has two subscribers: ClickDelete closes the form, then okCancelHelp1_clickDelete
      // raises clickDelete, in subscription order.
      okCancelHelp1.clickDelete += new clickDelegateOK(ClickDelete);
      okCancelHelp1.clickCancel += new clickDelegateOK(ClickCancel);
      okCancelHelp1.clickHelp += new clickDelegateOK(ClickHelp);
      okCancelHelp1.clickOK += new clickDelegateOK(ClickOK);
      okCancelHelp1.clickDelete += new clickDelegateOK(okCancelHelp1_clickDelete);

      ucAddress1.gridDoubleClick += new mouseDoubleClickDelegate(addressClicked);

      setupForCellTypes();

      defineValidTypes();

      ucAddress1.dictUpdated += new delegateDictUpdated(ucAddress1_dictUpdated);

      // When the parent has any remote connections, the first one becomes the one being edited.
      if (parentDict.alRemoteConnections.Count > 0)
      {
        bSkipSave = true;
        iConnBeingEdited = 0;

        bSkipSave = false;
      }

      listRemoteIPsItemCountChange();
    }

    private void Minimum_TextChanged(object sender, EventArgs e)
    {
      // Runs only when a remote connection is selected; changes to the used tags are applied
      // unless an index reset is in progress.
      if (iConnBeingEdited >= 0)
      {
        remoteConnection rconn = (remoteConnection)ucAddress1.inputDictConns.alRemoteConnections[iConnBeingEdited];

        Element eObject = Element.transferDataOnly(rconn.elLinkActive);

        Element eNew = Element.transferDataOnly(rconn.elLinkActive);

        if (bIndexBeingReset == false)
        {
          if ((string.Compare(eObject.sAddress, eNew.sAddress) != 0) || (string.Compare(eObject.sIndex, eNew.sIndex) != 0))
            adjustUsedBits(eObject, eNew);
        }
      }
    }

    private void Desired_TextChanged(object sender, EventArgs e)
    {
      if (iConnBeingEdited >= 0)
      {
        // Same pattern as Minimum_TextChanged, applied to the connection's data-current element.
        remoteConnection rconn = (remoteConnection)ucAddress1.inputDictConns.alRemoteConnections[iConnBeingEdited];

        Element eObject = Element.transferDataOnly(rconn.elDataCurrent);

        Element eNew = Element.transferDataOnly(rconn.elDataCurrent);

        if (bIndexBeingReset == false)
        {
          if ((string.Compare(eObject.sAddress, eNew.sAddress) != 0) || (string.Compare(eObject.sIndex, eNew.sIndex) != 0))
            adjustUsedBits(eObject, eNew);
        }
      }
    }

    private void okCancelHelp1_clickDelete()
    {
      if (clickDelete != null)
        clickDelete();
    }

    private void ClickDelete()
    {
      this.Close();
    }

    private void ClickCancel()
    {
      this.Close();
    }

    private void ClickHelp()
    {
    }

    private void ClickOK()
    {
      // Grid error text blocks OK; the pending cell edit is committed only after that check
      // passes.
      if (ucAddress1.dgvHasErrorText())
      {
        MessageBox.Show("Correct Errors Before Proceeding");
      }
      else
      {
        ucAddress1.dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);

        okFunction();
      }
    }

    private void addressClicked()
    {
      // For a double-click the pending edit is committed before the error check, so the check also
      // covers the value just typed.
      ucAddress1.dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);

      if (ucAddress1.dgvHasErrorText())
      {
        MessageBox.Show("Correct Errors Before Proceeding");
      }
      else
      {
        okFunction();
      }
    }

    /// <summary>
    /// Commits the edited tag dictionary to the parent, writes the chosen tag name into the picker
    /// data and closes with OK.
    /// </summary>
    private void okFunction()
    {
      ucAddress1.bErrorExists = false;

      if (ucAddress1.bErrorExists == false)
      {
        //Copy the passed by ref flag.
        foreach (KeyValuePair<string, connection> kvp in ucAddress1.inputDictConns.dict)
        {
          // Carries each tag's bPassedByRef flag over from the parent before the commit, for keys
          // present in both dictionaries; tags new in this dialog keep their own flag.
          if (parentDict.dict.ContainsKey(kvp.Key))
          {
            kvp.Value.bPassedByRef = parentDict.dict[kvp.Key].bPassedByRef;
          }
        }

        // The edited dictionary is merged into parentDict here, so tags added or changed in the
        // dialog reach the caller only on this path.
        connection.commitDictChanges(parentDict, ucAddress1.inputDictConns, true);

        // Get the tag name of the tag clicked on.
        if (bParentAdjustAddressSection)
        {
          // First takes the name from ucAddress1's clicked button; a non-empty TagName in the
          // grid's current row below overrides it.
          parentTagPickerData.sAddress = ucAddress1.sButtonClicked.ToString();
        }
        else
        {
          parentTagPickerData.sIndex = ucAddress1.sButtonClicked.ToString();
        }

        DataGridViewRow dataGridViewRow = ucAddress1.dataGridView1.CurrentRow;
        DataGridViewColumn dataGridViewColumn = ucAddress1.dataGridView1.Columns["TagName"];
        int iColumnIndex = ucAddress1.dataGridView1.Columns.IndexOf(dataGridViewColumn);
        // The row value wins only when a current row exists and its TagName is non-empty;
        // otherwise the clicked-button name stays.
        if ((dataGridViewRow != null) && (string.Compare(dataGridViewRow.Cells[iColumnIndex].Value.ToString(), "") != 0))
        {
          if (bParentAdjustAddressSection)
          {
            parentTagPickerData.sAddress = dataGridViewRow.Cells[iColumnIndex].Value.ToString();
          }
          else
          {
            parentTagPickerData.sIndex = dataGridViewRow.Cells[iColumnIndex].Value.ToString();
          }
        }

        // Set before Close so the caller of ShowDialog sees OK.
        this.DialogResult = DialogResult.OK;
        this.Close();
      }
    }

    /// <summary>
    /// Picks the type shown first and enables the type buttons. A valid existing sParentKey wins;
    /// otherwise the first allowed type in this order is selected: register bit, UI16, UI8, I16,
    /// I32, float; input bit, I16, I32, float; output bit, UI16, I16, I32, float. Every allowed
    /// button is enabled either way.
    /// </summary>
    private void setupForCellTypes()
    {
      bool found = false;

      //if there is a tag name and it's in the table then force selection of that address type.
      //Needs to be before switch statement below
      if (initialSource != dataSources.immediate)
      {
        // The key must exist in the dictionary and its source category and data type must both
        // pass myValidTypes before its type is selected and its row is jumped to.
        if ((sParentKey != null) && (sParentKey != ""))
        {
          if (ucAddress1.inputDictConns.dict.ContainsKey(sParentKey))
          {
            if (ValidTypes.getIsDataCategoriesValid(ucAddress1.inputDictConns.GetConn(sParentKey).dataSource, myValidTypes.allowedDataCategories))
            {
              if (ValidTypes.getIsDataTypeValid(ucAddress1.inputDictConns.GetConn(sParentKey).dataType, myValidTypes))
              {
                ucAddress1.selectType(ucAddress1.inputDictConns.GetConn(sParentKey).dataType, ucAddress1.inputDictConns.GetConn(sParentKey).dataSource);

                this.jumpToAddress();
                found = true;
              }
            }
          }
        }
      }

      DataGridViewComboBoxColumn dgvComboColumn = (DataGridViewComboBoxColumn)ucAddress1.dataGridView1.Columns["TagType"];

      // Example: when register is an allowed category and only allowUI16 and allowFloat are set,
      // the UI16 and float register buttons are enabled and register UI16 is selected.
      if (ValidTypes.getIsDataCategoriesValid(dataSources.register, myValidTypes.allowedDataCategories))
      {
        if (myValidTypes.allowBit)
        {
          ucAddress1.bnBit.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._bit, dataSources.register);
            found = true;
          }
        }

        if (myValidTypes.allowUI16)
        {
          ucAddress1.bnUnsignedI16.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._ui16, dataSources.register);
            found = true;
          }
        }

        if (myValidTypes.allowUI8)
        {
          ucAddress1.bnCharacter.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._ui8, dataSources.register);
            found = true;
          }
        }

        if (myValidTypes.allowI16)
        {
          ucAddress1.bnI16.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._i16, dataSources.register);
            found = true;
          }
        }

        if (myValidTypes.allowI32)
        {
          ucAddress1.bnI32.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._i32, dataSources.register);
            found = true;
          }
        }

        if (myValidTypes.allowFloat)
        {
          ucAddress1.bnFloat.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._float, dataSources.register);
            found = true;
          }
        }
      }

      // Input types offer no UI16 or UI8 button; only bit, I16, I32 and float are checked.
      if (ValidTypes.getIsDataCategoriesValid(dataSources.input, myValidTypes.allowedDataCategories))
      {
        if (myValidTypes.allowBit)
        {
          ucAddress1.bnInputBit.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._bit, dataSources.input);
            found = true;
          }
        }
        if (myValidTypes.allowI16)
        {
          ucAddress1.bnInputI16.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._i16, dataSources.input);
            found = true;
          }
        }
        if (myValidTypes.allowI32)
        {
          ucAddress1.bnInputI32.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._i32, dataSources.input);
            found = true;
          }
        }
        if (myValidTypes.allowFloat)
        {
          ucAddress1.bnInputFloat.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._float, dataSources.input);
            found = true;
          }
        }
      }

      // Output types offer no UI8 button; bit, UI16, I16, I32 and float are checked.
      if (ValidTypes.getIsDataCategoriesValid(dataSources.output, myValidTypes.allowedDataCategories))
      {
        if (myValidTypes.allowBit)
        {
          ucAddress1.bnOutputBit.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._bit, dataSources.output);
            found = true;
          }
        }
        if (myValidTypes.allowUI16)
        {
          ucAddress1.bnOutputUI16.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._ui16, dataSources.output);
            found = true;
          }
        }
        if (myValidTypes.allowI16)
        {
          ucAddress1.bnOutputI16.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._i16, dataSources.output);
            found = true;
          }
        }
        if (myValidTypes.allowI32)
        {
          ucAddress1.bnOutputI32.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._i32, dataSources.output);
            found = true;
          }
        }
        if (myValidTypes.allowFloat)
        {
          ucAddress1.bnOutputFloat.Enabled = true;

          if (found == false)
          {
            ucAddress1.selectType(dataTypes._float, dataSources.output);
            found = true;
          }
        }
      }

      // The lookup gives null when the constructor removed the column, and then the button text is
      // not set.
      DataGridViewButtonColumn dgvButtonColumn = (DataGridViewButtonColumn)ucAddress1.dataGridView1.Columns["TagSelect"];
      if (dgvButtonColumn != null)
      {
        dgvButtonColumn.Text = "select";
        dgvButtonColumn.UseColumnTextForButtonValue = true;
      }
    }

    /// <summary>
    /// Selects the first grid row whose first cell equals sParentKey and scrolls it to the top;
    /// with no match the selection is left unchanged.
    /// </summary>
    private void jumpToAddress()
    {
      //loop through all rows looking for a match to tag name
      //if there's a match select it and scroll to that row
      for (int i = 0; i < ucAddress1.dataGridView1.Rows.Count; i++)
      {
        // Cell 0 is taken to hold the tag name that sParentKey is compared with.
        DataGridViewCell dgvc = ucAddress1.dataGridView1.Rows[i].Cells[0];
        string sAddress = dgvc.Value.ToString();

        if (string.Compare(sAddress, this.sParentKey) == 0)
        {
          ucAddress1.dataGridView1.CurrentCell = dgvc;
          ucAddress1.dataGridView1.Rows[i].Selected = true;
          ucAddress1.dataGridView1.FirstDisplayedScrollingRowIndex = i;
          break;
        }
      }
    }

    /// <summary>
    /// Repaints the whole form on every size change.
    /// </summary>
    private void Addresses_SizeChanged(object sender, EventArgs e)
    {
      this.Refresh();
    }

    private void Addresses_Paint(object sender, PaintEventArgs e)
    {
    }

    private void bnRemoteNew_Click(object sender, EventArgs e)
    {
      bNewPressed = true;    //bypass some stuff in remote list changing

      bNewPressed = false;
    }

    private void getRemoteDataValid(remoteConnection myRemoteConn)
    {
    }

    private void upDownMinimum_ValueChanged(object sender, EventArgs e)
    {
    }

    private void tbIP1_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Each of the four IP boxes uses the same restriction call on key presses.
      tools.textBoxRestrictToNumbers((TextBox)sender, e, 8);
    }

    private void tbIP2_KeyPress(object sender, KeyPressEventArgs e)
    {
      tools.textBoxRestrictToNumbers((TextBox)sender, e, 8);
    }

    private void tbIP3_KeyPress(object sender, KeyPressEventArgs e)
    {
      tools.textBoxRestrictToNumbers((TextBox)sender, e, 8);
    }

    private void tbIP4_KeyPress(object sender, KeyPressEventArgs e)
    {
      tools.textBoxRestrictToNumbers((TextBox)sender, e, 8);
    }

    /// <summary>
    /// Only emptiness is checked: an empty box turns light coral, and any other text turns pale
    /// green.
    /// </summary>
    private void IPOrPortTextChanged(object sender)
    {
      TextBox t1 = (TextBox)sender;
      if (t1.Text == "")
      {
        t1.BackColor = Color.LightCoral;
      }
      else
      {
        t1.BackColor = Color.PaleGreen;
      }
    }

    /// <summary>
    /// Each of the four IP boxes recolours itself and then runs IPUpdate.
    /// </summary>
    private void tbIP1_TextChanged(object sender, EventArgs e)
    {
      IPOrPortTextChanged(sender);
      IPUpdate();
    }

    private void tbIP2_TextChanged(object sender, EventArgs e)
    {
      IPOrPortTextChanged(sender);
      IPUpdate();
    }

    private void tbIP3_TextChanged(object sender, EventArgs e)
    {
      IPOrPortTextChanged(sender);
      IPUpdate();
    }

    private void tbIP4_TextChanged(object sender, EventArgs e)
    {
      IPOrPortTextChanged(sender);
      IPUpdate();
    }

    private void IPUpdate()
    {
      // When bChangingRemoteIP is set, text changes are ignored and the remote connection is left
      // unchanged.
      if (!bChangingRemoteIP)
      {
        // bIPNameChanging stays true while the edited connection's IP is being handled and is
        // reset before returning.
        bIPNameChanging = true;
        bool goodToGo = true;

        if (iConnBeingEdited >= 0)
        {
          if (goodToGo)
          {
            for (int i = 0; i < ucAddress1.inputDictConns.alRemoteConnections.Count; i++)
            {
              if (i != iConnBeingEdited)
              {
                remoteConnection rconn = (remoteConnection)ucAddress1.inputDictConns.alRemoteConnections[i];
              }
            }
          }

          if (!goodToGo)
          {
            ((remoteConnection)ucAddress1.inputDictConns.alRemoteConnections[iConnBeingEdited]).ipRemoteAddress = null;
          }

        }

        bIPNameChanging = false;
      }
    }

    private void bnRemoteDataOpenClose_Click(object sender, EventArgs e)
    {
    }

    private void expandRemoteSection()
    {
    }

    private void closeRemoteSection()
    {
    }

    private void remoteDataTool1_Load(object sender, EventArgs e)
    {
    }

    private void listRemoteIPsItemCountChange()
    {
    }

    /// <summary>
    /// Passes list selection changes on to remoteIPsIndexChanged.
    /// </summary>
    private void listRemoteIPs_SelectedIndexChanged(object sender, EventArgs e)
    {
      remoteIPsIndexChanged();
    }

    bool bDeletingIndex = false;
    bool bIPNameChanging = false;

    private void remoteIPsIndexChanged()
    {
    }

    private void bnRemoteDelete_Click(object sender, EventArgs e)
    {
    }

    private void ucAddress1_Load(object sender, EventArgs e)
    {

    }

    private void Addresses_KeyDown(object sender, KeyEventArgs e)
    {
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
    }

    private void button1_Click(object sender, EventArgs e)
    {
    }

  }
}
