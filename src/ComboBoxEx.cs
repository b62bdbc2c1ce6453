namespace Renrorio
{
    public class ComboBoxEx : System.Windows.Forms.ComboBox
    {
    }
}
