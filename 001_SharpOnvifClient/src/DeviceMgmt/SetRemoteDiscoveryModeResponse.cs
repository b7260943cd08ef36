/*
 * Empty SetRemoteDiscoveryMode response; it names only its root element and namespace and carries
 * no data.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetRemoteDiscoveryModeResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetRemoteDiscoveryModeResponse : XmlContract
    {
        public SetRemoteDiscoveryModeResponse()
        {
        }
    }
}
