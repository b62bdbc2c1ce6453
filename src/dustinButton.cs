namespace Renrorio
{
    public class dustinButton : System.Windows.Forms.UserControl
    {
    }
}
