/*
 * Represents the empty DeleteAccessPointAuthenticationProfileResponse body; it declares no fields
 * and no XML overrides of its own.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("DeleteAccessPointAuthenticationProfileResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class DeleteAccessPointAuthenticationProfileResponse : XmlContract
    {
        public DeleteAccessPointAuthenticationProfileResponse() { }
    }
}
