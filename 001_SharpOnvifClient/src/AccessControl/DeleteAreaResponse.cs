/*
 * Empty reply to DeleteArea; the class holds no fields and overrides no XML methods.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("DeleteAreaResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class DeleteAreaResponse : XmlContract
    {
        public DeleteAreaResponse() { }
    }
}
