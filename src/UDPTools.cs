namespace Renrorio
{
    public class UDPTools
    {
    }
}
