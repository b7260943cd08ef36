using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ExposurePriority in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum ExposurePriority
    {
        LowNoise,
        FrameRate
    }
}
