namespace Renrorio
{
    public class Calibration : System.Windows.Forms.Form
    {
    }
}
