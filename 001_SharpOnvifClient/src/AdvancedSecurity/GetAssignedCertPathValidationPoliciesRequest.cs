/*
 * Empty request body for GetAssignedCertPathValidationPolicies in the ONVIF advanced security
 * namespace; it carries no parameters.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAssignedCertPathValidationPolicies", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAssignedCertPathValidationPoliciesRequest : XmlContract
    {
    }
}
