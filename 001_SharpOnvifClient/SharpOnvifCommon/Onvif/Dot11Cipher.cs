using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11Cipher in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum Dot11Cipher
    {
        CCMP,
        TKIP,
        Any,
        Extended
    }
}
