namespace Renrorio
{
    public class Bootloader : System.Windows.Forms.Form
    {
    }
}
