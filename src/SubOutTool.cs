namespace Renrorio
{
    public class SubOutTool : System.Windows.Forms.UserControl
    {
    }
}
