using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IrCutFilterMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum IrCutFilterMode
    {
        ON,
        OFF,
        AUTO
    }
}
