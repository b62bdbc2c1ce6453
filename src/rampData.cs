/*
 * Holds the settings of a ramp cell: four Element operands, a ramp type and an index, plus static
 * helpers. addElements gets a cell's operands by casting the cell's specific object to this class.
 * updateTagName renames tags across the operands, and the getVT methods report which data types
 * each operand accepts. The rampTypes values start at 1, so a default zero matches no named
 * member.
 */
using System.Collections;
using System.Windows.Forms;
namespace Renrorio
{
	internal class rampData
	{
		/// <summary>
		/// The match is exact and case-sensitive; any other text, null included, gives None.
		/// </summary>
		public static rampTypes StringToRampType(string input)
		{
			switch (input)
			{
				case "Ramp":
					return rampTypes.Ramp;
				case "Stop":
					return rampTypes.Stop;
				default:
					return rampTypes.None;
			}
		}
		
		/// <summary>
		/// Ramp and Stop pass through, and any other value, including an undefined number, becomes
		/// None.
		/// </summary>
		public static rampTypes transferRampTypeDataOnly(rampTypes inputType)
		{
			switch (inputType)
			{
				case rampTypes.Ramp:
					return rampTypes.Ramp;
				case rampTypes.Stop:
					return rampTypes.Stop;
				default:
					return rampTypes.None;
			}
		}
	
		public Element eOutput = new Element();
		public Element eRampTo = new Element();
		public Element eAccelerationRate = new Element();
		public Element eSoftStartLength = new Element();
		public rampTypes myRampType = rampTypes.Ramp;
		public int iPtrIndex = -1;
		public void updateTagName(string sFrom, string sTo)
		{
			Element.ElementTagNameChange(eOutput, sFrom, sTo);
			Element.ElementTagNameChange(eRampTo, sFrom, sTo);
			Element.ElementTagNameChange(eRampTo, sFrom, sTo);
			Element.ElementTagNameChange(eAccelerationRate, sFrom, sTo);
			Element.ElementTagNameChange(eSoftStartLength, sFrom, sTo);
		}
		
		
		/// <summary>
		/// Throws InvalidCastException if the cell's specific object is not a rampData. The four
		/// operands are offered in a fixed order, and the helper skips duplicates.
		/// </summary>
		public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
		{
			rampData myData = (rampData)inputCell.specific;
			Element.addElementToListIfNotADuplicate(ref alInput, myData.eOutput, inputDictConns);
			Element.addElementToListIfNotADuplicate(ref alInput, myData.eRampTo, inputDictConns);
			Element.addElementToListIfNotADuplicate(ref alInput, myData.eAccelerationRate, inputDictConns);
			Element.addElementToListIfNotADuplicate(ref alInput, myData.eSoftStartLength, inputDictConns);
		}
		
		public static ValidTypes getVTInputs()
		{
			ValidTypes newValidTypes = new ValidTypes();
			newValidTypes.allowUI8 = true;
			newValidTypes.allowI16 = true;
			newValidTypes.allowUI16 = true;
			newValidTypes.allowI32 = true;
			newValidTypes.allowFloat = true;
			newValidTypes.allowedDataCategories = ValidTypes.dataCategories.all;
			return newValidTypes;
		}
		
		/// <summary>
		/// The soft start length accepts only unsigned 16-bit values.
		/// </summary>
		public static ValidTypes getVTSoftStart()
		{
			ValidTypes newValidTypes = new ValidTypes();
			newValidTypes.allowUI16 = true;
			newValidTypes.allowedDataCategories = ValidTypes.dataCategories.all;
			return newValidTypes;
		}
		
		/// <summary>
		/// Accepts the same types as getVTInputs but only writeable data, because an output operand
		/// receives values.
		/// </summary>
		public static ValidTypes getVTOutputs()
		{
			ValidTypes newValidTypes = new ValidTypes();
			newValidTypes.allowUI8 = true;
			newValidTypes.allowI16 = true;
			newValidTypes.allowUI16 = true;
			newValidTypes.allowI32 = true;
			newValidTypes.allowFloat = true;
			newValidTypes.allowedDataCategories = ValidTypes.dataCategories.writeable;
			return newValidTypes;
		}
		
		
		
		public enum rampTypes: int { None = 1, Ramp = 2, Stop = 3 }
	}
}
