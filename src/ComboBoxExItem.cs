namespace Renrorio
{
    // an item of tagPicker's ComboBoxEx
    public class ComboBoxExItem
    {
        public string Text = "";

        public override string ToString()
        {
            return Text;
        }
    }
}
