/*
 * Holds a unit's CPU flag, its X and Y position, and its selection and hover flags; setValues sets
 * the first three together.
 */
using System.Windows.Forms;

namespace Renrorio
{
    public class ConfigUnit
    {
        public bool bIsCPU;
        public int iX;
        public int iY;

        public bool bSelected = false;
        public bool bMouseOver = false;

        public void setValues(bool inputIsCPU, int inputX, int inputY)
        {
            bIsCPU = inputIsCPU;
            iX = inputX;
            iY = inputY;
        }
    }
}
