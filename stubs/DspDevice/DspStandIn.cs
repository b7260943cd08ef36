// Stand-in for a networked DSP device; not a real device.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using cOpen.Common;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;

namespace DspDevice
{
    /// <summary>
    /// A DSP device on one UDP address and port that answers cOpen.Protocol requests from its
    /// own state: its type's input and output channels (64 each by default), 16 scenes, a main mixer, a video matrix,
    /// conference microphones, camera (ATS) settings and every DSP parameter set on it (Params).
    /// It keeps no audio: once asked (StartLevelNotify) it reports levels while logged in, each
    /// channel's gain over a moving signal (-120 dB when muted).
    /// Its header code is its own, written from the MsgData description.
    /// </summary>
    public class DspStandIn : IDisposable
    {
        private const int HeaderSize = 10;
        private const int ChunkSize = 1008;
        private const int LevelPeriodMs = 150;

        private readonly object sync = new object();
        private readonly Dictionary<int, (byte[] Status, byte[] Video, Dictionary<(int Module, int Field, int Item), short[]> Params)> scenes = new Dictionary<int, (byte[] Status, byte[] Video, Dictionary<(int Module, int Field, int Item), short[]> Params)>();
        private readonly List<byte[]> atsParts = new List<byte[]>();
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private UdpClient udp;
        private CancellationTokenSource stop;
        private Task loop;
        private Timer levelTimer;
        private IPEndPoint levelTarget;
        private byte[] atsData;

        public devInfo Info;

        public sInfo_status Status;

        public tag_videoXixer Video = new tag_videoXixer(0);

        /// <summary>
        /// The conference microphones that are open (their numbers, 0 for none), as the
        /// microphones report (MSG_HOST_MIC) gives them.
        /// </summary>
        public tag_hostMicInfo Mics;

        public bool LoggedIn;

        /// <summary>
        /// The values of every cmd_data set on the device, by (module, field, item); item is -1
        /// for a 6-byte command (module, field, value), else the first value after the field,
        /// and the values are the 2-byte fields after it.
        /// </summary>
        public readonly Dictionary<(int Module, int Field, int Item), short[]> Params = new Dictionary<(int Module, int Field, int Item), short[]>();

        /// <summary>
        /// Whether the last camera settings uploaded were a tag_AtsModel whose crc checks out.
        /// </summary>
        public bool AtsCrcOk;

        public DspStandIn(IPAddress address, int port, int cpuid, string name)
        {
            Address = address;
            Port = port;
            Cpuid = cpuid;

            Info = DataPack.ToStruct<devInfo>(DataPack.ToBytes(new devInfo()));
            Info.no = 1;
            Info.ipaddr = address.GetAddressBytes();
            Info.netmask = new byte[] { 255, 255, 255, 0 };
            Info.gateway = new byte[] { 0, 0, 0, 0 };
            Info.macaddr = new byte[] { 0x02, 0, 0, 0, (byte)(cpuid >> 8), (byte)cpuid };
            Info.dm_master = 1;
            Info.dm_ipaddr = address.GetAddressBytes();
            Info.name = name;
            Info.version = "1.2.0";
            Info.cpuid = cpuid;

            Status = DataPack.ToStruct<sInfo_status>(DataPack.ToBytes(new sInfo_status()));
            DeviceType = Enum_ProductType.pro_uma64d;
            InitChannels(Status.input_channel_status, "In ");
            InitChannels(Status.output_channel_status, "Out ");
            for (int i = 0; i < Status.sName.Length; i++)
            {
                Status.sName[i].name = Name("Scene " + (i + 1), Status.sName[i].name.Length);
            }
            Mics = DataPack.ToStruct<tag_hostMicInfo>(DataPack.ToBytes(new tag_hostMicInfo()));
            // The chair microphone is open.
            Mics.chair_vip_mic_no[0] = 1;

            var ats = DataPack.ToStruct<tag_AtsModel>(DataPack.ToBytes(new tag_AtsModel()));
            byte[] unsigned = DataPack.ToBytes(ats);
            ats.crc = CRC.ssh_crc32(unsigned, unsigned.Length);
            atsData = DataPack.ToBytes(ats);
        }

        public IPAddress Address { get; }

