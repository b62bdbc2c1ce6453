/*
 * Holds the configuration of a statistics cell: four result elements (maximum, minimum, median,
 * average), a last-state element, a list of input elements and a single/multiple mode.
 * updateTagName renames a tag across the result and input elements, while addElements merges a
 * cell's input elements and then its result elements into a shared list, skipping duplicates. The
 * two static methods give the allowed data types for inputs and output.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Renrorio
{
	#region Statistics
	/// <summary>
	/// Contains the configuration data for a Statistics cell
	/// </summary>

	internal class StatisticsData
	{
        #region stuff

        public void updateTagName(string sFrom, string sTo)
        {
            // update every element
            Element.ElementTagNameChange(eMaximum, sFrom, sTo);
            Element.ElementTagNameChange(eMinimum, sFrom, sTo);
            Element.ElementTagNameChange(eMedian, sFrom, sTo);
            Element.ElementTagNameChange(eAverage, sFrom, sTo);

            for (int i = 0; i < alInputElements.Count; i++)
            {
                // alInputElements is an untyped ArrayList, so any entry that is not an Element
                // throws InvalidCastException here.
                Element.ElementTagNameChange((Element)alInputElements[i], sFrom, sTo);
            }
        }

        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns )
        {
            // The direct cast throws if inputCell.specific holds another type, and a null specific
            // fails at the next line, so only statistics cells may be passed.
            StatisticsData cd = (StatisticsData)inputCell.specific as StatisticsData;
            for (int i = 0; i < cd.alInputElements.Count; i++)
            {
                // feed list of elements in this, ie, what other devices/cells depend on this cells output
                Element.addElementToListIfNotADuplicate(ref alInput, (Element)cd.alInputElements[i], inputDictConns);
            }

            // add normal elements used by this cell
            Element.addElementToListIfNotADuplicate(ref alInput, cd.eMaximum, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, cd.eMinimum, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, cd.eMedian, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, cd.eAverage, inputDictConns);
        }

        public Element eMaximum = new Element();
        public Element eMinimum = new Element();
        public Element eMedian = new Element();
        public Element eAverage = new Element();
        public Element eAutoLastState = new Element();
        public ArrayList alInputElements = new ArrayList();

        /// <summary>
        /// Numbering starts at 1, so default(Type) is 0 and matches no named value; myType is
        /// therefore initialised explicitly.
        /// </summary>
        public enum Type { single = 1, multiple = 2 };
        public Type myType = Type.single;

        #endregion

        #region valid Types

        public static ValidTypes getVTInputs()
        {
            // Inputs allow the same five numeric types as the output, but from every data
            // category.
            return new ValidTypes() { allowUI8 = true, allowI16 = true, allowUI16 = true, allowI32 = true, allowFloat = true, allowedDataCategories = ValidTypes.dataCategories.all };
        }

        public static ValidTypes getVTOutput()
        {
            // The output is limited to writeable data categories.
            return new ValidTypes() { allowUI8 = true, allowI16 = true, allowUI16 = true, allowI32 = true, allowFloat = true, allowedDataCategories = ValidTypes.dataCategories.writeable };
        }

        #endregion
	}
	#endregion
}
