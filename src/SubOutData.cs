/*
 * Holds the data of a subroutine block: its short file name, an embedded flag and device, two
 * element lists (alElementKeys and alElementSubKeys), a per-entry flag list, a data number, the
 * loops it sits inside, and a data-set element. addElements gathers only alElementKeys into a
 * shared list, while updateTagName renames tags in both lists. getVTHere builds an argument's
 * accepted types by first calling setValidTypes, which copies the array shape and the single data
 * type of the given element. It then sets the data category to all, or to allMinusImmediate when
 * the element's connection is passed by reference.
 */
using System;
using System.Collections;

namespace Renrorio
{
    public class SubOutData
    {
        public                  Boolean         bIsEmbeddedSub     = false;

                        //===================================
                        // called when tagname changes

        public void updateTagName(string sFrom, string sTo)
       {
            // Both lists are renamed, including alElementSubKeys, which addElements never
            // collects.
            for (int i = 0; i < alElementKeys.Count ; i++ )
            {
                Element.ElementTagNameChange((Element)alElementKeys[i], sFrom, sTo);
            }
            for (int i = 0; i < alElementSubKeys.Count; i++)
            {
                Element.ElementTagNameChange((Element)alElementSubKeys[i], sFrom, sTo);
            }
       }


        public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
        {
            // specific must be a SubOutData, or the cast throws InvalidCastException.
            SubOutData mySubOutData = (SubOutData)inputCell.specific;
            // add to array, the specific keyed elements
            for (int i = 0; i < mySubOutData.alElementKeys.Count; i++)
            {
                // Only alElementKeys go into the list; each one passes Element's duplicate check,
                // so a repeated element is added once.
                Element.addElementToListIfNotADuplicate(ref alInput, (Element )mySubOutData.alElementKeys[i], inputDictConns);
            }
        }


        //===================================================
        static public ValidTypes setValidTypes( Element inputElement, dictionaryConnections inputDictConns)
        {
            ValidTypes myValidTypes = new ValidTypes();

            // A whole-array element forces the argument to be an array of exactly the connection's
            // size. For example, a connection with iArraySize 10 gives Required with
            // iRequiredArraySize 10. Any other element forbids arrays.
            if (Element.isWholeArray(inputDictConns, inputElement )) 
            {
                connection conn = inputDictConns.GetConn(inputElement.sAddress);
                myValidTypes.arraySetting = ValidTypes.arrayOptions.Required;
                myValidTypes.iRequiredArraySize = conn.iArraySize;
            }
            else
            {
                myValidTypes.arraySetting = ValidTypes.arrayOptions.notAllowed;
            }

            // Exactly one type flag is set, the one matching the element's own type, so the
            // argument must have the same type. A type outside these six sets no type flag here.
            switch (Element.getDataTypeAddress(inputElement, inputDictConns))
            {
                case dataTypes._bit:
                    myValidTypes.allowBit = true;
                    break;
                case dataTypes._ui8:
                    myValidTypes.allowUI8 = true;
                    break;
                case dataTypes._i16:
                    myValidTypes.allowI16 = true;
                    break;
                case dataTypes._ui16:
                    myValidTypes.allowUI16 = true;
                    break;
                case dataTypes._i32:
                    myValidTypes.allowI32 = true;
                    break;
                case dataTypes._float:
                    myValidTypes.allowFloat = true;
                    break;



            }
            return myValidTypes;
        }

        static public ValidTypes getVTHere( Element eSub,  dictionaryConnections inputDictConns)
        {
            ValidTypes myValidTypes = new ValidTypes();

            myValidTypes = setValidTypes(eSub, inputDictConns);

            
            // This overrides any category that setValidTypes left, so the result starts from all
            // categories.
            myValidTypes.allowedDataCategories = ValidTypes.dataCategories.all ;
                                                   // check if its passed by reference

            if (inputDictConns.dict.ContainsKey(eSub.sAddress))
            {
                connection myConn  = inputDictConns.dict[eSub.sAddress];
                if ( myConn.bPassedByRef == true )
                {
                    // A passed-by-reference argument may not use the immediate category; by-value
                    // arguments keep all categories.
                    myValidTypes.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;
                
                }
            }


            return myValidTypes;
        }
      

        public                  String               sFileNameShort            = "";
        public                  String              sEmbeddedDevice           = "";
         
        public ArrayList        alElementKeys     = new ArrayList();
        public ArrayList        alElementSubKeys  = new ArrayList();
        public ArrayList        alIsPassedByRefOrFromEmbedded  = new ArrayList();
        public int              iSubDataNumber    = -1;
        public ArrayList        alLoopsInsideOf = new ArrayList();

        public Element          eKeyDataSetNumber     =      new Element();

    }



}
