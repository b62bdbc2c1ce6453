namespace Renrorio.Properties
{
    internal static class Resources
    {
    }
}
