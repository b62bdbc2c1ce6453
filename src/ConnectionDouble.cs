namespace Renrorio
{
    public class ConnectionDouble
    {
    }
}
