/*
 * Holds one operand of a ladder cell: a tag name or a literal in sAddress, an optional array index
 * in sIndex, a cached value and a data type. Its static helpers take the element list and the
 * connection dictionary as arguments. They resolve an element's data type, preferring the
 * dictionary entry over the stored one, and decide whether the element is a whole array, an
 * indexed array member or a literal. They also look up its runtime value as a typed object, float
 * or hex string, and render it as text. A rename pass walks every cell kind and rewrites any
 * operand whose name or index matches the old tag name.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Renrorio
{
    public class Element
    {
        /// <summary>
        /// Tag name or literal text, for example a name, "12" or "3.5"; literals entered in hex are
        /// stored here already converted to decimal.
        /// </summary>
        public string sAddress = "";
        /// <summary>
        /// Array index text; an empty string means the element is not indexed. The index may itself
        /// be a tag name, which is why the rename helpers also compare it.
        /// </summary>
        public string sIndex = "";

        /// <summary>
        /// Last known value, boxed in whatever type the producer stored. The lookup helpers read it
        /// through ToString and reparse it, except for _float elements in getElementValAsFloat.
        /// </summary>
        public object val = new object();

        public string sError = "";

        /// <summary>
        /// Public backing field shared by the write-only dtAddress and the read-only
        /// dtAddressSpecialUse properties, so a type can be set and read through two separate
        /// names.
        /// </summary>
        public dataTypes _dtAddress;
        public dataTypes dtAddress
        {
            set { this._dtAddress = value; }
        }
        public dataTypes dtAddressSpecialUse
        {
            get { return _dtAddress; }
        }

        /// <summary>
        /// Set by transferTagPickerDataToElement when a "0x" literal was converted to decimal;
        /// getText and getTextOrValue use it to show the hex form again.
        /// </summary>
        public bool bEnteredAsHex;

        public Element()
        {
        }

        /// <summary>
        /// True only when no index is given and the address is a dictionary connection flagged as
        /// an array, for example "buf" with an array connection "buf". The same tag written as
        /// "buf[3]" returns false here and true from getIsIndexToArray.
        /// </summary>
        public static bool isWholeArray(dictionaryConnections inputDict, Element inputElement)
        {
            bool bIsWholeArray = false;

            if( (string.Compare(inputElement.sIndex,"") == 0) &&
                (inputDict.dict.ContainsKey(inputElement.sAddress) == true) )
            {
                connection c = inputDict.dict[inputElement.sAddress];
                bIsWholeArray = c.bIsArray;
            }

            return bIsWholeArray;
        }

        /// <summary>
        /// Renames in place: address and index are checked separately, so an element "arr[i]"
        /// renamed from "i" to "j" becomes "arr[j]". Only exact, case-sensitive matches change.
        /// </summary>
        public static void ElementTagNameChange(Element input, String sFrom, String sTo)
        {
            //Change the name of element if it matches sFrom
            if (String.Compare(input.sAddress, sFrom) == 0)
                input.sAddress = sTo;
            //Change the index name if it matches sFrom
            if (String.Compare(input.sIndex, sFrom) == 0)
                input.sIndex = sTo;
        }

        /// <summary>
        /// Builds a new Element carrying the same field values. The strings are the same immutable
        /// values, and val refers to the same boxed object as the input, so the value object is not
        /// duplicated.
        /// </summary>
        public static Element transferDataOnly(Element input)
        {
            return new Element
            {
                    sAddress = input.sAddress.ToString(),
                    dtAddress = input.dtAddressSpecialUse,
                    sIndex = input.sIndex.ToString(),
                    sError = input.sError.ToString(),
                    bEnteredAsHex = input.bEnteredAsHex,
                    val = input.val
                };
        }

        /// <summary>
        /// Adds newElement only if it names a distinct, non-array variable. Whole arrays, text,
        /// blank, none and symbol types, "0x" literals and any address that parses as a float, such
        /// as "5" or "2.5", are rejected before the duplicate scan.
        /// </summary>
        public static void addElementToListIfNotADuplicate(ref System.Collections.ArrayList inputAL, Element newElement, dictionaryConnections inputDictConns)
        {
            if(Element.isWholeArray(inputDictConns, newElement) == true)
                return;

            // The type is looked up again for each check; the result is stored on the element only
            // at the end, just before it is added.
            if (Element.getDataTypeAddress(newElement, inputDictConns) == dataTypes._text)
                return;
            if(Element.getDataTypeAddress(newElement, inputDictConns) == dataTypes._blank)
                return;
            if(Element.getDataTypeAddress(newElement, inputDictConns) == dataTypes._none)
                return;
            if(Element.getDataTypeAddress(newElement, inputDictConns) == dataTypes._symbol)
                return;
            if ((newElement.sAddress.Length >= 2) && (newElement.sAddress.StartsWith("0x") == true))
                return;
            

            float myFloat = 0;
            if (float.TryParse(newElement.sAddress, out myFloat) == true)
                return;

            // Duplicates match on both address and index, so "arr[1]" and "arr[2]" are both kept.
            // The blank test sits inside the loop, so it only runs when the list already holds at
            // least one element.
            for(int i = 0; i < inputAL.Count; i++)
            {
                Element currentElement = (Element)inputAL[i];

                if((String.Compare("", newElement.sAddress) == 0) &&
                    (String.Compare("", newElement.sIndex) == 0))
                {
                    return;
                }
                if ((String.Compare(currentElement.sAddress, newElement.sAddress) == 0) && (String.Compare(currentElement.sIndex, newElement.sIndex) == 0))
                    return;
            }
            // Caches the resolved type on the element so later readers of dtAddressSpecialUse see
            // the dictionary's type even without the dictionary.
            newElement.dtAddress = getDataTypeAddress(newElement, inputDictConns);
            inputAL.Add(newElement);
        }

        /// <summary>
        /// Checks only the connection's array flag and ignores sIndex; compare with isWholeArray
        /// and getIsIndexToArray, which also test whether an index was given.
        /// </summary>
        public static bool getIsArray(Element inputElement, dictionaryConnections inputDictConns)
        {
            if(inputDictConns.dict.ContainsKey(inputElement.sAddress) == true)
            {
                connection c = (connection)inputDictConns.GetConn(inputElement.sAddress);
                if(c.bIsArray == true)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Maps a single-bit mask to its bit position, for example 8 gives 3 and 32768 gives 15.
        /// Any mask that is not a single power of two, including 0 or 3, falls to default and
        /// returns 0, the same as mask 1.
        /// </summary>
        public static byte getIndexFromMask(ushort inputMask)
        {
            switch (inputMask)
            {
                default: return 0; 
                case 1: return 0; 
                case 2: return 1; 
                case 4: return 2; 
                case 8: return 3; 
                case 16: return 4; 
                case 32: return 5; 
                case 64: return 6; 
                case 128: return 7; 
                case 256: return 8; 
                case 512: return 9; 
                case 1024: return 10; 
                case 2048: return 11; 
                case 4096: return 12; 
                case 8192: return 13; 
                case 16384: return 14; 
                case 32768: return 15; 
     
            }
        }

        /// <summary>
        /// Computes a flat bit number as word index times 16 plus the bit position of the mask,
        /// plus any numeric array index. For example, index 2, mask 8 and sIndex "4" give 2*16 + 3
        /// + 4 = 39. The address must be a key of the dictionary, otherwise the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static ushort getElementBitIndex(Dictionary<string, connectionProgramDetails> inputDictConns, Element inputElement)
        {
            connectionProgramDetails cpd = inputDictConns[inputElement.sAddress];

            // A mask that matches none of the single-bit values leaves the bit position at 0.
            ushort index = 0;
            if(cpd.mask == 1)
                index = 0;
            else if(cpd.mask == 2) 
                index = 1;
            else if(cpd.mask == 4) 
                index = 2;
            else if(cpd.mask == 8) 
                index = 3;
            else if(cpd.mask == 16) 
                index = 4;
            else if(cpd.mask == 32) 
                index = 5;
            else if(cpd.mask == 64) 
                index = 6;
            else if(cpd.mask == 128) 
                index = 7;
            else if(cpd.mask == 256) 
                index = 8;
            else if(cpd.mask == 512)
                index = 9;
            else if(cpd.mask == 1024)
                index = 10;
            else if(cpd.mask == 2048)
                index = 11;
            else if(cpd.mask == 4096)
                index = 12;
            else if(cpd.mask == 8192)
                index = 13;
            else if(cpd.mask == 16384)
                index = 14;
            else if(cpd.mask == 32768)
                index = 15;

            // The sum is cast to ushort, so word indexes of 4096 or more wrap around.
            ushort realIndex = (ushort)((cpd.index * 16) + index);
            if(String.Compare(inputElement.sIndex, "") != 0)
            {
                ushort maskIndex = 0;
                // A non-numeric index such as a tag name fails to parse, leaving maskIndex at 0,
                // so nothing is added.
                ushort.TryParse(inputElement.sIndex, out maskIndex);
                realIndex += maskIndex;
            }

            return realIndex;
        }

        /// <summary>
        /// Returns a "0x"-prefixed hex string or "" when nothing applies. In value mode, it first
        /// searches the list for an element with the same address and index, formats that element's
        /// parsed value, and divides it by the unit factor from Units.getUnitToMs. In name mode, or
        /// when no element yields a value, only a literal address with an empty index is formatted.
        /// For example, "255" gives "0xFF" when the divisor is 1.
        /// </summary>
        public static string getElementHexValAsString(string sAddress, string sIndex, System.Collections.ArrayList alElements, Form1.tagNameOrValue inputTagNameOrValue, Units.TimeUnits inputTimeUnit, dictionaryConnections inputDictConns)
        {
            int i = 0;
            short shortVal = 0;
            ushort ushortVal = 0;
            int intVal = 0;

            if (inputTagNameOrValue == Form1.tagNameOrValue.value)
            {
                for (i = 0; i < alElements.Count; i++)
                {
                    Element element = (Element)(alElements[i]);
                    if ((String.Compare(sAddress, element.sAddress) == 0) &&
                        (String.Compare(sIndex, element.sIndex) == 0) )
                    {
                        dataTypes dt = getDataTypeAddress(element, inputDictConns);
                        // Bit and ui8 elements are read as a signed 16-bit value, so negatives
                        // print as their 16-bit two's complement, for example -1 as "0xFFFF".
                        if (dt == dataTypes._bit || dt == dataTypes._i16 || dt == dataTypes._ui8)
                        {
                            // If the stored value does not parse, the loop moves on to any later
                            // element with the same address and index instead of returning.
                            if (Int16.TryParse(element.val.ToString(), out shortVal) == true)
                            {
                                shortVal = (short)(shortVal / Units.getUnitToMs(inputTimeUnit));
                                return "0x" + string.Format("{0:X}", shortVal);
                            }
                        }
                        else if (dt == dataTypes._ui16)
                        {
                            if (UInt16.TryParse(element.val.ToString(), out ushortVal) == true)
                            {
                                ushortVal = (ushort)(ushortVal / Units.getUnitToMs(inputTimeUnit));
                                return "0x" + string.Format("{0:X}", ushortVal);
                            }
                        }
                        else if (dt == dataTypes._i32)
                        {
                            // Int32 formatting prints negatives as 32-bit two's complement, for
                            // example -1 as "0xFFFFFFFF".
                            if (Int32.TryParse(element.val.ToString(), out intVal) == true)
                            {
                                intVal = (int)(intVal / Units.getUnitToMs(inputTimeUnit));
                                return "0x" + string.Format("{0:X}", intVal);
                            }
                        }
                    }
                }
            }

            
            // Literal fallback: ushort is tried first so values up to 65535 format in 16 bits.
            // Larger or negative numbers such as "70000" go through Int32 and give "0x11170".
            // Non-numeric names return "".
            if(String.Compare(sIndex, "") == 0)
            {
                if (UInt16.TryParse(sAddress, out ushortVal) == true)
                {
                    ushortVal = (ushort)(ushortVal / Units.getUnitToMs(inputTimeUnit));
                    return "0x" + string.Format("{0:X}", ushortVal);
                }
                else if (Int32.TryParse(sAddress, out intVal) == true)
                {
                    intVal = (int)(intVal/Units.getUnitToMs(inputTimeUnit));
                    return "0x" + string.Format("{0:X}", intVal);
                }
            }
            return "";
        }

        /// <summary>
        /// Finds the first element in alElements matching address and index whose value parses for
        /// its type. It boxes that value as short for bit, i16 and ui8, as ushort for ui16, as int
        /// for i32 and as float for _float. The caller therefore receives different runtime types
        /// depending on the tag.
        /// </summary>
        public static bool getElementVal(string sAddress, string sIndex, System.Collections.ArrayList alElements, ref Object objVal, dictionaryConnections inputDictConns)
        {
            int i = 0;
            short shortVal = 0;
            ushort ushortVal = 0;
            int intVal = 0;
            float floatVal = 0;

            for (i = 0; i < alElements.Count; i++)
            {
                Element element = (Element)(alElements[i]);
                if ((String.Compare(sAddress, element.sAddress) == 0) &&
                    (String.Compare(sIndex, element.sIndex) == 0))
                {
                    // Types outside the listed ones, such as text or symbol, never match any
                    // branch, so such elements are skipped and the literal fallback decides.
                    dataTypes dt = getDataTypeAddress(element, inputDictConns);
                    if (dt == dataTypes._bit || dt == dataTypes._i16 || dt == dataTypes._ui8)
                    {
                        if (Int16.TryParse(element.val.ToString(), out shortVal) == true)
                        {
                            objVal = shortVal;
                            return true;
                        }
                    }
                    else if (dt == dataTypes._ui16)
                    {
                        if (UInt16.TryParse(element.val.ToString(), out ushortVal) == true)
                        {
                            objVal = ushortVal;
                            return true;
                        }
                    }
                    else if (dt == dataTypes._i32)
                    {
                        if (Int32.TryParse(element.val.ToString(), out intVal) == true)
                        {
                            objVal = intVal;
                            return true;
                        }
                    }
                    else if (dt == dataTypes._float)
                    {
                        if (float.TryParse(element.val.ToString(), out floatVal) == true)
                        {
                            objVal = floatVal;
                            return true;
                        }
                    }
                }
            }

            // An unmatched but numeric address with no index, such as "7", is returned as a boxed
            // float, not as a short or int.
            if (String.Compare(sIndex, "") == 0 && float.TryParse(sAddress, out floatVal) == true)
            {
                objVal = floatVal;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The dictionary entry takes precedence. The stored type is used only for addresses
        /// missing from the dictionary, which is the case for literals and for elements whose type
        /// was set from a tag picker.
        /// </summary>
        public static dataTypes getDataTypeAddress(Element inputElement, dictionaryConnections inputDictionaryConns)
        {
            if(inputDictionaryConns.dict.ContainsKey(inputElement.sAddress) == true)
            {
                connection c = (connection)inputDictionaryConns.dict[inputElement.sAddress];
                return c.dataType;
            }    
            
            return inputElement.dtAddressSpecialUse;
            
        }

        /// <summary>
        /// Returns the first matching element's value as a float, or parses the address itself as a
        /// float literal when no index is given. Because myFloat is passed as an out argument to
        /// float.TryParse, every failed parse resets it to 0, so on a false return the caller's
        /// earlier value is lost.
        /// </summary>
        public static bool getElementValAsFloat(string sAddress, string sIndex, ref float myFloat, System.Collections.ArrayList alElements, dictionaryConnections inputDictConns)
        {
            int i = 0;
            for (i = 0; i < alElements.Count; i++)
            {
                Element element = (Element)(alElements[i]);
                if ((String.Compare(sAddress, element.sAddress) == 0) &&
                    (String.Compare(sIndex, element.sIndex) == 0))
                {
                    if (float.TryParse(element.val.ToString(), out (myFloat)) == true)
                    {
                        // For _float tags, the boxed value is unboxed directly instead of reusing
                        // the parsed text; this requires val to hold a float in that case.
                        if (Element.getDataTypeAddress(element, inputDictConns) == dataTypes._float)
                            myFloat = (float)element.val;
                        return true;
                    }
                }
            }
            
            if( String.Compare(sIndex, "") == 0 &&
                float.TryParse(sAddress, out (myFloat)) == true)
                return true;
            return false;
        }

        /// <summary>
        /// True for an indexed access such as "arr[2]" to an array connection, and false for the
        /// bare array name or for any non-array tag.
        /// </summary>
        public static bool getIsIndexToArray(Element inputElement, dictionaryConnections inputDictConns)
        {
            if(inputDictConns.dict.ContainsKey(inputElement.sAddress) == true)
            {
                connection c = inputDictConns.GetConn(inputElement.sAddress);
                if(c.bIsArray == true &&
                    (String.Compare(inputElement.sIndex, "") != 0))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Blank means both address and index are empty strings; a literal or any named tag is not
        /// blank.
        /// </summary>
        public static bool getIsBlank(Element input)
        {
            if( (String.Compare(input.sAddress, "") == 0) &&
                (String.Compare(input.sIndex, "") == 0) )
                return true;
            return false;
        }
        /// <summary>
        /// Produces display text: "name[index]" when indexed, otherwise the address. When the
        /// element was typed in hex and the caller asks for the original format, the stored decimal
        /// is turned back into hex. This uses name mode and an empty list, so only the literal
        /// branch of getElementHexValAsString runs, for example "31" becomes "0x1F".
        /// </summary>
        public static string getText(Element input, bool bUseOriginalHexOrDecFormat, dictionaryConnections inputDictConns)
        {
            if ((String.Compare(input.sIndex, "") == 0))
            {
                if (input.bEnteredAsHex == true)
                {
                    if (bUseOriginalHexOrDecFormat)
                        return getElementHexValAsString(input.sAddress, input.sIndex, new System.Collections.ArrayList(), Form1.tagNameOrValue.name, Units.TimeUnits.none, inputDictConns);
                }
                return input.sAddress.ToString();
            }
            else
                return input.sAddress.ToString() + "[" + input.sIndex.ToString() + "]";
        }

        /// <summary>
        /// Like getText, but in value mode an unindexed tag of a real data type is shown as its
        /// current value from alElements, for example "42" instead of "speed". If the value lookup
        /// fails it falls back to the tag name; indexed elements always show "name[index]".
        /// </summary>
        public static string getTextOrValue(Element input, bool bUseOriginalHexOrDecFormat, Form1.tagNameOrValue inputTagNameOrValue, System.Collections.ArrayList alElements, dictionaryConnections inputDictConns)
        {
            if ((String.Compare(input.sIndex, "") == 0))
            {
                if (input.bEnteredAsHex == true)
                {
                    if (bUseOriginalHexOrDecFormat)
                        return getElementHexValAsString(input.sAddress, input.sIndex, new System.Collections.ArrayList(), Form1.tagNameOrValue.name, Units.TimeUnits.none, inputDictConns);
                }

                if ((inputTagNameOrValue == Form1.tagNameOrValue.value) &&
                    (getDataTypeAddress(input, inputDictConns) != dataTypes._symbol) &&
                    (getDataTypeAddress(input, inputDictConns) != dataTypes._none) &&
                    (getDataTypeAddress(input, inputDictConns) != dataTypes._blank))
                {
                    Object objVal = new Object();
                    if (Element.getElementVal(input.sAddress, input.sIndex, alElements, ref (objVal), inputDictConns) == true)
                        return objVal.ToString();
                }
                return input.sAddress.ToString();
            }
            else
                return input.sAddress.ToString() + "[" + input.sIndex.ToString() + "]";
        }

        /// <summary>
        /// Copies picker data into a new Element. For ui16 and i32 types a "0x" address is
        /// converted to decimal text, and the element is marked as entered in hex so it can be
        /// shown in hex again. Convert with base 16 accepts the "0x" prefix, so "0x1F" becomes
        /// "31". A malformed or out-of-range hex string makes Convert throw. For other types the
        /// hex text is kept unchanged.
        /// </summary>
        public static Element transferTagPickerDataToElement(tagPickerData inputTPD)
        {
            Element output = new Element();
            string tempString = inputTPD.sAddress.ToString();
            if (inputTPD.sAddress.StartsWith("0x") == true)
            {
                if (inputTPD.dtAddress == dataTypes._ui16)
                {
                    tempString = (Convert.ToUInt16(tempString, 16)).ToString();
                    output.bEnteredAsHex = true;
                }
                else if (inputTPD.dtAddress == dataTypes._i32)
                {
                    tempString = (Convert.ToInt32(tempString, 16)).ToString();
                    output.bEnteredAsHex = true;
                }
            }
            output.sAddress = tempString;
            output.sIndex = inputTPD.sIndex.ToString();
            output.dtAddress = inputTPD.dtAddress;

            return output;
        }
        /// <summary>
        /// Unlike transferTagPickerDataToElement, this copies the address as-is, with no hex
        /// conversion, and leaves bEnteredAsHex and val untouched.
        /// </summary>
        public static void updateElementWithTagPickerData(ref Element inputElement, tagPickerData inputTPD)
        {
            inputElement.sAddress = inputTPD.sAddress.ToString();
            inputElement.sIndex = inputTPD.sIndex.ToString();
            inputElement.dtAddress = inputTPD.dtAddress;
        }

        /// <summary>
        /// Same matching rules as ElementTagNameChange; the ref parameter is not needed for the
        /// field changes to reach the caller, because Element is a reference type.
        /// </summary>
        public static void updateElementName(ref Element inputElement, string sFrom, string sTo)
        {
            if (String.Compare(inputElement.sAddress, sFrom) == 0)
                inputElement.sAddress = sTo.ToString();
            if (String.Compare(inputElement.sIndex, sFrom) == 0)
                inputElement.sIndex = sTo.ToString();
        }

        /// <summary>
        /// Renames tag sFrom to sTo in every operand of every cell in alCells, choosing the operand
        /// fields by cell kind. Contacts and coils have one operand and compares have two; the
        /// other coil kinds are handled in the switch below. Cell kinds not listed are left
        /// unchanged.
        /// </summary>
        public static void updateElementNameAll(string sFrom, string sTo, ref System.Collections.ArrayList alCells)
        {
            for (int i = 0; i < alCells.Count; i++ )
            {
                cell c = (cell)alCells[i];

                if ((cell.typeCheck(c.CellType, cell.typesDrawing.contact) == true) ||
                    (cell.typeCheck(c.CellType, cell.typesDrawing.coil) == true))
                {
                    // The ref refers straight to the field of the cell's specific object, so the
                    // rename changes the element stored in the cell.
                    updateElementName(ref ((ConnectionSingle)c.specific).eAddress1, sFrom, sTo);
                }
                else if (cell.typeCheck(c.CellType, cell.typesDrawing.compare) == true)
                {
                    updateElementName(ref ((ConnectionDouble)c.specific).eAddress1, sFrom, sTo);
                    updateElementName(ref ((ConnectionDouble)c.specific).eAddress2, sFrom, sTo);
                }
                else
                {
                    switch (c.CellType)
                    {
                        case cell.types.coilFilter:
                            updateElementName(ref ((FilterData)c.specific).eKeyInput, sFrom, sTo);
                            updateElementName(ref ((FilterData)c.specific).eKeyOutput, sFrom, sTo);
                            updateElementName(ref ((FilterData)c.specific).eKeyTimeBetweenSamples, sFrom, sTo);
                            break;
                        case cell.types.coilLoop:
                            updateElementName(ref ((ConnectionSingle)c.specific).eAddress1, sFrom, sTo);
                            break;
                        case cell.types.coilRamp:
                            updateElementName(ref ((rampData)c.specific).eAccelerationRate, sFrom, sTo);
                            updateElementName(ref ((rampData)c.specific).eRampTo, sFrom, sTo);
                            updateElementName(ref ((rampData)c.specific).eOutput, sFrom, sTo);
                            updateElementName(ref ((rampData)c.specific).eSoftStartLength, sFrom, sTo);
                            break;
                        case cell.types.coilStatistics:
                            updateElementName(ref ((StatisticsData)c.specific).eAverage, sFrom, sTo);
                            updateElementName(ref ((StatisticsData)c.specific).eMinimum, sFrom, sTo);
                            updateElementName(ref ((StatisticsData)c.specific).eMaximum, sFrom, sTo);
                            updateElementName(ref ((StatisticsData)c.specific).eMedian, sFrom, sTo);
                            break;
                        case cell.types.coilCalc:
                            updateElementName(ref ((CalcData)c.specific).eStoreIn, sFrom, sTo);
                            // Math operands live in an ArrayList; each entry is copied to a local,
                            // but because Element is a class the rename still changes the object
                            // held in the list.
                            for (int k = 0; k < ((CalcData)c.specific).alElementMath.Count; k++)
                            {
                                Element temp = (Element)(((CalcData)c.specific).alElementMath[k]);
                                updateElementName(ref (temp), sFrom, sTo);
                            }
                        
                            break;
                        case cell.types.coilCounter:
                            updateElementName(ref ((counterDataRemix)c.specific).eBitCausesCount, sFrom, sTo);
                            updateElementName(ref ((counterDataRemix)c.specific).eCounter, sFrom, sTo);
                            break;
                        case cell.types.coilTimer:
                            updateElementName(ref ((TimerData)c.specific).eKeyTimer, sFrom, sTo);
                            break;
                        case cell.types.coilPID:
                            updateElementName(ref ((PIDData)c.specific).eKeyDerivative, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeyInputMax, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeyInputMin, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeyIntegral, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeyOutput, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeyOutputMax, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeyOutputMin, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeyProcessVariable, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeyProportional, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeySetPoint, sFrom, sTo);
                            updateElementName(ref ((PIDData)c.specific).eKeyResetValue, sFrom, sTo);
                            break;
                        case cell.types.coilShiftRotate:
                            updateElementName(ref ((shiftRotateData)c.specific).eInputBit, sFrom, sTo);
                            updateElementName(ref ((shiftRotateData)c.specific).eNumberOfBits, sFrom, sTo);
                            updateElementName(ref ((shiftRotateData)c.specific).eOutput, sFrom, sTo);
                            break;
                        case cell.types.coilDrum:
                            // Drum input and output element lists are renamed entry by entry, in
                            // the same way as the calc operands, followed by the drum's four
                            // single key elements.
                            for (int j = 0; j < ((DrumData)c.specific).alElementInputs.Count; j++)
                            {
                                Element temp = (Element)(((DrumData)c.specific).alElementInputs[j]);
                                updateElementName(ref (temp), sFrom, sTo);
                            }
                            for (int j = 0; j < ((DrumData)c.specific).alElementOutputs.Count; j++)
                            {
                                Element temp = (Element)(((DrumData)c.specific).alElementOutputs[j]);
                                updateElementName(ref (temp), sFrom, sTo);
                            }
                            updateElementName(ref ((DrumData)c.specific).eKeyLoopCount, sFrom, sTo);
                            updateElementName(ref ((DrumData)c.specific).eKeyCompletionBit, sFrom, sTo);
                            updateElementName(ref ((DrumData)c.specific).eKeyCurrentStep, sFrom, sTo);
                            updateElementName(ref ((DrumData)c.specific).eKeyTimerValue, sFrom, sTo);
                            break;
                    }
                }
            }
        }
    }
}
