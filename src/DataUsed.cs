/*
 * Declares DataUsed, an empty class with no members.
 */
namespace Renrorio
{
    public class DataUsed
    {
    }
}
