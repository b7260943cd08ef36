/*
 * Empty request body for GetAllDot1XConfigurations in the ONVIF advanced security namespace, with
 * no fields.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllDot1XConfigurations", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllDot1XConfigurationsRequest : XmlContract
    {
    }
}
