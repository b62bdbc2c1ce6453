namespace Renrorio
{
    public class DataView : System.Windows.Forms.Form
    {
    }
}
