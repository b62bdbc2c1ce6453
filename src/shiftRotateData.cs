/*
 * Holds the settings of a shift or rotate cell: the input bit, output and bit-count elements, the
 * operation type, the direction, and whether the sign bit is excluded. Static helpers copy the
 * settings, collect the three elements into a shared list, and describe which data types each
 * element may take.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Renrorio
{
    class shiftRotateData
    {

        public enum ShiftRotateType { Shift = 1, Rotate = 2 }
        public enum Direction { Left = 1, Right = 2 }
 
        public Element eInputBit = new Element();
        public Element eOutput = new Element();
        public Element eNumberOfBits = new Element();
        public ShiftRotateType mySRType = ShiftRotateType.Shift;
        public Direction myDirection = Direction.Left;
        public bool bExcludeSignBit = false;

        /// <summary>
        /// Renames tag sFrom to sTo in each of the three elements.
        /// </summary>
        public void updateTagName(string sFrom, string sTo)
        {
            Element.ElementTagNameChange(eInputBit, sFrom, sTo);
            Element.ElementTagNameChange(eOutput, sFrom, sTo);
            Element.ElementTagNameChange(eNumberOfBits, sFrom, sTo);
        }
        /// <summary>
        /// Copies the direction, the type and bExcludeSignBit into a new instance; its three
        /// elements remain the new defaults.
        /// </summary>
        public static shiftRotateData transferSRDataOnly(shiftRotateData inputData)
        {
            shiftRotateData tmpSRData = new shiftRotateData();
            // An enum value other than the named members keeps the default Left, and the same
            // holds for Shift below.
            switch (inputData.myDirection)
            {
                case Direction.Left: tmpSRData.myDirection = Direction.Left; break;
                case Direction.Right: tmpSRData.myDirection = Direction.Right; break;
            }
            switch (inputData.mySRType)
            {
                case ShiftRotateType.Shift: tmpSRData.mySRType = ShiftRotateType.Shift; break;
                case ShiftRotateType.Rotate: tmpSRData.mySRType = ShiftRotateType.Rotate; break;
            }
            tmpSRData.bExcludeSignBit = inputData.bExcludeSignBit;

            return tmpSRData;
        }
        /// <summary>
        /// Requires inputCell.specific to be a shiftRotateData, since the cast throws otherwise.
        /// Adds its three elements to alInput through addElementToListIfNotADuplicate.
        /// </summary>
        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            shiftRotateData tmpSRData = (shiftRotateData)inputCell.specific;
            Element.addElementToListIfNotADuplicate(ref alInput, tmpSRData.eInputBit, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, tmpSRData.eOutput, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, tmpSRData.eNumberOfBits, inputDictConns);
        }
        /// <summary>
        /// The input bit may be a bit from any data category.
        /// </summary>
        public static ValidTypes getVTInputBit()
        {
            ValidTypes vtOut = new ValidTypes();
            vtOut.allowBit = true;
            vtOut.allowedDataCategories = ValidTypes.dataCategories.all;
            return vtOut;
        }
        /// <summary>
        /// The bit count may be ui8, i16, ui16 or i32 from any category.
        /// </summary>
        public static ValidTypes getVTBitsToShift()
        {
            ValidTypes vtOut = new ValidTypes();
            vtOut.allowUI8 = true;
            vtOut.allowI16 = true;
            vtOut.allowUI16 = true;
            vtOut.allowI32 = true;
            vtOut.allowedDataCategories = ValidTypes.dataCategories.all;

            return vtOut;
        }
        /// <summary>
        /// Same types as the bit count, but restricted to writeable categories.
        /// </summary>
        public static ValidTypes getVTOutput()
        {
            ValidTypes vtOut = new ValidTypes();
            vtOut.allowUI8 = true;
            vtOut.allowI16 = true;
            vtOut.allowUI16 = true;
            vtOut.allowI32 = true;
            vtOut.allowedDataCategories = ValidTypes.dataCategories.writeable;

            return vtOut;
        }
    }
}
