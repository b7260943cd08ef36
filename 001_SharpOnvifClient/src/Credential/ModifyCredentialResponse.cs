/*
 * Response to ModifyCredential, with no elements of its own beyond the root name and credential
 * namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Credential
{
    [XmlRoot("ModifyCredentialResponse", Namespace = "http://www.onvif.org/ver10/credential/wsdl")]
    public class ModifyCredentialResponse : XmlContract
    {
    }
}
