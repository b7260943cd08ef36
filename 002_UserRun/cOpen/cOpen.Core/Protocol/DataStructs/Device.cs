using System.Runtime.InteropServices;

namespace cOpen.Protocol.DataStructs
{
    public static class Constant
    {
        /// <summary>
        /// NetEventArgs.ver of an AllInfoGetted that carries sInfo_status_v1.
        /// </summary>
        public const string PRO_V1_VERSION = "V1";

        /// <summary>
        /// NetEventArgs.ver of an AllInfoGetted that carries sInfo_status.
        /// </summary>
        internal const string PRO_VERSION = "V0";

        internal const int CHANNEL_NUM = 64;
        internal const int SCENE_NUM = 16;
        internal const int NAME_LEN = 16;
        internal const int GROUP_WORDS = 32;
    }

    /// <summary>
    /// What a device tells about itself when searched for or asked for its info.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct devInfo
    {
        /// <summary>
        /// Device number 0 to 16.
        /// </summary>
        public int no;
        public int scene;
        /// <summary>
        /// An Enum_ProductType value.
        /// </summary>
        public int device_type;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ipaddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] netmask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] gateway;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] macaddr;
        /// <summary>
        /// 1 for the master of a master/backup pair.
        /// </summary>
        public byte dm_master;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] dm_ipaddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constant.NAME_LEN)]
        public string name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string version;
        public ushort localrx;
        public ushort localtx;
        public ushort danterx;
        public ushort dantetx;
        public byte dspType;
        /// <summary>
        /// The id a tag_ip must carry for this device to take it (Device.Ssid).
        /// </summary>
        public int cpuid;
    }

    /// <summary>
    /// New address settings for the device whose cpuid matches.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_ip
    {
        public int cpuid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] ipaddr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] netmask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] gateway;

        public tag_ip(int cpuid)
        {
            this.cpuid = cpuid;
            ipaddr = new byte[4];
            netmask = new byte[4];
            gateway = new byte[4];
        }
    }

    /// <summary>
    /// Mixer inputs routed to one output: bit i of word i / 16 is input i; and the cross-point
    /// gain of each input into that output (hundredths of a dB). The status carries the mixer as
    /// these, one per output, and the program hands them on whole as tag_mixer.input_mask.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct mixer_intput_mask
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public ushort[] input_mask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public short[] input_gain;

        public mixer_intput_mask(int n)
        {
            input_mask = new ushort[4];
            input_gain = new short[Constant.CHANNEL_NUM];
        }

        internal static mixer_intput_mask[] NewArray()
        {
            var masks = new mixer_intput_mask[Constant.CHANNEL_NUM];
            for (int i = 0; i < masks.Length; i++)
            {
                masks[i] = new mixer_intput_mask(0);
            }
            return masks;
        }
    }

    /// <summary>
    /// One channel in sInfo_status. Gains are hundredths of a dB.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct channel_status
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.NAME_LEN)]
        public byte[] name;
        public short gain;
        public short maxgain;
        public short mingain;
        public short mute;
        public short link;
    }

    /// <summary>
    /// One channel in sInfo_status_v1.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct channel_status_v1
    {
        public short gain;
        public short maxgain;
        public short mingain;
        public short mute;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct scene_name
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.NAME_LEN)]
        public byte[] name;
    }

    /// <summary>
    /// Everything the device reports on login: channels, mixer, scenes and groups.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sInfo_status
    {
        public int current_scene;
        public ushort ntxchannels;
        public ushort nrxchannels;
        public short system_mute;
        /// <summary>
        /// System gain, hundredths of a dB.
        /// </summary>
        public short system_gain;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public mixer_intput_mask[] mixer_mask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public channel_status[] input_channel_status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public channel_status[] output_channel_status;
        /// <summary>
        /// Scene names, indexed by scene number.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.SCENE_NUM)]
        public scene_name[] sName;
        /// <summary>
        /// Channel groups: one word per group, or two (channels 0-31, 32-63) above 32 channels.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.GROUP_WORDS)]
        public uint[] input_group;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.GROUP_WORDS)]
        public uint[] output_group;
    }

    /// <summary>
    /// The version-1 report: no channel names, links or groups.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct sInfo_status_v1
    {
        public int current_scene;
        public ushort ntxchannels;
        public ushort nrxchannels;
        public short system_mute;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public mixer_intput_mask[] mixer_mask;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public channel_status_v1[] input_channel_status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public channel_status_v1[] output_channel_status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.SCENE_NUM)]
        public scene_name[] sName;
    }

    /// <summary>
    /// Conference microphones that are open, and whether the host is running (0).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_hostMicInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public short[] chair_vip_mic_no;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public short[] open_de_mic_no;
        public short host_status;
    }
}
