/*
 * Enumerations for data sources, data types, loop and motion check results, and motor pin roles;
 * each starts at 1 and none uses zero.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Renrorio
{
	public enum dataSources : int
	{
		input = 1,
		output = 2,
		register = 3,
		immediate = 4,
		temporary = 5,
	}

		public enum dataTypes : int
		{
			_none = 1,
			_bit = 2,
			_ui16 = 3,
			_i16 = 4,
			_float = 5,
			_ui8 = 6,
			_i32 = 7,
			_symbol = 8,
			_blank = 9,
			_text = 10,
		}

		/// <summary>
		/// Loop/next and motion errors share one numbering, with NoError = 8 coming last rather
		/// than first.
		/// </summary>
		public enum loopNextCountErrors : int
		{
			NextNotPreceededByLoop = 1,
			LoopWithoutMatchingNext = 2,

			MotionInPulseDoesntExist = 3,
			MotionInQuadratureDoesntExist = 4,
			MotionInInconsistent = 5,

			MotionOutPulseOutDoesntExist = 6,
			MotionOutInconsistent = 7,

			NoError = 8,
		}

		public enum motorControlPinType : int
		{
			none = 1,
			pulsedInput = 2,
			quadratureInputA = 3,
			quadratureInputB = 4,
			stepperOut = 5,
			stepperDirection = 6,
			stepperOut2 = 7,
			stepperDirection2 = 8,
			stepperOut3 = 9,
			stepperDirection3 = 10,
		};
}
