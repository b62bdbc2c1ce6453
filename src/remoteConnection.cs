/*
 * Stores the settings of one remote link: its IP address, two ushort values each paired with an
 * Element, a list of remoteAddressConnection entries, and an association number. transferDataOnly
 * builds a new instance with the same data.
 */
using System.Windows.Forms;

namespace Renrorio
{
	public class remoteConnection
	{
		public System.Net.IPAddress ipRemoteAddress;
		public ushort uiDataCurrent = 30;
		public ushort uiLinkActive = 100;
		public Element elDataCurrent = new Element();
		public Element elLinkActive = new Element();
		public System.Collections.ArrayList alRemoteAddressConnections = new System.Collections.ArrayList();
		public byte byRemoteAssociationNumber = 255;

		public static remoteConnection transferDataOnly(remoteConnection input)
		{
			remoteConnection rc = new remoteConnection();
			// A new IPAddress is built from the input's, so the copy does not share that object; a
			// null ipRemoteAddress throws here.
			System.Net.IPAddress ip = new System.Net.IPAddress(input.ipRemoteAddress.Address);
			rc.ipRemoteAddress = ip;
			rc.uiDataCurrent = input.uiDataCurrent;
			rc.uiLinkActive = input.uiLinkActive;
			rc.elDataCurrent = Element.transferDataOnly(input.elDataCurrent);
			rc.elLinkActive = Element.transferDataOnly(input.elLinkActive);
			rc.byRemoteAssociationNumber = input.byRemoteAssociationNumber;


			// Each entry is copied through remoteAddressConnection.transferDataOnly, keeping the
			// list order.
			for (int i=0; i < input.alRemoteAddressConnections.Count; i++)
				rc.alRemoteAddressConnections.Add(remoteAddressConnection.transferDataOnly((remoteAddressConnection)(input.alRemoteAddressConnections[i])));

			return rc;
		}
	}
}
