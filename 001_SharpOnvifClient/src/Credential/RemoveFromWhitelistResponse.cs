/*
 * Response to RemoveFromWhitelist; it declares no child elements beyond its root in the credential
 * namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("RemoveFromWhitelistResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class RemoveFromWhitelistResponse : XmlContract
    {
    }
}
