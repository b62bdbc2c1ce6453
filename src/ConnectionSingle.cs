namespace Renrorio
{
    public class ConnectionSingle
    {
    }
}
