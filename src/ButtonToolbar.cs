using System.Windows.Forms;

namespace Renrorio
{
    // named only as the sender of delegate myClickDelegate (delegates.cs); no toolbar button class exists under another name
    public class ButtonToolbar : UserControl
    {
    }
}
