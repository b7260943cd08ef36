/*
 * Request body for RemoveCertPathValidationPolicyAssignment, carrying a single
 * CertPathValidationPolicyID string. WriteXmlContent emits that value as one element, and
 * ReadXmlElement fills it back from the matching element.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("RemoveCertPathValidationPolicyAssignment", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class RemoveCertPathValidationPolicyAssignmentRequest : XmlContract
    {

        private string certPathValidationPolicyIDField;

        [XmlElement(Order=0, DataType="NCName")]
        public string CertPathValidationPolicyID
        {
            get
            {
                return this.certPathValidationPolicyIDField;
            }
            set
            {
                this.certPathValidationPolicyIDField = value;
            }
        }

        public RemoveCertPathValidationPolicyAssignmentRequest()
        {
        }

        /// <summary>
        /// Stores the ID as given. The parameterless constructor leaves it null.
        /// </summary>
        public RemoveCertPathValidationPolicyAssignmentRequest(string certPathValidationPolicyID)
        {
            this.certPathValidationPolicyIDField = certPathValidationPolicyID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicyID", certPathValidationPolicyIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only this element name in the advanced security namespace is accepted, and anything
            // else returns false. A repeated match overwrites the earlier ID.
            if (reader.LocalName == "CertPathValidationPolicyID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                certPathValidationPolicyIDField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
