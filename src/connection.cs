/*
 * Describes one tag or pin: where it lives (module, port, pin), what it holds (data type, source,
 * array size) and which special roles it has (Modbus range, motor control, analog out,
 * thermocouple, serial). Static helpers convert the data type, data source and motor pin role
 * enums to and from save strings and display text. They check a tag name against a ValidTypes
 * filter and a dictionaryConnections, and pack a connection into a one-byte type code. They also
 * copy connections, and whole dictionaries of them, field by field, so that commitDictChanges can
 * replace a permanent dictionary with copies of a temporary one.
 */
using System;
using System.Collections;
using System.Linq;

namespace Renrorio
{
    public class connection
    {
        //primary
        public object objVal = new object();
        public string sModule = "";
        /// <summary>
        /// -1 means no port assigned; PinName then returns "zz" instead of building a name.
        /// </summary>
        public int iPort = -1;
        public int iPin = -1;

        //data types
        public dataTypes dataType;
        public dataSources dataSource;
        public bool bUsedInCell;
        public bool bUsedInRemoteDef;
        public bool bRemote;
        public bool bFromEmbedded;
        public byte t_type;
        public bool bPassedByRef;
        public bool bIsArray;
        /// <summary>
        /// Defaults to 1 element, so a non-array connection still counts as one value.
        /// </summary>
        public int iArraySize = 1;
        /// <summary>
        /// -1 marks a start or end address not yet set.
        /// </summary>
        public int iModbusStart = -1;
        public int iModbusEnd = -1;
        public bool bRemoteWritable = false;
        public bool bProgrammed = false;
        public int iSubPort = -1;

        //serial stuff
        public bool bIsSerialRX = false;
        public bool bISSerialTX = false;

        //thermocouple
        public setupThermData.thermType myThermType = setupThermData.thermType.none;

        //motor control
        public motorControlPinType myMotorControlPinType = motorControlPinType.none;

