namespace Renrorio
{
    public class DataLogForm : System.Windows.Forms.Form
    {
    }
}
