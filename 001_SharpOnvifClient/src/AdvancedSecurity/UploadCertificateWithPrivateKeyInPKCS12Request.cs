/*
 * Builds the UploadCertificateWithPrivateKeyInPKCS12 request. It carries the container bytes,
 * aliases for the certification path and the key, an optional IgnoreAdditionalCertificates flag,
 * two passphrase IDs and a passphrase. WriteXmlContent writes the seven elements in Order sequence
 * and leaves out only IgnoreAdditionalCertificates when its Specified flag is false.
 * ReadXmlElement restores each field from the matching child. The full constructor sets that flag;
 * the parameterless one does not.
 */
namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("UploadCertificateWithPrivateKeyInPKCS12", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public partial class UploadCertificateWithPrivateKeyInPKCS12Request : SharpOnvifCommon.Xml.XmlContract
    {

        /// <summary>
        /// Raw container bytes. The writer's ToXml turns them into element text, and the reader's
        /// ToByteArray turns them back.
        /// </summary>
        private byte[] certWithPrivateKeyField;

        private string certificationPathAliasField;

        private string keyAliasField;

        private bool ignoreAdditionalCertificatesField;

        /// <summary>
        /// Controls whether IgnoreAdditionalCertificates is written. Reading the element sets it,
        /// and so does the full constructor.
        /// </summary>
        private bool ignoreAdditionalCertificatesFieldSpecified;

        /// <summary>
        /// Holds an identifier, not a passphrase. It is kept as given, without checking the NCName
        /// data type.
        /// </summary>
        private string integrityPassphraseIDField;

        /// <summary>
        /// Like the integrity ID, this holds an identifier and is stored without checking its
        /// NCName form.
        /// </summary>
        private string encryptionPassphraseIDField;

        /// <summary>
        /// Kept as a plain string. WriteXmlContent writes it as ordinary element text, in the same
        /// way as the other string fields.
        /// </summary>
        private string passphraseField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public byte[] CertWithPrivateKey
        {
            get
            {
                return this.certWithPrivateKeyField;
            }
            set
            {
                this.certWithPrivateKeyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CertificationPathAlias
        {
            get
            {
                return this.certificationPathAliasField;
            }
            set
            {
                this.certificationPathAliasField = value;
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
        public bool IgnoreAdditionalCertificates
        {
            get
            {
                return this.ignoreAdditionalCertificatesField;
            }
            set
            {
                this.ignoreAdditionalCertificatesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IgnoreAdditionalCertificatesSpecified
        {
            get
            {
                return this.ignoreAdditionalCertificatesFieldSpecified;
            }
            set
            {
                this.ignoreAdditionalCertificatesFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, DataType="NCName")]
        public string IntegrityPassphraseID
        {
            get
            {
                return this.integrityPassphraseIDField;
            }
            set
            {
                this.integrityPassphraseIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, DataType="NCName")]
        public string EncryptionPassphraseID
        {
            get
            {
                return this.encryptionPassphraseIDField;
            }
            set
            {
                this.encryptionPassphraseIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Passphrase
        {
            get
            {
                return this.passphraseField;
            }
            set
            {
                this.passphraseField = value;
            }
        }

        public UploadCertificateWithPrivateKeyInPKCS12Request()
        {
        }

        /// <summary>
        /// Sets IgnoreAdditionalCertificatesSpecified together with the value, so false is sent
        /// explicitly rather than left out. The other arguments are stored without null checks.
        /// </summary>
        public UploadCertificateWithPrivateKeyInPKCS12Request(byte[] certWithPrivateKey, string certificationPathAlias, string keyAlias, bool ignoreAdditionalCertificates, string integrityPassphraseID, string encryptionPassphraseID, string passphrase)
        {
            this.certWithPrivateKeyField = certWithPrivateKey;
            this.certificationPathAliasField = certificationPathAlias;
            this.keyAliasField = keyAlias;
            this.ignoreAdditionalCertificatesField = ignoreAdditionalCertificates;
            this.ignoreAdditionalCertificatesFieldSpecified = true;
            this.integrityPassphraseIDField = integrityPassphraseID;
            this.encryptionPassphraseIDField = encryptionPassphraseID;
            this.passphraseField = passphrase;
        }

        /// <summary>
        /// The string fields are passed to WriteElementString with no condition of their own. Only
        /// IgnoreAdditionalCertificates is guarded.
        /// </summary>
        protected override void WriteXmlContent(SharpOnvifCommon.Xml.IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"CertWithPrivateKey", writer.ToXml(this.certWithPrivateKeyField));
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"CertificationPathAlias", this.certificationPathAliasField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"KeyAlias", this.keyAliasField);
            // Example: with the parameterless constructor, setting IgnoreAdditionalCertificates to
            // true on its own skips this branch and the element is missing.
            // IgnoreAdditionalCertificatesSpecified must be set as well.
            if (this.ignoreAdditionalCertificatesFieldSpecified)
            {
                writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"IgnoreAdditionalCertificates", writer.ToXml(this.ignoreAdditionalCertificatesField));
            }
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"IntegrityPassphraseID", this.integrityPassphraseIDField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"EncryptionPassphraseID", this.encryptionPassphraseIDField);
            writer.WriteElementString(@"http://www.onvif.org/ver10/advancedsecurity/wsdl", @"Passphrase", this.passphraseField);
        }

        /// <summary>
        /// Each case checks both local name and namespace, and anything else returns false. Reading
        /// IgnoreAdditionalCertificates also sets its Specified flag. A repeated element overwrites
        /// the earlier value.
        /// </summary>
        protected override bool ReadXmlElement(SharpOnvifCommon.Xml.IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case @"CertWithPrivateKey" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    // The element text is read in full before ToByteArray converts it.
                    this.certWithPrivateKeyField = reader.ToByteArray(reader.ReadElementText());
                    return true;
                case @"CertificationPathAlias" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.certificationPathAliasField = reader.ReadElementText();
                    return true;
                case @"KeyAlias" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.keyAliasField = reader.ReadElementText();
                    return true;
                case @"IgnoreAdditionalCertificates" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.ignoreAdditionalCertificatesField = reader.ToBoolean(reader.ReadElementText());
                    this.ignoreAdditionalCertificatesFieldSpecified = true;
                    return true;
                case @"IntegrityPassphraseID" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.integrityPassphraseIDField = reader.ReadElementText();
                    return true;
                case @"EncryptionPassphraseID" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.encryptionPassphraseIDField = reader.ReadElementText();
                    return true;
                case @"Passphrase" when reader.NamespaceUri == @"http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    this.passphraseField = reader.ReadElementText();
                    return true;
                default:
                    return false;
            }
        }
    }
}
