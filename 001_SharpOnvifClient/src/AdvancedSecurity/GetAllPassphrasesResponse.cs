/*
 * Holds the passphrase attributes returned by GetAllPassphrases and maps them to and from XML in
 * the advanced security namespace. Writing emits one PassphraseAttribute element per entry.
 * Reading builds a new PassphraseAttribute for each matching child and adds it with Append, and
 * EndXmlRead applies Trim to the array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllPassphrasesResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllPassphrasesResponse : XmlContract
    {

        /// <summary>
        /// The parameterless constructor leaves this null, and the other constructor stores the
        /// caller's array reference as is.
        /// </summary>
        private PassphraseAttribute[] passphraseAttributeField;

        [System.Xml.Serialization.XmlElementAttribute("PassphraseAttribute", Order=0)]
        public PassphraseAttribute[] PassphraseAttribute
        {
            get
            {
                return this.passphraseAttributeField;
            }
            set
            {
                this.passphraseAttributeField = value;
            }
        }

        public GetAllPassphrasesResponse()
        {
        }

        public GetAllPassphrasesResponse(PassphraseAttribute[] passphraseAttribute)
        {
            this.passphraseAttributeField = passphraseAttribute;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (passphraseAttributeField is not null) {
                for (int i = 0; i < passphraseAttributeField.Length; i++) {
                    writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "PassphraseAttribute", passphraseAttributeField[i], "http://www.onvif.org/ver10/advancedsecurity/wsdl", "PassphraseAttribute");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a PassphraseAttribute child in the advanced security namespace is taken; for
            // three such children, Append is called three times.
            if (reader.LocalName == "PassphraseAttribute" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                reader.Append(ref passphraseAttributeField, reader.ReadElementObject(() => new PassphraseAttribute()));
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref passphraseAttributeField);
        }
    }
}
