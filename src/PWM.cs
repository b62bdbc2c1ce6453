namespace Renrorio
{
    public class PWM : System.Windows.Forms.Form
    {
    }
}
