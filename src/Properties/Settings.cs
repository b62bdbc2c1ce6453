namespace Renrorio.Properties
{
    internal sealed class Settings
    {
        public static Settings Default = new Settings();
    }
}