        /// <summary>
        /// The device type; it sets the channels the device reports (half local, half Dante) and
        /// the size of its mixer and video matrix: a type with extra mixer inputs and outputs
        /// (USB, Bluetooth, playback) has fewer channels, so that they fit with them in the 64
        /// the mixer holds.
        /// </summary>
        public Enum_ProductType DeviceType
        {
            get => (Enum_ProductType)Info.device_type;
            set
            {
                Info.device_type = (int)value;
                (int channels, int extraInputs, int extraOutputs) = value switch
                {
                    Enum_ProductType.pro_uma44d => (4, 6, 2),
                    Enum_ProductType.pro_uma or Enum_ProductType.pro_uma32d or Enum_ProductType.pro_ben => (32, 4, 1),
                    _ => (64, 0, 0),
                };
                Info.localrx = Info.localtx = Info.danterx = Info.dantetx = (ushort)(channels / 2);
                Status.nrxchannels = Status.ntxchannels = (ushort)channels;
                MixerInputs = channels + extraInputs;
                MixerOutputs = channels + extraOutputs;
            }
        }

        /// <summary>
        /// Inputs and outputs of the mixer and the video matrix: the channels and the type's extra ones.
        /// </summary>
        public int MixerInputs { get; private set; }

        public int MixerOutputs { get; private set; }

        /// <summary>
        /// The UDP port; when 0 was asked for, the one the system gave once started.
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// The id SetIP must name for this device to take new address settings.
        /// </summary>
        public int Cpuid { get; }

        /// <summary>
        /// DSP module index of the input channels in cmd_data (field 1 gain, 2 mute, 8 name,
        /// 11 link, 13 and 14 min and max gain), as in UserRun's DspConfig.json.
        /// </summary>
        public int InputDspIndex { get; set; } = 100;

        /// <summary>
        /// DSP module index of the output channels in cmd_data (field 1 gain, 2 mute, 3 name,
        /// 7 link, 9 and 10 min and max gain), as in UserRun's DspConfig.json.
        /// </summary>
        public int OutputDspIndex { get; set; } = 101;

        /// <summary>
        /// DSP module index of the main mixer in cmd_data (field 1: a cross-point on or off,
        /// field 2: its gain; the cell sent as input | output &lt;&lt; 8), as in UserRun's
        /// DspConfig.json.
        /// </summary>
        public int MixerDspIndex { get; set; } = 102;

        /// <summary>
        /// DSP module index of the video matrix (field 1 as the main mixer's), as in UserRun's
        /// DspConfig.json.
        /// </summary>
        public int VideoDspIndex { get; set; } = 103;

        /// <summary>
        /// DSP module index of the system settings (field 1 gain, 2 mute), as in UserRun's
        /// DspConfig.json.
        /// </summary>
        public int SystemDspIndex { get; set; } = 105;

        /// <summary>
        /// First module index of each per-channel DSP block of the inputs (module + channel), as
        /// in UserRun's DspConfig.json.
        /// </summary>
        public int[] InputBlocks { get; set; } = { 128, 192, 256, 320, 384 };

        /// <summary>
        /// First module index of each per-channel DSP block of the outputs.
        /// </summary>
        public int[] OutputBlocks { get; set; } = { 448, 512, 576, 640 };

        public void Start()
        {
            udp = new UdpClient(new IPEndPoint(Address, Port));
            Port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            stop = new CancellationTokenSource();
            loop = Task.Run(() => Run(stop.Token));
            levelTimer = new Timer(_ => SendLevels(), null, LevelPeriodMs, LevelPeriodMs);
        }

        public void Stop()
        {
            if (udp == null)
            {
                return;
            }
            lock (sync)
            {
                stop.Cancel();
                levelTimer.Dispose();
                udp.Close();
            }
            loop.Wait();
            udp = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private static void InitChannels(channel_status[] channels, string prefix)
        {
            for (int i = 0; i < channels.Length; i++)
            {
                channels[i].name = Name(prefix + (i + 1), channels[i].name.Length);
                channels[i].maxgain = 1200;
                channels[i].mingain = -7200;
            }
        }

        private static byte[] Name(string text, int length)
        {
            byte[] name = new byte[length];
            Encoding.UTF8.GetBytes(text, 0, text.Length, name, 0);
            return name;
        }

        private async Task Run(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                UdpReceiveResult received;
                try
                {
                    received = await udp.ReceiveAsync(token);
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.ConnectionReset)
                {
                    continue;
                }
                catch (Exception e) when (e is OperationCanceledException || e is ObjectDisposedException || e is SocketException)
                {
                    return;
                }
                lock (sync)
                {
                    Handle(received.RemoteEndPoint, received.Buffer);
                }
            }
        }

