using System;
using System.Net;
using System.Net.Sockets;

namespace TeleZPinConfig
{
    /// <summary>
    /// Sends one VISCA command to a robot. A new client is made for every command.
    /// </summary>
    public class MyUDPClient
    {
        private readonly string ip;
        private readonly int localPort;
        private readonly int remotePort;

        public MyUDPClient(string ip, int localPort, int remotePort)
        {
            this.ip = ip;
            this.localPort = localPort;
            this.remotePort = remotePort;
        }

        /// <summary>
        /// Sends the bytes of message up to and including the first 0xFF (the VISCA terminator);
        /// the rest of the buffer is padding. False when the address is bad or the send fails.
        /// </summary>
        public bool udpSend(byte[] message)
        {
            int length = Array.IndexOf(message, (byte)0xff) + 1;
            try
            {
                IPAddress address = IPAddress.Parse(ip);
                using (UdpClient client = new UdpClient())
                {
                    client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    client.Client.Bind(new IPEndPoint(IPAddress.Any, localPort));
                    client.Send(message, length, new IPEndPoint(address, remotePort));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
