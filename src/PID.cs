namespace Renrorio
{
    public class PID : System.Windows.Forms.Form
    {
    }
}
