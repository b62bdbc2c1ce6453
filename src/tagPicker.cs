/*
 * Lets a user pick a tag address by typing into a sorted, auto-completing combo box or by clicking
 * a painted button that opens the Addresses dialog. Each text change runs adjustErrorStatus. It
 * has ValidTypes parse the text into myTPData against dictParent, recolours the combo box, sets
 * the error-provider icons and recomputes the data-type label on the button. Leaving the box or
 * pressing Enter runs commitChanges, which can prompt for a data type and add a new connection to
 * dictParent before raising eventUpdateTag and eventTPCommit. initialData has to run first so that
 * myTPData.vtElement and dictParent hold real values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Globalization;
using System.Reflection;
using System.Drawing.Drawing2D;

namespace Renrorio
{
    public partial class tagPicker : UserControl
    {
        /// <summary>
        /// Static font and pens shared by every instance and used only by tagPicker_Paint. The pens
        /// are 26 and 24 pixels wide on the same centre line, so the white one leaves a one-pixel
        /// edge above and below the lighter one.
        /// </summary>
        public static Font myPenFont = new System.Drawing.Font("Tahoma", 11.6f, FontStyle.Regular, GraphicsUnit.Pixel);
        public static Pen myBorderPen = new Pen(Color.FromArgb(255, 255, 255), 26);
        public static Pen myPen = new Pen(Color.FromArgb(235, 233, 237), 24);

        /// <summary>
        /// Parse and validation state for the current text: address, index, data type, error codes
        /// and the allowed-type rules in vtElement. It is refilled by
        /// ValidTypes.getAddressChangeValid and passed by ref to the Addresses dialog.
        /// </summary>
        public tagPickerData myTPData = new tagPickerData();
        /// <summary>
        /// Known connections that the text is validated against and that commitChanges adds new
        /// tags to. initialData replaces this instance.
        /// </summary>
        public dictionaryConnections dictParent = new dictionaryConnections();

        public int iIndex = -1;

        /// <summary>
        /// Text drawn in a strip to the right of the combo box. tagPicker_Paint draws the strip
        /// only when this is non-empty.
        /// </summary>
        private string sAbbrevToAdd = "";
        /// <summary>
        /// Backing field for eventUpdateTag. It is invoked with the combo text after a commit and
        /// after the address dialog returns OK.
        /// </summary>
        private delegateUpdateTag updateTagHandler;

        /// <summary>
        /// Backing field for eventTextAltered. adjustErrorStatus invokes it only while
        /// bThrowTextAlteredEvents is true.
        /// </summary>
        private delegateTextAltered textAlteredHandler;
        /// <summary>
        /// Backing field for eventTPCommit. It is invoked at the end of commitChanges, and only
        /// when something has subscribed.
        /// </summary>
        private delegatetpCommit tpCommitHandler;

        /// <summary>
        /// When false, adjustErrorStatus still validates and recolours but leaves all three error
        /// providers as they are.
        /// </summary>
        public bool bAllowErrorMessageUpdate = true;
        public bool bFrom;
        /// <summary>
        /// setErrorMessages shows nothing until this is true. It becomes true on any text change or
        /// when getTagValid fails, so a new blank picker shows no error icon until then.
        /// </summary>
        public bool bTextHasEnteredComboBox = false;
        /// <summary>
        /// Set by setStyleComboBoxOnly. It removes the mention of the Tag Button from the blank-tag
        /// message.
        /// </summary>
        private bool bComboBoxOnly = false;
        /// <summary>
        /// Project-wide flag from initialData. It is passed to getElementContainsRemote and to the
        /// Addresses dialog.
        /// </summary>
        public bool bGlobal = false;
        /// <summary>
        /// Taken from initialData's bInputFromFind and passed to the Addresses dialog unchanged.
        /// </summary>
        public bool bFromForm = false;
        Form1 Form1Parent;
        /// <summary>
        /// Label drawn on the button. When it is empty, panel1_Paint draws the tag bitmap instead.
        /// pointBNText is the label's top-left corner, recomputed in adjustErrorStatus.
        /// </summary>
        private string sBNText = "";
        private Point pointBNText = new Point();

        /// <summary>
        /// Opt-in switch for raising eventTextAltered on every validation.
        /// </summary>
        public bool bThrowTextAlteredEvents = false;

        /// <summary>
        /// When true, it is passed into validation, and a text that validates shows the Remote icon
        /// even if the element itself isn't remote.
        /// </summary>
        public bool bTheRemoteTagPicker = false;
        public bool bOptional = false;
        /// <summary>
        /// When true, leaving the combo box neither validates nor commits. Pressing Enter still
        /// commits.
        /// </summary>
        public bool bDrumHorizontalPrevent_commitChanges = false;

        /// <summary>
        /// Seven-point button font built in the constructor and disposed in
        /// tagPicker_ControlRemoved.
        /// </summary>
        private Font bnFont = null;
        /// <summary>
        /// Set on mouse down over the button. bn_MouseUp opens the dialog only while this is true.
        /// </summary>
        private bool bBNDown = false;
        /// <summary>
        /// Caret position in the combo text, recorded on mouse down and key up. clickHappened
        /// compares it with the bracket positions after focus has moved to the button.
        /// </summary>
        private int iCursorPositionBeforeLostFocus = -1;
        /// <summary>
        /// Button fill. The hover, press and release handlers dispose it and replace it with a new
        /// brush, so each state owns exactly one brush.
        /// </summary>
        private SolidBrush brushInner = new SolidBrush(Color.FromArgb(112, 177, 235));
        /// <summary>
        /// Module address passed through to the Addresses dialog.
        /// </summary>
        private IPAddress ipModule = null;

        /// <summary>
        /// Lock-free subscription loop. It reads the current delegate, builds the combined one and
        /// swaps it in only if the field is unchanged; otherwise it retries, so concurrent adds or
        /// removes are not lost.
        /// </summary>
        public event delegateUpdateTag eventUpdateTag
        {
            add
            {
                delegateUpdateTag delegateHolder;
                delegateUpdateTag oldEvent;
                do
                {
                    delegateHolder = updateTagHandler;
                    delegateUpdateTag delegateValue = (delegateUpdateTag)Delegate.Combine(delegateHolder, value);
                    oldEvent = System.Threading.Interlocked.CompareExchange<delegateUpdateTag>(ref updateTagHandler, delegateValue, delegateHolder);
                } while (oldEvent != delegateHolder);
            }
            remove
            {
                delegateUpdateTag delegateHolder;
                delegateUpdateTag oldEvent;
                do
                {
                    delegateHolder = updateTagHandler;
                    delegateUpdateTag delegateValue = (delegateUpdateTag)Delegate.Remove(delegateHolder, value);
                    oldEvent = System.Threading.Interlocked.CompareExchange<delegateUpdateTag>(ref updateTagHandler, delegateValue, delegateHolder);
                } while (oldEvent != delegateHolder);
            }
        }

        /// <summary>
        /// Same compare-exchange subscription loop as eventUpdateTag, for the text-altered handler.
        /// </summary>
        public event delegateTextAltered eventTextAltered
        {
            add
            {
                delegateTextAltered delegateHolder;
                delegateTextAltered oldEvent;
                do
                {
                    delegateHolder = textAlteredHandler;
                    delegateTextAltered delegateValue = (delegateTextAltered)Delegate.Combine(delegateHolder, value);
                    oldEvent = System.Threading.Interlocked.CompareExchange<delegateTextAltered>(ref textAlteredHandler, delegateValue, delegateHolder);
                } while (oldEvent != delegateHolder);
            }
            remove
            {
                delegateTextAltered delegateHolder;
                delegateTextAltered oldEvent;
                do
                {
                    delegateHolder = textAlteredHandler;
                    delegateTextAltered delegateValue = (delegateTextAltered)Delegate.Remove(delegateHolder, value);
                    oldEvent = System.Threading.Interlocked.CompareExchange<delegateTextAltered>(ref textAlteredHandler, delegateValue, delegateHolder);
                } while (oldEvent != delegateHolder);
            }
        }

        /// <summary>
        /// Same compare-exchange subscription loop, for the commit handler.
        /// </summary>
        public event delegatetpCommit eventTPCommit
        {
            add
            {
                delegatetpCommit delegateHolder;
                delegatetpCommit oldEvent;
                do
                {
                    delegateHolder = tpCommitHandler;
                    delegatetpCommit delegateValue = (delegatetpCommit)Delegate.Combine(delegateHolder, value);
                    oldEvent = System.Threading.Interlocked.CompareExchange<delegatetpCommit>(ref tpCommitHandler, delegateValue, delegateHolder);
                } while (oldEvent != delegateHolder);
            }
            remove
            {
                delegatetpCommit delegateHolder;
                delegatetpCommit oldEvent;
                do
                {
                    delegateHolder = tpCommitHandler;
                    delegatetpCommit delegateValue = (delegatetpCommit)Delegate.Remove(delegateHolder, value);
                    oldEvent = System.Threading.Interlocked.CompareExchange<delegatetpCommit>(ref tpCommitHandler, delegateValue, delegateHolder);
                } while (oldEvent != delegateHolder);
            }
        }

        /// <summary>
        /// Custom painting and double buffering are enabled before the child controls are built.
        /// The button and its panel are then made transparent so the control's background shows
        /// around the rounded button.
        /// </summary>
        public tagPicker()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            flowLayoutPanel1.BackColor = Color.Transparent;
            bn.BackColor = Color.Transparent;

            // Same family as the control font (Tahoma from the designer), but at 7 points, so a
            // type name fits the 43-pixel button.
            this.bnFont = new System.Drawing.Font(this.Font.FontFamily, 7.00f, GraphicsUnit.Point);

            
        }

        /// <summary>
        /// Hides and disposes the button and moves the combo box to the left edge. bn.Width is
        /// zeroed so flowLayoutPanel1_Layout gives the combo box the whole panel width.
        /// </summary>
        public void setStyleComboBoxOnly()
        {
            bn.Visible = false;
            cb.Location = new Point(0, 0);
            bn.Dispose();
            cb.FlatStyle = FlatStyle.Standard;
            bn.Width = 0;
            this.bComboBoxOnly = true;
        }

        /// <summary>
        /// Stores the context first, because populating the list and the validation that setting
        /// the text triggers both read dictParent and vtElement. Assigning a different text raises
        /// TextChanged, which validates.
        /// </summary>
        public void initialData(dictionaryConnections dictInput, ValidTypes vtInput, bool bInputIsProject, bool bInputFromFind, IPAddress ipModuleInput, string sInput, bool bIsOptional, Form1 inputForm1)
        {
            this.Form1Parent = inputForm1;
            this.bOptional = bIsOptional;
            this.ipModule = ipModuleInput;
            this.bFromForm = bInputFromFind;
            bGlobal = bInputIsProject;
            dictParent = dictInput;
            myTPData.vtElement = vtInput;

            ValidTypes.populateKeyCombobox(this, myTPData.vtElement, dictParent);
            try
            {
                cb.Text = sInput;
            }
            catch
            {
                ;
            }
            // An empty input may not change the text and so may not raise TextChanged, so the
            // blank state is validated and coloured here directly.
            if (String.Compare(sInput, "") == 0)
            {
                adjustErrorStatus();
            }
        }

        /// <summary>
        /// Rebuilds the drop-down list from dictParent, for example after tags were added
        /// elsewhere.
        /// </summary>
        public void updateTagPicker()
        {
            ValidTypes.populateKeyCombobox(this, myTPData.vtElement, dictParent);
        }

        /// <summary>
        /// Fills the list from another dictionary, while validation keeps using dictParent.
        /// </summary>
        public void updateTagPicker(dictionaryConnections inputDictConns)
        {
            ValidTypes.populateKeyCombobox(this, myTPData.vtElement, inputDictConns);
        }

        /// <summary>
        /// Makes the control 30 pixels tall, widens the button by 2 pixels and moves the combo box
        /// 2 pixels down.
        /// </summary>
        public void setStyleCalc()
        {
            
            this.Height = 30;

            Size sizeButton = bn.Size;
            sizeButton.Height = 30;
            sizeButton.Width = sizeButton.Width + 2;
            bn.Size = sizeButton;


            Point p = cb.Location;
            p.Y = p.Y + 2;
            cb.Location = p;
            
        }

        private void bn_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// True only when the address parses as a number (NumberStyles.Any) and has no address
        /// error. For example, "25" with noError gives true, and "25" with a type error gives
        /// false.
        /// </summary>
        public static bool tpImmediate(tagPicker tp)
        {

            if (connection.isNumeric(tp.myTPData.sAddress, NumberStyles.Any) && tp.myTPData.errorAddress == ValidTypes.myErrors.noError)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Looks only at the address error; a blank index does not count.
        /// </summary>
        public static bool tpBlank(tagPicker tp)
        {
            if (tp.myTPData.errorAddress == ValidTypes.myErrors.blank)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Validation round trip, run on every text change and before every commit.
        /// </summary>
        public void adjustErrorStatus()
        {
            // The old error codes are copied before validation overwrites them, so the final
            // Refresh happens only when an error code has changed.
            ValidTypes.myErrors oldAddressError = ValidTypes.transferErrorOnly(myTPData.errorAddress);
            ValidTypes.myErrors oldIndexError = ValidTypes.transferErrorOnly(myTPData.errorIndex);

            // Fills myTPData by ref with the parsed address, index, type and error codes.
            ValidTypes.getAddressChangeValid(ref myTPData, cb.Text.ToString(), dictParent, bOptional, bTheRemoteTagPicker);
            bool bGlobeOn = ValidTypes.getElementContainsRemote(myTPData, dictParent, bGlobal);
            // The background colour comes from the data. getTagValid later compares against these
            // colours, so the colour also serves as the validity flag.
            cb.BackColor = ValidTypes.addressColor(myTPData, bOptional);
            if (bAllowErrorMessageUpdate == true)
            {
                // Valid remote tags get only the Remote icon: the other providers are cleared
                // first. The negative padding pulls the icon back over the right end of the combo
                // box.
                if ((bGlobeOn == true || bTheRemoteTagPicker == true) && myTPData.errorAddress == ValidTypes.myErrors.noError && myTPData.errorIndex == ValidTypes.myErrors.noError)
                {
                    errorProvider1.SetError(cb, "");
                    errorProviderGlobe.SetError(cb, "");
                    errorProviderRemote.SetIconPadding(cb, -42);
                    errorProviderRemote.SetError(cb, "Remote");
                }
                else
                {
                    // Otherwise globe and remote are cleared, and errorProvider1 shows the
                    // message. An empty message removes its icon.
                    errorProviderRemote.SetError(cb, "");
                    errorProviderGlobe.SetError(cb, "");
                    setErrorMessages(errorProvider1, cb, bTextHasEnteredComboBox, myTPData, bOptional, bComboBoxOnly, false);
                }
            }

            if (this.bThrowTextAlteredEvents == true)
            {
                this.textAlteredHandler.Invoke(this.cb.Text, this);
            }

            // The label is recomputed on every call. It is measured on a screen Graphics because
            // no paint is in progress.
            setButtonText(ref sBNText, myTPData);

            Graphics graphicsOBJ = Graphics.FromHwnd(IntPtr.Zero);

            SizeF sizeString = graphicsOBJ.MeasureString(sBNText, bnFont);
            int iStringWidth = drawingMain.getStringWidth(sBNText, bnFont, graphicsOBJ);
            graphicsOBJ.Dispose();


            // Centres the label with integer division. For example, a 43×27 button and a 20×12
            // string give X = 21 − 10 = 11 and Y = 13 − 6 = 7.
            pointBNText.X = bn.Width / 2 - iStringWidth / 2;
            pointBNText.Y = bn.Height / 2 - (int)sizeString.Height / 2;


            if (oldAddressError != myTPData.errorAddress || oldIndexError != myTPData.errorIndex)
            {
                this.Refresh();
            }

        }



        /// <summary>
        /// The label is the data-type name with "[]" added for a whole array, and stays empty when
        /// the address has an error.
        /// </summary>
        public static void setButtonText(ref string sInput, tagPickerData inputData)
        {
            sInput = "";
            if (inputData.errorAddress == ValidTypes.myErrors.noError)
            {
                sInput = connection.getDataTypesString(inputData.dtAddress);
                if (inputData.bWholeArray == true)
                {
                    sInput = sInput + "[]";
                }
            }
        }

        /// <summary>
        /// Lets callers change several settings and validate once by passing false.
        /// </summary>
        public void setOptional(bool bIsOptional, bool bAdjustErrorStatus)
        {
            bOptional = bIsOptional;
            if (bAdjustErrorStatus == true)
            {
                adjustErrorStatus();
            }
        }

        /// <summary>
        /// Only a new tag, where vtElement allows new tags, prompts for a type and is added to
        /// dictParent. Every other state just refreshes the error message. Both paths then
        /// revalidate and raise the update and commit events.
        /// </summary>
        public bool commitChanges()
        {

            bool retVal = false;

            if (myTPData.errorAddress == ValidTypes.myErrors.newTag && myTPData.vtElement.allowNewTags == true)
            {
                // _none marks "no type chosen yet"; after the prompts, it decides whether the tag
                // is created or the text is cleared.
                myTPData.dtAddress = dataTypes._none;
                bool bUIntChosenForElement = false;

                // Scalar path, with no array allowed and no index typed. If zero or one types are
                // allowed, no dialog is shown.
                if ((myTPData.vtElement.arraySetting == ValidTypes.arrayOptions.notAllowed || myTPData.vtElement.arraySetting == ValidTypes.arrayOptions.notAllowedNotEvenIndexedElements)
                    && String.Compare(myTPData.sIndex, "") == 0)
                {
                    if (getIfOnlyOneDataTypeAllowed() == true)
                    {
                        myTPData.dtAddress = getOnlyOneDataTypeAllowed();
                    }
                    else
                    {
                        // The dialog receives this control, and afterwards only myTPData.dtAddress
                        // is read, so a chosen type has to end up there. A Yes result becomes the
                        // new connection's bRemoteWritable.
                        selectDataType form2 = new selectDataType(this);
                        if (form2.ShowDialog(this) == DialogResult.Yes)
                        {
                            bUIntChosenForElement = true;
                        }
                        form2.Dispose();
                    }
                }
                else
                {
                    bool bRequired = false;
                    // An array is required when the element demands one or the typed text already
                    // has an index.
                    if (myTPData.vtElement.arraySetting == ValidTypes.arrayOptions.Required || String.Compare(myTPData.sIndex, "") != 0)
                    {
                        bRequired = true;
                    }

                    selectDataTypeArray form2 = new selectDataTypeArray(this, true, bRequired);
                    form2.ShowDialog(this);
                    form2.Dispose();
                }

                //if false then user pressed no, they don't want a new address:
                if (myTPData.dtAddress == dataTypes._none)
                {
                    // No type was chosen, or none is allowed. The text is cleared, which raises
                    // TextChanged and revalidates as blank.
                    cb.Text = "";
                }
                else if (myTPData.errorAddress == ValidTypes.myErrors.newTag)
                {
                    // Adds the tag to dictParent and sets the address error to noError.
                    createConnection(myTPData.dtAddress, myTPData.dsAddress, myTPData.sAddress, ref myTPData.errorAddress, bUIntChosenForElement);
                    retVal = true;
                }

            }
            else
            {
                // The result here is true whatever the error code is.
                setErrorMessages(errorProvider1, cb, bTextHasEnteredComboBox, myTPData, bOptional, bComboBoxOnly, false);
                retVal = true;
            }
            // Revalidates after a possible addition, so a tag that was just created now checks
            // against dictParent.
            adjustErrorStatus();
            this.updateTagHandler.Invoke(this, cb.Text.ToString());

            bn.Refresh();




            if (this.tpCommitHandler != null)
            {
                this.tpCommitHandler.Invoke();
            }

            return retVal;
        }

        /// <summary>
        /// Checks the address error first. Cases that break instead of returning (no error, blank
        /// when optional, a new tag that may be created) fall through to the index error. It
        /// returns "" when neither gives a message. For example, an optional blank address with a
        /// non-numeric index name returns the index message.
        /// </summary>
        public static string getErrorMessageFromTagPickerData(tagPickerData inputTPD, bool bOptional, bool bComboBoxOnly, bool bNoTagPickerAtAll)
        {
            ValidTypes.myErrors error = inputTPD.errorAddress;
            switch (error)
            {
                case ValidTypes.myErrors.addressTooLong:
                    return "Tag must be 16 characters or less";
                case ValidTypes.myErrors.array:
                    return "Arrays are not allowed in this field" ;
                case ValidTypes.myErrors.arraySizeTooSmall:
                    return "Array is too small, must have an Array Size of at least " + inputTPD.vtElement.iRequiredArraySize.ToString();
                case ValidTypes.myErrors.isntArray:
                    return "Must be Array with Size of at least " + inputTPD.vtElement.iRequiredArraySize.ToString();
                case ValidTypes.myErrors.blank:
                    if (bOptional == false)
                    {
                        if (bNoTagPickerAtAll == true)
                        {
                            return "Can't be left blank";
                        }
                        else if (bComboBoxOnly == true)
                        {
                            return "Specify Tag by typing or use drop-down list";
                        }
                        else
                        {
                            return "Specify Tag by typing, use drop-down list or click Tag Button";
                        }

                    }
                    break;
                case ValidTypes.myErrors.pulseOutCantBeWrittenTo:
                    return "Pulse Output bits can't be written to";
                case ValidTypes.myErrors.ArrayElementsNotAllowed:
                    return "Whole Arrays are allowed, but individual Array Elements aren't allowed";
                case ValidTypes.myErrors.valueCantComeFromPassByRef:
                    return "Tags that are passed in by reference aren't allowed to be used here";
                case ValidTypes.myErrors.indexedArrayElementsNotAllowed:
                    return "Arrays and Array Elements aren't allowed";
                case ValidTypes.myErrors.bracketCharacterAfterClose:
                    return "Can't have characters after the close bracket";
                case ValidTypes.myErrors.bracketCloseMissing:
                    return "Closing bracket is missing";
                case ValidTypes.myErrors.bracketCloseTooMany:
                    return "Too many closing brackets";
                case ValidTypes.myErrors.bracketOpenMissing:
                    return "Opening bracket is missing";
                case ValidTypes.myErrors.bracketOpenTooMany:
                    return "Too many opening brackets";
                case ValidTypes.myErrors.containsReservedPrefix:
                    return "Prefix 'VE_' is reserved and can't be used for Tags";
                case ValidTypes.myErrors.containsIllegalSymbol:
                    return "Address contains an illegal symbol";
                case ValidTypes.myErrors.name:
                    return "Address contains an illegal symbol";
                // A new tag is reported here only when no picker is involved or new tags are
                // barred. Otherwise commitChanges creates it.
                case ValidTypes.myErrors.newTag:
                    if (bNoTagPickerAtAll == true)
                    {
                        return "Using undefined Tag";
                    }
                    else if (inputTPD.vtElement.allowNewTags == false)
                    {
                        return "Can't create new Tag using this tool";
                    }
                    break;
                case ValidTypes.myErrors.type:
                    return "Tag isn't of an allowed type";
                case ValidTypes.myErrors.typeImmediateNotAllowedIndex:
                    return "Index of immediate value isn't allowed";
                case ValidTypes.myErrors.typeNotArrayButIsBeingIndexed:
                    return "Tag isn't Array, but is being used as one";
                case ValidTypes.myErrors.remoteDataUsedAsOutput:
                    return "Remote Data can't be written to";
                default:
                    break;
            }

            // Reached only when the address error produced no message.
            error = inputTPD.errorIndex;
            switch (error)
            {
                case ValidTypes.myErrors.addressTooLong:
                    return "Index must be 16 characters or less";
                case ValidTypes.myErrors.array:
                    return "Indexes cannot be Arrays";
                // A blank index in an optional field with a picker produces no message.
                case ValidTypes.myErrors.blank:
                    if (bNoTagPickerAtAll == true)
                    {
                        return "Index is blank";
                    }
                    else if (bOptional == false)
                    {
                        return "Index blank, use a unsigned 16 bit number or register ";
                    }
                    break;

                case ValidTypes.myErrors.ArrayElementsNotAllowed:
                    return "Whole Arrays are allowed, but individual Array Elements aren't allowed";
                case ValidTypes.myErrors.pulseOutCantBeWrittenTo:
                    return "Pulse output bits can't be written to";
                case ValidTypes.myErrors.valueCantComeFromPassByRef:
                    return "Tags that are passed in by reference aren't allowed to be used here";
                case ValidTypes.myErrors.indexedArrayElementsNotAllowed:
                    return "Arrays and Array Elements aren't allowed";
                case ValidTypes.myErrors.bracketCharacterAfterClose:
                    return "Can't have characters after the close bracket";
                case ValidTypes.myErrors.bracketCloseMissing:
                    return "Closing bracket is missing";
                case ValidTypes.myErrors.bracketCloseTooMany:
                    return "Too many closing brackets";
                case ValidTypes.myErrors.bracketOpenMissing:
                    return "Opening bracket is missing";
                case ValidTypes.myErrors.bracketOpenTooMany:
                    return "Too many opening brackets";
                case ValidTypes.myErrors.containsReservedPrefix:
                    return "Prefix 'VE_' is reserved and can't be used for Tags";
                case ValidTypes.myErrors.containsIllegalSymbol:
                    return "Index contains an illegal symbol";
                case ValidTypes.myErrors.name:
                    return "Index contains an illegal symbol or starts with a number";
                case ValidTypes.myErrors.newTag:
                    if (bNoTagPickerAtAll == true)
                    {
                        return "Index uses undefined Tag";
                    }
                    else
                    {
                        return "Create index Tag in Tag Tool before using it.";
                    }
                case ValidTypes.myErrors.type:
                    return "Index isn't of an allowed type";
                case ValidTypes.myErrors.indexMustBeImmediate:
                    return "If indexing an array in this field you must use a number.\nTags aren't allowed as indexes in this field";
                case ValidTypes.myErrors.typeImmediateNotAllowedIndex:
                    return "Index of immediate value isn't allowed";
                case ValidTypes.myErrors.typeNotArrayButIsBeingIndexed:
                    return "Tag isn't Array, but is being used as one";
                case ValidTypes.myErrors.remoteDataUsedAsOutput:
                    return "Remote Data can't be written to";
                case ValidTypes.myErrors.indexGreaterThanSizeOfArray:
                    return "Index must be less than Array Size";
                case ValidTypes.myErrors.ArrayIndexNeedsToBeNumber:
                    return "This array must be indexed with a fixed number";
                default:
                    break;
            }

            return "";
        }

        /// <summary>
        /// Does nothing until text has entered the combo box. A short padding of −17 replaces the
        /// usual −42, and an empty message clears the icon.
        /// </summary>
        public static void setErrorMessages(ErrorProvider inputErrorProvider, Control inputControl, bool bTextHasEnteredComboBox, tagPickerData inputTPD, bool bOptional, bool bComboBoxOnly, bool bShortPadding)
        {
            if (bTextHasEnteredComboBox == true)
            {
                inputErrorProvider.SetIconPadding(inputControl, -42);
                if (bShortPadding == true)
                {
                    inputErrorProvider.SetIconPadding(inputControl, -17);
                }
                inputErrorProvider.SetError(inputControl, getErrorMessageFromTagPickerData(inputTPD, bOptional, bComboBoxOnly, false));
            }
        }

        /// <summary>
        /// Hidden or disabled pickers count as valid, but only if neither error code is newTag. On
        /// failure it forces the message to show and focuses the control.
        /// </summary>
        public bool getTagValid()
        {
            Color valid = ValidTypes.getColor(ValidTypes.myColors.valid);
            Color optional = ValidTypes.getColor(ValidTypes.myColors.optional);
            if (cb.BackColor == valid || cb.BackColor == optional
                || this.Visible == false || this.Enabled == false)
            {
                if (myTPData.errorAddress != ValidTypes.myErrors.newTag && myTPData.errorIndex != ValidTypes.myErrors.newTag)
                {
                    return true;
                }

            }
            bTextHasEnteredComboBox = true;
            setErrorMessages(errorProvider1, cb, bTextHasEnteredComboBox, myTPData, bOptional, bComboBoxOnly, false);
            this.Focus();
            return false;
        }

        /// <summary>
        /// Unlike getTagValid, this ignores visibility and newTag codes. It doesn't force the
        /// message on or move focus, so a message appears only if text has already been entered.
        /// </summary>
        public bool getTagValidCheckInvisiableAsWell()
        {
            Color valid = ValidTypes.getColor(ValidTypes.myColors.valid);
            Color optional = ValidTypes.getColor(ValidTypes.myColors.optional);
            if (cb.BackColor == valid || cb.BackColor == optional || this.Enabled == false)
            {
                return true;
            }
            setErrorMessages(errorProvider1, cb, bTextHasEnteredComboBox, myTPData, bOptional, bComboBoxOnly, false);
            return false;
        }

        /// <summary>
        /// This is used only for adding new connections
        /// </summary>
        /// <param name="inputType"></param>
        /// <param name="inputSource"></param>
        /// <param name="sText"></param>
        private void createConnection(dataTypes inputType, dataSources inputSource, string sText, ref ValidTypes.myErrors inputErrorCode, bool bRemoteWritable)
        {
            // The key is the bare address text. The ref error code is set to noError so the caller
            // sees the tag as created.
            connection conn = new connection();
            conn.bRemoteWritable = bRemoteWritable;
            conn.dataType = connection.transferDataTypesOnly(inputType);
            conn.dataSource = connection.transferDataSourceOnly(inputSource);
            dictParent.dict.Add(sText, conn);
            inputErrorCode = ValidTypes.myErrors.noError;

        }

        /// <summary>
        /// Counts the six type flags and returns true for zero or one. For example, allowing bit
        /// and float counts 2 and returns false.
        /// </summary>
        private bool getIfOnlyOneDataTypeAllowed()
        {
            int iUsageOfType = 0;
            if (myTPData.vtElement.allowBit == true)
            {
                iUsageOfType++;
            }
            if (myTPData.vtElement.allowUI8 == true)
            {
                iUsageOfType++;
            }
            if (myTPData.vtElement.allowFloat == true)
            {
                iUsageOfType++;
            }
            if (myTPData.vtElement.allowI16 == true)
            {
                iUsageOfType++;
            }
            if (myTPData.vtElement.allowI32 == true)
            {
                iUsageOfType++;
            }
            if (myTPData.vtElement.allowUI16 == true)
            {
                iUsageOfType++;
            }
            if (iUsageOfType > 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first allowed type in this fixed order, so it is meaningful only when at
        /// most one flag is set. It returns _none when none is set.
        /// </summary>
        private dataTypes getOnlyOneDataTypeAllowed()
        {
            if (myTPData.vtElement.allowBit == true)
            {
                return dataTypes._bit;
            }
            if (myTPData.vtElement.allowFloat == true)
            {
                return dataTypes._float;
            }
            if (myTPData.vtElement.allowI16 == true)
            {
                return dataTypes._i16;
            }
            if (myTPData.vtElement.allowI32 == true)
            {
                return dataTypes._i32;
            }
            if (myTPData.vtElement.allowUI8 == true)
            {
                return dataTypes._ui8;
            }
            if (myTPData.vtElement.allowUI16 == true)
            {
                return dataTypes._ui16;
            }
            return dataTypes._none;
        }

        /// <summary>
        /// The strip runs from the combo box's right edge to the control's right edge at half the
        /// combo height. For example, a combo at 43 with width 162 starts the strip at 205. The
        /// text starts 2 pixels into the strip.
        /// </summary>
        private void tagPicker_Paint(object sender, PaintEventArgs e)
        {
            if (sAbbrevToAdd != "")
            {
                int iNewPenLength;
                Point point = cb.Location;
                iNewPenLength = point.X + cb.Width;
                e.Graphics.DrawLine(myBorderPen, iNewPenLength, cb.Height / 2, this.Width, cb.Height / 2);
                e.Graphics.DrawLine(myPen, iNewPenLength, cb.Height / 2, (this.Width - 1), cb.Height / 2);

                e.Graphics.DrawString(sAbbrevToAdd, myPenFont, Brushes.Black,
                    iNewPenLength + 2, cb.Location.Y + 5);
            }
        }

        /// <summary>
        /// Clears any highlighted combo text on each repaint of the control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.cb.SelectionLength = 0;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        /// <summary>
        /// Every change, typed or assigned, marks the text as entered and revalidates.
        /// </summary>
        private void cb_TextChanged(object sender, EventArgs e)
        {
            bTextHasEnteredComboBox = true;
            adjustErrorStatus();
        }

        /// <summary>
        /// Leaving the box validates and commits unless a caller has suppressed that through the
        /// flag.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            if (bDrumHorizontalPrevent_commitChanges == false)
            {
                adjustErrorStatus();
                commitChanges();
            }
        }

        /// <summary>
        /// Spaces can't be typed into tag text. Enter is swallowed here because cb_PreviewKeyDown
        /// commits it.
        /// </summary>
        private void cb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void cb_Enter(object sender, EventArgs e)
        {
            cb.Focus();
        }

        /// <summary>
        /// Enter commits without leaving the combo box.
        /// </summary>
        private void cb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {

                adjustErrorStatus();
                commitChanges();
            }
        }

        private void tagPicker_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the button as tall as the combo box, gives the combo box the rest of the width
        /// (205 − 43 = 162) and sizes the control to the combo height.
        /// </summary>
        private void flowLayoutPanel1_Layout(object sender, LayoutEventArgs e)
        {
            this.bn.Height = this.cb.Height;
            this.cb.Width = this.flowLayoutPanel1.Width - bn.Width;
            this.Height = this.cb.Height;
        }

        /// <summary>
        /// The caret is recorded on each click and key release, so clickHappened still knows it
        /// once the button has been pressed.
        /// </summary>
        private void cb_MouseDown(object sender, MouseEventArgs e)
        {
            this.iCursorPositionBeforeLostFocus = cb.SelectionStart;
        }

        private void cb_KeyUp(object sender, KeyEventArgs e)
        {
            this.iCursorPositionBeforeLostFocus = cb.SelectionStart;
        }

        /// <summary>
        /// Paints the rounded button: blue fill, a white outline when enabled and a grey one when
        /// disabled. The pens are created and disposed on each paint.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            GraphicsPath myPath = drawingMain.getRoundedRectangle(0, 0, 10, bn.Width + 10, bn.Height - 1);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.FillPath(brushInner, myPath);
            Pen myCurvePen1 = new Pen(Brushes.White, 1.0f);
            Pen myCurvePen2 = new Pen(Color.FromArgb(120, 120, 120), 1.0f);
            if (this.Enabled == true)
            {
                e.Graphics.DrawPath(myCurvePen1, myPath);
            }
            else
            {
                e.Graphics.DrawPath(myCurvePen2, myPath);
            }
            myPath.Dispose();
            myCurvePen1.Dispose();
            myCurvePen2.Dispose();
            // Horizontal offset that centres a square image of side bn.Height − 1. For example, a
            // 43×27 button gives 21 − 12 = 9.
            int iYOffset = bn.Width / 2 - (bn.Height - 2) / 2;
            if (String.Compare(sBNText, "") == 0)
            {

                Bitmap myBitmap = Renrorio.Properties.Resources.tagXandYSame;
                e.Graphics.DrawImage(myBitmap, iYOffset, 0, bn.Height - 1, bn.Height - 1);
            }
            else
            {
                e.Graphics.DrawString(sBNText, bnFont, Brushes.White, pointBNText);
            }
        }

        /// <summary>
        /// Hover: a brush 40 darker in each channel replaces the resting fill. The old brush is
        /// disposed first.
        /// </summary>
        private void bn_MouseEnter(object sender, EventArgs e)
        {
            brushInner.Dispose();
            brushInner = new SolidBrush(Color.FromArgb(72, 137, 205));
            bn.Refresh();
        }

        /// <summary>
        /// Restores the resting fill when the pointer leaves.
        /// </summary>
        private void bn_MouseLeave(object sender, EventArgs e)
        {
            brushInner.Dispose();
            brushInner = new SolidBrush(Color.FromArgb(112, 177, 235));
            bn.Refresh();
        }

        /// <summary>
        /// Press: the darkest fill, and the button is marked as pressed so the release can open the
        /// dialog.
        /// </summary>
        private void bn_MouseDown(object sender, MouseEventArgs e)
        {
            brushInner.Dispose();
            brushInner = new SolidBrush(Color.FromArgb(32, 97, 175));
            bBNDown = true;
            bn.Refresh();
        }

        /// <summary>
        /// A release inside the button (edges included) shows the hover colour and opens the dialog
        /// if the button was pressed. A release outside restores the resting colour without opening
        /// it.
        /// </summary>
        private void bn_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.X >= 0 && e.X <= bn.Width && 
                e.Y >= 0 && e.Y <= bn.Height)
            {
                brushInner.Dispose();
                brushInner = new SolidBrush(Color.FromArgb(72, 137, 205));
                if (bBNDown == true)
                {
                    clickFunction();
                }
                
            }
            else
            {
                brushInner.Dispose();
                brushInner = new SolidBrush(Color.FromArgb(112, 177, 235));
            }
            bBNDown = true;
            bn.Refresh();

        }

        /// <summary>
        /// overlap is true when the text has no '[', the caret is at or before '[', or the caret is
        /// past a ']' that follows '['. For "Tank[3]", carets 2 and 7 give true and caret 5 gives
        /// false.
        /// </summary>
        private void clickHappened()
        {
            int indexStartName = cb.Text.IndexOf("[");
            int indexEndName = cb.Text.IndexOf("]");
            bool overlap = false;
            if (indexStartName == -1 || iCursorPositionBeforeLostFocus <= indexStartName)
            {
                overlap = true;
            }
            if (iCursorPositionBeforeLostFocus > indexEndName && indexEndName > indexStartName)
            {
                overlap = true;
            }

            // myTPData goes in by ref, so the dialog's choice is read back from it.
            Addresses window1 = new Addresses(dictParent, ref myTPData, false, true, bGlobal, overlap, bFromForm, ipModule, Form1Parent);

            DialogResult dialogresult = window1.ShowDialog();
            window1.Dispose();
            // Focus goes back to the combo box after the dialog closes, whatever the result.
            cb.Focus();
            if (dialogresult == DialogResult.OK)
            {
                Element.transferTagPickerDataToElement(myTPData);
                if (String.Compare(myTPData.sAddress, "") != 0)
                {
                    if (dictParent.dict.ContainsKey(myTPData.sAddress))
                    {
                        connection derp = dictParent.GetConn(myTPData.sAddress);
                        if (derp.bIsArray == true && myTPData.vtElement.arraySetting == ValidTypes.arrayOptions.notAllowed)
                        {
                            // A known array tag in a field that doesn't allow arrays is written
                            // with its index. For example, "Tank" with index "3" becomes
                            // "Tank[3]".
                            cb.Text = myTPData.sAddress.ToString() + "[" + myTPData.sIndex.ToString() + "]";
                        }
                        else
                        {
                            cb.Text = myTPData.sAddress.ToString();
                        }
                    }
                    else
                    {
                        // An unknown tag keeps its index whenever one was chosen.
                        if (String.Compare(myTPData.sIndex, "") != 0)
                        {
                            cb.Text = myTPData.sAddress.ToString() + "[" + myTPData.sIndex.ToString() + "]";
                        }
                        else
                        {
                            cb.Text = myTPData.sAddress.ToString();
                        }
                    }


                }
                // Validates directly in case the text didn't change and so raised no TextChanged.
                adjustErrorStatus();
                updateTagHandler.Invoke(this, cb.Text.ToString());
                this.Refresh();
            }

        }

        /// <summary>
        /// Runs the dialog synchronously through the control's Invoke.
        /// </summary>
        void clickFunction()
        {
            this.Invoke(new MethodInvoker(clickHappened));
        }



        /// <summary>
        /// Enabling or disabling the panel clears the error icon.
        /// </summary>
        private void flowLayoutPanel1_EnabledChanged(object sender, EventArgs e)
        {
            errorProvider1.SetError(cb, "");
        }

        private void flowLayoutPanel1_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the button brush and font whenever a child control is removed from this
        /// control.
        /// </summary>
        private void tagPicker_ControlRemoved(object sender, ControlEventArgs e)
        {
            this.brushInner.Dispose();
            this.bnFont.Dispose();
        }
    }

    
}
