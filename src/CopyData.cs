/*
 * Holds the setup for one copy operation: its copy type plus lists of source and destination
 * Element objects. It also provides ValidTypes presets that say which data types and categories
 * each side may use. Static helpers take a cell whose specific payload is a CopyData and gather
 * its elements into a shared list. getVTFrom and getVTTo map each copy type to the presets for the
 * source and destination sides.
 */
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace Renrorio
{
    public class CopyData
    {
        public enum copyType
        {
            none = 1,
            standard = 2,
            pack = 3,
            unpack = 4
        };

        /// <summary>
        /// The enum starts at 1, so an unassigned myType holds 0, which getVTFrom and getVTTo treat
        /// the same as standard.
        /// </summary>
        public copyType myType;

        public ArrayList alElementSource = new ArrayList();
        public ArrayList alElementDestination = new ArrayList();

        public CopyData()
        {
        }

        /// <summary>
        /// Applies the same rename to every element, walking the source list first and then the
        /// destination list.
        /// </summary>
        public void updateTagName(string sFrom, string sTo)
        {
            for (int i = 0; i < alElementSource.Count; i++)
                Element.ElementTagNameChange((Element)alElementSource[i], sFrom, sTo);
            for (int i = 0; i < alElementDestination.Count; i++)
                Element.ElementTagNameChange((Element)alElementDestination[i], sFrom, sTo);
        }

        /// <summary>
        /// inputCell.specific must hold a CopyData, or the cast throws InvalidCastException. Source
        /// elements are added before destination ones, and duplicate checks, which use
        /// inputDictConns, are left to Element.addElementToListIfNotADuplicate.
        /// </summary>
        public static void addElements(cell inputCell, ref System.Collections.ArrayList alInput, dictionaryConnections inputDictConns)
        {
            CopyData cd;

            cd = (CopyData)inputCell.specific;
            for(int j = 0; j < cd.alElementSource.Count; j++)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, (Element)cd.alElementSource[j], inputDictConns);
            }

            for (int j = 0; j < cd.alElementDestination.Count; j++)
            {
                Element.addElementToListIfNotADuplicate(ref alInput, (Element)cd.alElementDestination[j], inputDictConns);
            }
        }


        /// <summary>
        /// Allows all six scalar types in any data category; getVTWritable allows the same types
        /// but only writeable categories.
        /// </summary>
        public static ValidTypes getVTMax()
        {
            return new ValidTypes()
            {
                allowBit = true,
                allowUI8 = true,
                allowI16 = true,
                allowUI16 = true,
                allowI32 = true,
                allowFloat = true,
                allowedDataCategories = ValidTypes.dataCategories.all
            };
        }

        public static ValidTypes getVTWritable()
        {
            return new ValidTypes()
            {
                allowBit = true,
                allowUI8 = true,
                allowI16 = true,
                allowUI16 = true,
                allowI32 = true,
                allowFloat = true,
                allowedDataCategories = ValidTypes.dataCategories.writeable
            };
        }

        public static ValidTypes getVTUI16()
        {
            return new ValidTypes()
            {
                allowUI16 = true,
                allowedDataCategories = ValidTypes.dataCategories.all,
            };
        }

        public static ValidTypes getVTUI16Writable()
        {
            return new ValidTypes()
            {
                allowUI16 = true,
                allowedDataCategories = ValidTypes.dataCategories.writeable
            };
        }

        public static ValidTypes getVTBitsWritable()
        {
            return new ValidTypes()
            {
                allowBit = true,
                allowedDataCategories = ValidTypes.dataCategories.writeable
            };
        }

        public static ValidTypes getVTBits()
        {
            return new ValidTypes()
            {
                allowBit = true,
                allowedDataCategories = ValidTypes.dataCategories.all
            };
        }

        /// <summary>
        /// Source presets accept any data category: standard allows every type, pack allows only
        /// bits and unpack allows only UI16. none, or any value not listed, falls through to a
        /// default-constructed ValidTypes.
        /// </summary>
        public static ValidTypes getVTFrom(copyType inputType)
        {
            switch(inputType)
            {
                case 0:
                case copyType.standard:
                    return getVTMax();
                case copyType.pack:
                    return getVTBits();
                case copyType.unpack:
                    return getVTUI16();
            }
            return new ValidTypes();
        }

        /// <summary>
        /// Mirrors getVTFrom with the types swapped for pack and unpack and every preset limited to
        /// writeable categories. For example, pack reads bits and writes a writable UI16, while
        /// unpack reads UI16 and writes writable bits.
        /// </summary>
        public static ValidTypes getVTTo(copyType inputType)
        {
            switch (inputType)
            {
                case 0:
                case copyType.standard:
                    return getVTWritable();
                case copyType.pack:
                    return getVTUI16Writable();
                case copyType.unpack:
                    return getVTBitsWritable();
            }
            return new ValidTypes();
        }
    }
}
