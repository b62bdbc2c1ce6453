namespace Renrorio
{
    public class SubroutineSelectTool : System.Windows.Forms.UserControl
    {
    }
}
