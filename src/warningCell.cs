/*
 * Pairs a loopNextCountErrors value with a cell, which starts as a new instance.
 */
namespace Renrorio
{
    public class warningCell
    {
        public loopNextCountErrors myError;
        public cell myCell = new cell();
    }
}
