namespace Renrorio
{
    public class setupTherm : System.Windows.Forms.UserControl
    {
    }
}
