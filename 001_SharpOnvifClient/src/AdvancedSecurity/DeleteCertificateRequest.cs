/*
 * Carries the ID of the certificate to delete and maps it to and from one CertificateID element in
 * the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteCertificate", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteCertificateRequest : XmlContract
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
        /// <summary>
        /// The parameterless form leaves the ID null until the property or ReadXmlElement fills it.
        /// </summary>
        public DeleteCertificateRequest()
        {
        }

        public DeleteCertificateRequest(string certificateID)
        {
            certificateIDField = certificateID;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // CertificateID is the only child element written.
            writer.WriteElementString(AdvancedSecurityNamespace, "CertificateID", certificateIDField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The local name and the namespace must both match before the text is taken. Otherwise
            // the method returns false and the field is left unchanged.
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
