/*
 * Empty response to SetPasswordHistoryConfiguration, defining only its root element name and
 * namespace, with no content.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetPasswordHistoryConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetPasswordHistoryConfigurationResponse : XmlContract
    {
        public SetPasswordHistoryConfigurationResponse()
        {
        }
    }
}
