namespace Renrorio
{
    public class callListSpan
    {
        public int iStart = -1;
        public int iEnd = -1;
        public SubNode mySubNodeFlattened = new SubNode();
    }

    /// <summary>
    /// This can be the output of a single subnode, or as part of another subnode.
    /// </summary>
    class Output
    {
        public enum AndOr
        {
            And = 1,
            Or = 2
        }
        public AndOr myAndOr;
        public System.Collections.ArrayList myAL = new System.Collections.ArrayList();
    }
}
