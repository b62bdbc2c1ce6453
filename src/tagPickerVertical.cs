namespace Renrorio
{
    public class tagPickerVertical : System.Windows.Forms.UserControl
    {
    }
}
