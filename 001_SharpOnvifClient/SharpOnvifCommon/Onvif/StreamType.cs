/*
 * Lists the two stream kinds, each tagged with the hyphenated name XmlSerializer gives it in XML.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// StreamType in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum StreamType
    {
        [XmlEnum("RTP-Unicast")]
        RTPUnicast,
        [XmlEnum("RTP-Multicast")]
        RTPMulticast
    }
}
