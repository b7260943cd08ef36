using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Duplex in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum Duplex
    {
        Full,
        Half
    }
}
