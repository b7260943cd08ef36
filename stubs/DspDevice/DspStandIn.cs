// Stand-in for a networked DSP device; not a real device.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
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
    /// own state: 64 input and 64 output channels, 16 scenes, a main mixer, camera (ATS)
    /// settings and every DSP parameter set on it (Params). It keeps no audio; its level report is
    /// each channel's gain (-120 dB when muted).
    /// Its header code is its own, written from the MsgData description.
    /// </summary>
    public class DspStandIn : IDisposable
    {
        private const int HeaderSize = 10;
        private const int ChunkSize = 1008;

        private readonly Dictionary<int, byte[]> scenes = new Dictionary<int, byte[]>();
        private readonly List<byte[]> atsParts = new List<byte[]>();
        private UdpClient udp;
        private CancellationTokenSource stop;
        private Task loop;
        private byte[] atsData;

        public devInfo Info;

        public sInfo_status Status;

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
            Info.device_type = (int)Enum_ProductType.pro_uma64d;
            Info.ipaddr = address.GetAddressBytes();
            Info.netmask = new byte[] { 255, 255, 255, 0 };
            Info.gateway = new byte[] { 0, 0, 0, 0 };
            Info.macaddr = new byte[] { 0x02, 0, 0, 0, (byte)(cpuid >> 8), (byte)cpuid };
            Info.dm_master = 1;
            Info.dm_ipaddr = address.GetAddressBytes();
            Info.name = name;
            Info.version = "1.2.0";
            Info.localrx = Info.localtx = Info.danterx = Info.dantetx = 32;
            Info.cpuid = cpuid;

            Status = DataPack.ToStruct<sInfo_status>(DataPack.ToBytes(new sInfo_status()));
            Status.nrxchannels = (ushort)Status.input_channel_status.Length;
            Status.ntxchannels = (ushort)Status.output_channel_status.Length;
            InitChannels(Status.input_channel_status, "In ");
            InitChannels(Status.output_channel_status, "Out ");
            for (int i = 0; i < Status.sName.Length; i++)
            {
                Status.sName[i].name = Name("Scene " + (i + 1), Status.sName[i].name.Length);
            }

            var ats = DataPack.ToStruct<tag_AtsModel>(DataPack.ToBytes(new tag_AtsModel()));
            byte[] unsigned = DataPack.ToBytes(ats);
            ats.crc = CRC.ssh_crc32(unsigned, unsigned.Length);
            atsData = DataPack.ToBytes(ats);
        }

        public IPAddress Address { get; }

        /// <summary>
        /// The UDP port; when 0 was asked for, the one the system gave once started.
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// The id SetIP must name for this device to take new address settings.
        /// </summary>
        public int Cpuid { get; }

        /// <summary>
        /// DSP module index of the input channels in cmd_data (field 1 gain, 2 mute, 8 name), as
        /// in UserRun's DspConfig.json.
        /// </summary>
        public int InputDspIndex { get; set; } = 100;

        /// <summary>
        /// DSP module index of the output channels in cmd_data (field 1 gain, 2 mute, 3 name), as
        /// in UserRun's DspConfig.json.
        /// </summary>
        public int OutputDspIndex { get; set; } = 101;

        /// <summary>
        /// DSP module index of the main mixer in cmd_data (field 1: a cross-point on or off, the
        /// cell sent as input | output &lt;&lt; 8), as in UserRun's DspConfig.json.
        /// </summary>
        public int MixerDspIndex { get; set; } = 102;

        public void Start()
        {
            udp = new UdpClient(new IPEndPoint(Address, Port));
            Port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            stop = new CancellationTokenSource();
            loop = Task.Run(() => Run(stop.Token));
        }

        public void Stop()
        {
            if (udp == null)
            {
                return;
            }
            stop.Cancel();
            udp.Close();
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
                Handle(received.RemoteEndPoint, received.Buffer);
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
                    Reply(from, type, null);
                    break;
                case MsgType.MSG_PULS:
                    Reply(from, type, null);
                    break;
                case MsgType.MSG_GET_ALLINFO:
                case MsgType.MSG_GET_PARAM:
                    ReplyChunks(from, MsgType.ReplyMulti, DataPack.ToBytes(Status));
                    break;
                case MsgType.MSG_SET_DEVPARAM:
                    ApplyParam(data);
                    Reply(from, type, data);
                    break;
                case MsgType.MSG_CHECK_MIXER:
                    // A check: the device reports its own routing only when the program's differs.
                    byte[] own = DataPack.ToBytes(new tag_sMixer { mixer_mask = Status.mixer_mask });
                    if (!own.AsSpan().SequenceEqual(data))
                    {
                        Reply(from, type, own);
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
                        scenes[scene] = DataPack.ToBytes(Status);
                    }
                    else if (scenes.TryGetValue(scene, out byte[] saved))
                    {
                        Status = DataPack.ToStruct<sInfo_status>(saved);
                    }
                    Status.current_scene = scene;
                    Reply(from, type, data);
                    break;
                case MsgType.MSG_LEVEL_NOTIFY:
                    ReplyChunks(from, type, Levels());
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
        /// Keeps a cmd_data (2-byte fields: module, field, item, values) in Params and applies the
        /// gain, mute and name of an input or output channel (item = channel).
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
            if (module == MixerDspIndex && field == 1 && channel >= 0 && values.Length > 0)
            {
                ushort[] words = Status.mixer_mask[channel >> 8].input_mask;
                int input = channel & 0xFF;
                words[input / 16] = (ushort)(values[0] != 0 ? words[input / 16] | (1 << input % 16) : words[input / 16] & ~(1 << input % 16));
                return;
            }
            channel_status[] channels = module == InputDspIndex ? Status.input_channel_status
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
            else if (field == (module == InputDspIndex ? 8 : 3))
            {
                // The name's UTF-8 bytes, 2 in each value (MyConvert.StrTo4IntArray).
                channels[channel].name = new byte[channels[channel].name.Length];
                Array.Copy(data, 6, channels[channel].name, 0, Math.Min(data.Length - 6, channels[channel].name.Length));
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

        private void Paste(int inOut, int src, int dst)
        {
            channel_status[] channels = inOut == 0 ? Status.input_channel_status : Status.output_channel_status;
            if (src >= channels.Length || dst >= channels.Length)
            {
                return;
            }
            channels[dst].gain = channels[src].gain;
            channels[dst].maxgain = channels[src].maxgain;
            channels[dst].mingain = channels[src].mingain;
            channels[dst].mute = channels[src].mute;
            channels[dst].link = channels[src].link;
        }

        /// <summary>
        /// Input levels, then output levels, Int16 hundredths of a dB each.
        /// </summary>
        private byte[] Levels()
        {
            var all = Status.input_channel_status.Concat(Status.output_channel_status).ToArray();
            byte[] levels = new byte[all.Length * 2];
            for (int i = 0; i < all.Length; i++)
            {
                BinaryPrimitives.WriteInt16LittleEndian(levels.AsSpan(i * 2), all[i].mute == 1 ? (short)-12000 : all[i].gain);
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
