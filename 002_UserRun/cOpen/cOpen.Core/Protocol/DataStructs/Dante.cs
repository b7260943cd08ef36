/*
 * Wire layouts of a device's Dante state for DataPack: fixed-size channel names, receive routes,
 * transmit flows grouped in a multi-flow table, and the device struct holding them. Every array
 * and string has a fixed SizeConst, so each struct has one byte size; a route and a flow are 40
 * bytes each.
 */
using System.Runtime.InteropServices;

namespace cOpen.Protocol.DataStructs
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct dante_channel_name
    {
        /// <summary>
        /// Raw bytes, not a string, so DataPack reads these 32 bytes back unchanged rather than as
        /// text.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] name;
    }

    /// <summary>
    /// Where one receive channel takes its audio from.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct dante_route
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sub_device_name;
        public int sub_channel;
        public int pad;
    }

    /// <summary>
    /// One transmit flow: the 1-based transmit channels in slots[0 .. slot_num).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct dante_flow
    {
        public int flow_id;
        public int slot_num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public int[] slots;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct dante_mul_flow
    {
        public int max_flow_num;
        public int unicast;
        public int muticast;
        /// <summary>
        /// There are 32 flows of 40 bytes each; with the three ints before them the table is 12 +
        /// 1280 = 1292 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public dante_flow[] flows;
    }

    /// <summary>
    /// A device's Dante state: names, latency (microseconds), routes and transmit flows.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct dante_device
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string name;
        public int latency;
        /// <summary>
        /// Each name table has Constant.CHANNEL_NUM entries of 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public dante_channel_name[] rx_channel_name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public dante_channel_name[] tx_channel_name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public dante_route[] route;
        public dante_mul_flow mul_flow;
    }
}
