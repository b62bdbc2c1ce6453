namespace Renrorio
{
    public class elementTagnameCountCumulative
    {
    }
}
