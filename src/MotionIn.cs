namespace Renrorio
{
    public class MotionIn : System.Windows.Forms.Form
    {
    }
}
