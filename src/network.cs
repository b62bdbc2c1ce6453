namespace Renrorio
{
    public class network : System.Windows.Forms.Form
    {
    }
}