        private void Handle(IPEndPoint from, byte[] datagram)
        {
            if (datagram.Length < HeaderSize)
            {
                return;
            }
            var type = (MsgType)BinaryPrimitives.ReadUInt16LittleEndian(datagram);
            int count = BinaryPrimitives.ReadUInt16LittleEndian(datagram.AsSpan(4));
            int index = BinaryPrimitives.ReadUInt16LittleEndian(datagram.AsSpan(6));
            int length = BinaryPrimitives.ReadUInt16LittleEndian(datagram.AsSpan(8));
            if (datagram.Length < HeaderSize + length)
            {
                return;
            }
            byte[] data = datagram.AsSpan(HeaderSize, length).ToArray();

            switch (type)
            {
                case MsgType.MSG_SEARCH:
                case MsgType.MSG_GET_DEVINFO:
                    Reply(from, type, DataPack.ToBytes(Info));
                    break;
                case MsgType.MSG_SET_IP:
                    object ip = DataPack.ToStruct(data, typeof(tag_ip));
                    if (ip == null || ((tag_ip)ip).cpuid != Cpuid)
                    {
                        return;
                    }
                    Info.ipaddr = ((tag_ip)ip).ipaddr;
                    Info.netmask = ((tag_ip)ip).netmask;
                    Info.gateway = ((tag_ip)ip).gateway;
                    Reply(from, type, data);
                    break;
                case MsgType.MSG_LOGIN:
                    LoggedIn = true;
                    Reply(from, type, null);
                    break;
                case MsgType.MSG_DISCONNECT:
                    LoggedIn = false;
                    levelTarget = null;
                    Reply(from, type, null);
                    break;
                case MsgType.MSG_PULS:
                    Reply(from, type, null);
                    break;
                case MsgType.MSG_GET_ALLINFO:
                case MsgType.MSG_GET_PARAM:
                    ReplyChunks(from, MsgType.ReplyMulti, DataPack.ToBytes(Status));
                    // The reports it sends by itself with its status.
                    Reply(from, MsgType.MSG_VIDEO_MIXER, DataPack.ToBytes(Video));
                    Reply(from, MsgType.MSG_HOST_MIC, DataPack.ToBytes(Mics));
                    break;
                case MsgType.MSG_SET_DEVPARAM:
                    ApplyParam(data);
                    Reply(from, type, data);
                    break;
                case MsgType.MSG_CHECK_MIXER:
                    // A check: the device reports its own routing (with its gains) only when the
                    // program's routing differs.
                    object mixer = DataPack.ToStruct(data, typeof(tag_sMixer));
                    if (mixer == null || Status.mixer_mask.Where((own, output) => !own.input_mask.SequenceEqual(((tag_sMixer)mixer).mixer_mask[output].input_mask)).Any())
                    {
                        Reply(from, type, DataPack.ToBytes(new tag_sMixer { mixer_mask = Status.mixer_mask }));
                    }
                    break;
                case MsgType.MSG_PASTE_CHANNEL:
                    if (data.Length >= 6)
                    {
                        Paste(BinaryPrimitives.ReadUInt16LittleEndian(data), BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(2)),
                            BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(4)));
                    }
                    Reply(from, type, data);
                    break;
                case MsgType.MSG_SAVE_SCENE:
                case MsgType.MSG_LOAD_SCENE:
                    if (data.Length < 2)
                    {
                        return;
                    }
                    int scene = BinaryPrimitives.ReadUInt16LittleEndian(data);
                    if (type == MsgType.MSG_SAVE_SCENE)
                    {
                        Status.current_scene = scene;
                        scenes[scene] = (DataPack.ToBytes(Status), DataPack.ToBytes(Video), new Dictionary<(int Module, int Field, int Item), short[]>(Params));
                    }
                    else if (scenes.TryGetValue(scene, out var saved))
                    {
                        Status = DataPack.ToStruct<sInfo_status>(saved.Status);
                        Video = DataPack.ToStruct<tag_videoXixer>(saved.Video);
                        Params.Clear();
                        foreach (var param in saved.Params)
                        {
                            Params.Add(param.Key, param.Value);
                        }
                    }
                    Status.current_scene = scene;
                    Reply(from, type, data);
                    break;
                case MsgType.MSG_LEVEL_NOTIFY:
                    // Level reports go to whoever asked last, every LevelPeriodMs, while logged in.
                    levelTarget = from;
                    break;
                case MsgType.MSG_GET_ATS:
                    Reply(from, type, atsData);
                    break;
                case MsgType.MSG_SET_ATS:
                    if (index == 0)
                    {
                        atsParts.Clear();
                    }
                    if (index == atsParts.Count)
                    {
                        atsParts.Add(data);
                    }
                    if (index == count - 1 && atsParts.Count == count)
                    {
                        atsData = atsParts.SelectMany(p => p).ToArray();
                        AtsCrcOk = AtsCrcChecks(atsData);
                    }
                    Send(from, type, data, count, index);
                    break;
            }
        }

        /// <summary>
        /// Keeps a cmd_data (2-byte fields: module, field, item, values) in Params and applies
        /// what the status reports: a channel's gain, mute, name, link and gain limits (item =
        /// channel), a main mixer or video matrix cross-point (item = cell), the system gain and
        /// mute.
        /// </summary>
        private void ApplyParam(byte[] data)
        {
            if (data.Length < 6)
            {
                return;
            }
            int module = BinaryPrimitives.ReadInt16LittleEndian(data);
            int field = BinaryPrimitives.ReadInt16LittleEndian(data.AsSpan(2));
            int channel = data.Length < 8 ? -1 : BinaryPrimitives.ReadInt16LittleEndian(data.AsSpan(4));
            int first = channel < 0 ? 4 : 6;
            short[] values = new short[(data.Length - first) / 2];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = BinaryPrimitives.ReadInt16LittleEndian(data.AsSpan(first + i * 2));
            }
            Params[(module, field, channel)] = values;
            bool cellInRange = channel >= 0 && (channel >> 8) < MixerOutputs && (channel & 0xFF) < MixerInputs;
            if ((module == MixerDspIndex || module == VideoDspIndex) && cellInRange && values.Length > 0)
            {
                mixer_intput_mask cell = (module == MixerDspIndex ? Status.mixer_mask : Video.input_mask)[channel >> 8];
                int input = channel & 0xFF;
                if (field == 1)
                {
                    ushort[] words = cell.input_mask;
                    words[input / 16] = (ushort)(values[0] != 0 ? words[input / 16] | (1 << input % 16) : words[input / 16] & ~(1 << input % 16));
                }
                else if (field == 2)
                {
                    cell.input_gain[input] = values[0];
                }
                return;
            }
            if (module == SystemDspIndex && values.Length > 0)
            {
                if (field == 1)
                {
                    Status.system_gain = values[0];
                }
                else if (field == 2)
                {
                    Status.system_mute = values[0];
                }
                return;
            }
            bool inputs = module == InputDspIndex;
            channel_status[] channels = inputs ? Status.input_channel_status
                : module == OutputDspIndex ? Status.output_channel_status : null;
            if (channels == null || channel < 0 || channel >= channels.Length)
            {
                return;
            }
            if (field == 1)
            {
                channels[channel].gain = values[0];
            }
            else if (field == 2)
            {
                channels[channel].mute = values[0];
            }
            else if (field == (inputs ? 8 : 3))
            {
                // The name's UTF-8 bytes, 2 in each value (MyConvert.StrTo4IntArray).
                channels[channel].name = new byte[channels[channel].name.Length];
                Array.Copy(data, 6, channels[channel].name, 0, Math.Min(data.Length - 6, channels[channel].name.Length));
            }
            else if (field == (inputs ? 11 : 7))
            {
                channels[channel].link = values[0];
            }
            else if (field == (inputs ? 13 : 9))
            {
                channels[channel].mingain = values[0];
            }
            else if (field == (inputs ? 14 : 10))
            {
                channels[channel].maxgain = values[0];
            }
        }

        private static bool AtsCrcChecks(byte[] data)
        {
            object ats = DataPack.ToStruct(data, typeof(tag_AtsModel));
            if (ats == null)
            {
                return false;
            }
            var model = (tag_AtsModel)ats;
            uint crc = model.crc;
            model.crc = 0;
            byte[] unsigned = DataPack.ToBytes(model);
            return CRC.ssh_crc32(unsigned, unsigned.Length) == crc;
        }

        /// <summary>
        /// Copies all of channel src's parameters but its name onto channel dst, among the inputs
        /// (inOut 0) or the outputs: its status, its channel fields and its per-channel DSP blocks.
        /// </summary>
        private void Paste(int inOut, int src, int dst)
        {
            channel_status[] channels = inOut == 0 ? Status.input_channel_status : Status.output_channel_status;
            if (src >= channels.Length || dst >= channels.Length)
            {
                return;
            }
            byte[] name = channels[dst].name;
            channels[dst] = channels[src];
            channels[dst].name = name;
            int module = inOut == 0 ? InputDspIndex : OutputDspIndex;
            foreach (var key in Params.Keys.Where(k => OfChannel(k, inOut, dst)).ToList())
            {
                Params.Remove(key);
            }
            foreach (var param in Params.Where(p => OfChannel(p.Key, inOut, src)).ToList())
            {
                var key = param.Key;
                Params[key.Module == module ? (module, key.Field, dst) : (key.Module - src + dst, key.Field, key.Item)] = param.Value;
            }
        }

        /// <summary>
        /// Whether a kept parameter is the channel's own: one of its channel fields but the name,
        /// or a value of one of its per-channel DSP blocks.
        /// </summary>
        private bool OfChannel((int Module, int Field, int Item) key, int inOut, int channel)
        {
            if (key.Module == (inOut == 0 ? InputDspIndex : OutputDspIndex))
            {
                return key.Item == channel && key.Field != (inOut == 0 ? 8 : 3);
            }
            return (inOut == 0 ? InputBlocks : OutputBlocks).Contains(key.Module - channel);
        }

        /// <summary>
        /// Sends a level report to whoever asked for them, while logged in.
        /// </summary>
        private void SendLevels()
        {
            lock (sync)
            {
                if (LoggedIn && levelTarget != null && !stop.IsCancellationRequested)
                {
                    ReplyChunks(levelTarget, MsgType.MSG_LEVEL_NOTIFY, Levels());
                }
            }
        }

        /// <summary>
        /// Levels of the channels it reports, inputs then outputs, Int16 hundredths of a dB each: the channel's gain over
        /// a signal moving between -30 and -10 dB (a 3 s sine, each channel in its own phase), at
        /// least -120 dB, which is also the level of a muted channel.
        /// </summary>
        private byte[] Levels()
        {
            var all = Status.input_channel_status.Take(Status.nrxchannels).Concat(Status.output_channel_status.Take(Status.ntxchannels)).ToArray();
            double seconds = clock.Elapsed.TotalSeconds;
            byte[] levels = new byte[all.Length * 2];
            for (int i = 0; i < all.Length; i++)
            {
                int signal = (int)(-2000 + 1000 * Math.Sin(2 * Math.PI * seconds / 3 + i));
                BinaryPrimitives.WriteInt16LittleEndian(levels.AsSpan(i * 2), all[i].mute == 1 ? (short)-12000 : (short)Math.Max(-12000, all[i].gain + signal));
            }
            return levels;
        }

        private void Reply(IPEndPoint to, MsgType type, byte[] data)
        {
            Send(to, type, data ?? Array.Empty<byte>(), 1, 0);
        }

        private void ReplyChunks(IPEndPoint to, MsgType type, byte[] data)
        {
            int count = Math.Max(1, (data.Length + ChunkSize - 1) / ChunkSize);
            for (int i = 0; i < count; i++)
            {
                int start = i * ChunkSize;
                Send(to, type, data.AsSpan(start, Math.Min(ChunkSize, data.Length - start)).ToArray(), count, i);
            }
        }

        private void Send(IPEndPoint to, MsgType type, byte[] data, int count, int index)
        {
            byte[] datagram = new byte[HeaderSize + data.Length];
            BinaryPrimitives.WriteUInt16LittleEndian(datagram, (ushort)type);
            BinaryPrimitives.WriteUInt16LittleEndian(datagram.AsSpan(2), (ushort)strCode.Return_OK);
            BinaryPrimitives.WriteUInt16LittleEndian(datagram.AsSpan(4), (ushort)count);
            BinaryPrimitives.WriteUInt16LittleEndian(datagram.AsSpan(6), (ushort)index);
            BinaryPrimitives.WriteUInt16LittleEndian(datagram.AsSpan(8), (ushort)data.Length);
            data.CopyTo(datagram, HeaderSize);
            udp.Send(datagram, datagram.Length, to);
        }
    }
}
