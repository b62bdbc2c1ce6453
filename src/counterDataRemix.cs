/*
 * Stores one counter instruction's two elements, its count direction and its edge choice, and
 * gives static helpers around them. The transfer methods let only known enum members through and
 * map anything else to a default. Tag renames and element collection both act on the same two
 * element fields. The getVT methods build a fresh ValidTypes on each call, giving the type rules
 * for each slot.
 */
using System.Windows.Forms;
using System.Collections;


namespace Renrorio
{
	internal class counterDataRemix
	{
        public enum cause { None = 1, Rise = 2, Fall = 3 };                   //The rise/fall of an input bit causing a count can trigger a count																		
        public enum counterStartStop { start = 1, stop = 2 };
		public enum counterDirection { None=1, Up=2, Down=3, Stop=4}          //These 'None' selections are nonsense options here to appease function update code

		/// <summary>
		/// Only start is kept; every other value, including an out-of-range cast such as
		/// (counterStartStop)7, comes back as stop.
		/// </summary>
		public static counterDataRemix.counterStartStop transferStartStopDataOnly(counterDataRemix.counterStartStop inputStartStop)
		{
			switch (inputStartStop)
			{
				case counterDataRemix.counterStartStop.start: return counterDataRemix.counterStartStop.start;
			}
			return counterDataRemix.counterStartStop.stop;
		}
		/// <summary>
		/// Rise and Fall pass through unchanged, while None or any undefined value such as (cause)9
		/// becomes None.
		/// </summary>
		public static counterDataRemix.cause transferCauseDataOnly(counterDataRemix.cause inputType)
		{
			switch (inputType)
			{
				case counterDataRemix.cause.Rise: return counterDataRemix.cause.Rise;
				case counterDataRemix.cause.Fall: return counterDataRemix.cause.Fall;
			}
			return counterDataRemix.cause.None;
		}
		/// <summary>
		/// Up, Down and Stop pass through, and any other value falls back to None.
		/// </summary>
		public static counterDataRemix.counterDirection transferDirectionDataOnly(counterDataRemix.counterDirection inputDirection)
		{
			switch (inputDirection)
			{
				case counterDataRemix.counterDirection.Up: return counterDataRemix.counterDirection.Up;
				case counterDataRemix.counterDirection.Down: return counterDataRemix.counterDirection.Down;
				case counterDataRemix.counterDirection.Stop: return counterDataRemix.counterDirection.Stop;
			}
			return counterDataRemix.counterDirection.None;
		}

        public Element eCounter = new Element();
        public Element eBitCausesCount = new Element();
        /// <summary>
        /// A new counter counts up on a rising edge until these defaults are changed.
        /// </summary>
        public counterDataRemix.counterDirection direction = counterDataRemix.counterDirection.Up;
        public bool bRisingEdgeTrigger = true;

        /// <summary>
        /// Both elements get the same rename, so a tag used by the bit and by the counter stays
        /// consistent.
        /// </summary>
        public void updateTagName(string sFrom, string sTo)
        {
            Element.ElementTagNameChange(eBitCausesCount, sFrom, sTo);
            Element.ElementTagNameChange(eCounter, sFrom, sTo);
        }

		public static void addElements(cell inputCell, ref ArrayList alInput, dictionaryConnections inputDictConns)
		{
			// The cell's specific object must be a counterDataRemix, or this cast throws
			// InvalidCastException.
			counterDataRemix counterData = (counterDataRemix)inputCell.specific;
			Element.addElementToListIfNotADuplicate(ref alInput, counterData.eBitCausesCount, inputDictConns);
            Element.addElementToListIfNotADuplicate(ref alInput, counterData.eCounter, inputDictConns);
		}


        /////////////////////////////////////////////////////////////
        //Special info. about which element types can be where
        /////////////////////////////////////////////////////////////

        public static ValidTypes getVTBitThatCausesCount() { return new ValidTypes { allowBit = true, allowedDataCategories = ValidTypes.dataCategories.allMinusImmediate }; }
        /// <summary>
        /// The counter slot takes only writeable 8-, 16- or 32-bit integers, and never a
        /// by-reference value.
        /// </summary>
        public static ValidTypes getVTCounter() { return new ValidTypes { allowPassedByRef = false, allowUI8 = true, allowI16 = true, allowUI16 = true, allowI32 = true, allowedDataCategories = ValidTypes.dataCategories.writeable }; }
        public static ValidTypes getVTInputBits() { return new ValidTypes { allowBit = true, allowPassedByRef = false, allowedDataCategories = ValidTypes.dataCategories.inputs, allowNewTags = false }; }
		public static ValidTypes getVTI32() { return new ValidTypes() { allowPassedByRef = false, allowI32 = true, allowedDataCategories = ValidTypes.dataCategories.registers }; }
	}
}
