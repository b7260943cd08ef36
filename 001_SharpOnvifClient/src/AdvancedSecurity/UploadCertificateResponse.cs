/*
 * Holds the two identifiers returned by UploadCertificate, CertificateID and KeyID, each mapped to
 * one element. WriteXmlContent writes them in that order, matching their Order values.
 * ReadXmlElement reads either one back when both name and namespace match.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("UploadCertificateResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class UploadCertificateResponse : SharpOnvifCommon.Xml.XmlContract
    {

        private string certificateIDField;

        private string keyIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="NCName")]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, DataType="NCName")]
        public string KeyID
        {
            get
            {
                return this.keyIDField;
            }
            set
            {
                this.keyIDField = value;
            }
        }

        public UploadCertificateResponse()
        {
        }

        /// <summary>
        /// Stores both strings as given; the NCName data type declared on the properties is not
        /// checked.
        /// </summary>
        public UploadCertificateResponse(string certificateID, string keyID)
        {
            this.certificateIDField = certificateID;
            this.keyIDField = keyID;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"CertificateID", this.certificateIDField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"KeyID", this.keyIDField);
        }

        /// <summary>
        /// An element with a known name in another namespace, or any other element, returns false
        /// and leaves both fields unchanged. A repeated element overwrites the earlier value.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case @"CertificateID" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.certificateIDField = reader.ReadElementText();
                    return true;
                case @"KeyID" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.keyIDField = reader.ReadElementText();
                    return true;
                default:
                    return false;
            }
        }
    }
}
