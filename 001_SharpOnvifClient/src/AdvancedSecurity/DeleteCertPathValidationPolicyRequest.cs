/*
 * Carries the ID of the certification path validation policy to delete and maps it to and from one
 * CertPathValidationPolicyID element in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteCertPathValidationPolicy", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteCertPathValidationPolicyRequest : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string certPathValidationPolicyIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0, DataType = "NCName")]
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
        public DeleteCertPathValidationPolicyRequest()
        {
        }

        /// <summary>
        /// The ID passed here is the only state the request holds.
        /// </summary>
        public DeleteCertPathValidationPolicyRequest(string certPathValidationPolicyID)
        {
            certPathValidationPolicyIDField = certPathValidationPolicyID;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // One element is written, named after the field, in the advanced security namespace.
            writer.WriteElementString(AdvancedSecurityNamespace, "CertPathValidationPolicyID", certPathValidationPolicyIDField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a CertPathValidationPolicyID element in the advanced security namespace is
            // consumed. A repeated one overwrites the earlier value, and any other element returns
            // false.
            if (reader.LocalName == "CertPathValidationPolicyID")
            {
                if (reader.NamespaceUri == AdvancedSecurityNamespace)
                {
                    certPathValidationPolicyIDField = reader.ReadElementText();
                    return true;
                }
            }
            return false;
        }
    }
}
