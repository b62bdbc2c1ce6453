namespace Renrorio
{
    public class hoverOver
    {
    }
}
