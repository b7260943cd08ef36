using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DynamicDNSType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum DynamicDNSType
    {
        NoUpdate,
        ClientUpdates,
        ServerUpdates
    }
}
