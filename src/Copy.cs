namespace Renrorio
{
    public class Copy : System.Windows.Forms.Form
    {
    }
}
