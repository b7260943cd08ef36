using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RotateMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum RotateMode
    {
        OFF,
        ON,
        AUTO
    }
}
