/*
 * Holds x and y shifts and column and row bounds; the end bounds default to 99999.
 */
using System.Windows.Forms;

namespace Renrorio
{
public class CellVisibility
{
    public int iXShift;
    public int iYShift;
    public int iColumnStart;
    public int iColumnEnd = 99999;
    public int iRowStart;
    public int iRowEnd = 99999;
}
}
