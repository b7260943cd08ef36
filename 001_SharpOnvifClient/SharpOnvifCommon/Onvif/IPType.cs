using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum IPType
    {
        IPv4,
        IPv6
    }
}
