namespace Renrorio
{
    public class CreateNewProjectForm : System.Windows.Forms.Form
    {
    }
}
