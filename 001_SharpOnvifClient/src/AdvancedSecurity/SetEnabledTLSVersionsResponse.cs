/*
 * Empty response body for SetEnabledTLSVersions. Only its XmlRoot identifies it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetEnabledTLSVersionsResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetEnabledTLSVersionsResponse : XmlContract
    {
    }
}
