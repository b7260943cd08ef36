using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ExposureMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum ExposureMode
    {
        AUTO,
        MANUAL
    }
}
