using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using cOpen.Protocol.DataStructs;

namespace cOpen.Protocol
{
    /// <summary>
    /// Turns the messages of one device into events (one MsgManager per device, kept in
    /// HelperCollection.DicMsgManager). Events are raised on the dispatcher given to Start, or
    /// directly on the receiving thread when there is none. IP is always the sending device.
    /// </summary>
    public class MsgManager
    {
        /// <summary>
        /// How long StartParamTimeoutTimer waits for a multi-packet reply.
        /// </summary>
        private const int ParamTimeoutMs = 5000;

        private object dispatcher;
        private readonly Dictionary<MsgType, byte[][]> multiPacks = new Dictionary<MsgType, byte[][]>();
        private Timer paramTimer;

        /// <summary>
        /// Login answered; result is the device's answer, tag "".
        /// </summary>
        public event EventHandler<NetEventArgs> DevLoginRes;

        /// <summary>
        /// Heartbeat answered; tag "".
        /// </summary>
        public event EventHandler<NetEventArgs> DevPulsed;

        /// <summary>
        /// The full status (all packets of a ReplyMulti): obj is sInfo_status with ver "V0", or
        /// sInfo_status_v1 with ver Constant.PRO_V1_VERSION; obj is null when it is neither.
        /// </summary>
        public event EventHandler<NetEventArgs> AllInfoGetted;

        /// <summary>
        /// obj is tag_videoXixer, or null when the report does not fit it.
        /// </summary>
        public event EventHandler<NetEventArgs> VideoMixerGetted;

        /// <summary>
        /// obj is tag_hostMicInfo, or null when the report does not fit it.
        /// </summary>
        public event EventHandler<NetEventArgs> HostMicInfoGetted;

        /// <summary>
        /// The device's mixer routing in answer to SetCheckMixerData: obj is tag_sMixer, or null.
        /// </summary>
        public event EventHandler<NetEventArgs> MatrixInfoReportted;

        /// <summary>
        /// The device saved or loaded a scene: tag is the scene number (int).
        /// </summary>
        public event EventHandler<NetEventArgs> NotifyGetSence;

        /// <summary>
        /// Group report: obj is its bytes (tag_group or tag_group_bd).
        /// </summary>
        public event EventHandler<NetEventArgs> GroupSetRes;

        /// <summary>
        /// Raised by NotifyMsg_GroupSetted with the arguments given to it.
        /// </summary>
        public event EventHandler<NetEventArgs> GroupSetted;

        /// <summary>
        /// Camera settings: obj is tag_AtsModel, or null when the reply does not fit it.
        /// </summary>
        public event EventHandler<NetEventArgs> AtsCmdGetted;

        /// <summary>
        /// A camera-settings packet echoed by the device: obj is its bytes, tag its index (int),
        /// tag2 the packet count (int).
        /// </summary>
        public event EventHandler<NetEventArgs> AtsCmdSetting;

        /// <summary>
        /// A packet of a camera status report: obj is its bytes, tag the packet count (int), tag2
        /// its index (int).
        /// </summary>
        public event EventHandler<NetEventArgs> AtsStatusProc;

        /// <summary>
        /// A packet of a level report: obj is its bytes, tag the packet count (int), tag2 its
        /// index (int). Packets are 1008 bytes but the last.
        /// </summary>
        public event EventHandler<NetEventArgs> LevelReported;

        /// <summary>
        /// Raised by NotifyLevelReportedByVal: tag is the level (float).
        /// </summary>
        public event EventHandler<NetEventArgs> LevelReportedByVal;

        /// <summary>
        /// A parameter set on the device: obj is the command bytes (a cmd_data).
        /// </summary>
        public event EventHandler<NetEventArgs> ProcParamSetted;

        /// <summary>
        /// Raised by NotfyMatrixInfoGetted.
        /// </summary>
        public event EventHandler<NetEventArgs> MatrixInfoGetted;

        /// <summary>
        /// Raised by NotifyCurrentInputChanChanged: tag is the channel index (int).
        /// </summary>
        public event EventHandler<NetEventArgs> CurrentInputChanChanged;

