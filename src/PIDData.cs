namespace Renrorio
{
    public class PIDData
    {
    }
}
