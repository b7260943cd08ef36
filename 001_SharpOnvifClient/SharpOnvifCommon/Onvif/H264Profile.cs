using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// H264Profile in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum H264Profile
    {
        Baseline,
        Main,
        Extended,
        High
    }
}
