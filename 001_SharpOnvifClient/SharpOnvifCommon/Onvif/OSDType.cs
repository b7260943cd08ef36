using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum OSDType
    {
        Text,
        Image,
        Extended
    }
}
