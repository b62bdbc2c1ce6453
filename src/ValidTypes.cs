using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Renrorio
{
    //--===========================================================================================

    /// <summary>
    /// This class is used in very many aspects to enable or disable functionality in
    /// the entire program because it describes the various options available, all in 1 place.
    /// </summary>
    public class ValidTypes
    {
        //http://www.codeproject.com/Articles/5706/Colored-RichTextBox
        //http://www.codeproject.com/Articles/7677/RichTextBox-Utility-Class-in-C
        const Int32 WM_SETREDRAW = 0xB;
        
        const Int32 WM_USER      = 0x400;
        const Int32 EM_GETEVENTMASK = (WM_USER + 59);
        const Int32 EM_SETEVENTMASK = (WM_USER + 69);
        [DllImport("user32", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, Int32 wParam, IntPtr lParam);

        static CultureInfo provider = new CultureInfo("en-US");
        //Culture-specific information, such as the language, country/region, and calendar used by the culture, as 
        //well as access to culture-specific objects that provide methods for common operations, such as formatting and 
        //string comparisons.

        /// <summary>
        /// This enumeration describes a rule for
        /// Array Restrictions if the array is present.
        /// </summary>
        public enum arrayOptions
        {
            /// <summary>
            /// Default Setting - no arrays allowed, no need to index them with
            /// number or name.
            /// </summary>
            notAllowed = 1,

            /// <summary>
            /// Used for future stuff like bit or byte fields
            /// </summary>
            optional,

            /// <summary>
            /// Arrays must be present, no exceptions
            /// </summary>
            Required,

            /// <summary>
            /// Allowed but the array needs to be entirely used in the expression.  If an
            /// array index is present, the expression condition is invalid.
            ///
            /// Case example:
            /// Expression type with an Array Option as =AllowedButNoIndexedElements;
            /// arrayVariable = valid
            /// arrayVariable[Index] = invalid
            /// </summary>
            AllowedButNoIndexedElements,

            /// <summary>
            /// Allowed only indexed with number (string is not acceptable).
            ///
            /// Case example:
            ///
            /// Expression type with an Array Option as =AllowedOnlyWithNumberIndexes;
            /// arrayVariable = invalid
            /// arrayVariable[10] = valid
            /// arrayVariable[asdf] = invalid
            /// </summary>
            AllowedOnlyWithNumberIndexes,

            /// <summary>
            /// This option is for when an entire array appears illegal but its actually
            /// its elements are used.  Like for the temperature calculation tag R196-199
            ///
            /// TC = R196 + asdf[2] + R197 + R198
            ///
            /// ... or the case transfer tag 128-131
            ///
            /// casetr 128 Record is FreeRAM[29] s16
            ///
            /// ... or more formats, like hardware control
            ///
            /// =BitWrite(v23[18],1)
            /// </summary>
            notAllowedNotEvenIndexedElements
        };

        /// <summary>
        /// Concept is like this:
        ///
        /// You can enable and disable datatypes that are allowed in an expression.
        ///
        /// To Illustrate:
        ///
        ///    myValidTypeObject.allowI16 = true;
        ///       In this case, _i16 types are allowed.
        ///    myValidTypeObject.allowedDataCategories = all
        ///       In this case, you could use =3*R44 in your expression
        /// </summary>
        public enum dataCategories
        {
            registers = 1,

            registersAndImmediates,

            writeable,

            allMinusImmediate,

            immediate,

            inputs,

            all,

            inputsAndRegisters
        };

        /// <summary>
        ///  enumeration defines the types of feedback that we can have in the gui
        /// </summary>
        public enum myColors
        {
            invalid = 1,

            optional,

            valid
        };

        /// <summary>
        /// This enumerations is for communicating potential 'error conditions' down from the
        /// attempt to add a new item to the dictionary.  These error conditions are not about
        /// exceptions, because these error conditions are NORMAL for the user.
        /// </summary>
        public enum myErrors
        {
            blank = 1,

            newTag,

            /// <summary>
            /// Currently this is blank, but probably this enumeration is never used.
            /// </summary>
            name,

            addressTooLong,

            array,

            /// <summary>
            /// Only relevant to the Remote RTX.  Its not anywhere else.
            /// </summary>
            arraySizeTooSmall,

            bracketOpenTooMany,

            bracketCloseTooMany,

            bracketOpenMissing,

            bracketCloseMissing,

            bracketCharacterAfterClose,

            containsIllegalSymbol,

            isntArray,

            type,

            typeNotArrayButIsBeingIndexed,

            typeImmediateNotAllowedIndex,

            indexGreaterThanSizeOfArray,

            indexContainsSomethingOtherThanUI16,

            indexMustBeImmediate,

            remoteDataUsedAsOutput, //< this is specifically for the remote RTX tag picker

            containsReservedPrefix,

            noError,

            /// <summary>
            /// User provided an index on a tag that actually does not allow indexed element usage
            /// </summary>
            indexedArrayElementsNotAllowed,

            valueCantComeFromPassByRef,

            pulseOutCantBeWrittenTo,

            /// <summary>
            /// User provided an index on a tag that actually does not allow indexed element usage
            /// AND also allows a regular non-indexed array
            /// </summary>
            ArrayElementsNotAllowed,

            /// <summary>
            /// Like pike.[0] where index = 0
            /// </summary>
            ArrayIndexNeedsToBeNumber,

            notPopulated
        }

        /// <summary>
        /// This will transform a ValidTypes object into one
        /// with only valid types capability.  i.e. it will
        /// turn off bPassedByRef, and move dataCategories into
        /// simple listing
        /// </summary>
        /// <param name="vtInput">ValidTypes : vtObject</param>
        /// <returns></returns>
        public static ValidTypes transferValidTypesOnly(ValidTypes vtInput)
        {
            ValidTypes vtOutput = new ValidTypes();
            vtOutput.allowPassedByRef = vtInput.allowPassedByRef;
            vtOutput.allowNewTags = vtInput.allowNewTags;

            vtOutput.allowNone = vtInput.allowNone;
            vtOutput.allowBit = vtInput.allowBit;
            vtOutput.allowUI16 = vtInput.allowUI16;
            vtOutput.allowI16 = vtInput.allowI16;
            vtOutput.allowFloat = vtInput.allowFloat;
            vtOutput.allowUI8 = vtInput.allowUI8;
            vtOutput.allowI32 = vtInput.allowI32;
            vtOutput.allowSymbol = vtInput.allowSymbol;
            vtOutput.allowBlank = vtInput.allowBlank;
            vtOutput.iRequiredArraySize = vtInput.iRequiredArraySize;

            switch (vtInput.arraySetting)
            {
                case arrayOptions.notAllowed:
                    vtOutput.arraySetting = arrayOptions.notAllowed;
                    break;

                case arrayOptions.optional:
                    vtOutput.arraySetting = arrayOptions.optional;
                    break;

                case arrayOptions.Required:
                    vtOutput.arraySetting = arrayOptions.Required;
                    break;

                case arrayOptions.AllowedButNoIndexedElements:
                    vtOutput.arraySetting = arrayOptions.AllowedButNoIndexedElements;
                    break;

                case arrayOptions.AllowedOnlyWithNumberIndexes:
                    vtOutput.arraySetting = arrayOptions.AllowedOnlyWithNumberIndexes;
                    break;

                case arrayOptions.notAllowedNotEvenIndexedElements:
                    vtOutput.arraySetting = arrayOptions.notAllowedNotEvenIndexedElements;
                    break;
            }

            vtOutput.allowedDataCategories = transferDataCategoriesOnly(vtInput.allowedDataCategories);

            return vtOutput;
        }

        /// <summary>
        /// Call this function to determine if a datatype is valid for this
        /// ValidTypes of data
        /// </summary>
        /// <param name="inputType"></param>
        /// <param name="allowedValidTypes"></param>
        /// <returns></returns>
        public static bool getIsDataTypeValid(dataTypes inputType, ValidTypes allowedValidTypes)
        {
            switch (inputType)
            {
                case dataTypes._bit:
                    if (allowedValidTypes.allowBit) { return true; } else return false;
  
                case dataTypes._ui8:
                    if (allowedValidTypes.allowUI8) { return true; } else return false;
   
                case dataTypes._i16:
                    if (allowedValidTypes.allowI16) { return true; } else return false;
        
                case dataTypes._ui16:
                    if (allowedValidTypes.allowUI16) { return true; } else return false;

                case dataTypes._i32:
                    if (allowedValidTypes.allowI32) { return true; } else return false;

                case dataTypes._float:
                    if (allowedValidTypes.allowFloat) { return true; } else return false;

            }
            return false; //should never get here
        }

        /// <summary>
        /// Call this function to determine if a dataCategory is valid for a dataSource
        /// </summary>
        /// <param name="inputSource">dataSources enumeration; you pass this in because indexes or remotes</param>
        /// <param name="allowedDataCategories"></param>
        /// <returns></returns>
        public static bool getIsDataCategoriesValid(dataSources inputSource, ValidTypes.dataCategories allowedDataCategories)
        {
            switch (inputSource)
            {
                case dataSources.immediate:
                    if (allowedDataCategories == ValidTypes.dataCategories.all ||
                       allowedDataCategories == ValidTypes.dataCategories.registersAndImmediates)
                    { return true; }
                    else return false;

                case dataSources.input:
                    if ((allowedDataCategories == ValidTypes.dataCategories.all) ||
                         (allowedDataCategories == ValidTypes.dataCategories.allMinusImmediate) ||
                         (allowedDataCategories == ValidTypes.dataCategories.inputs) ||
                         (allowedDataCategories == ValidTypes.dataCategories.inputsAndRegisters))
                    { return true; } else return false;

                case dataSources.output:
                    if ((allowedDataCategories == ValidTypes.dataCategories.all) ||
                         (allowedDataCategories == ValidTypes.dataCategories.allMinusImmediate) ||
                         (allowedDataCategories == ValidTypes.dataCategories.writeable))
                    { return true; } else return false;

                case dataSources.register:
                    if ((allowedDataCategories != ValidTypes.dataCategories.inputs) && 
                        (allowedDataCategories != ValidTypes.dataCategories.immediate))          
                    { return true; } else return false;

                case dataSources.temporary:
                    if ((allowedDataCategories == ValidTypes.dataCategories.all) ||
                         (allowedDataCategories == ValidTypes.dataCategories.allMinusImmediate))
                    { return true; } else return false;
            }
            return false; //should never get here
         }

        /// <summary>
        /// Changes a data category into its solo form aka writeable -&gt; writeable
        /// </summary>
        /// <param name="inputCat">ValidTypes.dataCategories enumeration</param>
        /// <returns></returns>
        public static dataCategories transferDataCategoriesOnly(dataCategories inputCat)
        {
            switch (inputCat)
            {
                case dataCategories.registers: return dataCategories.registers;

                case dataCategories.registersAndImmediates: return dataCategories.registersAndImmediates;

                case dataCategories.writeable: return dataCategories.writeable;

                case dataCategories.allMinusImmediate: return dataCategories.allMinusImmediate;

                case dataCategories.all: return dataCategories.all;

                case dataCategories.immediate: return dataCategories.immediate;

                case dataCategories.inputs: return dataCategories.inputs;

                case dataCategories.inputsAndRegisters: return dataCategories.inputsAndRegisters;

                default: return dataCategories.all;
            }
        }

        /// <summary>
        /// Returns exact same error, plus removes options we don't care about
        /// for our ValidTypes.General Capibilities
        /// </summary>
        /// <param name="inputErrors">ValidTypes.myErrors enumeration</param>
        /// <returns></returns>
        public static myErrors transferErrorOnly(myErrors inputErrors)
        {
            switch (inputErrors)
            {
                case myErrors.blank: return myErrors.blank;

                case myErrors.newTag: return myErrors.newTag;

                case myErrors.name: return myErrors.name;

                case myErrors.addressTooLong: return myErrors.addressTooLong;

                case myErrors.array: return myErrors.array;

                case myErrors.containsIllegalSymbol: return myErrors.containsIllegalSymbol;

                case myErrors.pulseOutCantBeWrittenTo: return myErrors.pulseOutCantBeWrittenTo;

                case myErrors.ArrayElementsNotAllowed: return myErrors.ArrayElementsNotAllowed;

                case myErrors.valueCantComeFromPassByRef: return myErrors.valueCantComeFromPassByRef;

                case myErrors.indexedArrayElementsNotAllowed: return myErrors.indexedArrayElementsNotAllowed; //mapped

                case myErrors.bracketCharacterAfterClose: return myErrors.bracketCharacterAfterClose;

                case myErrors.bracketCloseMissing: return myErrors.bracketCloseMissing;

                case myErrors.containsReservedPrefix: return myErrors.containsReservedPrefix;

                case myErrors.bracketCloseTooMany: return myErrors.bracketCloseTooMany;

                case myErrors.bracketOpenMissing: return myErrors.bracketOpenMissing;

                case myErrors.bracketOpenTooMany:return myErrors.bracketOpenTooMany;

                case myErrors.typeImmediateNotAllowedIndex: return myErrors.typeImmediateNotAllowedIndex; //mapped

                case myErrors.typeNotArrayButIsBeingIndexed: return myErrors.typeNotArrayButIsBeingIndexed;

                case myErrors.remoteDataUsedAsOutput: return myErrors.remoteDataUsedAsOutput; 

                case myErrors.type: return myErrors.type;

                default:  return myErrors.noError; // some other error which is calculation or notimplemented
            }
        }

        /// <summary>
        /// Returns a color.
        /// </summary>
        /// <param name="inputColor">ValidTypes.myColors enumeration</param>
        /// <returns></returns>
        public static Color getColor(myColors inputColor)
        {
            Color myColor = new Color();
            switch (inputColor)
            {
                case myColors.invalid: myColor = Color.LightCoral; break;
                case myColors.optional: myColor = Color.FromArgb(255, 190, 190, 190); break;
                case myColors.valid: myColor = Color.PaleGreen; break;

            }

            return myColor;
        }

        public bool allowPassedByRef = true;
        public bool allowNewTags = true;

        public bool allowNone;
        public bool allowBit;
        public bool allowUI16;
        public bool allowI16;
        public bool allowFloat;
        public bool allowUI8;
        public bool allowI32;
        public bool allowSymbol;
        public bool allowBlank;
        public bool indexMustBeImmediate;
        public int iRequiredArraySize = -1;

        public arrayOptions arraySetting = arrayOptions.notAllowed;
        public dataCategories allowedDataCategories = dataCategories.registers;

        /// <summary>
        /// Fills the combobox of a tag picker with every dictionary tag that fits the
        /// given ValidTypes.  Items already in the list stay, the others are swapped out.
        /// </summary>
        /// <param name="tpInput">tagPicker : the picker whose combobox is filled</param>
        /// <param name="vtInput">ValidTypes : what the picker accepts</param>
        /// <param name="inputDict">dictionaryConnections : the master dictionary</param>
        public static void populateKeyCombobox(tagPicker tpInput, ValidTypes vtInput, dictionaryConnections inputDict)
        {
            string sOriginalText = tpInput.cb.Text.ToString();
            IntPtr eventMask = IntPtr.Zero;
            ArrayList alKeys = new ArrayList();

            // no repainting while the list is rebuilt
            SendMessage(tpInput.cb.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            eventMask = SendMessage(tpInput.cb.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);

            foreach (KeyValuePair<string, connection> kvp in inputDict.dict)
            {
                bool bTypeAllowed = false;
                bool bRemoteAllowed = true;

                if (vtInput.allowedDataCategories == dataCategories.writeable && kvp.Value.bRemote && !tpInput.bTheRemoteTagPicker)
                {
                    bRemoteAllowed = false;
                }

                switch (kvp.Value.dataType)
                {
                    case dataTypes._bit: bTypeAllowed = vtInput.allowBit; break;
                    case dataTypes._ui8: bTypeAllowed = vtInput.allowUI8; break;
                    case dataTypes._i16: bTypeAllowed = vtInput.allowI16; break;
                    case dataTypes._ui16: bTypeAllowed = vtInput.allowUI16; break;
                    case dataTypes._i32: bTypeAllowed = vtInput.allowI32; break;
                    case dataTypes._float: bTypeAllowed = vtInput.allowFloat; break;
                }

                bool bCategoryAllowed = getIsDataCategoriesValid(kvp.Value.dataSource, vtInput.allowedDataCategories);
                if (kvp.Key.StartsWith("VE_"))
                {
                    bCategoryAllowed = false;
                }

                bool bArraySizeAllowed = true;
                if (vtInput.iRequiredArraySize > -1 && kvp.Value.iArraySize < vtInput.iRequiredArraySize)
                {
                    bArraySizeAllowed = false;
                }

                if (vtInput.allowedDataCategories == dataCategories.immediate)
                {
                    bTypeAllowed = false;
                }

                if (vtInput.allowedDataCategories == dataCategories.writeable)
                {
                    if (kvp.Value.myMotorControlPinType == motorControlPinType.stepperDirection ||
                        kvp.Value.myMotorControlPinType == motorControlPinType.stepperOut ||
                        kvp.Value.myMotorControlPinType == motorControlPinType.stepperDirection2 ||
                        kvp.Value.myMotorControlPinType == motorControlPinType.stepperOut2 ||
                        kvp.Value.myMotorControlPinType == motorControlPinType.stepperDirection3 ||
                        kvp.Value.myMotorControlPinType == motorControlPinType.stepperOut3)
                    {
                        bTypeAllowed = false;
                    }
                }

                if (bTypeAllowed && bCategoryAllowed && bRemoteAllowed && bArraySizeAllowed)
                {
                    string sEntry = kvp.Key;
                    if (!kvp.Value.bIsArray || vtInput.arraySetting != arrayOptions.notAllowedNotEvenIndexedElements)
                    {
                        if (kvp.Value.bIsArray &&
                            (vtInput.arraySetting == arrayOptions.notAllowed || vtInput.arraySetting == arrayOptions.AllowedOnlyWithNumberIndexes))
                        {
                            sEntry += "[]";
                        }
                        alKeys.Add(sEntry);
                    }
                }
            }

            object[] newItems = alKeys.ToArray();
            ArrayList alToRemove = new ArrayList();

            for (int i = 0; i < tpInput.cb.Items.Count; i++)
            {
                bool bFound = false;
                if (string.Compare(tpInput.cb.Items[i].GetType().ToString(), "Renrorio.ComboBoxExItem", true) == 0)
                {
                    ComboBoxExItem existingItem = (ComboBoxExItem)tpInput.cb.Items[i];
                    for (int j = 0; j < newItems.Length; j++)
                    {
                        if (string.Compare(newItems[j].GetType().ToString(), "Renrorio.ComboBoxExItem", true) == 0)
                        {
                            ComboBoxExItem newItem = (ComboBoxExItem)newItems[j];
                            if (string.Compare(existingItem.Text, newItem.Text) == 0)
                            {
                                alKeys.Remove(newItem);
                                bFound = true;
                                break;
                            }
                        }
                    }
                    if (!bFound)
                    {
                        alToRemove.Add(existingItem);
                    }
                }
                else
                {
                    string sExisting = (string)tpInput.cb.Items[i];
                    for (int j = 0; j < newItems.Length; j++)
                    {
                        if (string.Compare(newItems[j].GetType().ToString(), "System.String", true) == 0)
                        {
                            string sNew = (string)newItems[j];
                            if (string.Compare(sExisting, sNew) == 0)
                            {
                                alKeys.Remove(sNew);
                                bFound = true;
                                break;
                            }
                        }
                    }
                    if (!bFound)
                    {
                        alToRemove.Add(sExisting);
                    }
                }
            }

            for (int i = 0; i < alToRemove.Count; i++)
            {
                tpInput.cb.Items.Remove(alToRemove[i]);
            }

            tpInput.cb.Items.AddRange(alKeys.ToArray());

            SendMessage(tpInput.cb.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            SendMessage(tpInput.cb.Handle, EM_SETEVENTMASK, 0, eventMask);
            tpInput.cb.Text = sOriginalText;
        }

        /// <summary>
        /// Returns the feedback color for a tagPickerData after validation
        /// </summary>
        /// <param name="inputTPData">tagPickerData : the validated data</param>
        /// <param name="bFieldOptional">bool : true if the field may stay blank</param>
        /// <returns></returns>
        public static Color addressColor(tagPickerData inputTPData, bool bFieldOptional)
        {
            if ((inputTPData.errorAddress == myErrors.noError) ||
                (inputTPData.errorAddress == myErrors.newTag && inputTPData.vtElement.allowNewTags))
            {
                if (inputTPData.errorIndex == myErrors.noError)
                {
                    return getColor(myColors.valid);
                }
            }

            if (bFieldOptional && (inputTPData.errorIndex == myErrors.noError) && (inputTPData.errorAddress == myErrors.blank))
            {
                return getColor(myColors.optional);
            }

            return getColor(myColors.invalid);
        }

        /// <summary>
        /// True if the valid address of the tagPickerData is a remote tag in the dictionary
        /// </summary>
        /// <param name="inputTPData"></param>
        /// <param name="inputDictConns"></param>
        /// <param name="bIsProject"></param>
        /// <returns></returns>
        public static bool getElementContainsRemote(tagPickerData inputTPData, dictionaryConnections inputDictConns, bool bIsProject)
        {
            if ((inputTPData.errorAddress == myErrors.noError) && inputDictConns.dict.ContainsKey(inputTPData.sAddress))
            {
                connection myConn = inputDictConns.dict[inputTPData.sAddress];
                if (myConn.bRemote)
                {
                    return true;
                }
            }

            return false;
        }

        //============
        //===========    MASTER CALLS
        //==========
        //=========

        /// <summary>
        /// This function is called whenever its time to add a tag to the dictionary.
        ///
        /// vtInput<!--.  See in the comments of the progreammer program to fully understand
        /// the capibilities of it.<end of comment-->
        /// </summary>
        /// <param name="sKeyAndAddressFromTB">string : the text to check</param>
        /// <param name="vtInput">ValidTypes : the types the field accepts</param>
        /// <param name="inputDictConn">dictionaryConnections &amp; dictionaryConnections : pass your master dictionary</param>
        /// <param name="bOptional">bool : true if its for a field that's optional like N in a timer</param>
        /// <param name="bComboBoxOnly">bool : always true in this case</param>
        /// <param name="bNoTagPickerAtAll">bOressed.  only true in case of GSM setup</param>
        /// <param name="alWarnings">ArrayList : pass your pass warnings, may be emptyp</param>
        /// <param name="inputCell">cell : the cell, required since this is designed to be at the cell level</param>
        /// <param name="bTheRemoteTagPicker">bool : true if this is the remote user that's choosing stuff, for that use case only</param>
        /// <param name="currentF2">Form2 : when it errors we need to paint warnings into the Form to inform the operator</param>
        /// <returns></returns>
        public static string getAddressChangeValid(
                               string sAddressFromTB,
                               ValidTypes vtInput,
                               ref dictionaryConnections inputDictConns,
                               bool bOptional,
                               bool bComboBoxOnly,
                               bool bNoTagPickerAtAll,
                               ref System.Collections.ArrayList alWarnings,
                               cell inputCell, 
                               bool bTheRemoteTagPicker,
                               Form2 currentF2
                               ) 
        {
            //return string is error description in most cases.
            // if "" then everything was fine.

            // done here to make it impossible for someone to use
            // a valid=false on the allowMode, but make disabled=false in ValidTypes...
            tagPickerData tpdTemp = new tagPickerData();

            tpdTemp.vtElement = transferValidTypesOnly(vtInput);

            if (bNoTagPickerAtAll)
            {
                tpdTemp.vtElement.allowNewTags = false;
            }

            if (getAddressChangeValid(ref tpdTemp, sAddressFromTB, inputDictConns, bOptional, bTheRemoteTagPicker))
            {
                if (inputCell.CellType != cell.types.none)
                {
                    // dictionary entry exists
                    if (string.Compare(tpdTemp.sAddress, "") != 0)
                    {
                        if (inputDictConns.dict.ContainsKey(tpdTemp.sAddress))
                        {
                            inputDictConns.GetConn(tpdTemp.sAddress).bUsedInCell = true;
                        }
                    }

                    // dictionary entry exists
                    if (string.Compare(tpdTemp.sIndex, "") != 0)
                    {
                        if (inputDictConns.dict.ContainsKey(tpdTemp.sIndex))
                        {
                            inputDictConns.GetConn(tpdTemp.sIndex).bUsedInCell = true;
                        }
                    }

                }

                return "";
            }
            else
            {
                string sError = tagPicker.getErrorMessageFromTagPickerData(tpdTemp, bOptional, bComboBoxOnly, bNoTagPickerAtAll); //5.13.13 added bComboBoxOnly, bNoTaggerPikcerAtAll

                if ((string.Compare(sError, "") != 0) && (inputCell.CellType != cell.types.none))
                {
                    // its worth warning about
                    Warning myWarn = new Warning();
                    myWarn.myCell = cell.transferDataOnly(inputCell);
                    myWarn.myType = Warning.type.error;
                    myWarn.myF2 = currentF2;
                    myWarn.sError = sError;
                    alWarnings.Add(myWarn);
                    currentF2.Invalidate();
                }

                return sError;
            }
        }

        /// <summary>
        /// Takes an input address tag, and transforms it into an errorCondition tag object
        /// full of all details about the error.
        /// </summary>
        /// <param name="inputTPData"></param>
        /// <param name="sAddressFromTB"></param>
        /// <param name="inputDictConns"></param>
        /// <param name="bOptional"></param>
        /// <param name="bTheRemoteTagPicker"></param>
        /// <returns></returns>
        public static bool getAddressChangeValid(ref tagPickerData inputTPData,
                                                  string sAddressFromTB,
                                                  dictionaryConnections inputDictConns, 
                                                  bool bOptional, 
                                                  bool bTheRemoteTagPicker) //added this 5/13/13 other changes for gsm
        {
            /*
            designed to return the address variable as well as other things
            like the index, so that they can do their own testing.  because i don't know what
            they actually want to do with them.
            */

            //ERROR CONDITIONS RETURNING FALSE
            //ERROR CONDITIONS RETURNING FALSE
            //ERROR CONDITIONS RETURNING FALSE

            //first you need to determine whether its the array or immediate
            // so break it into its substrings given the [ ] is used.

            ValidTypes vt = transferValidTypesOnly(inputTPData.vtElement);

            inputTPData = new tagPickerData();
            inputTPData.vtElement = vt;
            inputTPData.sAddress = sAddressFromTB;
            inputTPData.sIndex = "";
            inputTPData.bContainsBrackets = getContainsBrackets(sAddressFromTB);

            //seeing if it has brackets
            if (inputTPData.bContainsBrackets)
            {
                if (inputTPData.vtElement.arraySetting == arrayOptions.notAllowedNotEvenIndexedElements)
                {
                    inputTPData.errorIndex = myErrors.indexedArrayElementsNotAllowed;
                    return false;
                }

                char[] delParam = { '[', ']' };
                string[] tokenString = sAddressFromTB.Split(delParam);

                inputTPData.sAddress = tokenString[0];
                inputTPData.sIndex = tokenString[1];

                if (!getArrayBracketsValid(sAddressFromTB, ref inputTPData.sAddress, ref inputTPData, ref inputTPData.sIndex))
                {
                    return false; //forget the rest of this function, there are brackets that are wrong so 
                }

                //if the index doesn't contain all digits, its got to be an array of the right structure that we know about
                //like v567[n], but the array element is not the one we know about like v567[X[2]] <- if X for example
                //some array with the right structure, if its not then the other possibilities are an error and so it
                //falls into
                if (inputTPData.vtElement.arraySetting == arrayOptions.AllowedOnlyWithNumberIndexes)
                {
                    if (!isNumeric(inputTPData.sIndex, System.Globalization.NumberStyles.Any))
                    {
                        inputTPData.errorIndex = myErrors.ArrayIndexNeedsToBeNumber;
                        return false;
                    }
                }

                //something is wrong with ourIndex if its numeric, its only ok if its UI16
                if (isNumeric(inputTPData.sAddress, System.Globalization.NumberStyles.Any))
                {
                    inputTPData.errorAddress = myErrors.typeImmediateNotAllowedIndex;
                    return false;
                }

                ushort i16Val = 0;
                getUI16Valid(inputTPData.sIndex, true, ref inputTPData.errorIndex, ref inputTPData.dtIndex, ref i16Val);

                if (isNumeric(inputTPData.sIndex, System.Globalization.NumberStyles.Any)) //index is a regular number
                {
                    if (inputTPData.dtIndex == dataTypes._ui16)
                    {
                        inputTPData.dsIndex = dataSources.immediate;

                        //we know its an immediate so now we check the array is in range...
                        //INDEX CONDITION 5
                        if (inputDictConns.dict.ContainsKey(inputTPData.sAddress))
                        {
                            connection myConnForIndex = inputDictConns.GetConn(inputTPData.sAddress);
                            if ((int)i16Val >= myConnForIndex.iArraySize)
                            {
                                inputTPData.errorIndex = myErrors.indexGreaterThanSizeOfArray;
                                return false;
                            }
                        }
                    }
                    else //registers are case 5 relative to index value issue
                    {
                        inputTPData.errorIndex = myErrors.type;
                        return false;
                    }
                }
                else
                {
                    // see if the user input an array as the index.  you can't do that
                    if (inputDictConns.dict.ContainsKey(inputTPData.sIndex))
                    {
                        connection myConn = inputDictConns.GetConn(inputTPData.sIndex);
                        if (myConn.bIsArray)
                        {
                            inputTPData.errorIndex = myErrors.array;
                            return false;
                        }
                    }

                    //if it makes it here, the user put a register, or something, as an array index
                    if (inputTPData.vtElement.indexMustBeImmediate)
                    {
                        if (!inputTPData.sIndex.StartsWith("0x"))
                        {
                            inputTPData.errorIndex = myErrors.indexMustBeImmediate;
                            return false;
                        }
                    }

                    ValidTypes vtInner = new ValidTypes();
                    vtInner.allowUI16 = true;
                    vtInner.allowedDataCategories = ValidTypes.dataCategories.registers;

                    if (!(connection.getIsValidTagOrNewTag(vtInner, inputTPData.sIndex, inputDictConns,
                                                                ref inputTPData.errorIndex, ref inputTPData.dsIndex, ref inputTPData.dtIndex)))
                    {
                        return false;
                    }

                }

                //see if the user put brackets on something not an array
                if (inputDictConns.dict.ContainsKey(inputTPData.sAddress))
                {
                    connection myConn = inputDictConns.GetConn(inputTPData.sAddress);
                    if (!(myConn.bIsArray))
                    {
                        inputTPData.dtAddress = myConn.dataType;
                        inputTPData.errorAddress = myErrors.typeNotArrayButIsBeingIndexed;
                        return false;
                    }
                }
            }

            //ok now that a bit of analysis of the actual array has been made its time to
            // see if it was an immediate...........

            //eventually we should know something about the array; whether or not its an array
            // whether or not the index was an array or not etc..etc..
            if (isNumeric(inputTPData.sAddress, System.Globalization.NumberStyles.Any) ||
                    inputTPData.sAddress.StartsWith("0x"))
            {
                /*Regardless of if there are brackets or not at the time. If its an immediate and immediates
                are not allowed, then error type*/

                if ((inputTPData.vtElement.allowedDataCategories == ValidTypes.dataCategories.writeable) ||
                     (inputTPData.vtElement.allowedDataCategories == ValidTypes.dataCategories.allMinusImmediate) ||
                     (inputTPData.vtElement.allowedDataCategories == ValidTypes.dataCategories.registers) ||
                     (inputTPData.vtElement.allowedDataCategories == ValidTypes.dataCategories.inputsAndRegisters))
                {
                    inputTPData.errorAddress = myErrors.type;
                    return false;
                }

                //case 1 setup
                if (getIsImmediateOfValidType(inputTPData.sAddress, inputTPData.vtElement, ref inputTPData.dtAddress, ref inputTPData.errorAddress))
                {
                    inputTPData.dsAddress = dataSources.immediate;
                    return true;
                }

                //case 14 setup
                if (inputTPData.vtElement.iRequiredArraySize >= 1)
                {
                    inputTPData.errorAddress = myErrors.isntArray;
                    return false;
                }

                return false; //case 3 setup, where its an immediate
            }

            //its case 22 since we know prefixes, however now we want to know about remote
            // if its remote and tag picker is an output type then its case 23
            if (inputTPData.sAddress.StartsWith("VE_"))
            {
                inputTPData.errorAddress = myErrors.containsReservedPrefix;
                return false;
            }

            if (inputTPData.sIndex.StartsWith("VE_"))
            {
                inputTPData.errorIndex = myErrors.containsReservedPrefix;
                return false;
            }

            if (inputDictConns.dict.ContainsKey(inputTPData.sAddress))
            {
                connection myDictConn = inputDictConns.GetConn(inputTPData.sAddress);

                if ((myDictConn.bPassedByRef) && !(inputTPData.vtElement.allowPassedByRef))
                {
                    inputTPData.errorAddress = myErrors.valueCantComeFromPassByRef;
                    return false;
                }

                bool bRemoteSubpackage1 = myDictConn.bRemote && inputTPData.vtElement.allowedDataCategories == ValidTypes.dataCategories.writeable && !(bTheRemoteTagPicker); //added 5/13/5 for gsm this new version of remote is allowed for the remote file tag picker only, and only for a writeable type
                if (bRemoteSubpackage1) //case 23
                {
                    inputTPData.errorAddress = myErrors.remoteDataUsedAsOutput;
                    return false;
                }

                if (inputTPData.vtElement.allowedDataCategories == ValidTypes.dataCategories.writeable)
                {
                    if (myDictConn.myMotorControlPinType == motorControlPinType.stepperDirection ||
                        myDictConn.myMotorControlPinType == motorControlPinType.stepperOut ||
                        myDictConn.myMotorControlPinType == motorControlPinType.stepperDirection2 ||
                        myDictConn.myMotorControlPinType == motorControlPinType.stepperOut2 ||
                        myDictConn.myMotorControlPinType == motorControlPinType.stepperDirection3 ||
                        myDictConn.myMotorControlPinType == motorControlPinType.stepperOut3)
                    {
                        inputTPData.errorAddress = myErrors.pulseOutCantBeWrittenTo;
                        return false;
                    }
                }

                if (myDictConn.bIsArray)
                {
                    if (getErrorElementOfArrayUsed(ref inputTPData) == myErrors.ArrayElementsNotAllowed)
                    {
                        inputTPData.errorAddress = myErrors.ArrayElementsNotAllowed;
                        return false;
                    }

                    if (getErrorIsWholeArrayUsed(ref inputTPData) == myErrors.array)
                    {
                        inputTPData.errorAddress = myErrors.array;
                        return false;
                    }

                    if (getErrorIsWholeArrayUsed(ref inputTPData) == myErrors.ArrayIndexNeedsToBeNumber)
                    {
                        inputTPData.errorIndex = myErrors.ArrayIndexNeedsToBeNumber;
                        return false;
                    }

                    if (inputTPData.vtElement.iRequiredArraySize > myDictConn.iArraySize)
                    {
                        inputTPData.errorAddress = myErrors.arraySizeTooSmall;
                        return false;
                    }
                }
                else
                {
                    if (inputTPData.vtElement.arraySetting == ValidTypes.arrayOptions.Required)
                    {
                        inputTPData.errorAddress = myErrors.isntArray;
                        return false;
                    }

                    if (inputTPData.vtElement.iRequiredArraySize >= 1)
                    {
                        inputTPData.errorAddress = myErrors.isntArray;
                        return false;
                    }
                }
            }

            return (connection.getIsValidTagOrNewTag(inputTPData.vtElement, inputTPData.sAddress, inputDictConns, ref inputTPData.errorAddress, ref inputTPData.dsAddress, ref inputTPData.dtAddress));
        }

        /// <summary>
        /// Tries to recast the immediate value of a tagPickerData to the data type of another one
        /// </summary>
        /// <param name="tpdDesiredType">tagPickerData : type you are trying to cast it to</param>
        /// <param name="tpdAttemptRecast">tagPickerData : the tagPickerData to cast</param>
        public static void attemptRecastOfImmediateValue(tagPickerData tpdDesiredType, ref tagPickerData tpdAttemptRecast)
        {
            ValidTypes.myErrors myErrorWontUse = ValidTypes.myErrors.noError;

            if ((tpdDesiredType.dsIndex == dataSources.immediate) || (tpdDesiredType.dsIndex == default(dataSources)))
            {
                switch (tpdDesiredType.dtAddress)
                {
                    case dataTypes._bit: getBoolValid(tpdAttemptRecast.sAddress, true, ref myErrorWontUse, ref tpdAttemptRecast.dtAddress); break;

                    case dataTypes._ui8: getCharValid(tpdAttemptRecast.sAddress, true, ref myErrorWontUse, ref tpdAttemptRecast.dtAddress); break;

                    case dataTypes._i16: getI16Valid(tpdAttemptRecast.sAddress, true, ref myErrorWontUse, ref tpdAttemptRecast.dtAddress); break;

                    case dataTypes._ui16: 
                        {
                            ushort ui16Val = 0;
                            getUI16Valid(tpdAttemptRecast.sAddress, true, ref myErrorWontUse, ref tpdAttemptRecast.dtAddress, ref ui16Val); 
                            break;
                        }

                    case dataTypes._i32: getI32Valid(tpdAttemptRecast.sAddress, true, ref myErrorWontUse, ref tpdAttemptRecast.dtAddress); break;

                    case dataTypes._float: getFloatValid(tpdAttemptRecast.sAddress, true, ref myErrorWontUse, ref tpdAttemptRecast.dtAddress); break;
                }
            }
        }

        /// <summary>
        /// True if the string is an immediate of one of the allowed types
        /// </summary>
        /// <param name="sInput">string : if a tag or [n] or [asdf] it returns false</param>
        /// <param name="vtInput"></param>
        /// <param name="dtInput"></param>
        /// <param name="inputError">enumerations</param>
        /// <returns></returns>
        public static bool getIsImmediateOfValidType(string sInput, ValidTypes vtInput, ref dataTypes dtInput, ref ValidTypes.myErrors inputError)
        {
            /*
            //iscasts -> do they have _ec, _3000 etc
            //issame -> st75, st70
            is case 17, want to cast the immediate to something relevant
            */
            ushort i16Val = 0;
            if (getBoolValid(sInput, vtInput.allowBit, ref inputError, ref dtInput) ||
                  getCharValid(sInput, vtInput.allowUI8, ref inputError, ref dtInput) ||
                   getI16Valid(sInput, vtInput.allowI16, ref inputError, ref dtInput) ||
                  getUI16Valid(sInput, vtInput.allowUI16, ref inputError, ref dtInput, ref i16Val) ||
                   getI32Valid(sInput, vtInput.allowI32, ref inputError, ref dtInput) ||
                 getFloatValid(sInput, vtInput.allowFloat, ref inputError, ref dtInput) )
            {
                return true;
            }

            inputError = ValidTypes.myErrors.type;
            return false;
        }

        /// <summary>
        /// Please note that this function closely resembles fullTagPicker.tagPicker.getDataType
        /// </summary>
        /// <param name="sInput"> string</param>
        /// <param name="bAllowBool">bool : if off, returns false</param>
        /// <param name="inputError"></param>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public static bool getBoolValid(string sInput, bool bAllowBool, ref ValidTypes.myErrors inputError, ref dataTypes dtInput)   //string.compare(a,b) returns 0 if equal
        {
            if (bAllowBool)
            {
                if ( (string.Compare(sInput, "0") == 0) ||
                     (string.Compare(sInput, "1") == 0) )
                {
                    inputError = ValidTypes.myErrors.noError;
                    dtInput = dataTypes._bit;
                    return true;
                }                
            }

            return false;
        }

        /// <summary>
        /// Please note that this function closely resembles fullTagPicker.tagPicker.getDataType subroutines
        /// </summary>
        /// <param name="sInput"></param>
        /// <param name="bAllowFloat"></param>
        /// <param name="inputError"></param>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public static bool getFloatValid(string sInput, bool bAllowFloat, ref ValidTypes.myErrors inputError, ref dataTypes dtInput)
        {
            if (bAllowFloat)
            {
                float outputFloat;

                if (float.TryParse(sInput, out outputFloat))
                {
                    dtInput = dataTypes._float;
                    inputError = ValidTypes.myErrors.noError;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Please note that this function closely resembles fullTagPicker.tagPicker.getDataType subroutine
        /// </summary>
        /// <param name="sInput"></param>
        /// <param name="bAllowChar"></param>
        /// <param name="inputError"></param>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public static bool getCharValid(string sInput, bool bAllowChar, ref ValidTypes.myErrors inputError, ref dataTypes dtInput)
        {
            if (bAllowChar)
            {
                //see if its UI8
                byte out8;
                if (byte.TryParse(sInput, out out8))
                {
                    dtInput = dataTypes._ui8;
                    inputError = ValidTypes.myErrors.noError;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Please note that this function closely resembles fullTagPicker.tagPicker.getDataType subroutine
        /// </summary>
        /// <param name="sInput"></param>
        /// <param name="bAllowI16"></param>
        /// <param name="inputError"></param>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public static bool getI16Valid(string sInput, bool bAllowI16, ref ValidTypes.myErrors inputError, ref dataTypes dtInput)
        {
            short o16;
            if (bAllowI16)
            {
                if (short.TryParse(sInput, out o16))
                {
                    inputError = ValidTypes.myErrors.noError;
                    dtInput = dataTypes._i16;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Please note that this subroutine closely resembles fullTagPicker.tagPicker.getDataType
        /// </summary>
        /// <param name="sInput"></param>
        /// <param name="bAllowUI16"></param>
        /// <param name="inputError"></param>
        /// <param name="dtInput"></param>
        /// <param name="i16Val"></param>
        /// <returns></returns>
        public static bool getUI16Valid(string sInput, bool bAllowUI16, ref ValidTypes.myErrors inputError, ref dataTypes dtInput, ref ushort i16Val)
        {
            if (bAllowUI16)
            {
                if (ushort.TryParse(sInput, out i16Val)) //if its normnal base 10 casts
                {
                    inputError = ValidTypes.myErrors.noError;
                    dtInput = dataTypes._ui16;
                    return true;
                }
                else if (sInput.Length > 2) //might be 0x 
                {
                    string sTest;
                    sTest = sInput[0].ToString() + sInput[1].ToString();

                    if (String.Compare(sTest, "0x") == 0)
                    {
                        String sTemp = sInput.Remove(0, 2);
                        if (sTemp.Length <= 8)
                        {
                            if (ushort.TryParse(sTemp, System.Globalization.NumberStyles.HexNumber, provider, out i16Val))
                            {
                                dtInput = dataTypes._ui16;
                                inputError = ValidTypes.myErrors.noError;
                                return true;
                            }
                        }
                        else
                        {
                            inputError = ValidTypes.myErrors.type;
                            return false;
                        }
                    }
                }



            }

            return false;
        }

        /// <summary>
        /// Please note that this function closely resembles fullTagPicker.tagPicker.getDataType subroutine
        /// </summary>
        /// <param name="sInput"></param>
        /// <param name="bAllowI32"></param>
        /// <param name="inputError"></param>
        /// <param name="dtInput"></param>
        /// <returns></returns>
        public static bool getI32Valid(string sInput, bool bAllowI32, ref ValidTypes.myErrors inputError, ref dataTypes dtInput)
        {
            if (bAllowI32)
            {
                Int32 i32Val;

                if (Int32.TryParse(sInput, out i32Val))
                {
                    //its either i16 or i32
                    dtInput = dataTypes._i32;
                    inputError = ValidTypes.myErrors.noError;
                    return true;
                }
                else if (sInput.Length >= 2)
                {
                    string sTest;
                    sTest = sInput[0].ToString() + sInput[1].ToString();

                    if (String.Compare(sTest, "0x") == 0)
                    {
                        String sTemp = sInput.Remove(0, 2);
                        if (sTemp.Length <= 16)
                        {
                            if (Int32.TryParse(sTemp, System.Globalization.NumberStyles.HexNumber, provider, out i32Val))
                            {
                                dtInput = dataTypes._i32;
                                inputError = ValidTypes.myErrors.noError;
                                return true;
                            }
                            else
                            {
                                inputError = ValidTypes.myErrors.type;
                                return false;  //$very important
                            }
                        }
                        else
                        {
                            inputError = ValidTypes.myErrors.type;
                            return false; //$very important
                        }
                    }
                }
            }
            return false;
        }

        //============
        //===========    WHOLE ARRAY
        //==========
        //=========
        //============

        /// <summary>
        /// Returns the element of array error if, the user inputs an index for an array that
        /// doesn't allow elements.
        /// </summary>
        /// <param name="inputTPData"></param>
        /// <returns></returns>
        public static ValidTypes.myErrors getErrorElementOfArrayUsed(ref tagPickerData inputTPData)
        {
            if (String.Compare(inputTPData.sIndex, "") != 0) //user put in an Index when there shouldn't have been one
            {
                if (inputTPData.vtElement.arraySetting == arrayOptions.AllowedButNoIndexedElements)
                {
                    inputTPData.bWholeArray = true;
                    return myErrors.ArrayElementsNotAllowed;
                }
                else
                    return myErrors.noError; //it bypasses
            }

            return myErrors.noError;
        }

        /// <summary>
        /// Returns an error of array if you overwrite the whole array if its that kind of
        /// allowed recordType.
        /// </summary>
        /// <param name="inputTPData"></param>
        /// <returns></returns>
        public static ValidTypes.myErrors getErrorIsWholeArrayUsed(ref tagPickerData inputTPData)
        {
            if (string.Compare(inputTPData.sIndex, "") == 0) //similiar deal but its when you are using the whole array which you shouldn't be
            {                                                   // v955 is not allowed as element when v155[4] might be what you want to use

                // this if statement when you can use the whole array, but have to specify an index
                if ((inputTPData.vtElement.arraySetting != arrayOptions.notAllowed) &&
                     (inputTPData.vtElement.arraySetting != arrayOptions.notAllowedNotEvenIndexedElements) &&
                     (inputTPData.vtElement.arraySetting != arrayOptions.AllowedOnlyWithNumberIndexes))
                {
                    inputTPData.bWholeArray = true;
                    return myErrors.noError; //then you can use whole array or [2] syntax
                }

                if (inputTPData.vtElement.arraySetting == arrayOptions.AllowedOnlyWithNumberIndexes)
                {
                    inputTPData.bWholeArray = true;
                    return myErrors.ArrayIndexNeedsToBeNumber;
                }

                return myErrors.array; //pxLook[0] could have been the right syntax.
            }

            return myErrors.noError;
        }

        /// <summary>
        /// the program indiscriminately allows any of these brackets, but its really never ok
        /// to have brackets present, so this returns True if any are present in the string
        /// </summary>
        /// <param name="sAddressFromTB"></param>
        /// <returns></returns>
        public static bool getContainsBrackets(string sAddressFromTB)
        {
            return ((sAddressFromTB.Contains('[') || sAddressFromTB.Contains(']')));
        }

        /// <summary>
        /// Determines if an address [] is valid.  If not it exists early.  A full array is validated else where
        /// because it has to know the enries of the array before its clear if its correct or not.  That can't
        /// be done outside the context of the dataconnnections array
        /// </summary>
        /// <param name="sAddressFromTB"></param>
        /// <param name="sKey"></param>
        /// <param name="inputTPD"></param>
        /// <param name="sArrayIndex"></param>
        /// <returns></returns>
        public static bool getArrayBracketsValid(string sAddressFromTB, ref string sKey, ref tagPickerData inputTPD, ref string sArrayIndex)
        {
            ArrayList al = new ArrayList();
            for (int i = 0; i < sAddressFromTB.Length; i++)
            {
                if (sAddressFromTB.IndexOf('[', i, 1) > -1)
                {
                    al.Add(sAddressFromTB.IndexOf('[', i, 1));
                }
            }

            ArrayList cl = new ArrayList();
            for (int i = 0; i < sAddressFromTB.Length; i++)
            {
                if (sAddressFromTB.IndexOf(']', i, 1) > -1)
                {
                    cl.Add(sAddressFromTB.IndexOf(']', i, 1));
                }
            }

            if (al.Count > 1)
            {
                inputTPD.errorAddress = myErrors.bracketOpenTooMany;
                return false;
            }
            if (cl.Count > 1)
            {
                inputTPD.errorAddress = myErrors.bracketCloseTooMany;
                return false;
            }
            if (al.Count == 1 && cl.Count == 0)
            {
                inputTPD.errorAddress = myErrors.bracketCloseMissing;
                return false;
            }
            if (al.Count == 0 && cl.Count == 1)
            {
                inputTPD.errorAddress = myErrors.bracketOpenMissing;
                return false;
            }
            if (al.Count == 1 && (int)cl[0] != sAddressFromTB.Length - 1)
            {
                inputTPD.errorAddress = myErrors.bracketCharacterAfterClose;
                return false;
            }

            return true;
		}

        /// <summary>
        /// Standard function to determine if string is a number
        /// </summary>
        /// <param name="val"></param>
        /// <param name="NumberStyle"></param>
        /// <returns></returns>
        public static bool isNumeric(string val, NumberStyles NumberStyle)
        {
            Double result;
            return Double.TryParse(val, NumberStyle,
                CultureInfo.CurrentCulture, out result);
        }
    }
}
