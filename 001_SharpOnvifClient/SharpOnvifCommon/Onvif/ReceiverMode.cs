/*
 * Lists the modes carried in ReceiverConfiguration's Mode element, with Unknown as the last
 * member.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ReceiverMode in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum ReceiverMode
    {
        AutoConnect,
        AlwaysConnect,
        NeverConnect,
        Unknown
    }
}
