namespace Renrorio
{
    public class COM_Form : System.Windows.Forms.Form
    {
    }
}
