/*
 * Kinds of message passed to addMessageToStack; none is zero.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Renrorio
{
	public enum MessageCurrentType
	{
		none = 0,
		program = 1,
		breakpoint = 2,
		run_debug = 3,
		start_stop_reset = 4,
		status = 5,
		readTagnames = 6,
	}
}
