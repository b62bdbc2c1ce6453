namespace Renrorio
{
    public class textboxForNewFiles : System.Windows.Forms.TextBox
    {
    }
}
