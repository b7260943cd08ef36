using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ReverseMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum ReverseMode
    {
        OFF,
        ON,
        AUTO,
        Extended
    }
}
