using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// TransportProtocol in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum TransportProtocol
    {
        UDP,
        TCP,
        RTSP,
        HTTP
    }
}
