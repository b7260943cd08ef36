using System;
using System.Net;
using System.Net.NetworkInformation;

namespace cOpen.Protocol
{
    /// <summary>
    /// Picks the local network interface through which a device is reached.
    /// </summary>
    public class NICSelectHelper
    {
        /// <summary>
        /// Calls onSelected with the local IPv4 address whose subnet holds device. Nothing is
        /// called when no local subnet does.
        /// </summary>
        public void StartSelect(IPAddress device, Action<UnicastIPAddressInformation> onSelected)
        {
            uint target = ToUInt(device);
            foreach (UnicastIPAddressInformation info in UDPCollection.UpAddresses())
            {
                uint mask = ToUInt(info.IPv4Mask);
                if ((ToUInt(info.Address) & mask) == (target & mask))
                {
                    onSelected(info);
                    return;
                }
            }
        }

        private static uint ToUInt(IPAddress address)
        {
            byte[] b = address.GetAddressBytes();
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }
    }
}
