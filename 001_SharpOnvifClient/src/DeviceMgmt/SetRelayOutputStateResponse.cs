/*
 * Empty SetRelayOutputState response, with only its root element name and namespace and no fields.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetRelayOutputStateResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetRelayOutputStateResponse : XmlContract
    {
        public SetRelayOutputStateResponse()
        {
        }
    }
}
