/*
 * Carries the single PassphraseID string of an UploadPassphraseResponse. It writes the string as
 * one element in the advanced security namespace and reads it back only from an element with that
 * same name and namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <summary>
    /// The ID the device gave the uploaded passphrase.
    /// </summary>
    [XmlRoot("UploadPassphraseResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class UploadPassphraseResponse : XmlContract
    {
        private string passphraseIDField;

        [XmlElement(Order = 0)]
        public string PassphraseID { get => passphraseIDField; set => passphraseIDField = value; }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "PassphraseID", passphraseIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "PassphraseID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                passphraseIDField = reader.ReadElementText();
                return true;
            }

            // Any other element, including a PassphraseID in another namespace, is reported as not
            // handled and is not stored.
            return false;
        }
    }
}
