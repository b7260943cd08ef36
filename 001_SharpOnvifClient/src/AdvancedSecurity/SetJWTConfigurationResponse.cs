/*
 * Empty response body for SetJWTConfiguration. Only its XmlRoot identifies it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetJWTConfigurationResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetJWTConfigurationResponse : XmlContract
    {
    }
}
