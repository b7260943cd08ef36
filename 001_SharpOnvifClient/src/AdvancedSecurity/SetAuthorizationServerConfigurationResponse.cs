/*
 * Empty response body for SetAuthorizationServerConfiguration. Only its XmlRoot name and namespace
 * distinguish it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetAuthorizationServerConfigurationResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetAuthorizationServerConfigurationResponse : XmlContract
    {
    }
}
