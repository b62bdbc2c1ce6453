/*
 * Holds a rung, row and column index; each starts at -1.
 */
using System.Windows.Forms;

namespace Renrorio
{
    public class Wire
    {
        public int iRung = -1;
        public int iRow = -1;
        public int iColumn = -1;

        public Wire()
        {

        }
    }
}
