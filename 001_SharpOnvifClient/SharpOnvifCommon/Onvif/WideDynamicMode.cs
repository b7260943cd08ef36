using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// WideDynamicMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum WideDynamicMode
    {
        OFF,
        ON
    }
}
