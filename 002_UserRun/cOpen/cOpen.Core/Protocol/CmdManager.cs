using System;
using System.Buffers.Binary;
using System.Net;
using cOpen.Protocol.DataStructs;

namespace cOpen.Protocol
{
    /// <summary>
    /// The commands sent to devices. Each is one UDP request to ProtocolSettings.DevicePort; the
    /// device's reply comes back as an event of CommonMsgManager (search, device info, set IP)
    /// or of the device's MsgManager (the rest). A command to a device goes through its
    /// UDPCollection.DicUDPHelper endpoint, or CommonUDP when it has none. The trailing tag
    /// names a serial link; this framework talks UDP only, so it does not change where a
    /// command goes.
    /// </summary>
    public static class CmdManager
    {
        /// <summary>
        /// Asks every device on ProtocolSettings.BroadcastAddress to answer with its devInfo
        /// (CommonMsgManager.DevicesGetted).
        /// </summary>
        public static void SearchNetDevices()
        {
            SendCommon(ProtocolSettings.BroadcastAddress, MsgType.MSG_SEARCH, null);
        }

        /// <summary>
        /// Asks the device at ip for its devInfo (CommonMsgManager.DevicesGetted).
        /// </summary>
        public static void GetDeviceInfo(IPAddress ip)
        {
            SendCommon(ip, MsgType.MSG_GET_DEVINFO, null);
        }

        /// <summary>
        /// Sends new address settings (a tag_ip from DataPack) to dst; 255.255.255.255 means
        /// ProtocolSettings.BroadcastAddress. Only the device with the tag_ip's cpuid applies them
        /// and answers (CommonMsgManager.QuickIPSetted).
        /// </summary>
        public static void SetIP(IPAddress dst, byte[] tag_ipBytes, string tag)
        {
            SendCommon(dst.Equals(IPAddress.Broadcast) ? ProtocolSettings.BroadcastAddress : dst, MsgType.MSG_SET_IP, tag_ipBytes);
        }

        /// <summary>
        /// Reply: DevLoginRes.
        /// </summary>
        public static void LoginDev(IPAddress ip)
        {
            Send(ip, MsgType.MSG_LOGIN, null);
        }

        /// <summary>
        /// Asks for the device's full status. Reply: ReplyMulti packets, then AllInfoGetted; with
        /// the status the device sends its video matrix (VideoMixerGetted) and microphones
        /// (HostMicInfoGetted).
        /// </summary>
        public static void GetAllInfoV2(IPAddress ip)
        {
            Send(ip, MsgType.MSG_GET_ALLINFO, null);
        }

        /// <summary>
        /// Asks for the device's parameters when connecting. Reply: as GetAllInfoV2.
        /// </summary>
        public static void GetParam(IPAddress ip, string tag)
        {
            Send(ip, MsgType.MSG_GET_PARAM, null);
        }

        /// <summary>
        /// Ends the session; the device's reply raises no event.
        /// </summary>
        public static void DisConnect(IPAddress ip, string tag)
        {
            Send(ip, MsgType.MSG_DISCONNECT, null);
        }

        /// <summary>
        /// Marks the serial link conTag offline. Serial links are not part of this framework, so
        /// there is nothing to send.
        /// </summary>
        public static void DeviceOffline(string conTag)
        {
        }

        /// <summary>
        /// Heartbeat. Reply: DevPulsed.
        /// </summary>
        public static void Puls(IPAddress ip, string tag)
        {
            Send(ip, MsgType.MSG_PULS, null);
        }

        /// <summary>
        /// Sets a DSP parameter (the bytes of a cmd_data). Reply: ProcParamSetted with the bytes
        /// the device applied.
        /// </summary>
        public static void SetDspParam(IPAddress ip, byte[] cmd_data, string tag)
        {
            Send(ip, MsgType.MSG_SET_DEVPARAM, cmd_data);
        }

        /// <summary>
        /// Sends the main mixer routing for the device to check against its own. Only a device whose
        /// routing differs replies: MatrixInfoReportted with the device's routing.
        /// </summary>
        public static void SetCheckMixerData(IPAddress ip, tag_sMixer mixer)
        {
            Send(ip, MsgType.MSG_CHECK_MIXER, DataPack.ToBytes(mixer));
        }

        /// <summary>
        /// Copies channel srcChan's settings onto dstChan, among the inputs (inOut 0) or outputs
        /// (1). Payload: three ushorts inOut, srcChan, dstChan. The reply raises no event.
        /// </summary>
        public static void PasteChannelData(IPAddress ip, int inOut, int srcChan, int dstChan, string tag)
        {
            Send(ip, MsgType.MSG_PASTE_CHANNEL, UShorts(inOut, srcChan, dstChan));
        }

        /// <summary>
        /// Stores the current settings as scene (payload: ushort scene). Reply: NotifyGetSence.
        /// </summary>
        public static void SaveSence(IPAddress ip, int scene, string tag)
        {
            Send(ip, MsgType.MSG_SAVE_SCENE, UShorts(scene));
        }

        /// <summary>
        /// Recalls scene (payload: ushort scene). Reply: NotifyGetSence.
        /// </summary>
        public static void LoadSence(IPAddress ip, int scene, string tag)
        {
            Send(ip, MsgType.MSG_LOAD_SCENE, UShorts(scene));
        }

        /// <summary>
        /// Starts the device's level reports: from now on, for as long as the session is logged
        /// in, the device keeps sending its channel levels to the address that asked, a report
        /// every few hundred milliseconds. Each report: one LevelReported per 1008-byte packet.
        /// </summary>
        public static void StartLevelNotify(IPAddress ip, string tag)
        {
            Send(ip, MsgType.MSG_LEVEL_NOTIFY, null);
        }

        /// <summary>
        /// Asks for the camera settings. Reply: AtsCmdGetted.
        /// </summary>
        public static void GetAtsCmd(IPAddress ip, string tag)
        {
            Send(ip, MsgType.MSG_GET_ATS, null);
        }

        /// <summary>
        /// Sends packet index of count of the camera settings (the bytes of a tag_AtsModel, cut
        /// into 1008-byte packets). Reply: AtsCmdSetting echoing the packet.
        /// </summary>
        public static void SetAtsCmd(IPAddress ip, byte[] chunk, int count, int index, string tag)
        {
            Send(ip, new MsgData { messageType = MsgType.MSG_SET_ATS, data = chunk, packCount = count, packIndex = index });
        }

        private static void Send(IPAddress ip, MsgType type, byte[] data)
        {
            Send(ip, new MsgData { messageType = type, data = data });
        }

        private static void Send(IPAddress ip, MsgData msg)
        {
            UDPSingle endpoint;
            lock (UDPCollection.DicUDPHelper)
            {
                if (!UDPCollection.DicUDPHelper.TryGetValue(ip, out endpoint))
                {
                    endpoint = UDPCollection.CommonUDP;
                }
            }
            endpoint.Send(msg.ToBytes(), ip);
        }

        private static void SendCommon(IPAddress ip, MsgType type, byte[] data)
        {
            UDPCollection.CommonUDP.Send(new MsgData { messageType = type, data = data }.ToBytes(), ip);
        }

        private static byte[] UShorts(params int[] values)
        {
            byte[] bytes = new byte[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                BinaryPrimitives.WriteUInt16LittleEndian(bytes.AsSpan(i * 2), (ushort)values[i]);
            }
            return bytes;
        }
    }
}
