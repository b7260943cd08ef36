/*
 * Empty response body for ReplaceCertPathValidationPolicyAssignment. Only its XmlRoot name and
 * namespace identify it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("ReplaceCertPathValidationPolicyAssignmentResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class ReplaceCertPathValidationPolicyAssignmentResponse : XmlContract
    {
    }
}
