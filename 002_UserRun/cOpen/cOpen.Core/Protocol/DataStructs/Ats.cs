using System.Runtime.InteropServices;

namespace cOpen.Protocol.DataStructs
{
    // Camera auto-tracking (ATS). Times are hundredths of a second.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ats_cmd_info
    {
        /// <summary>
        /// 1 when the microphone channel takes part in tracking.
        /// </summary>
        public byte active;
    }

    /// <summary>
    /// The tracking settings. crc is ssh_crc32 over the struct with crc set to 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_AtsModel
    {
        public ushort anti_shake;
        public ushort ch_toggle;
        public ushort holding;
        public ushort mult_anti_shake;
        /// <summary>
        /// High, middle and low multi-speaker stable times.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] mult_toggle;
        public ushort none_anti_shake;
        public byte enable;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
        public ats_cmd_info[] cmdInfo;
        public uint crc;
    }

    /// <summary>
    /// Live tracking state: 1 = active, per microphone channel and per group (high, middle, low,
    /// local).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ats_state_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
        public byte[] channel_input;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 34)]
        public byte[] channel_output;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] mult_inputState;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] mult_state;
    }
}
