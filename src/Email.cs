namespace Renrorio
{
    public class Email : System.Windows.Forms.Form
    {
    }
}
