/*
 * Request message for the credential service's GetServiceCapabilities operation; it carries no
 * elements of its own.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract
    {
    }
}
