namespace Renrorio
{
    public class TurnOnOff : System.Windows.Forms.Form
    {
    }
}
