namespace Renrorio
{
    public class ucAddress : System.Windows.Forms.UserControl
    {
    }
}
