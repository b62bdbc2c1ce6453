/*
 * Holds the single bit address of a one-operand cell, plus a second element used by Rise/Fall, and
 * supplies its used elements and allowed types.
 */
using System.Collections;

namespace Renrorio
{
    public class ConnectionSingle
    {
        public Element eAddress1 = new Element();
        public Element eAutoPreviousValue = new Element();     // Rise/Fall: the bit that keeps the last scan's state, assigned before download

        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            ConnectionSingle cs = (ConnectionSingle)inputCell.specific;
            // Only eAddress1 is listed; eAutoPreviousValue is not added here.
            Element.addElementToListIfNotADuplicate(ref alInput, cs.eAddress1, inputDictConns);
        }

        public static ValidTypes getVT1or2(cell.types inputType)
        {
            ValidTypes vt = new ValidTypes();
            vt.allowBit = true;
            // Coil types must point at writeable data, while other types accept every category
            // except immediate values.
            if (cell.typeCheck(inputType, cell.typesDrawing.coil))
            {
                vt.allowedDataCategories = ValidTypes.dataCategories.writeable;
            }
            else
            {
                vt.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;
            }
            return vt;
        }
    }
}
