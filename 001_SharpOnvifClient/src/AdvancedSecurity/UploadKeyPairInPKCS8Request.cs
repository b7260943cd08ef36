/*
 * Holds the four inputs of an UploadKeyPairInPKCS8 call and writes them, or reads them back, as
 * child elements in the advanced security namespace. KeyPair goes through the writer's
 * byte-to-text conversion on output and the reader's text-to-byte conversion on input. The other
 * three values are kept as plain text.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// Uploads a key pair in a PKCS#8 structure, optionally encrypted with a passphrase.
    /// </summary>
    [XmlRoot("UploadKeyPairInPKCS8", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class UploadKeyPairInPKCS8Request : XmlContract
    {
        /// <summary>
        /// Holds the raw key pair bytes. The text form is produced only at write time.
        /// </summary>
        private byte[] keyPairField;
        private string aliasField;
        private string encryptionPassphraseIDField;
        private string encryptionPassphraseField;

        [XmlElement(Order = 0)]
        public byte[] KeyPair { get => keyPairField; set => keyPairField = value; }

        [XmlElement(Order = 1)]
        public string Alias { get => aliasField; set => aliasField = value; }

        [XmlElement(Order = 2)]
        public string EncryptionPassphraseID { get => encryptionPassphraseIDField; set => encryptionPassphraseIDField = value; }

        [XmlElement(Order = 3)]
        public string EncryptionPassphrase { get => encryptionPassphraseField; set => encryptionPassphraseField = value; }

        public UploadKeyPairInPKCS8Request()
        {
        }

        /// <summary>
        /// Stores the caller's array reference directly, so changes the caller makes to the array
        /// later will show up in this request.
        /// </summary>
        public UploadKeyPairInPKCS8Request(byte[] keyPair, string alias, string encryptionPassphraseID, string encryptionPassphrase)
        {
            keyPairField = keyPair;
            aliasField = alias;
            encryptionPassphraseIDField = encryptionPassphraseID;
            encryptionPassphraseField = encryptionPassphrase;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Elements are written in the same order as the Order values 0 to 3; KeyPair is
            // converted by writer.ToXml before it is written.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyPair", writer.ToXml(keyPairField));
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", aliasField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "EncryptionPassphraseID", encryptionPassphraseIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "EncryptionPassphrase", encryptionPassphraseField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any element outside the advanced security namespace is rejected before its name is
            // looked at, even if its local name matches.
            if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                return false;
            }

            switch (reader.LocalName)
            {
                case "KeyPair":
                    // The element text is read first and then converted back to bytes with the
                    // reader's ToByteArray, the reverse of writer.ToXml.
                    keyPairField = reader.ToByteArray(reader.ReadElementText());
                    return true;
                case "Alias":
                    aliasField = reader.ReadElementText();
                    return true;
                case "EncryptionPassphraseID":
                    encryptionPassphraseIDField = reader.ReadElementText();
                    return true;
                case "EncryptionPassphrase":
                    encryptionPassphraseField = reader.ReadElementText();
                    return true;
            }
            // Unknown local names in the right namespace are also reported as not taken.
            return false;
        }
    }
}
