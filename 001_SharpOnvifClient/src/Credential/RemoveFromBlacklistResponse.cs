/*
 * Response to RemoveFromBlacklist; it adds no elements to its root in the credential namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("RemoveFromBlacklistResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class RemoveFromBlacklistResponse : XmlContract
    {
    }
}
