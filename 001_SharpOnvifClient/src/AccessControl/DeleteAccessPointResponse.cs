/*
 * Empty reply body for DeleteAccessPoint; it declares no fields and overrides no XML methods.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("DeleteAccessPointResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class DeleteAccessPointResponse : XmlContract
    {
        public DeleteAccessPointResponse() { }
    }
}
