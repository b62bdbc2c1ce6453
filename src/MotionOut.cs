namespace Renrorio
{
    public class MotionOut : System.Windows.Forms.Form
    {
    }
}
