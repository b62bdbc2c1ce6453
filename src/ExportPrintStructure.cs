/*
 * Describes one export or print item as either a symbol (open, close, AND, OR) or a cell, with
 * myType saying which field applies.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace Renrorio
{
	class ExportPrintStructure
	{
		public symbolOrCell myType;

		public enum symbolOrCell : int
		{
			Symbol = 1,
			Cell = 2,
		}
	
		public cell myCell = new cell();

		public symbol mySymbol;
		public enum symbol : int
		{
			Open = 1,
			Close = 2,
			AND = 3,
			OR = 4,
		}
	};
}
