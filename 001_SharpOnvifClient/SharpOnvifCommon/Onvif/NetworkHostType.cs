using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkHostType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum NetworkHostType
    {
        IPv4,
        IPv6,
        DNS
    }
}
