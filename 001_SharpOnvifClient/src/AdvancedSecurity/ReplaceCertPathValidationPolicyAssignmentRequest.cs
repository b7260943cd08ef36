/*
 * Request body for ReplaceCertPathValidationPolicyAssignment, carrying two policy ID strings, an
 * old one and a new one. WriteXmlContent writes OldCertPathValidationPolicyID before
 * NewCertPathValidationPolicyID, following their Order values 0 and 1. ReadXmlElement assigns each
 * field from the element of the same name in the advanced security namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("ReplaceCertPathValidationPolicyAssignment", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class ReplaceCertPathValidationPolicyAssignmentRequest : XmlContract
    {

        private string oldCertPathValidationPolicyIDField;

        private string newCertPathValidationPolicyIDField;

        [XmlElement(Order=0, DataType="NCName")]
        public string OldCertPathValidationPolicyID
        {
            get
            {
                return this.oldCertPathValidationPolicyIDField;
            }
            set
            {
                this.oldCertPathValidationPolicyIDField = value;
            }
        }

        [XmlElement(Order=1, DataType="NCName")]
        public string NewCertPathValidationPolicyID
        {
            get
            {
                return this.newCertPathValidationPolicyIDField;
            }
            set
            {
                this.newCertPathValidationPolicyIDField = value;
            }
        }

        public ReplaceCertPathValidationPolicyAssignmentRequest()
        {
        }

        /// <summary>
        /// Argument order matters. Both parameters are strings, so swapping them still compiles but
        /// puts each ID into the other element.
        /// </summary>
        public ReplaceCertPathValidationPolicyAssignmentRequest(string oldCertPathValidationPolicyID, string newCertPathValidationPolicyID)
        {
            this.oldCertPathValidationPolicyIDField = oldCertPathValidationPolicyID;
            this.newCertPathValidationPolicyIDField = newCertPathValidationPolicyID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Old must be written before New, because the Order attributes on the properties put
            // them in that sequence.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "OldCertPathValidationPolicyID", oldCertPathValidationPolicyIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "NewCertPathValidationPolicyID", newCertPathValidationPolicyIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matching is by local name plus namespace, so reading accepts the two elements in
            // either order. A repeated element overwrites its field, and any other element returns
            // false.
            switch (reader.LocalName)
            {
                case "OldCertPathValidationPolicyID" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    oldCertPathValidationPolicyIDField = reader.ReadElementText();
                    return true;
                case "NewCertPathValidationPolicyID" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    newCertPathValidationPolicyIDField = reader.ReadElementText();
                    return true;
                default:
                    return false;
            }
        }
    }
}
