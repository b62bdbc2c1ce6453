using System.Drawing;
using System.Windows.Forms;

namespace RichTextBoxLinks
{
    // a RichTextBox that inserts text at the caret either as a link (blue, underlined) or as plain text;
    // the inserted characters are exactly the given text, so character positions match the text written
    public class RichTextBoxEx : RichTextBox
    {
        public void InsertLinkNew(string text)
        {
            insertText(text, Color.Blue, FontStyle.Underline);
        }

        public void InsertNonLink(string text)
        {
            insertText(text, ForeColor, FontStyle.Regular);
        }

        private void insertText(string text, Color textColor, FontStyle textStyle)
        {
            int iPosition = SelectionStart;
            SelectionLength = 0;
            SelectedText = text;
            Select(iPosition, text.Length);
            SelectionColor = textColor;
            SelectionFont = new Font(Font, textStyle);
            Select(iPosition + text.Length, 0);
            SelectionColor = ForeColor;
            SelectionFont = Font;
        }
    }
}
