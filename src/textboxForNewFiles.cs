using System.Windows.Forms;

namespace Renrorio
{
    // a text box for the name of a new file: characters that a file name can't hold aren't typed in
    public class textboxForNewFiles : TextBox
    {
        private static char[] acNotInFileNames = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (System.Array.IndexOf(acNotInFileNames, e.KeyChar) >= 0)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
