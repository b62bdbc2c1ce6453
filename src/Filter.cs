namespace Renrorio
{
    public class Filter : System.Windows.Forms.Form
    {
    }
}