        /// <summary>
        /// Raised by NotifyCurrentOutputChanChanged: tag is the channel index (int).
        /// </summary>
        public event EventHandler<NetEventArgs> CurrentOutputChanChanged;

        /// <summary>
        /// Raised by NotifyMatrixValueChanged: tag is the input, tag2 the output (int), obj the
        /// new state (bool).
        /// </summary>
        public event EventHandler<NetEventArgs> MatrixValueChanged;

        /// <summary>
        /// A layout document was opened: sender is its JSON text.
        /// </summary>
        public static event EventHandler<EventArgs> DocOpened;

        public static void Notify_DocOpened(string json)
        {
            DocOpened?.Invoke(json, EventArgs.Empty);
        }

        /// <summary>
        /// Raises this manager's events on dispatcher from now on.
        /// </summary>
        public void Start(System.Windows.Threading.Dispatcher dispatcher)
        {
            this.dispatcher = dispatcher;
        }

        /// <summary>
        /// Watches the multi-packet reply of type (the reply to GetParam from ip): if it is still
        /// incomplete after 5 s, the packets received so far are dropped, so that a later reply is
        /// not mixed with them.
        /// </summary>
        public void StartParamTimeoutTimer(IPAddress ip, MsgType type, string tag)
        {
            lock (multiPacks)
            {
                paramTimer?.Dispose();
                paramTimer = new Timer(_ => StopMultiPackProcess(type), null, ParamTimeoutMs, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Drops the packets received so far of a multi-packet reply of type and stops its
        /// timeout.
        /// </summary>
        public void StopMultiPackProcess(MsgType type)
        {
            lock (multiPacks)
            {
                multiPacks.Remove(type);
                paramTimer?.Dispose();
                paramTimer = null;
            }
        }

        /// <summary>
        /// Drops every partly received multi-packet reply, so the next one is assembled afresh.
        /// </summary>
        public void UpdateMultiPackProcess()
        {
            lock (multiPacks)
            {
                multiPacks.Clear();
            }
        }

        public void NotifyCurrentInputChanChanged(int index)
        {
            Raise(CurrentInputChanChanged, new NetEventArgs { tag = index });
        }

        public void NotifyCurrentOutputChanChanged(int index)
        {
            Raise(CurrentOutputChanChanged, new NetEventArgs { tag = index });
        }

        /// <summary>
        /// Sets every level meter to value (hundredths of a dB) through LevelReportedByVal.
        /// </summary>
        public void NotifyLevelReportedByVal(int value)
        {
            Raise(LevelReportedByVal, new NetEventArgs { tag = (float)value });
        }

        public void NotfyMatrixInfoGetted()
        {
            Raise(MatrixInfoGetted, new NetEventArgs());
        }

        public void NotifyMsg_GroupSetted(NetEventArgs e)
        {
            Raise(GroupSetted, e);
        }

        public void NotifyMatrixValueChanged(int input, int output, bool value)
        {
            Raise(MatrixValueChanged, new NetEventArgs { tag = input, tag2 = output, obj = value });
        }

        /// <summary>
        /// Takes a datagram from any endpoint: search, device info and set-IP answers go to
        /// CommonMsgManager, everything else to the manager of the sender.
        /// </summary>
        internal static void Receive(IPAddress from, byte[] datagram)
        {
            if (!MsgData.TryParse(datagram, out MsgData msg))
            {
                return;
            }
            switch (msg.messageType)
            {
                case MsgType.MSG_SEARCH:
                case MsgType.MSG_GET_DEVINFO:
                case MsgType.MSG_SET_IP:
                    CommonMsgManager.Process(from, msg);
                    return;
            }
            MsgManager manager;
            lock (HelperCollection.DicMsgManager)
            {
                HelperCollection.DicMsgManager.TryGetValue(from, out manager);
            }
            manager?.Process(from, msg);
        }

        private void Process(IPAddress from, MsgData msg)
        {
            var e = new NetEventArgs { IP = from, result = msg.result };
            switch (msg.messageType)
            {
                case MsgType.MSG_LOGIN:
                    e.tag = string.Empty;
                    Raise(DevLoginRes, e);
                    break;
                case MsgType.MSG_PULS:
                    e.tag = string.Empty;
                    Raise(DevPulsed, e);
                    break;
                case MsgType.ReplyMulti:
                    byte[] whole = Assemble(msg);
                    if (whole == null)
                    {
                        return;
                    }
                    lock (multiPacks)
                    {
                        paramTimer?.Dispose();
                        paramTimer = null;
                    }
                    e.obj = DataPack.ToStruct(whole, typeof(sInfo_status));
                    e.ver = Constant.PRO_VERSION;
                    if (e.obj == null)
                    {
                        e.obj = DataPack.ToStruct(whole, typeof(sInfo_status_v1));
                        if (e.obj != null)
                        {
                            e.ver = Constant.PRO_V1_VERSION;
                        }
                    }
                    Raise(AllInfoGetted, e);
                    break;
                case MsgType.MSG_SET_DEVPARAM:
                    e.obj = msg.data;
                    Raise(ProcParamSetted, e);
                    break;
                case MsgType.MSG_CHECK_MIXER:
                    e.obj = DataPack.ToStruct(msg.data, typeof(tag_sMixer));
                    Raise(MatrixInfoReportted, e);
                    break;
                case MsgType.MSG_SAVE_SCENE:
                case MsgType.MSG_LOAD_SCENE:
                    if (msg.data.Length < 2)
                    {
                        return;
                    }
                    e.tag = (int)BitConverter.ToUInt16(msg.data, 0);
                    Raise(NotifyGetSence, e);
                    break;
                case MsgType.MSG_LEVEL_NOTIFY:
                    e.obj = msg.data;
                    e.tag = msg.packCount;
                    e.tag2 = msg.packIndex;
                    Raise(LevelReported, e);
                    break;
                case MsgType.MSG_GET_ATS:
                    e.obj = DataPack.ToStruct(msg.data, typeof(tag_AtsModel));
                    Raise(AtsCmdGetted, e);
                    break;
                case MsgType.MSG_SET_ATS:
                    e.obj = msg.data;
                    e.tag = msg.packIndex;
                    e.tag2 = msg.packCount;
                    Raise(AtsCmdSetting, e);
                    break;
                case MsgType.MSG_ATS_STATUS:
                    e.obj = msg.data;
                    e.tag = msg.packCount;
                    e.tag2 = msg.packIndex;
                    Raise(AtsStatusProc, e);
                    break;
                case MsgType.MSG_VIDEO_MIXER:
                    e.obj = DataPack.ToStruct(msg.data, typeof(tag_videoXixer));
                    Raise(VideoMixerGetted, e);
                    break;
                case MsgType.MSG_HOST_MIC:
                    e.obj = DataPack.ToStruct(msg.data, typeof(tag_hostMicInfo));
                    Raise(HostMicInfoGetted, e);
                    break;
                case MsgType.MSG_GROUP:
                    e.obj = msg.data;
                    Raise(GroupSetRes, e);
                    break;
            }
        }

        /// <summary>
        /// Collects the packets of a multi-packet message; returns the joined data once all are
        /// in, else null. Packet 0 starts the message afresh.
        /// </summary>
        private byte[] Assemble(MsgData msg)
        {
            int count = Math.Max(1, msg.packCount);
            if (count == 1)
            {
                return msg.data;
            }
            if (msg.packIndex >= count)
            {
                return null;
            }
            lock (multiPacks)
            {
                if (msg.packIndex == 0 || !multiPacks.TryGetValue(msg.messageType, out byte[][] parts) || parts.Length != count)
                {
                    parts = new byte[count][];
                    multiPacks[msg.messageType] = parts;
                }
                parts[msg.packIndex] = msg.data;
                if (parts.Any(p => p == null))
                {
                    return null;
                }
                multiPacks.Remove(msg.messageType);
                return parts.SelectMany(p => p).ToArray();
            }
        }

        private void Raise(EventHandler<NetEventArgs> handler, NetEventArgs e)
        {
            EventHelper.RaiseOn(dispatcher, handler, this, e);
        }
    }
}
