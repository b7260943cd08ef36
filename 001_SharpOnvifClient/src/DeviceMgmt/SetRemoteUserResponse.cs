/*
 * Empty SetRemoteUser response; the class defines only its root element name and namespace.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetRemoteUserResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetRemoteUserResponse : XmlContract
    {
        public SetRemoteUserResponse()
        {
        }
    }
}
