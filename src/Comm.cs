/*
 * Declares the Comm class, with one public UDPConnect method that takes no arguments and returns
 * nothing.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Xml.Schema;
using System.Net.NetworkInformation;

namespace Renrorio
{
    class Comm
    {
        public void UDPConnect()
        { 
        }
    }
}
