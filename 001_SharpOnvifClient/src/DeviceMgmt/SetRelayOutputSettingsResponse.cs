/*
 * Empty SetRelayOutputSettings response; it holds no fields and only names its root element and
 * namespace.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetRelayOutputSettingsResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetRelayOutputSettingsResponse : XmlContract
    {
        public SetRelayOutputSettingsResponse()
        {
        }
    }
}
