namespace cOpen.Protocol
{
    /// <summary>
    /// Device models, as devInfo.device_type carries them.
    /// </summary>
    public enum Enum_ProductType
    {
        pro_none,
        pro_uma,
        pro_uma32d,
        pro_uma44d,
        pro_uma64d,
        pro_ben,
        mdp_108d,
    }

    /// <summary>
    /// How a device can be or is connected.
    /// </summary>
    public enum Enum_CanConnectType
    {
        UDP,
        SERIALPORT,
        UDPANDSERAILPORT,
    }

    // Serial-port settings of a device; the program stores them and names no value.
    public enum Enum_BaudRate
    {
    }

    public enum Enum_CheckBit
    {
    }

    public enum Enum_StopBit
    {
    }

    public enum Enum_DataBit
    {
    }

    /// <summary>
    /// Former device-type list, kept as the type of ParamManager.DeviceType.
    /// </summary>
    public enum EnumDeviceType_old
    {
    }

    /// <summary>
    /// EQ band filter types, as eq_attr.qtype carries them.
    /// </summary>
    public enum Enum_EQType : short
    {
        EQALLPASS,
    }

    /// <summary>
    /// Result a device reports in a reply (NetEventArgs.result).
    /// </summary>
    public enum strCode : ushort
    {
        Return_OK,
    }

    /// <summary>
    /// Message types. A reply has the type of its request, except the status report of
    /// GetAllInfoV2 and GetParam, which comes as ReplyMulti packets. MSG_ATS_STATUS,
    /// MSG_VIDEO_MIXER, MSG_HOST_MIC and MSG_GROUP are reports a device sends by itself.
    /// </summary>
    public enum MsgType : ushort
    {
        MSG_SEARCH = 1,
        MSG_GET_DEVINFO,
        MSG_SET_IP,
        MSG_LOGIN,
        MSG_GET_ALLINFO,
        MSG_GET_PARAM,
        ReplyMulti,
        MSG_DISCONNECT,
        MSG_PULS,
        MSG_SET_DEVPARAM,
        MSG_CHECK_MIXER,
        MSG_PASTE_CHANNEL,
        MSG_SAVE_SCENE,
        MSG_LOAD_SCENE,
        MSG_LEVEL_NOTIFY,
        MSG_GET_ATS,
        MSG_SET_ATS,
        MSG_ATS_STATUS,
        MSG_VIDEO_MIXER,
        MSG_HOST_MIC,
        MSG_GROUP,
    }
}
