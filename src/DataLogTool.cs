namespace Renrorio
{
    public class DataLogTool : System.Windows.Forms.Form
    {
    }
}