        /// <summary>
        /// Reverses getMotorControlPinTypeTextForSave, so each string here must match the one
        /// written there exactly. The comparison is case sensitive: the quadrature and pulsed names
        /// start with a capital letter, the stepper names do not.
        /// </summary>
        public static motorControlPinType getMotorControlPinTypeFromSaveString(string sInput)
        {
            if (String.Compare(sInput, "QuadratureInputA") == 0)
            {
                return motorControlPinType.quadratureInputA;
            }
            else if (String.Compare(sInput, "QuadratureInputB") == 0)
            {
                return motorControlPinType.quadratureInputB;
            }
            else if (String.Compare(sInput, "PulsedInput") == 0)
            {
                return motorControlPinType.pulsedInput;
            }


                        else if (String.Compare(sInput, "stepperOut") == 0)
            {
                return motorControlPinType.stepperOut;
            }
            else if (String.Compare(sInput, "stepperDirection") == 0)
            {
                return motorControlPinType.stepperDirection;
            }
            else if (String.Compare(sInput, "stepperOut2") == 0)
            {
                return motorControlPinType.stepperOut2;
            }
            else if (String.Compare(sInput, "stepperDirection2") == 0)
            {
                return motorControlPinType.stepperDirection2;
            }
            else if (String.Compare(sInput, "stepperOut3") == 0)
            {
                return motorControlPinType.stepperOut3;
            }
            else if (String.Compare(sInput, "stepperDirection3") == 0)
            {
                return motorControlPinType.stepperDirection3;
            }


            else
            {
                // Any string not listed, including the empty string that saving writes for none,
                // reads back as none.
                return motorControlPinType.none;
            }
        }
        /// <summary>
        /// Gives the token written to a save file, which getMotorControlPinTypeFromSaveString reads
        /// back; changing a string here breaks loading of files saved before the change.
        /// </summary>
        public static string getMotorControlPinTypeTextForSave(motorControlPinType inputType)
        {
            switch (inputType)
            {
                case motorControlPinType.quadratureInputA:
                    return "QuadratureInputA";
                case motorControlPinType.quadratureInputB:
                    return "QuadratureInputB";
                case motorControlPinType.pulsedInput:
                    return "PulsedInput";


                case motorControlPinType.stepperOut:
                    return "stepperOut";
                case motorControlPinType.stepperDirection:
                    return "stepperDirection";
                case motorControlPinType.stepperOut2:
                    return "stepperOut2";
                case motorControlPinType.stepperDirection2:
                    return "stepperDirection2";
                case motorControlPinType.stepperOut3:
                    return "stepperOut3";
                case motorControlPinType.stepperDirection3:
                    return "stepperDirection3";

                // none and any value not listed save as an empty string, which loads back as none.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gives human-readable labels only; these are not save tokens, and the loader would turn
        /// "Quadrature Input A" into none.
        /// </summary>
        public static string getMotorControlPinTypeText(motorControlPinType inputType)
        {
            switch (inputType)
            {
                case motorControlPinType.quadratureInputA:
                    return "Quadrature Input A";
                case motorControlPinType.quadratureInputB:
                    return "Quadrature Input B";
                case motorControlPinType.pulsedInput:
                    return "Pulsed Input";

                case motorControlPinType.stepperOut:
                    return "Stepper Output 1";
                case motorControlPinType.stepperDirection:
                    return "Stepper Direction 1";

                case motorControlPinType.stepperOut2:
                    return "Stepper Output 2";
                case motorControlPinType.stepperDirection2:
                    return "Stepper Direction 2";

                case motorControlPinType.stepperOut3:
                    return "Stepper Output 3";
                case motorControlPinType.stepperDirection3:
                    return "Stepper Direction 3";


                default:
                    return "";
            }
        }
        /// <summary>
        /// Maps each listed role to itself and anything else to none, so a copied connection only
        /// carries known roles.
        /// </summary>
        public static motorControlPinType transferMotorControlPinTypeDataOnly(motorControlPinType inputType)
        {
            switch (inputType)
            {
                case motorControlPinType.quadratureInputA:
                    return motorControlPinType.quadratureInputA;
                case motorControlPinType.quadratureInputB:
                    return motorControlPinType.quadratureInputB;
                case motorControlPinType.pulsedInput:
                    return motorControlPinType.pulsedInput;

                case motorControlPinType.stepperOut:
                    return motorControlPinType.stepperOut;
                case motorControlPinType.stepperDirection:
                    return motorControlPinType.stepperDirection;
                case motorControlPinType.stepperOut2:
                    return motorControlPinType.stepperOut2;
                case motorControlPinType.stepperDirection2:
                    return motorControlPinType.stepperDirection2;
                case motorControlPinType.stepperOut3:
                    return motorControlPinType.stepperOut3;
                case motorControlPinType.stepperDirection3:
                    return motorControlPinType.stepperDirection3;


                default:
                    return motorControlPinType.none;
            }
        }



        //analog out
        public setupAnalogOutData.analogOutType myAnalogOutType = setupAnalogOutData.analogOutType.none;

        /// <summary>
        /// All defaults come from the field initializers above.
        /// </summary>
        public connection()
        {
        }
        /// <summary>
        /// Builds the name from module, a port letter and the pin number, e.g. sModule "M", iPort
        /// 2, iPin 5 gives 'C' (2 + 65) and so "MC5"; port 0 gives 'A'. The pin is appended as a
        /// decimal number, so an unset pin shows as "-1".
        /// </summary>
        public string PinName
        {
            get
            {
                char cTemp = (char)(126);
                if (iPort != -1)
                {
                    cTemp = (char)(iPort + 65);
                }
                else
                { return "zz"; }
                return sModule + cTemp + iPin;
            }
        }
        /// <summary>
        /// Checks whether a name not yet in any dictionary may become a new tag: 1 to 16
        /// characters, an ASCII letter or underscore first, then letters, digits, underscores or
        /// dots. For example "_tag.1" passes, "1abc" fails with a name error, and a 17-character
        /// name fails with addressTooLong. Null input is not handled and throws at the length
        /// check.
        /// </summary>
        public static bool getNewTagFormatValid(string sInput, ref ValidTypes.myErrors myError, ValidTypes vtInput, ref dataSources inputDataSource)
        {

            // Length is tested before emptiness, so both checks finish before any character is
            // indexed.
            if (sInput.Length > 16)
            {
                myError = ValidTypes.myErrors.addressTooLong;
                return false;
            }
            if (sInput.Length == 0)
            {
                myError = ValidTypes.myErrors.blank;
                return false;
            }
            // Only ASCII ranges are accepted, so accented or other non-ASCII letters fail as a
            // name error.
            if (((sInput[0] < 'a') || (sInput[0] > 'z')) && ((sInput[0] < 'A') || (sInput[0] > 'Z')) && (sInput[0] != '_'))
            {
                myError = ValidTypes.myErrors.name;
                return false;
            }

            for (int i = 1; i < sInput.Length; i++)
            {
                // Dots are allowed after the first character but not as the first.
                if (((sInput[i] < 'a') || (sInput[i] > 'z')) && ((sInput[i] < 'A') || (sInput[i] > 'Z')) && ((sInput[i] < '0') || (sInput[i] > '9')) && sInput[i] != '_' && sInput[i] != '.')
                {
                    myError = ValidTypes.myErrors.containsIllegalSymbol;
                    return false;
                }
            }
            // Both ref results are set before allowNewTags is checked, so a caller gets newTag and
            // register even when false is returned because new tags are not allowed.
            inputDataSource = dataSources.register;
            myError = ValidTypes.myErrors.newTag;
            if (vtInput.allowNewTags)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// Names missing from the dictionary are judged only by the new-tag format rules. Existing
        /// tags must pass three checks: the inputs-only rule, the type allow flags and the data
        /// category. Only on success are myError set to noError and inputType set to the tag's data
        /// type. inputSource is changed only on the new-tag path.
        /// </summary>
        public static bool getIsValidTagOrNewTag(ValidTypes inputTypes, string sInput, dictionaryConnections inputDictConn, ref ValidTypes.myErrors myError, ref dataSources inputSource, ref dataTypes inputType)
        {
            // Used only when the key is present, where it is replaced by the stored connection.
            connection conn = new connection();
            if (inputDictConn.dict.ContainsKey(sInput))
            {
                conn = inputDictConn.GetConn(sInput);
            }
            else
            {
                return getNewTagFormatValid(sInput, ref myError, inputTypes, ref inputSource);
            }

            // When the filter admits inputs only, any non-input source is rejected here before the
            // type is looked at.
            if (conn.dataSource != dataSources.input && inputTypes.allowedDataCategories == ValidTypes.dataCategories.inputs)
            {
                myError = ValidTypes.myErrors.type;
                return false;
            }


            //check type
            bool bGoodType = false;
            // Types without a case here (_blank, _none, _symbol) leave bGoodType false, so such
            // tags fail with a type error.
            switch (conn.dataType)
            {
                case dataTypes._bit:
                    {
                        bGoodType = inputTypes.allowBit;
                    } break;
                case dataTypes._ui8:
                    {
                        bGoodType = inputTypes.allowUI8;
                    } break;
                case dataTypes._float:
                    {
                        bGoodType = inputTypes.allowFloat;
                    } break;
                case dataTypes._i16:
                    {
                        bGoodType = inputTypes.allowI16;
                    } break;
                case dataTypes._i32:
                    {
                        bGoodType = inputTypes.allowI32;
                    } break;
                case dataTypes._ui16:
                    {
                        bGoodType = inputTypes.allowUI16;
                    } break;
            }
            // Both the data type and the data category must be accepted for the tag to pass.
            bool bGoodDataCat = ValidTypes.getIsDataCategoriesValid(conn.dataSource, inputTypes.allowedDataCategories);
            if ((bGoodType == false) || (bGoodDataCat == false))
            {
                myError = ValidTypes.myErrors.type;
                return false;
            }

            //passed
            myError = ValidTypes.myErrors.noError;
            inputType = conn.dataType;
            return true;
        }

        /// <summary>
        /// Returns the same source for the five listed values and immediate for anything else.
        /// </summary>
        public static dataSources transferDataSourceOnly(dataSources inputSource)
        {
            switch (inputSource)
            {
                case dataSources.immediate:
                    return dataSources.immediate;
                case dataSources.input:
                    return dataSources.input;
                case dataSources.output:
                    return dataSources.output;
                case dataSources.register:
                    return dataSources.register;
                case dataSources.temporary:
                    return dataSources.temporary;
                default:
                    return dataSources.immediate;
            }
        }
        /// <summary>
        /// True only for the four integer types ui8, i16, ui16 and i32; bit and float give false.
        /// </summary>
        public static bool getDataTypeInt(dataTypes myType)
        {
            if (myType == dataTypes._ui8 || myType == dataTypes._i16 || myType == dataTypes._ui16 || myType == dataTypes._i32)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Packs the element's connection into one byte. The data type gives a multiple of 16 (bit
        /// 0, ui8 16, ui16 32, i16 48, i32 64, float 80), and a storage code from 1 to 15 is added
        /// in the low four bits. For example a local i16 register gives 48 + 5 = 53, and a float
        /// passed by reference gives 80 + 14 = 94. When no storage case matches, the result is 255
        /// whatever the type.
        /// </summary>
        public static byte convertDataTypeToT_Type(Element inputElement, dictionaryConnections inputDictConns, bool bGlobal)
        {
            byte temp = 0;

            connection conn = inputDictConns.GetConn(inputElement.sAddress);

            switch (conn.dataType)
            {
                case dataTypes._bit:
                    temp = 0;
                    break;
                case dataTypes._ui8:
                    // 2 << 3 is 16; each type value shifted by 3 is even, so the type always lands
                    // in the upper four bits and cannot collide with the storage codes.
                    temp += (byte)(2 << 3);
                    break;
                case dataTypes._ui16:
                    temp += (byte)(4 << 3);
                    break;
                case dataTypes._i16:
                    temp += (byte)(6 << 3);

                    break;
                case dataTypes._i32:
                    temp += (byte)(8 << 3);
                    break;
                case dataTypes._float:
                    temp += (byte)(10 << 3);
                    break;
            }

            // By-reference is checked first, so it gives 14 even for arrays or registers.
            if (conn.bPassedByRef)
            {
                temp += (byte)(14);
                return temp;
            }

            // Arrays found by Element.getIsArray are handled before any source test. Global arrays
            // give 7 if the element's index is itself a connection key, otherwise 6; local arrays
            // give 9 or 8 by the same rule.
            if (Element.getIsArray(inputElement, inputDictConns))
            {
                if (bGlobal == true)
                {
                    if (inputDictConns.dict.ContainsKey(inputElement.sIndex))
                    {
                        temp += 7;
                    }
                    else
                    {
                        temp += (byte)6;
                    }
                }
                else
                {
                    if (inputDictConns.dict.ContainsKey(inputElement.sIndex))
                    {
                        temp += 9;
                    }
                    else
                    {
                        temp += 8;
                    }
                }
                return temp;
            }
            else if (conn.dataSource == dataSources.input || conn.dataSource == dataSources.output || (conn.dataSource == dataSources.register && bGlobal == true))
            {
                temp += (byte)(1);
                return temp;
            }
            else if (conn.dataSource == dataSources.register && bGlobal == false)
            {
                temp += (byte)(5);
                return temp;
            }

            else if (conn.bIsArray)
            {
                connection conn2 = inputDictConns.GetConn(inputElement.sIndex);
                if (bGlobal == true)
                {
                    if (conn2.dataType == dataTypes._ui16)
                    {
                        temp += (byte)(6);
                        return temp;
                    }
                    else
                    {
                        temp += (byte)(7);
                        return temp;
                    }
                }
                else
                {
                    if (conn2.dataType == dataTypes._ui16)
                    {
                        temp += (byte)(8);
                        return temp;
                    }
                    else
                    {
                        temp += (byte)(9);
                        return temp;
                    }
                }
               

            }
            else if (conn.dataSource == dataSources.temporary)
            {
                temp += (byte)(15);
                return temp;
            }


            // Reached for connections that match no case above, such as a non-array immediate
            // value.
            return 255;
        }
        /// <summary>
        /// Writes the names convertStringToDataSources reads back; an unlisted source gives an
        /// empty string.
        /// </summary>
        public static string getDataSourcesString(dataSources inputSource)
        {
            string sTemp = "";
            switch (inputSource)
            {
                case dataSources.immediate:
                    sTemp = "immediate";
                    break;
                case dataSources.input:
                    sTemp = "input";
                    break;
                case dataSources.output:
                    sTemp = "output";
                    break;
                case dataSources.register:
                    sTemp = "register";
                    break;
                case dataSources.temporary:
                    sTemp = "temporary";
                    break;
            }
            return sTemp;
        }

        /// <summary>
        /// Writes the names convertStringToDataTypes and convertStringToDataTypesForOpenFunction
        /// read back; an unlisted type gives an empty string.
        /// </summary>
        public static string getDataTypesString(dataTypes inputType)
        {
            string sTemp = "";
            switch (inputType)
            {
                case dataTypes._bit:
                    sTemp = "Bit";
                    break;
                case dataTypes._blank:
                    sTemp = "Blank";
                    break;
                case dataTypes._ui8:
                    sTemp = "UI8";
                    break;
                case dataTypes._float:
                    sTemp = "Float";
                    break;
                case dataTypes._i16:
                    sTemp = "I16";
                    break;
                case dataTypes._i32:
                    sTemp = "I32";
                    break;
                case dataTypes._none:
                    sTemp = "None";
                    break;
                case dataTypes._symbol:
                    sTemp = "Symbol";
                    break;
                case dataTypes._ui16:
                    sTemp = "UI16";
                    break;

            }
            return sTemp;
        }

        /// <summary>
        /// Detects keys of the form prefix_number_number whose prefix is one of the ten listed
        /// In/Out type names, and rebuilds the key with the middle part replaced by iTo. For
        /// example "InBit_3_7" with iTo 5 gives "InBit_5_7" and true. A different number of parts
        /// or another prefix returns false and leaves sNewPinKey unchanged.
        /// </summary>
        public static bool getDataTypesStringIsAutoAssignedIO(string inputString, int iTo, ref string sNewPinKey)
        {
            string[] sArray = inputString.Split('_');

            if (sArray.Count() == 3)
            {
                string sModuleIOCheck = sArray[0];

                switch (sModuleIOCheck)
                {
                    case "InBit":
                    case "InFloat":
                    case "InI16":
                    case "InI32":
                    case "InUI16":
                    case "OutBit":
                    case "OutFloat":
                    case "OutI16":
                    case "OutI32":
                    case "OutUI16":
                        sNewPinKey = sArray[0] + "_" + iTo.ToString() + "_" + sArray[2];
                        return true;

                }
            }
            return false;
        }

        /// <summary>
        /// Unknown strings fall back to immediate, as transferDataSourceOnly does for unknown
        /// values.
        /// </summary>
        public static dataSources convertStringToDataSources(string inputString)
        {
            switch (inputString)
            {
                case "immediate":
                    return dataSources.immediate;
                case "input":
                    return dataSources.input;
                case "output":
                    return dataSources.output;
                case "register":
                    return dataSources.register;
                case "temporary":
                    return dataSources.temporary;
            }
            return dataSources.immediate;
        }
        /// <summary>
        /// Accepts the display names from getDataTypesString plus "Char" as another name for ui8;
        /// anything else becomes _none.
        /// </summary>
        public static dataTypes convertStringToDataTypesForOpenFunction(string inputString)
        {
            string temp = inputString;
            switch (temp)
            {
                case "Bit":
                    return dataTypes._bit;
                case "Blank":
                    return dataTypes._blank;
                case "UI8":
                case "Char":
                    return dataTypes._ui8;
                case "Float":
                    return dataTypes._float;
                case "I16":
                    return dataTypes._i16;
                case "I32":
                    return dataTypes._i32;
                case "None":
                    return dataTypes._none;
                case "Symbol":
                    return dataTypes._symbol;
                case "UI16":
                    return dataTypes._ui16;
                default:
                    return dataTypes._none;
            }
        }
        /// <summary>
        /// Also accepts the underscore forms that ToString gives for several dataTypes members,
        /// such as "_i16", besides the display names and "Char".
        /// </summary>
        public static dataTypes convertStringToDataTypes(string inputString)
        {
            string temp = inputString;
            switch (temp)
            {
                case "Bit":
                    return dataTypes._bit;
                case "Blank":
                    return dataTypes._blank;
                case "UI8":
                case "_ui8":
                case "Char":
                    return dataTypes._ui8;
                case "Float":
                case "_float":
                    return dataTypes._float;
                case "I16":
                case "_i16":
                    return dataTypes._i16;
                case "I32":
                case "_i32":
                    return dataTypes._i32;
                case "None":
                case "_none":
                    return dataTypes._none;
                case "Symbol":
                case "_symbol":
                    return dataTypes._symbol;
                case "UI16":
                case "_ui16":
                    return dataTypes._ui16;
                default:
                    return dataTypes._none;
            }
        }
        /// <summary>
        /// Returns the same type for the nine listed values and _none for anything else.
        /// </summary>
        public static dataTypes transferDataTypesOnly(dataTypes inputType)
        {
            switch (inputType)
            {
                case dataTypes._bit:
                    return dataTypes._bit;
                case dataTypes._blank:
                    return dataTypes._blank;
                case dataTypes._ui8:
                    return dataTypes._ui8;
                case dataTypes._float:
                    return dataTypes._float;
                case dataTypes._i16:
                    return dataTypes._i16;
                case dataTypes._i32:
                    return dataTypes._i32;
                case dataTypes._none:
                    return dataTypes._none;
                case dataTypes._symbol:
                    return dataTypes._symbol;
                case dataTypes._ui16:
                    return dataTypes._ui16;
                default:
                    return dataTypes._none;
            }
        }
        /// <summary>
        /// Empties the permanent dictionary and refills it with field copies of every entry in the
        /// temporary one, so later edits to the temporary dictionary do not reach it. The remote
        /// connection list is replaced the same way. The two arguments must be different objects:
        /// with one shared dictionary, Clear would empty the source before it is read.
        /// </summary>
        public static void commitDictChanges(dictionaryConnections dictPermanent, dictionaryConnections dictTemp, bool bIncludeGlobals)
        {
            dictPermanent.dict.Clear();
            foreach (var item in dictTemp.dict)
            {
                connection conn = transferConnDataOnly(item.Value);
                // Entries with an empty key are dropped and are not copied.
                if (String.Compare(item.Key, "") != 0)
                {
                    dictPermanent.dict.Add(item.Key, conn);
                }
            }

            dictPermanent.alRemoteConnections.Clear();
            for (int i = 0; i < dictTemp.alRemoteConnections.Count; i++)
            {
                // The ArrayList is untyped; any element that is not a remoteConnection throws
                // InvalidCastException at this cast.
                dictPermanent.alRemoteConnections.Add(remoteConnection.transferDataOnly((remoteConnection)(dictTemp.alRemoteConnections[i])));
            }

        }
        /// <summary>
        /// Copies a stored value by unboxing it as the type the data type names. Unboxing needs the
        /// exact boxed type, so an int stored for an _i16 tag throws InvalidCastException. A plain
        /// object, recognised by its ToString text, yields -1 as a boxed int, as do types without a
        /// case. A null value throws at ToString.
        /// </summary>
        public static object transferValueDataOnly(dataTypes inputType, object inputObject)
        {
            if (String.Compare(inputObject.ToString(), "System.Object") != 0)
            {
                switch (inputType)
                {
                    case dataTypes._bit:
                        {
                            // Rebuilds the bool, so the result does not depend on the incoming
                            // object.
                            if ((bool)inputObject == true)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    case dataTypes._i16:
                        {
                            return (short)inputObject;
                        }
                    case dataTypes._i32:
                        {
                            return (int)inputObject;
                        }
                    case dataTypes._float:
                        {
                            return (float)inputObject;
                        }
                    case dataTypes._ui16:
                        {
                            return (ushort)inputObject;
                        }
                    case dataTypes._ui8:
                        {
                            // ui8 values are returned as their string form rather than as a
                            // number.
                            return inputObject.ToString();
                        }

                }
            }
            return -1;

        }
        /// <summary>
        /// Builds a new connection and sets each field from the source, passing the enum fields
        /// through their transfer helpers so that unknown values become the default. objVal, t_type
        /// and bProgrammed are not set here and keep their initial values in the copy.
        /// </summary>
        public static connection transferConnDataOnly(connection inputConn)
        {
            connection conn = new connection();
            conn.dataType = transferDataTypesOnly(inputConn.dataType);
            conn.dataSource = transferDataSourceOnly(inputConn.dataSource);
            // Strings cannot change, so sharing the module text with the source is harmless.
            conn.sModule = inputConn.sModule.ToString();
            conn.iPort = inputConn.iPort;
            conn.iPin = inputConn.iPin;
            conn.bRemote = inputConn.bRemote;
            conn.bUsedInCell = inputConn.bUsedInCell;
            conn.bUsedInRemoteDef = inputConn.bUsedInRemoteDef;
            conn.bIsArray = inputConn.bIsArray;
            conn.iArraySize = inputConn.iArraySize;
            conn.bPassedByRef = inputConn.bPassedByRef;
            conn.bRemoteWritable = inputConn.bRemoteWritable;
            conn.iModbusStart = inputConn.iModbusStart;
            conn.iModbusEnd = inputConn.iModbusEnd;
            conn.bFromEmbedded = inputConn.bFromEmbedded;
            conn.myMotorControlPinType = transferMotorControlPinTypeDataOnly(inputConn.myMotorControlPinType);
            conn.myAnalogOutType = setupAnalogOutData.transferAnalogOutDataOnly(inputConn.myAnalogOutType);
            conn.bIsSerialRX = inputConn.bIsSerialRX;
            conn.bISSerialTX = inputConn.bISSerialTX;
            conn.iSubPort = inputConn.iSubPort;
            conn.myThermType = setupThermData.transferThermTypeOnly(inputConn.myThermType);
            return conn;
        }
        /// <summary>
        /// Builds a new dictionary of field copies plus copied remote connections. Unlike
        /// commitDictChanges, entries with an empty key are kept here.
        /// </summary>
        public static dictionaryConnections transferDictConnsDataOnly(dictionaryConnections inputDictConns)
        {
            dictionaryConnections tempDict = new dictionaryConnections();
            foreach (var item in inputDictConns.dict)
            {
                connection conn = transferConnDataOnly(item.Value);
                // Keys come from a dictionary, so Add cannot meet a duplicate here.
                tempDict.dict.Add(item.Key, conn);
            }

            for (int i = 0; i < inputDictConns.alRemoteConnections.Count; i++)
            {
                tempDict.alRemoteConnections.Add(remoteConnection.transferDataOnly((remoteConnection)(inputDictConns.alRemoteConnections[i])));
            }
            return tempDict;


        }
        /// <summary>
        /// Parsing uses the current culture, so whether "1,5" or "1.5" counts as numeric depends on
        /// the machine's settings; the caller's NumberStyles decide whether signs, exponents or
        /// thousands separators are allowed.
        /// </summary>
        public static bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
        {
            Double result;
            return Double.TryParse(val, NumberStyle, System.Globalization.CultureInfo.CurrentCulture, out result);
        }
        public static void updateUsedConnections(ArrayList alDictConnsFromEachFile, dictionaryConnections masterDictConns, ArrayList inputCells)
        {
        }



    }


}
