using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SystemLogType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum SystemLogType
    {
        System,
        Access
    }
}
