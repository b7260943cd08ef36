/*
 * Holds the two string values of an UploadPassphrase message and moves them to and from XML by
 * hand through the XmlContract hooks. WriteXmlContent emits Passphrase then PassphraseAlias in the
 * advanced security namespace, matching the Order values on the properties. ReadXmlElement fills
 * the same two fields from elements with that name and namespace. Both paths work on the private
 * backing fields, so the properties and the hand-written XML see the same state.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// Uploads a passphrase to the keystore, with an optional alias.
    /// </summary>
    [XmlRoot("UploadPassphrase", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class UploadPassphraseRequest : XmlContract
    {
        private string passphraseField;
        private string passphraseAliasField;

        [XmlElement(Order = 0)]
        public string Passphrase { get => passphraseField; set => passphraseField = value; }

        [XmlElement(Order = 1)]
        public string PassphraseAlias { get => passphraseAliasField; set => passphraseAliasField = value; }

        /// <summary>
        /// Leaves both fields null until they are set or read from XML.
        /// </summary>
        public UploadPassphraseRequest()
        {
        }

        public UploadPassphraseRequest(string passphrase, string passphraseAlias)
        {
            passphraseField = passphrase;
            passphraseAliasField = passphraseAlias;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Passphrase", passphraseField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "PassphraseAlias", passphraseAliasField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // An element is accepted only when both its local name and its namespace match;
            // anything else falls through to the false return.
            if (reader.LocalName == "Passphrase" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                passphraseField = reader.ReadElementText();
                return true;
            }

            if (reader.LocalName == "PassphraseAlias" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                passphraseAliasField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
