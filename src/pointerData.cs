namespace Renrorio
{
    public class pointerData
    {
    }
}
