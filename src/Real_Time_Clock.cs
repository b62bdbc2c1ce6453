namespace Renrorio
{
    public class Real_Time_Clock : System.Windows.Forms.Form
    {
    }
}
