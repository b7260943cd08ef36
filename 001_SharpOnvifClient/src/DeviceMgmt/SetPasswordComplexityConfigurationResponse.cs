/*
 * Empty reply to SetPasswordComplexityConfiguration; the class supplies only the root element name
 * and namespace and holds no fields.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceMgmt
{
    [XmlRootAttribute("SetPasswordComplexityConfigurationResponse", Namespace = "http://www.onvif.org/ver10/device/wsdl")]
    public class SetPasswordComplexityConfigurationResponse : XmlContract
    {
        public SetPasswordComplexityConfigurationResponse()
        {
        }
    }
}
