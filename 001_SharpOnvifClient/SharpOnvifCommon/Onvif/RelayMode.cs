using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RelayMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum RelayMode
    {
        Monostable,
        Bistable
    }
}
