/*
 * Holds the certificate ID returned by a create self-signed certificate call and maps it to and
 * from a single CertificateID element in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("CreateSelfSignedCertificateResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateSelfSignedCertificateResponse : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string certificateIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0, DataType = "NCName")]
        public string CertificateID
        {
            get
            {
                return this.certificateIDField;
            }
            set
            {
                this.certificateIDField = value;
            }
        }
        public CreateSelfSignedCertificateResponse()
        {
        }

        public CreateSelfSignedCertificateResponse(string certificateID)
        {
            certificateIDField = certificateID;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The ID is the only child element written, so the response body holds just this one
            // element.
            writer.WriteElementString(AdvancedSecurityNamespace, "CertificateID", certificateIDField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a CertificateID element in the advanced security namespace is read. Any other
            // element, or that name in another namespace, returns false and leaves
            // certificateIDField unchanged.
            if (reader.LocalName == "CertificateID")
            {
                if (reader.NamespaceUri == AdvancedSecurityNamespace)
                {
                    certificateIDField = reader.ReadElementText();
                    return true;
                }
            }
            return false;
        }
    }
}
