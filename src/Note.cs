namespace Renrorio
{
    public class Note : System.Windows.Forms.Form
    {
    }
}
