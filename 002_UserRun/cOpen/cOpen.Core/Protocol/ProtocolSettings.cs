using System.Net;

namespace cOpen.Protocol
{
    /// <summary>
    /// Where commands go. Set these before sending; a test or a run against a stand-in device
    /// points both at a loopback address and the stand-in's port.
    /// </summary>
    public static class ProtocolSettings
    {
        /// <summary>
        /// UDP port every device listens on.
        /// </summary>
        public static int DevicePort { get; set; } = 50000;

        /// <summary>
        /// Where SearchNetDevices goes, and where SetIP goes when asked to broadcast
        /// (255.255.255.255).
        /// </summary>
        public static IPAddress BroadcastAddress { get; set; } = IPAddress.Broadcast;
    }
}
