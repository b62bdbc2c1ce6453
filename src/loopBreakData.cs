/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace Renrorio
{
	internal class loopBreakData
	{
		public loopBreakData()
		{
		}
	}
}
