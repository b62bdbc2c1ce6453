namespace Renrorio
{
    public class selectDataTypeArray : System.Windows.Forms.Form
    {
    }
}
