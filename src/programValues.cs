namespace Renrorio
{
    public class programValues
    {
    }
}
