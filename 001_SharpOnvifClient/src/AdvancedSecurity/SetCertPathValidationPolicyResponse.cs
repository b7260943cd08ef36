/*
 * Empty response body for SetCertPathValidationPolicy. Only its XmlRoot name and namespace
 * identify it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetCertPathValidationPolicyResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetCertPathValidationPolicyResponse : XmlContract
    {
    }
}
