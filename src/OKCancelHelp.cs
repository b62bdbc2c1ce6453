namespace Renrorio
{
    public class OKCancelHelp : System.Windows.Forms.UserControl
    {
    }
}
