/*
 * Builds the UploadCertificate request from certificate bytes, two aliases and an optional
 * PrivateKeyRequired flag. WriteXmlContent writes the elements in Order sequence and writes
 * PrivateKeyRequired only when its Specified flag is true. ReadXmlElement restores each field and
 * sets that flag when the element appears. The full constructor always sets the flag; the
 * parameterless one leaves it false.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("UploadCertificate", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class UploadCertificateRequest : SharpOnvifCommon.Xml.XmlContract
    {

        private byte[] certificateField;

        private string aliasField;

        private string keyAliasField;

        private bool privateKeyRequiredField;

        /// <summary>
        /// Controls whether PrivateKeyRequired is written. Until it is true, the boolean is left
        /// out of the XML whatever its value.
        /// </summary>
        private bool privateKeyRequiredFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public byte[] Certificate
        {
            get
            {
                return this.certificateField;
            }
            set
            {
                this.certificateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Alias
        {
            get
            {
                return this.aliasField;
            }
            set
            {
                this.aliasField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string KeyAlias
        {
            get
            {
                return this.keyAliasField;
            }
            set
            {
                this.keyAliasField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool PrivateKeyRequired
        {
            get
            {
                return this.privateKeyRequiredField;
            }
            set
            {
                this.privateKeyRequiredField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrivateKeyRequiredSpecified
        {
            get
            {
                return this.privateKeyRequiredFieldSpecified;
            }
            set
            {
                this.privateKeyRequiredFieldSpecified = value;
            }
        }

        /// <summary>
        /// Leaves every field at its default, including PrivateKeyRequiredSpecified as false.
        /// Setting PrivateKeyRequired through its property is therefore not enough to send it;
        /// PrivateKeyRequiredSpecified must be set as well.
        /// </summary>
        public UploadCertificateRequest()
        {
        }

        /// <summary>
        /// Marks PrivateKeyRequired as specified, so the element is written even when the value
        /// passed in is false.
        /// </summary>
        public UploadCertificateRequest(byte[] certificate, string alias, string keyAlias, bool privateKeyRequired)
        {
            this.certificateField = certificate;
            this.aliasField = alias;
            this.keyAliasField = keyAlias;
            this.privateKeyRequiredField = privateKeyRequired;
            this.privateKeyRequiredFieldSpecified = true;
        }

        /// <summary>
        /// Certificate goes through ToXml first. Alias and KeyAlias are handed to
        /// WriteElementString as they are, with no condition.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"Certificate", writer.ToXml(this.certificateField));
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"Alias", this.aliasField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"KeyAlias", this.keyAliasField);
            // Example: new UploadCertificateRequest(bytes, "a", "k", false) writes
            // PrivateKeyRequired as false. A default-constructed request given the same three
            // values through its properties omits the element.
            if (this.privateKeyRequiredFieldSpecified)
            {
                writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"PrivateKeyRequired", writer.ToXml(this.privateKeyRequiredField));
            }
        }

        /// <summary>
        /// A child must match in both local name and namespace; any other child returns false.
        /// Reading PrivateKeyRequired also sets its Specified flag, so a request read from XML
        /// writes the element back.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case @"Certificate" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.certificateField = reader.ToByteArray(reader.ReadElementText());
                    return true;
                case @"Alias" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.aliasField = reader.ReadElementText();
                    return true;
                case @"KeyAlias" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.keyAliasField = reader.ReadElementText();
                    return true;
                case @"PrivateKeyRequired" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.privateKeyRequiredField = reader.ToBoolean(reader.ReadElementText());
                    this.privateKeyRequiredFieldSpecified = true;
                    return true;
                default:
                    return false;
            }
        }
    }
}
