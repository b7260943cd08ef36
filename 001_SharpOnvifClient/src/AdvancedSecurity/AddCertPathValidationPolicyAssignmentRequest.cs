/*
 * Models the body of an AddCertPathValidationPolicyAssignment request, holding one policy
 * identifier. WriteXmlContent emits it as a single child element and ReadXmlElement fills it back
 * while parsing, so writing and reading share one backing field.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("AddCertPathValidationPolicyAssignment", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class AddCertPathValidationPolicyAssignmentRequest : XmlContract
    {
        
        private string certPathValidationPolicyIDField;
        /// <summary>
        /// DataType NCName only informs XmlSerializer of the schema type; the overrides below write
        /// and read the plain string.
        /// </summary>
        [XmlElement(Order = 0, DataType = "NCName")]
        public string CertPathValidationPolicyID
        {
            get => certPathValidationPolicyIDField;
            set => certPathValidationPolicyIDField = value;
        }
        
        public AddCertPathValidationPolicyAssignmentRequest()
        {
            
        }

        /// <summary>
        /// Convenience constructor used by the TLS server client overload that takes only the
        /// policy ID string.
        /// </summary>
        public AddCertPathValidationPolicyAssignmentRequest(string certPathValidationPolicyID)
        {
            certPathValidationPolicyIDField = certPathValidationPolicyID;
        }
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicyID", certPathValidationPolicyIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both local name and namespace must match, so an element named
            // CertPathValidationPolicyID in another namespace is not consumed here.
            if (reader.LocalName == "CertPathValidationPolicyID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                certPathValidationPolicyIDField = reader.ReadElementText();
                return true;
            }
            
            return false;
        }
    }
}
