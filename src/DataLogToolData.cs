namespace Renrorio
{
    public class DataLogToolData
    {
    }
}
