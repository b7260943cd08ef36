using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DiscoveryMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum DiscoveryMode
    {
        Discoverable,
        NonDiscoverable
    }
}
