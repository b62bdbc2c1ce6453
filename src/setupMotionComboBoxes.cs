namespace Renrorio
{
    public class setupMotionComboBoxes : System.Windows.Forms.UserControl
    {
    }
}
