/*
 * Empty request body for GetAllCertPathValidationPolicies in the ONVIF advanced security
 * namespace, with no fields or overrides.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllCertPathValidationPolicies", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllCertPathValidationPoliciesRequest : XmlContract
    {
    }
}
