/*
 * Empty AddCertPathValidationPolicyAssignmentResponse body: no fields or overrides, only the root
 * element name and namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("AddCertPathValidationPolicyAssignmentResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AddCertPathValidationPolicyAssignmentResponse : XmlContract
    {
        public AddCertPathValidationPolicyAssignmentResponse()
        {
            
        }
    }
}
