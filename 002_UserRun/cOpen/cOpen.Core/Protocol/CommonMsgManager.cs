using System;
using System.Net;
using cOpen.Protocol.DataStructs;

namespace cOpen.Protocol
{
    /// <summary>
    /// Events that belong to no single device: search and device-info answers, set-IP answers,
    /// and notifications between windows. Events are raised on the dispatcher given to Start, or
    /// directly when there is none.
    /// </summary>
    public static class CommonMsgManager
    {
        private static object dispatcher;

        /// <summary>
        /// A device answered a search or GetDeviceInfo: obj is its devInfo (null when the answer
        /// does not fit one), IP the address it answered from; sender is null (network).
        /// </summary>
        public static event EventHandler<NetEventArgs> DevicesGetted;

        /// <summary>
        /// A device took new address settings: obj is the tag_ip it applied, result its answer.
        /// </summary>
        public static event EventHandler<NetEventArgs> QuickIPSetted;

        public static event EventHandler<NetEventArgs> BtnSavePresetClicked;

        /// <summary>
        /// Raised by NotifyDeviceConnectREQ: IP is the device about to be connected.
        /// </summary>
        public static event EventHandler<NetEventArgs> DeviceConnectREQ;

        /// <summary>
        /// Raised by NotfyGetCmdInfoREQ with its arguments (empty ones for null).
        /// </summary>
        public static event EventHandler<NetEventArgs> GetCmdInfoREQ;

        /// <summary>
        /// Raised by NotifyOpenSearchList.
        /// </summary>
        public static event EventHandler<NetEventArgs> OpenSearchList;

        /// <summary>
        /// Raised by NotifySenceChanged: IP is the device whose scene was changed.
        /// </summary>
        public static event EventHandler<NetEventArgs> SenceChanged;

        public static void Start(System.Windows.Threading.Dispatcher dispatcher)
        {
            CommonMsgManager.dispatcher = dispatcher;
        }

        public static void NotifySavePresetClicked()
        {
            Raise(BtnSavePresetClicked, new NetEventArgs());
        }

        public static void NotifyDeviceConnectREQ(IPAddress ip)
        {
            Raise(DeviceConnectREQ, new NetEventArgs { IP = ip });
        }

        public static void NotfyGetCmdInfoREQ(NetEventArgs e)
        {
            Raise(GetCmdInfoREQ, e ?? new NetEventArgs());
        }

        public static void NotifyOpenSearchList()
        {
            Raise(OpenSearchList, new NetEventArgs());
        }

        public static void NotifySenceChanged(IPAddress ip)
        {
            Raise(SenceChanged, new NetEventArgs { IP = ip });
        }

        internal static void Process(IPAddress from, MsgData msg)
        {
            var e = new NetEventArgs { IP = from, result = msg.result };
            if (msg.messageType == MsgType.MSG_SET_IP)
            {
                e.obj = DataPack.ToStruct(msg.data, typeof(tag_ip));
                Raise(QuickIPSetted, e);
            }
            else
            {
                e.obj = DataPack.ToStruct(msg.data, typeof(devInfo));
                Raise(DevicesGetted, e);
            }
        }

        private static void Raise(EventHandler<NetEventArgs> handler, NetEventArgs e)
        {
            EventHelper.RaiseOn(dispatcher, handler, null, e);
        }
    }
}
