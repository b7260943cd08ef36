/*
 * Represents the empty SetDynamicDNS response body.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRoot("SetDynamicDNSResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetDynamicDNSResponse : XmlContract
    {
        public SetDynamicDNSResponse()
        {
        }
    }
}
