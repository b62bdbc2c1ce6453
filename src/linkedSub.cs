namespace Renrorio
{
    public class linkedSub
    {
    }
}
