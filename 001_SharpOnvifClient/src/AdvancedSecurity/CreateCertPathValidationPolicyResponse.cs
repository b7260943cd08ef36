/*
 * Carries the identifier a device returns for a newly created certificate path validation policy,
 * mapped to a single CertPathValidationPolicyID element.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreateCertPathValidationPolicyResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateCertPathValidationPolicyResponse : XmlContract
    {
        /// <summary>
        /// Kept as plain text; the NCName data type on the property is not checked by the read or
        /// write code here.
        /// </summary>
        private string certPathValidationPolicyIDField;

        /// <remarks/>
        [XmlElement(Order = 0, DataType = "NCName")]
        public string CertPathValidationPolicyID
        {
            get => certPathValidationPolicyIDField;
            set => certPathValidationPolicyIDField = value;
        }

        /// <remarks/>
        public CreateCertPathValidationPolicyResponse()
        {
        }

        /// <remarks/>
        public CreateCertPathValidationPolicyResponse(string certPathValidationPolicyID)
        {
            // Stores the identifier as given, null included.
            certPathValidationPolicyIDField = certPathValidationPolicyID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertPathValidationPolicyID", certPathValidationPolicyIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Both the local name and the namespace must match; anything else returns false and
            // leaves the field unchanged.
            if (reader.LocalName == "CertPathValidationPolicyID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                certPathValidationPolicyIDField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
