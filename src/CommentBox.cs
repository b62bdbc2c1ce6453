namespace Renrorio
{
    public class CommentBox : System.Windows.Forms.Form
    {
    }
}
