namespace Renrorio
{
    public class TimerCompare : System.Windows.Forms.Form
    {
    }
}
