/*
 * Empty response to SetNetworkDefaultGateway; it names its root element and namespace and holds no
 * data.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetNetworkDefaultGatewayResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetNetworkDefaultGatewayResponse : XmlContract
    {
        public SetNetworkDefaultGatewayResponse()
        {
        }
    }
}
