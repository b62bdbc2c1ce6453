namespace Renrorio
{
    public class ButtonToolbar : System.Windows.Forms.UserControl
    {
    }
}
