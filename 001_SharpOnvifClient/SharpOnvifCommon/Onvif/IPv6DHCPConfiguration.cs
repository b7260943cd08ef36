/*
 * Four IPv6 DHCP settings, converted to and from XML element text through EnumXml.
 */
using System.Xml.Serialization;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPv6DHCPConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    public enum IPv6DHCPConfiguration
    {
        Auto,
        Stateful,
        Stateless,
        Off
    }
}
