/*
 * Declares the byte-exact shapes of a device's DSP settings: per-channel input and output
 * attributes, mixer, video matrix and group bitmaps, and the processing blocks (crossover,
 * shelves, EQ, dynamics, delay, AGC, feedback, AEC). Sequential layout with Pack = 1 puts the
 * fields one after another with no padding, so field order is the wire order and must not change.
 * Array sizes come from Constant: 64 channels, 16-byte names, 32 group words. Constructors take an
 * int they never read and allocate the arrays to their SizeConst length, since a default instance
 * leaves every array null.
 */
using System.Runtime.InteropServices;

namespace cOpen.Protocol.DataStructs
{
    // DSP module parameters. Gains, thresholds, ratios and Q are hundredths; a bypass of 0 means
    // the block is active.

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct input_attr
    {
        public short channelID;
        public short gain;
        public short mute;
        public short sensitivity;
        public short phant;
        public short type;
        public short freq;
        public short level;
        /// <summary>
        /// Raw bytes rather than a ByValTStr string as in devInfo.name, so the caller chooses the
        /// encoding and the terminator within the 16 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.NAME_LEN)]
        public byte[] name;
        public short phase;
        public short link;
        public short mingain;
        public short maxgain;

        /// <summary>
        /// Only channelID and a zeroed name buffer are set; every other field starts at 0, which
        /// for mute, phase and link is the value 0 and not "unknown".
        /// </summary>
        public input_attr(int channel)
        {
            channelID = (short)channel;
            name = new byte[Constant.NAME_LEN];
        }
    }

