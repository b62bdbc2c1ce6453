namespace Renrorio
{
    public class rampGrid : System.Windows.Forms.UserControl
    {
    }
}
