using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkProtocolType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum NetworkProtocolType
    {
        HTTP,
        HTTPS,
        RTSP
    }
}
