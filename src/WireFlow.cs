/*
 * Declares WireFlow, an empty class with only a parameterless constructor.
 */
namespace Renrorio
{
    class WireFlow
    {
        public WireFlow()
        {
        }
    }
}
