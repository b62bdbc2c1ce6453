namespace Renrorio
{
    public class Rename : System.Windows.Forms.Form
    {
    }
}
