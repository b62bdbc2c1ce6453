/*
 * Holds the two addresses of a two-operand cell and supplies both its list of used elements and
 * its allowed data types.
 */
using System.Collections;

namespace Renrorio
{
    public class ConnectionDouble
    {
        public Element eAddress1 = new Element();
        public Element eAddress2 = new Element();

        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            ConnectionDouble cd = (ConnectionDouble)inputCell.specific;
            // Both addresses pass through the duplicate-checking add, the first one before the
            // second.
            Element.addElementToListIfNotADuplicate(ref alInput, cd.eAddress1, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, cd.eAddress2, inputDictConns);
        }

        public static ValidTypes getVT1or2(cell.types inputType)
        {
            // inputType is not read: the same numeric types and every data category are allowed
            // for any cell type.
            return new ValidTypes() { allowUI8 = true, allowI16 = true, allowUI16 = true, allowI32 = true, allowFloat = true, allowedDataCategories = ValidTypes.dataCategories.all };
        }
    }
}
