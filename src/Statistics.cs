namespace Renrorio
{
    public class Statistics : System.Windows.Forms.Form
    {
    }
}
