using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// EFlipMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum EFlipMode
    {
        OFF,
        ON,
        Extended
    }
}
