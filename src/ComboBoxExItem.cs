namespace Renrorio
{
    public class ComboBoxExItem
    {
    }
}
