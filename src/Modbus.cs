namespace Renrorio
{
    public class Modbus : System.Windows.Forms.Form
    {
    }
}
