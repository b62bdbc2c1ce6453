/*
 * Holds the data behind a calc circuit cell: a list of math elements and one element that receives
 * the result. addElements pulls that data out of a cell and merges each element into a caller's
 * list, skipping duplicates. updateTagName renames a tag in every element. The two ValidTypes
 * builders state which data types equations and the result element may use.
 */
using System.Collections;
using Renrorio;

namespace Renrorio
{
    //this class holds the CalcData whose reference type is in the specific variable of the cell for calc circuits
    public class CalcData
    {
        //math items
        public ArrayList alElementMath = new ArrayList();
        public Element eStoreIn = new Element();

        /// <summary>
        /// The cell's specific field must hold a CalcData; any other type makes the cast throw.
        /// Math elements are merged first, in list order, and eStoreIn last.
        /// </summary>
        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            CalcData cdTemp = (CalcData)inputCell.specific;
            for (int i = 0; i < cdTemp.alElementMath.Count; i++)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, (Element)cdTemp.alElementMath[i], inputDictConns);
            }
            Element.addElementToListIfNotADuplicate(ref alInput, cdTemp.eStoreIn, inputDictConns);
        }

        /// <summary>
        /// Applies the same rename to eStoreIn and then to each math element.
        /// </summary>
        public void updateTagName(string sFrom, string sTo)
        {
            Element.ElementTagNameChange(eStoreIn, sFrom, sTo);
            for (int i = 0; i < alElementMath.Count; i++)
            {
                Element.ElementTagNameChange((Element)alElementMath[i], sFrom, sTo);
            }
        }


        /// <summary>
        /// Equation operands may be any of the five numeric types, in any data category, with
        /// arrays optional.
        /// </summary>
        public static ValidTypes getVTAllEquations()
        {
            ValidTypes vtReturn = new ValidTypes();
            vtReturn.allowUI8 = true;
            vtReturn.allowI16 = true;
            vtReturn.allowUI16 = true;
            vtReturn.allowI32 = true;
            vtReturn.allowFloat = true;
            vtReturn.arraySetting = ValidTypes.arrayOptions.optional;
            vtReturn.allowedDataCategories = ValidTypes.dataCategories.all;
            return vtReturn;
        }

        /// <summary>
        /// The result element allows the same five numeric types as equations but only writeable
        /// data, and this builder leaves arraySetting unset.
        /// </summary>
        public static ValidTypes getVTStoreIn()
        {
            ValidTypes vtReturn = new ValidTypes();
            vtReturn.allowUI8 = true;
            vtReturn.allowI16 = true;
            vtReturn.allowUI16 = true;
            vtReturn.allowI32 = true;
            vtReturn.allowFloat = true;
            vtReturn.allowedDataCategories = ValidTypes.dataCategories.writeable;
            return vtReturn;
        }
    }

}
