using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace cOpen.Protocol
{
    /// <summary>
    /// A UDP endpoint for talking to one device (or, as UDPCollection.CommonUDP, to any).
    /// Everything it receives goes to MsgManager, which passes it to the manager of the sender.
    /// </summary>
    public class UDPSingle
    {
        private readonly object sync = new object();
        private readonly IPAddress remote;
        private IPAddress local = IPAddress.Any;
        private UdpClient client;

        /// <summary>
        /// Opens an endpoint on any local address for talking to remote.
        /// </summary>
        public UDPSingle(IPAddress remote)
        {
            this.remote = remote;
            lock (sync)
            {
                Open();
            }
        }

        /// <summary>
        /// Moves the endpoint to localIP (a new port on that address), so that packets leave
        /// through that network interface.
        /// </summary>
        public void UdpSetLocalIP(IPAddress localIP)
        {
            lock (sync)
            {
                Close();
                local = localIP;
                Open();
            }
        }

        /// <summary>
        /// Closes the endpoint. A later send opens it again.
        /// </summary>
        public void UdpEnd()
        {
            lock (sync)
            {
                Close();
            }
        }

        /// <summary>
        /// Sends a datagram to dst on ProtocolSettings.DevicePort. A send the network refuses is
        /// dropped like a lost datagram: the caller sees no reply.
        /// </summary>
        internal void Send(byte[] datagram, IPAddress dst)
        {
            UdpClient c;
            lock (sync)
            {
                if (client == null)
                {
                    Open();
                }
                c = client;
            }
            try
            {
                c.Send(datagram, datagram.Length, new IPEndPoint(dst, ProtocolSettings.DevicePort));
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Open()
        {
            var c = new UdpClient(AddressFamily.InterNetwork);
            c.EnableBroadcast = true;
            c.Client.Bind(new IPEndPoint(local, 0));
            client = c;
            Task.Run(() => ReceiveLoop(c));
        }

        private void Close()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }

        private async Task ReceiveLoop(UdpClient c)
        {
            while (true)
            {
                UdpReceiveResult received;
                try
                {
                    received = await c.ReceiveAsync().ConfigureAwait(false);
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionReset)
                {
                    // An earlier datagram met a closed port; the endpoint itself is fine.
                    continue;
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    MsgManager.Receive(received.RemoteEndPoint.Address, received.Buffer);
                }
                catch (Exception)
                {
                    // A handler that throws must not stop the endpoint from receiving.
                }
            }
        }
    }
}
