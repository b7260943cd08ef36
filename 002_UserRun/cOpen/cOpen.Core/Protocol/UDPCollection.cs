using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace cOpen.Protocol
{
    public static class UDPCollection
    {
        /// <summary>
        /// The endpoint of each device, by device address. Commands to an address without one go
        /// through CommonUDP.
        /// </summary>
        public static Dictionary<IPAddress, UDPSingle> DicUDPHelper = new Dictionary<IPAddress, UDPSingle>();

        /// <summary>
        /// The shared endpoint: search, device info, set IP, and devices without their own.
        /// </summary>
        public static UDPSingle CommonUDP = new UDPSingle(IPAddress.Any);

        /// <summary>
        /// IPv4 addresses of this computer's working network interfaces.
        /// </summary>
        public static List<IPAddress> IPList = new List<IPAddress>();

        /// <summary>
        /// Refreshes IPList.
        /// </summary>
        public static void GetMultiNetIp()
        {
            DectectNetInterface(ref IPList);
        }

        /// <summary>
        /// Fills list (made if null) with the IPv4 addresses of the interfaces that are up.
        /// </summary>
        public static void DectectNetInterface(ref List<IPAddress> list)
        {
            var found = new List<IPAddress>();
            foreach (UnicastIPAddressInformation info in UpAddresses())
            {
                found.Add(info.Address);
            }
            if (list == null)
            {
                list = new List<IPAddress>();
            }
            lock (list)
            {
                list.Clear();
                list.AddRange(found);
            }
        }

        internal static IEnumerable<UnicastIPAddressInformation> UpAddresses()
        {
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Some systems report the loopback interface's state as Unknown rather than Up.
                if (nic.OperationalStatus != OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation info in nic.GetIPProperties().UnicastAddresses)
                {
                    if (info.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        yield return info;
                    }
                }
            }
        }
    }
}
