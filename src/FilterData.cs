/*
 * Stores a filter block's settings: the input, output and time-between-samples elements, a weight,
 * a time unit, a start/stop mode and a pointer index. The static addElements gathers the three
 * elements from a cell into a shared list. updateTagName rewrites tag names inside those same
 * three elements. The getVT methods describe which data types and data categories each of the
 * three inputs accepts.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Renrorio
{
    class FilterData 
    {
                                                //----------------------------------------------------
                                                // compare element for duplicates


        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            // The cell's specific object must be a FilterData: any other type throws
            // InvalidCastException, and a null one fails with a NullReferenceException when its
            // fields are read below.
            FilterData myFilterData = (FilterData)inputCell.specific;
                                                            // add to array, the specific keyed elements
            Element.addElementToListIfNotADuplicate(ref alInput, myFilterData.eKeyInput, inputDictConns);
            // Each add goes through Element's duplicate check, so an element already in alInput,
            // or shared by the three keys, is listed only once.
            Element.addElementToListIfNotADuplicate(ref alInput, myFilterData.eKeyOutput, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, myFilterData.eKeyTimeBetweenSamples, inputDictConns);
        }

                                                                // find all tagnames in this cell
                                                                // if they match the arguments
                                                                // then replase them with 
                                                                // the new one
       public void updateTagName(string sFrom, string sTo)
        {

            // All three keyed elements are passed through the rename; whether an element matches
            // sFrom is decided inside ElementTagNameChange.
            Element.ElementTagNameChange(eKeyInput, sFrom, sTo);
            Element.ElementTagNameChange(eKeyOutput, sFrom, sTo);
            Element.ElementTagNameChange(eKeyTimeBetweenSamples, sFrom, sTo);
         }





        /// <summary>
        /// Values start at 1, and new instances use start through the mode field.
        /// </summary>
        public enum FilterMode { start = 1, stop = 2 };



        /// <summary>
        /// The time between samples accepts the four integer types but not float, from any data
        /// category.
        /// </summary>
        static public ValidTypes getVTTime()
        {
            ValidTypes myValidTypes = new ValidTypes();


            myValidTypes.allowUI8 = true;
            myValidTypes.allowI16 = true ;
            myValidTypes.allowUI16 = true;
            myValidTypes.allowI32 = true;
            myValidTypes.allowedDataCategories = ValidTypes.dataCategories.all;

            return myValidTypes;
        }

        static public ValidTypes getVTInput()
        {
            ValidTypes myValidTypes = new ValidTypes();

            myValidTypes.allowUI8 = true;
            myValidTypes.allowI16 = true;
            myValidTypes.allowUI16 = true;
            myValidTypes.allowI32 = true;
            myValidTypes.allowFloat = true;
            // Unlike the time setting, the input excludes the immediate category but also accepts
            // float.
            myValidTypes.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;

            return myValidTypes;
        }

        static public ValidTypes getVTOutput()
        {
            ValidTypes myValidTypes = new ValidTypes();

            myValidTypes.allowUI8 = true;
            myValidTypes.allowI16 = true;
            myValidTypes.allowUI16 = true;
            myValidTypes.allowI32 = true;
            myValidTypes.allowFloat = true;
            // The output accepts the same five types as the input but is limited to the writeable
            // category.
            myValidTypes.allowedDataCategories = ValidTypes.dataCategories.writeable ;

            return myValidTypes;
        }






        public Element eKeyInput = new Element();
        public Element eKeyOutput = new Element(); 
        public Element eKeyTimeBetweenSamples = new Element();
        public int iWeight = 2; 
        public Units.TimeUnits timeUnit = new Units.TimeUnits();
        public FilterMode mode = FilterMode.start;
        public int iPtrIndex = -1 ;
    }
}
