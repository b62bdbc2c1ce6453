/*
 * Holds the settings of a scale function: one input Element, one output Element, and two lists of
 * further Elements. updateTagName and addElements both cover all four of these holders.
 * getVTInput, getVTOutput and setVTsBasedOnTagPicker build ValidTypes objects that state which
 * data types and categories a tag may have.
 */
using System.Windows.Forms;

namespace Renrorio
{
	class ScaleData
	{
		/// <summary>ArrayList of inputs. ArrayList of Element object</summary>
		public System.Collections.ArrayList alElementInputValues = new System.Collections.ArrayList();
		/// <summary>ArrayList of outputs. ArrayList of Element object</summary>
		public System.Collections.ArrayList alElementOutputValues = new System.Collections.ArrayList();
		/// <summary>input to the scale function.</summary>
		public Element eInput = new Element();
		/// <summary>Output of the scale function.</summary>
		public Element eOutput = new Element();

		/// <summary>
		/// Renames sFrom to sTo in eInput, then eOutput, then every entry of both lists; a list
		/// entry that is not an Element throws InvalidCastException.
		/// </summary>
		public void updateTagName(string sFrom, string sTo)
		{
			Element.ElementTagNameChange(eInput, sFrom, sTo);
			Element.ElementTagNameChange(eOutput, sFrom, sTo);

			for (int i=0; i < alElementInputValues.Count; i++)
			{
				Element e = (Element)alElementInputValues[i];
				Element.ElementTagNameChange(e, sFrom, sTo);
			}
			for (int i=0; i < alElementOutputValues.Count; i++)
			{
				Element e = (Element)alElementOutputValues[i];
				Element.ElementTagNameChange(e, sFrom, sTo);
			}
		}




		/// <summary>
		/// The cell's specific object must be a ScaleData, or the cast throws. Its eInput, eOutput,
		/// input-list and output-list Elements are added to alInput in that order, and
		/// addElementToListIfNotADuplicate with inputDictConns decides which ones are skipped.
		/// </summary>
		static public void addElements(cell inputCell, ref System.Collections.ArrayList alInput, dictionaryConnections inputDictConns)
		{
			ScaleData inputScaleData = (ScaleData)inputCell.specific;

			Element.addElementToListIfNotADuplicate(ref alInput, inputScaleData.eInput, inputDictConns);
			Element.addElementToListIfNotADuplicate(ref alInput, inputScaleData.eOutput, inputDictConns);



			for (int i=0; i < inputScaleData.alElementInputValues.Count; i++)
				Element.addElementToListIfNotADuplicate(ref alInput, (Element)inputScaleData.alElementInputValues[i], inputDictConns);

			for (int i=0; i < inputScaleData.alElementOutputValues.Count; i++)
				Element.addElementToListIfNotADuplicate(ref alInput, (Element)inputScaleData.alElementOutputValues[i], inputDictConns);
		}




		static public ValidTypes getVTInput()
		{
			ValidTypes vt = new ValidTypes();
			vt.allowUI8 = true;
			vt.allowI16 = true;
			vt.allowUI16 = true;
			vt.allowI32 = true;
			vt.allowFloat = true;
			// The input may come from any data category except immediate; allowed types are UI8,
			// I16, UI16, I32 and float, with no bit.
			vt.allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate;
			return vt;
		}
		static public ValidTypes getVTOutput()
		{
			ValidTypes vt = new ValidTypes();
			vt.allowUI8 = true;
			vt.allowI16 = true;
			vt.allowUI16 = true;
			vt.allowI32 = true;
			vt.allowFloat = true;
			// Same five types as the input, but the output must be a writeable category, because
			// the scaled result is stored there.
			vt.allowedDataCategories = ValidTypes.dataCategories.writeable;
			return vt;
		}
		/// <summary>
		/// vtInput is replaced by a new object, which is why it is passed by ref. All categories
		/// are allowed, and at most one allow flag is set, the one matching dtAddress. For example,
		/// _i16 sets only allowI16, while a type not in the switch sets no flag.
		/// </summary>
		static public void setVTsBasedOnTagPicker(dataTypes dtAddress, ref ValidTypes vtInput)
		{
			vtInput = new ValidTypes();
			vtInput.allowedDataCategories = ValidTypes.dataCategories.all;

			switch (dtAddress)
			{
				case dataTypes._bit:
					vtInput.allowBit = true;
					break;
				case dataTypes._ui8:
					vtInput.allowUI8 = true;
					break;
				case dataTypes._i16:
					vtInput.allowI16 = true;
					break;
				case dataTypes._ui16:
					vtInput.allowUI16 = true;
					break;
				case dataTypes._i32:
					vtInput.allowI32 = true;
					break;
				case dataTypes._float:
					vtInput.allowFloat = true;
					break;


				default:
					break;
			}
		}
	}
}