    /// <summary>
    /// Holds the same kind of values as input_attr but in another order (name before phase,
    /// sensitivity after phase) and without phant, type, freq or level, so the two structs cannot
    /// share code that copies fields by position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct output_attr
    {
        public short channelID;
        public short gain;
        public short mute;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.NAME_LEN)]
        public byte[] name;
        public short phase;
        public short sensitivity;
        public short link;
        public short mingain;
        public short maxgain;

        public output_attr(int channel)
        {
            channelID = (short)channel;
            name = new byte[Constant.NAME_LEN];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_input
    {
        /// <summary>
        /// Starts at 0 although inputAttr always holds 64 entries; the count tells how many of them
        /// are in use.
        /// </summary>
        public short input_num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public input_attr[] inputAttr;

        /// <summary>
        /// Entry i gets channelID i, so inputAttr[5] starts as channel 5 with an empty name.
        /// </summary>
        public tag_input(int n)
        {
            input_num = 0;
            inputAttr = new input_attr[Constant.CHANNEL_NUM];
            for (int i = 0; i < inputAttr.Length; i++)
            {
                inputAttr[i] = new input_attr(i);
            }
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_output
    {
        public short output_num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public output_attr[] outputAttr;

        /// <summary>
        /// Like tag_input, each of the 64 outputs is numbered by its position.
        /// </summary>
        public tag_output(int n)
        {
            output_num = 0;
            outputAttr = new output_attr[Constant.CHANNEL_NUM];
            for (int i = 0; i < outputAttr.Length; i++)
            {
                outputAttr[i] = new output_attr(i);
            }
        }
    }

    /// <summary>
    /// Mixer routing and cross-point gains, indexed by output.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_mixer
    {
        /// <summary>
        /// Counts only; input_mask always carries 64 outputs, each with 4 mask words and 64 gains.
        /// </summary>
        public short input_num;
        public short output_num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public mixer_intput_mask[] input_mask;

        public tag_mixer(int n)
        {
            input_num = 0;
            output_num = 0;
            // NewArray fills all 64 entries, so every output has its mask words and gains
            // allocated before marshalling.
            input_mask = mixer_intput_mask.NewArray();
        }

        /// <summary>
        /// The gains travel with the routing: input_gain[o].input_gain[i] is
        /// input_mask[o].input_gain[i].
        /// </summary>
        public mixer_intput_mask[] input_gain => input_mask;
    }

    /// <summary>
    /// The main mixer's routing, as checked against the device.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_sMixer
    {
        /// <summary>
        /// Same element type and count as sInfo_status.mixer_mask, so the MSG_CHECK_MIXER reply
        /// parses into this struct and can be compared output by output with the status.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public mixer_intput_mask[] mixer_mask;

        public tag_sMixer(int n)
        {
            mixer_mask = mixer_intput_mask.NewArray();
        }
    }

    /// <summary>
    /// Video matrix routing, indexed by output.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_videoXixer
    {
        /// <summary>
        /// Reuses the mixer mask layout: bit i of word i / 16 selects video input i for the output
        /// at this index, and input_gain is carried along unused by the routing bits.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.CHANNEL_NUM)]
        public mixer_intput_mask[] input_mask;

        public tag_videoXixer(int n)
        {
            input_mask = mixer_intput_mask.NewArray();
        }
    }

    /// <summary>
    /// Channel groups: bit c of a word is channel c; with more than 32 channels a group takes two
    /// words (channels 0-31, then 32-63).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_group
    {
        /// <summary>
        /// 32 words give 32 groups of one word, or 16 groups of two words above 32 channels;
        /// channel 40 then sits in a group's second word at bit 40 - 32 = 8.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.GROUP_WORDS)]
        public uint[] input_group;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.GROUP_WORDS)]
        public uint[] output_group;

        public tag_group(int n)
        {
            // Both sides start with every group empty.
            input_group = new uint[Constant.GROUP_WORDS];
            output_group = new uint[Constant.GROUP_WORDS];
        }
    }

    /// <summary>
    /// Channel groups of a device with at most 32 channels: one word per group.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_group_bd
    {
        /// <summary>
        /// Half of tag_group, so the two group layouts differ in size (128 bytes against 256),
        /// which is how a raw group report can be matched to one of them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.GROUP_WORDS / 2)]
        public uint[] input_group;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constant.GROUP_WORDS / 2)]
        public uint[] output_group;
    }

    /// <summary>
    /// Device-wide setup: the main mixer and the channel groups.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_setup
    {
        /// <summary>
        /// Mixer first, then groups, laid end to end with no gap.
        /// </summary>
        public tag_mixer mainmixer;
        public tag_group group;

        /// <summary>
        /// Both nested constructors are needed; a default tag_setup would hold null arrays in
        /// mainmixer and group alike.
        /// </summary>
        public tag_setup(int n)
        {
            mainmixer = new tag_mixer(0);
            group = new tag_group(0);
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_systemSetting
    {
        /// <summary>
        /// Hundredths of a dB, so -1000 is -10 dB.
        /// </summary>
        public short gain;
        public short mute;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct crossover_filter
    {
        /// <summary>
        /// 0 keeps the filter active; any other value bypasses it.
        /// </summary>
        public short bypass;
        public short type;
        /// <summary>
        /// Slope in dB per octave.
        /// </summary>
        public short taps;
        public short freq;
        public short gain;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_crossover
    {
        public crossover_filter highpass;
        public crossover_filter lowpass;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct shelf_attr
    {
        public short bypass;
        public short freq;
        public short q;
        public short gain;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_highlowshelf
    {
        public shelf_attr highshelf;
        public shelf_attr lowshelf;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct eq_attr
    {
        public short bypass;
        public short freq;
        public short gain;
        public short q;
        /// <summary>
        /// An Enum_EQType value.
        /// </summary>
        public short qtype;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_eq
    {
        /// <summary>
        /// A non-zero value bypasses the whole EQ whatever each band's own bypass says.
        /// </summary>
        public short bypassall;
        /// <summary>
        /// Bands in use, at most 16.
        /// </summary>
        public short nsection;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public eq_attr[] eqAttr;

        public tag_eq(int n)
        {
            bypassall = 0;
            nsection = 0;
            // The 16 bands start zeroed: bypass 0 (active), gain 0 and qtype 0, which is
            // Enum_EQType.EQALLPASS, so a fresh band passes the signal unchanged.
            eqAttr = new eq_attr[16];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_compress
    {
        public short bypass;
        public short threshold;
        /// <summary>
        /// Hundredths, so 400 is a 4:1 ratio.
        /// </summary>
        public short ratio;
        public short attack;
        public short release;
        public short gain;
        public short soft;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_expander
    {
        public short bypass;
        public short threshold;
        public short ratio;
        public short attack;
        public short release;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_limit
    {
        public short bypass;
        public short threshold;
        public short attack;
        public short release;
        /// <summary>
        /// Same fields as tag_compress but with ratio after attack and release, so the two cannot
        /// be copied into each other by position.
        /// </summary>
        public short ratio;
        public short gain;
        public short soft;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_delay
    {
        public short bypass;
        /// <summary>
        /// Delay time in milliseconds; with bypass 0 the delay applies.
        /// </summary>
        public short ms;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_agc
    {
        /// <summary>
        /// Unsigned here where the other blocks use short for bypass, ratio and times, so these
        /// fields read values above 32767 as positive.
        /// </summary>
        public ushort bypass;
        public short threshold;
        public short tar_threshold;
        public ushort ratio;
        public ushort attacktime;
        public ushort releasetime;
    }

    /// <summary>
    /// One feedback (AFC) notch filter; type 2 is a filter that is set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct flt_group
    {
        /// <summary>
        /// 0, as the constructor leaves it, marks a filter as not set.
        /// </summary>
        public short type;
        /// <summary>
        /// Centre frequency in Hz.
        /// </summary>
        public ushort fc;
        public short gain;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_feedback
    {
        public ushort bypass;
        public short mode;
        public short panic_threshold;
        public ushort flt_depth;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public flt_group[] fltGroup;

        public tag_feedback(int n)
        {
            bypass = 0;
            mode = 0;
            panic_threshold = 0;
            flt_depth = 0;
            // All 16 notch filters start zeroed, so none of them is set until the device reports
            // or the caller fills them.
            fltGroup = new flt_group[16];
        }
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_aec
    {
        public ushort bypass;
        public ushort mode;

        public tag_aec(int n)
        {
            bypass = 0;
            mode = 0;
        }
    }

    /// <summary>
    /// Inputs feeding one AEC reference: bit i of word i / 16 is input i.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct aec_mask
    {
        /// <summary>
        /// Two 16-bit words cover inputs 0 to 31; input 20 is bit 20 % 16 = 4 of word 20 / 16 = 1.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] mask;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_aec_selector
    {
        public ushort input_num;
        public ushort output_num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public aec_mask[] input_mask;

        public tag_aec_selector(int n)
        {
            input_num = 0;
            output_num = 0;
            // Eight references, each with its own two-word mask.
            input_mask = new aec_mask[8];
            for (int i = 0; i < input_mask.Length; i++)
            {
                // Writing through the array element changes the stored struct in place, so each of
                // the 8 masks gets its own two-word array.
                input_mask[i].mask = new ushort[2];
            }
        }
    }

    /// <summary>
    /// The automatic mixer module; the program names only its type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct tag_automixer
    {
    }

    /// <summary>
    /// The channel mixer module; the program names only its type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct chanels
    {
    }
}
