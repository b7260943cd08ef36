using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AudioEncoding in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum AudioEncoding
    {
        G711,
        G726,
        AAC
    }
}
