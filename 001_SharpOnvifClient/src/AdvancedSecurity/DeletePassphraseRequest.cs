/*
 * Carries the ID of the passphrase to delete and maps it to and from one PassphraseID element in
 * the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeletePassphrase", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeletePassphraseRequest : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string passphraseIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0, DataType = "NCName")]
        public string PassphraseID
        {
            get
            {
                return this.passphraseIDField;
            }
            set
            {
                this.passphraseIDField = value;
            }
        }
        public DeletePassphraseRequest()
        {
        }

        /// <summary>
        /// The ID given here is the request's only state and is written unchanged as the
        /// PassphraseID element.
        /// </summary>
        public DeletePassphraseRequest(string passphraseID)
        {
            passphraseIDField = passphraseID;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(AdvancedSecurityNamespace, "PassphraseID", passphraseIDField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a PassphraseID element in the advanced security namespace is read, with the
            // last one winning if it repeats. Any other element returns false and leaves
            // passphraseIDField unchanged.
            if (reader.LocalName == "PassphraseID")
            {
                if (reader.NamespaceUri == AdvancedSecurityNamespace)
                {
                    passphraseIDField = reader.ReadElementText();
                    return true;
                }
            }
            return false;
        }
    }
}
