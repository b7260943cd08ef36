/*
 * Empty response body for RemoveCertPathValidationPolicyAssignment. Only its XmlRoot name and
 * namespace identify it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("RemoveCertPathValidationPolicyAssignmentResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class RemoveCertPathValidationPolicyAssignmentResponse : XmlContract
    {
    }
}
