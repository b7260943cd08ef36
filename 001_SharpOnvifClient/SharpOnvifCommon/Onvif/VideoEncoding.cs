using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoEncoding in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum VideoEncoding
    {
        JPEG,
        MPEG4,
        H264
    }
}
