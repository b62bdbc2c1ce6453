namespace Renrorio
{
    public class CalcErrors
    {
    }
}
