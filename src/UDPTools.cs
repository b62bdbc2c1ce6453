/*
 * Sends datagrams to a module endpoint the caller supplies and reports every sent and received
 * buffer through events. The UdpClient is created on the first send, bound to a port the system
 * chooses, and from then on one asynchronous receive is always kept pending. No replies are heard
 * before the first send.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Renrorio
{
    public class UDPTools
    {
        public event delegateDataReceived dataReceivedEvent;
        public event delegateDataSent dataSentEvent;

        private UdpClient udpClient;

        //the address and port are the module's, as the caller has them: none is fixed here
        public void sendData(byte[] byteData, IPEndPoint ipModuleEndPoint)
        {
            if (udpClient == null)
            {
                // Port 0 lets the system pick a free local port, and receiving starts only once,
                // together with the client.
                udpClient = new UdpClient(0);
                udpClient.BeginReceive(new AsyncCallback(OnReceive), null);
            }
            udpClient.Send(byteData, byteData.Length, ipModuleEndPoint);
            if (dataSentEvent != null)
            {
                dataSentEvent(byteData);
            }
        }

        private void OnReceive(IAsyncResult ar)
        {
            IPEndPoint ipFrom = new IPEndPoint(IPAddress.Any, 0);
            byte[] byteData;
            try
            {
                byteData = udpClient.EndReceive(ar, ref ipFrom);
                // The next receive is queued before the event is raised. ObjectDisposedException
                // means the client was closed, which ends the receive chain quietly.
                udpClient.BeginReceive(new AsyncCallback(OnReceive), null);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            if (dataReceivedEvent != null)
            {
                dataReceivedEvent(byteData);
            }
        }
    }
}
