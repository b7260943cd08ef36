using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SetDateTimeType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum SetDateTimeType
    {
        Manual,
        NTP
    }
}
