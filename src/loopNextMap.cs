/*
 * Holds a loop rung, its matching next rung, a nesting depth and an element; the three ints start
 * at -1.
 */
namespace Renrorio
{
    class loopNextMap
    {
        public int iRungLoop = -1;
        public int iRungNext = -1;
        public int iDepth = -1;
        public Element myElement = new Element();
    }

}
