/*
 * Empty reply to the thermal SetRadiometryConfiguration call, declaring only its root element name
 * and namespace.
 */
using System.Xml.Serialization;

namespace SharpOnvifClient.Thermal
{
    [XmlRoot("SetRadiometryConfigurationResponse", Namespace = "http://www.onvif.org/ver10/thermal/wsdl")]
    public class SetRadiometryConfigurationResponse : SharpOnvifCommon.Xml.XmlContract
    {
    }

}
