namespace Renrorio
{
    public class DatabaseRead : System.Windows.Forms.Form
    {
    }
}
