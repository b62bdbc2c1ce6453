/*
 * Holds a single public integer, iSub, initialized to zero.
 */
namespace Renrorio
{
    class activeSub
    {
        public int iSub = 0;
    }
}
