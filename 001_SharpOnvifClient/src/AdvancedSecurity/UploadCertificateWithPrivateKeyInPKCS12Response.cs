/*
 * Holds the two identifiers returned by UploadCertificateWithPrivateKeyInPKCS12: the ID of the
 * stored certification path and the ID of the key. WriteXmlContent writes CertificationPathID and
 * then KeyID, matching their Order values. ReadXmlElement fills either field when a child matches
 * by both name and namespace.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("UploadCertificateWithPrivateKeyInPKCS12Response", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class UploadCertificateWithPrivateKeyInPKCS12Response : SharpOnvifCommon.Xml.XmlContract
    {

        private string certificationPathIDField;

        private string keyIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="NCName")]
        public string CertificationPathID
        {
            get
            {
                return this.certificationPathIDField;
            }
            set
            {
                this.certificationPathIDField = value;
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

        public UploadCertificateWithPrivateKeyInPKCS12Response()
        {
        }

        /// <summary>
        /// Stores both IDs as given; the NCName data type declared on the properties is not
        /// enforced here.
        /// </summary>
        public UploadCertificateWithPrivateKeyInPKCS12Response(string certificationPathID, string keyID)
        {
            this.certificationPathIDField = certificationPathID;
            this.keyIDField = keyID;
        }

        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"CertificationPathID", this.certificationPathIDField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"KeyID", this.keyIDField);
        }

        /// <summary>
        /// Unknown children, and known names in another namespace, return false and change nothing.
        /// A repeated element overwrites the earlier value.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case @"CertificationPathID" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.certificationPathIDField = reader.ReadElementText();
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
