namespace Renrorio
{
    public class SubWithEmbed : System.Windows.Forms.UserControl
    {
    }
}
