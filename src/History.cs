/*
 * Builds data-only copies of placed configuration units and registers each unit's pins as
 * connections in a shared connection dictionary, alongside several plain data holders.
 * configureUnit is the entry point. It copies the unit through transferConfigUnitsPlacedDataOnly,
 * which uses the two enum transfer helpers, then empties the copy's key list and sets its
 * communication flags by unit type. It then calls addPinToDict or addPinToDictAce over fixed pin
 * ranges. Each of those calls builds a string key, adds a new connection only when the key is
 * absent, and records the key on the unit. Finally the copy is stored in the caller's unit
 * dictionary under its rung index, so callers must supply both dictionaries by reference and give
 * each unit a distinct rung index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using System.Windows.Forms;

namespace Renrorio
{
	/// <summary>
	/// Groups eight untyped ArrayLists and one dictionaryConnections instance; because ArrayList
	/// accepts any object, the element type of each list is fixed only by the code that fills and
	/// reads it.
	/// </summary>
	internal class History
	{
		public ArrayList alCells = new ArrayList();
		public ArrayList alWires = new ArrayList();
		public ArrayList alConnections = new ArrayList();
		public ArrayList alRowsInRungs = new ArrayList();
        public ArrayList alCoilColumn = new ArrayList();
        public ArrayList alComments = new ArrayList();
        public ArrayList alConnNameChanges = new ArrayList();
        public ArrayList alSecondConnectionActive = new ArrayList();
        public dictionaryConnections myDictConns = new dictionaryConnections();

		public History()
		{

		}
	}

	/// <summary>
	/// Pairs a Graphics surface with a cell and an x/y position, so a drawing routine can receive
	/// all three as one object.
	/// </summary>
	public class drawingCell
	{
		public System.Drawing.Graphics myGraphics;
		public cell myCell;
		public int x;
		public int y;
		public drawingCell()
		{

		}
	}

    /// <summary>
    /// Five raw bytes: a type byte and two addresses, each address split across a high and a low
    /// byte field.
    /// </summary>
    public class ReadRegistersFirstStage
    {
        public byte byType;
        public byte byAddressFromHigh;
        public byte byAddressFromLow;
        public byte byAddressToHigh;
        public byte byAddressToLow;
    }

    class ConnNameChange
    {
        
    }

    public class ConfigUnitsPlaced
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no named step;
        /// transferPlacementStepDataOnly returns 0 for any value it does not recognise.
        /// </summary>
        public enum placementStep : int
        {
            closeDeleteGap = 1,
            closeDeleteGapEnd = 2,
            selected = 3,
            makeRoom = 4,
            adjustX = 5,
            adjustYBounce = 6,
            adjustConnect = 7,
            adjustYPlace = 8,
            closeGap = 9,
            placed = 10,
            placedAndSelected = 11,
            move = 12
        };

        public bool bSelected;
        public placementStep myStep;
        public bool bIsCPU;

        /// <summary>
        /// Numbering starts at 1, so 0 is free to mean "unknown"; getUnitTypesFromString and
        /// transferUnitTypesDataOnly both return 0 for input they do not recognise.
        /// </summary>
        public enum unitTypes : int
        {
            cpu1 = 1,
            AceMax = 2,
            cpu3 = 3,
            io1 = 4,
            io2 = 5,
            io3 = 6,
            io4 = 7,
            io5 = 8,
            io6 = 9,
            io7 = 10,
            io8 = 11,
            io9 = 12
        };

        public unitTypes unitType;

        /// <summary>
        /// Position and rung index start at -1 until assigned. dRungIndex is later truncated to an
        /// int inside connection keys but used unchanged as the key in the placed-units dictionary.
        /// </summary>
        public int iX = -1;
        public int iY = -1;
        public double dRungIndex = -1;

        public bool bHasEthernet;
        public bool bHasRS232;
        public bool bHasUSB;

        public string sName = "";

        /// <summary>
        /// Exact, case-sensitive match against the enum member names; for example "CPU1" or "io10"
        /// falls to the default branch and yields 0 rather than throwing.
        /// </summary>
        public static unitTypes getUnitTypesFromString(string sInput)
        {
            switch (sInput)
            {
                case "cpu1":
                    return unitTypes.cpu1;
                case "AceMax":
                    return unitTypes.AceMax;
                case "cpu3":
                    return unitTypes.cpu3;
                case "io1":
                    return unitTypes.io1;
                case "io2":
                    return unitTypes.io2;
                case "io3":
                    return unitTypes.io3;
                case "io4":
                    return unitTypes.io4;
                case "io5":
                    return unitTypes.io5;
                case "io6":
                    return unitTypes.io6;
                case "io7":
                    return unitTypes.io7;
                case "io8":
                    return unitTypes.io8;
                case "io9":
                    return unitTypes.io9;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Three members count as CPUs (cpu1, AceMax, cpu3); every other value, including 0, gives
        /// false.
        /// </summary>
        public static bool getIsCPU(unitTypes inputType)
        {
            switch (inputType)
            {
                case unitTypes.cpu1:
                    return true;
                case unitTypes.AceMax:
                    return true;
                case unitTypes.cpu3:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Maps each named member to its display text, such as io7 to "IO 7"; any other value,
        /// including 0, leaves the result as the empty string.
        /// </summary>
        public static string getUnitTypesTextFromUnitTypes(unitTypes inputUnitTypes)
        {
            String sRet = "";
            switch (inputUnitTypes)
            {
                case unitTypes.cpu1:
                    sRet = "CPU 1";
                    break;
                case unitTypes.AceMax:
                    sRet = "Ace Max";
                    break;
                case unitTypes.cpu3:
                    sRet = "CPU 3";
                    break;
                case unitTypes.io1:
                    sRet = "IO 1";
                    break;
                case unitTypes.io2:
                    sRet = "IO 2";
                    break;
                case unitTypes.io3:
                    sRet = "IO 3";
                    break;
                case unitTypes.io4:
                    sRet = "IO 4";
                    break;
                case unitTypes.io5:
                    sRet = "IO 5";
                    break;
                case unitTypes.io6:
                    sRet = "IO 6";
                    break;
                case unitTypes.io7:
                    sRet = "IO 7";
                    break;
                case unitTypes.io8:
                    sRet = "IO 8";
                    break;
                case unitTypes.io9:
                    sRet = "IO 9";
                    break;
            }
            return sRet;
        }

        /// <summary>
        /// Returns the same member for each named value and 0 for anything else, such as a value
        /// cast from 13, so out-of-range numbers never pass through.
        /// </summary>
        public static unitTypes transferUnitTypesDataOnly(unitTypes inputUnitTypes)
        {
            unitTypes sRet = 0;
            switch (inputUnitTypes)
            {
                case unitTypes.cpu1:
                    sRet = unitTypes.cpu1;
                    break;
                case unitTypes.AceMax:
                    sRet = unitTypes.AceMax;
                    break;
                case unitTypes.cpu3:
                    sRet = unitTypes.cpu3;
                    break;
                case unitTypes.io1:
                    sRet = unitTypes.io1;
                    break;
                case unitTypes.io2:
                    sRet = unitTypes.io2;
                    break;
                case unitTypes.io3:
                    sRet = unitTypes.io3;
                    break;
                case unitTypes.io4:
                    sRet = unitTypes.io4;
                    break;
                case unitTypes.io5:
                    sRet = unitTypes.io5;
                    break;
                case unitTypes.io6:
                    sRet = unitTypes.io6;
                    break;
                case unitTypes.io7:
                    sRet = unitTypes.io7;
                    break;
                case unitTypes.io8:
                    sRet = unitTypes.io8;
                    break;
                case unitTypes.io9:
                    sRet = unitTypes.io9;
                    break;
            }
            return sRet;
        }

        /// <summary>
        /// Same pattern as transferUnitTypesDataOnly: each named step maps to itself, and an
        /// unnamed value such as 0 comes back as 0.
        /// </summary>
        public static placementStep transferPlacementStepDataOnly(placementStep inputPlacementStep)
        {
            placementStep sRet = 0;
            switch (inputPlacementStep)
            {
                case placementStep.adjustConnect:
                    sRet = placementStep.adjustConnect;
                    break;
                case placementStep.adjustX:
                    sRet = placementStep.adjustX;
                    break;
                case placementStep.adjustYBounce:
                    sRet = placementStep.adjustYBounce;
                    break;
                case placementStep.adjustYPlace:
                    sRet = placementStep.adjustYPlace;
                    break;
                case placementStep.closeDeleteGap:
                    sRet = placementStep.closeDeleteGap;
                    break;
                case placementStep.closeDeleteGapEnd:
                    sRet = placementStep.closeDeleteGapEnd;
                    break;
                case placementStep.closeGap:
                    sRet = placementStep.closeGap;
                    break;
                case placementStep.makeRoom:
                    sRet = placementStep.makeRoom;
                    break;
                case placementStep.move:
                    sRet = placementStep.move;
                    break;
                case placementStep.placed:
                    sRet = placementStep.placed;
                    break;
                case placementStep.placedAndSelected:
                    sRet = placementStep.placedAndSelected;
                    break;
                case placementStep.selected:
                    sRet = placementStep.selected;
                    break;
            }
            return sRet;
        }

        /// <summary>
        /// Holds the dictionary key strings of this unit's connections. addPinToDict and
        /// addPinToDictAce append to it only when they create a new connection.
        /// </summary>
        public System.Collections.ArrayList alKeysToConnections = new System.Collections.ArrayList();

        /// <summary>
        /// Copies field by field into a new instance. The rung index comes from the parameter, not
        /// from the input, and the key list is a fresh ArrayList of string copies, so later appends
        /// to the copy leave the input's list unchanged. sName and every key element must be
        /// non-null, because ToString is called on each.
        /// </summary>
        public static ConfigUnitsPlaced transferConfigUnitsPlacedDataOnly(ConfigUnitsPlaced inputConfigUnitsPlaced, double dRungIndex)
        {
            ConfigUnitsPlaced cuRet = new ConfigUnitsPlaced();

            cuRet.bSelected = inputConfigUnitsPlaced.bSelected;
            cuRet.myStep = transferPlacementStepDataOnly(inputConfigUnitsPlaced.myStep);
            cuRet.iX = inputConfigUnitsPlaced.iX;
            cuRet.iY = inputConfigUnitsPlaced.iY;
            cuRet.bIsCPU = inputConfigUnitsPlaced.bIsCPU;
            cuRet.dRungIndex = dRungIndex;
            cuRet.sName = inputConfigUnitsPlaced.sName.ToString();
            cuRet.unitType = transferUnitTypesDataOnly(inputConfigUnitsPlaced.unitType);
            cuRet.bHasEthernet = inputConfigUnitsPlaced.bHasEthernet;
            cuRet.bHasRS232 = inputConfigUnitsPlaced.bHasRS232;
            cuRet.bHasUSB = inputConfigUnitsPlaced.bHasUSB;

            for (int cnt = 0; cnt < inputConfigUnitsPlaced.alKeysToConnections.Count; cnt++)
            {
                cuRet.alKeysToConnections.Add(inputConfigUnitsPlaced.alKeysToConnections[cnt].ToString());
            }

            return cuRet;
        }

        /// <summary>
        /// Key layout is "In" or "Out", then the data type text from connection.getDataTypesString,
        /// then "_" + truncated rung index + "_" + pin. For example, rung 3.0 and input pin 6 gives
        /// "In" + type text + "_3_6". A new key adds a connection and records the key on tempUnit,
        /// then returns true. An existing key changes nothing and returns false.
        /// </summary>
        public static bool addPinToDict(int iPinNumber, dataTypes inputDataType, dataSources inputDataSource, ref dictionaryConnections dictConnsLocal, ref ConfigUnitsPlaced tempUnit)
        {
            String sSource = "In";
            if (inputDataSource == dataSources.output)
            {
                sSource = "Out";
            }

            // need to make sure this is unique
            string sKey = sSource + connection.getDataTypesString(inputDataType) + "_" + ((int)tempUnit.dRungIndex).ToString() + "_" + iPinNumber.ToString();

            if (!dictConnsLocal.dict.ContainsKey(sKey))
            {
            
                tempUnit.alKeysToConnections.Add(sKey);

                connection tempConnMain = new connection();
                tempConnMain.dataType = inputDataType;
                tempConnMain.dataSource = inputDataSource;
                tempConnMain.iPin = iPinNumber;

                dictConnsLocal.dict.Add(sKey, tempConnMain);
                
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the same key layout as addPinToDict from the module pin number, which also
        /// becomes the connection's iPin. AceMax module pins run 1 to 36 without repeats, so one
        /// unit's keys differ whenever the direction or type text differs or the module pin
        /// differs.
        /// </summary>
        public static bool addPinToDictAce(int iPortPinNumber, int iModulePinNumber, dataTypes inputDataType, dataSources inputDataSource, ref dictionaryConnections dictConnsLocal, ref ConfigUnitsPlaced tempUnit)
        {
            String sSource = "In";
            if (inputDataSource == dataSources.output)
            {
                sSource = "Out";
            }

            // need to make sure this is unique
            string sKey = sSource + connection.getDataTypesString(inputDataType) + "_" + ((int)tempUnit.dRungIndex).ToString() + "_" + iModulePinNumber.ToString();

            if (!dictConnsLocal.dict.ContainsKey(sKey))
            {
            
                tempUnit.alKeysToConnections.Add(sKey);

                connection tempConnMain = new connection();
                tempConnMain.dataType = inputDataType;
                tempConnMain.dataSource = inputDataSource;
                tempConnMain.iPin = iModulePinNumber;

                dictConnsLocal.dict.Add(sKey, tempConnMain);
                
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The unit is not modified; its data-only copy is configured and stored. Connections are
        /// added to dictConnsLocal before the final Add, so if that Add throws, the connections
        /// from this call stay in the dictionary.
        /// </summary>
        public static void configureUnit(ConfigUnitsPlaced inputUnit, ref Dictionary<double, ConfigUnitsPlaced> dictUnitsPlaced, ref dictionaryConnections dictConnsLocal)
        {
            // need copy of unit without all of the drawing stuff
            // transfer unit to temp
            ConfigUnitsPlaced tempUnit = ConfigUnitsPlaced.transferConfigUnitsPlacedDataOnly(inputUnit, inputUnit.dRungIndex);

            // Discards keys copied from the input unit, so the list ends up holding only keys that
            // this call actually created.
            tempUnit.alKeysToConnections = new ArrayList();
            switch (tempUnit.unitType)
            {
                // Sixteen pins in four groups of four: bit outputs 1 to 4, bit inputs 6 to 9 and
                // 11 to 14, and i16 inputs 16 to 19. Pins 5, 10 and 15 are skipped. The Boolean
                // returns are not checked, so a pin whose key already exists is left out of this
                // unit's key list.
                case unitTypes.cpu1:
                    tempUnit.bHasEthernet = true;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 4; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    for (int cnt = 6; cnt <= 9; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }

                    for (int cnt = 11; cnt <= 14; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }

                    for (int cnt = 16; cnt <= 19; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._i16, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                // Only the USB flag is set here; the Ethernet and RS232 flags keep whatever values
                // were copied from the input unit.
                case unitTypes.AceMax:
                    tempUnit.bHasUSB = true;

                    // Six groups of six module pins, 1 to 36. The port number restarts at 1 in
                    // every group, for example module pin 13 becomes port 1 and pin 24 becomes
                    // port 6. The keys use only the module number.
                    for (int cnt = 1; cnt <= 6; cnt++)
                    {
                        addPinToDictAce(cnt, cnt, dataTypes._i16, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }

                    // Module pins 7 to 12 and then 13 to 18 are bit inputs; the two loops differ
                    // only in the offset used to restart the port number.
                    for (int cnt = 7; cnt <= 12; cnt++)
                    {
                        addPinToDictAce(cnt - 6, cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }

                    for (int cnt = 13; cnt <= 18; cnt++)
                    {
                        addPinToDictAce(cnt - 12, cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }

                    // Module pins 19 to 30 are bit outputs in two groups of six, and pins 31 to 36
                    // are i16 inputs, giving 36 connections in total when none collide.
                    for (int cnt = 19; cnt <= 24; cnt++)
                    {
                        addPinToDictAce(cnt - 18, cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    for (int cnt = 25; cnt <= 30; cnt++)
                    {
                        addPinToDictAce(cnt - 24, cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    for (int cnt = 31; cnt <= 36; cnt++)
                    {
                        addPinToDictAce(cnt - 30, cnt, dataTypes._i16, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                // Eight bit outputs on pins 1 to 8, with no inputs.
                case unitTypes.cpu3:
                    tempUnit.bHasEthernet = true;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 8; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                // Each ioN unit follows one pattern: N bit inputs on pins 1 to N, then N bit
                // outputs on pins N+1 to 2N, and no communication ports. For io1 that is input pin
                // 1 and output pin 2.
                case unitTypes.io1:
                    tempUnit.bHasEthernet = false;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 1; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }
                    for (int cnt = 2; cnt <= 2; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                // io2 follows the ioN pattern: inputs on pins 1 and 2, outputs on 3 and 4.
                case unitTypes.io2:
                    tempUnit.bHasEthernet = false;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 2; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }
                    for (int cnt = 3; cnt <= 4; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                case unitTypes.io3:
                    tempUnit.bHasEthernet = false;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 3; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }
                    for (int cnt = 4; cnt <= 6; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                case unitTypes.io4:
                    tempUnit.bHasEthernet = false;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 4; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }
                    for (int cnt = 5; cnt <= 8; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                // io5 follows the ioN pattern: inputs on pins 1 to 5, outputs on 6 to 10.
                case unitTypes.io5:
                    tempUnit.bHasEthernet = false;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 5; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }
                    for (int cnt = 6; cnt <= 10; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                case unitTypes.io6:
                    tempUnit.bHasEthernet = false;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 6; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }
                    for (int cnt = 7; cnt <= 12; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                case unitTypes.io7:
                    tempUnit.bHasEthernet = false;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 7; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }
                    for (int cnt = 8; cnt <= 14; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                // io8 follows the ioN pattern: inputs on pins 1 to 8, outputs on 9 to 16.
                case unitTypes.io8:
                    tempUnit.bHasEthernet = false;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 8; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }
                    for (int cnt = 9; cnt <= 16; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;

                // io9 follows the ioN pattern: inputs on pins 1 to 9, outputs on 10 to 18.
                case unitTypes.io9:
                    tempUnit.bHasEthernet = false;
                    tempUnit.bHasRS232 = false;
                    tempUnit.bHasUSB = false;

                    for (int cnt = 1; cnt <= 9; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.input, ref dictConnsLocal, ref tempUnit);
                    }
                    for (int cnt = 10; cnt <= 18; cnt++)
                    {
                        addPinToDict(cnt, dataTypes._bit, dataSources.output, ref dictConnsLocal, ref tempUnit);
                    }

                    break;
            }

            // Dictionary.Add throws ArgumentException if a unit with the same rung index is
            // already stored. A unit type with no case here, such as 0, gets no pins and keeps its
            // copied flags but is still stored. Two units at rung 3.2 and 3.7 are separate entries
            // here yet share "_3_" in their connection keys, so the second unit's matching pins
            // are not added.
            dictUnitsPlaced.Add(tempUnit.dRungIndex, tempUnit);
        }

    }
}
