/*
 * Empty SetNetworkProtocols response; only the root element name and namespace are defined, with
 * no content.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetNetworkProtocolsResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetNetworkProtocolsResponse : XmlContract
    {
        public SetNetworkProtocolsResponse()
        {
        }
    }
}
