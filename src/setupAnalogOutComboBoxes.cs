namespace Renrorio
{
    public class setupAnalogOutComboBoxes : System.Windows.Forms.UserControl
    {
    }
}
