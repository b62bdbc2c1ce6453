/*
 * Declares the delegate types used for callbacks between forms, controls and communications. All
 * return void and define signatures only; they carry the sender form or control, changed elements,
 * tag text, Modbus fields, clock values or raw bytes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Xml.XPath;

//	delegates
public delegate void delegateRename(Renrorio.Form2 myF2, string sName);

namespace Renrorio
{
	public delegate void breakPointsNeedASendinDelegate();

	public delegate void delegateRefreshComs();
	public delegate void delegateTabChange(panelBar.tabPage myTab);
	public delegate void mouseClickDelegate();

	public delegate void myClickDelegate(ButtonToolbar sender);
	public delegate void anotherClickDelegate();

	public delegate void mouseDoubleClickDelegate();

	public delegate void clickDelegateAddressDelete();
	public delegate void clickDelegateCancel();
	public delegate void clickDelegateDelete();
	public delegate void clickDelegateDone();
	public delegate void clickDelegateHelp();
	public delegate void clickDelegateOK();

	/// <summary>
	/// The closing variant gets FormClosingEventArgs, through which a handler can set Cancel to
	/// keep the form open; the closed variant gets only the form.
	/// </summary>
	public delegate void projectClosedDelegate(Form2 sender);
	public delegate void projectClosingDelegate(Form2 sender, FormClosingEventArgs e);

	public delegate void changeMade(configureInputsTool sender);
	public delegate void delegateClicked(object subFrom);

	public delegate void delegateEmbeddCheckChange(Leaf inputLeaf);
	public delegate void delegateFlowLadderCheckChange(Leaf inputLeaf, bool bNew);
	public delegate void delegateSubMenuRightClick(string sTextClicked, int iLeafIndex, linkedSub selectedLinkedSub);
	public delegate void delegateUpdateTag(tagPicker inputTP, string sValue);
	public delegate void delegateArrowVisiableChange(bool bShowArrow);

	public delegate void delegateNumOfObjectsChanged();
	/// <summary>
	/// Same empty signature as the delegate above, so one handler method can match either.
	/// </summary>
	public delegate void delegateNumOfObjectsChangedPassThrough();
	public delegate void delegateRemoteToolDeleted(Element myElement);
	public delegate void mouseRightClickDelegate();

	public delegate void delegateRemoteDataTextChanged();
	public delegate void delegateBootloaderScanHardware();
	public delegate void delegateCalibrationScanHardware();

	public delegate void subInputsUpdateDelegate(Form2 sender);
	public delegate void setupMotionRequestsRefresh();
	
	/// <summary>
	/// Update and connection-status delegates take the element before and after a change, in that
	/// order.
	/// </summary>
	public delegate void delegateUpdate_bRemote(Element elementOld, Element elementNew);
	public delegate void delegateUpdateConnection_bRemote_Status(Element elementOld, Element elementNew);
	
	public delegate void delegateUpdate_LinkValid(Element elementOld, Element elementNew);
	public delegate void delegateUpdateConnection_bLinkValid(Element elementOld, Element elementNew);
	

	public delegate void delegateAutoSetup();

	/// <summary>
	/// Checkbox values travel as one UInt16 next to the float value and a second-point flag.
	/// </summary>
	public delegate void delegateSendCalibrationMessage(UInt16 ui16CheckboxeValues, float fValue, bool bIsSecondPoint);
	/// <summary>
	/// Received and sent data are passed as raw byte arrays.
	/// </summary>
	public delegate void delegateDataReceived(byte[] byteData);
	public delegate void delegateDataSent(byte[] byteData);

	public delegate void delegateF2DoubleClicked(Form2 myF2);
	public delegate void delegateNewImportCheckChange(Leaf inputLeaf, bool bNew);
	public delegate void delegateChangedDeviceOrObject(Form2 inputF2, int iLeaf, int iObject);
	public delegate void delegateGetRTC();
	/// <summary>
	/// The time is a UInt32 count of seconds, while getting the clock takes no arguments.
	/// </summary>
	public delegate void delegateSetRTC(UInt32 timeInSeconds);
	public delegate void delegateTextAltered(string sValue, tagPicker theTagPicker);
	/// <summary>
	/// Adding a sub and its pass-through variant share parameters: the sub with its embed and the
	/// SubAdd source.
	/// </summary>
	public delegate void delegateAddSub(SubWithEmbed mySubWithEmbed, SubAdd mySubAdd);
	public delegate void delegateAddSubPassThrough(SubWithEmbed mySubWithEmbed, SubAdd mySubAdd);
	public delegate void delegateReturnSubAdjust();
	public delegate void delegateWriteLogToCSV();
	public delegate void delegatetpCommit();
	public delegate void delegateAddClicked();
	public delegate void delegateDictUpdated();
	/// <summary>
	/// Modbus delegates identify the field by iNumber; the text variants add the string, keeping
	/// edits apart from commits.
	/// </summary>
	public delegate void delegateModbusAddressAltered(int iNumber);
	public delegate void delegateModbusTextAltered(int iNumber, string sValue);
	public delegate void delegateModbusTextCommit(int iNumber, string sValue);
	public delegate void delegateModbusUDStartValueChange(int iNumber);
	public delegate void delegateEventDurationChange();
	public delegate void wireExtentionDelegate();
	public delegate void delegateUpdateVioFile();
}
