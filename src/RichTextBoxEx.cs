namespace RichTextBoxLinks
{
    public class RichTextBoxEx : System.Windows.Forms.RichTextBox
    {
    }
}
