/*
 * Pairs a Comment object with a rung number that starts at -1.
 */
namespace Renrorio
{
    public class commentWithRungNumber
    {
        public int iRungNumber = -1;
        public Comment myComment = new Comment();
    }
}
