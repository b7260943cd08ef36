/*
 * Carries a request to create an RSA key pair of a given length under an alias, and maps both
 * values to XML elements in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreateRSAKeyPair", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateRSAKeyPairRequest : XmlContract
    {
        /// <summary>
        /// The key length stays a string, so a value such as 2048 is written and read back as the
        /// text "2048" without being parsed or range checked.
        /// </summary>
        private string keyLengthField;

        private string aliasField;

        /// <remarks/>
        [XmlElement(Order = 0, DataType = "nonNegativeInteger")]
        public string KeyLength
        {
            get => keyLengthField;
            set => keyLengthField = value;
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public string Alias
        {
            get => aliasField;
            set => aliasField = value;
        }

        /// <remarks/>
        public CreateRSAKeyPairRequest()
        {
        }

        /// <remarks/>
        public CreateRSAKeyPairRequest(string keyLength, string alias)
        {
            // Both values are stored as given, null included; nothing here checks the length.
            keyLengthField = keyLength;
            aliasField = alias;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // KeyLength is written before Alias, following Order 0 and 1.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "KeyLength", keyLengthField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", aliasField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "KeyLength":
                    // A KeyLength element from another namespace breaks out of the switch and
                    // makes the method return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    keyLengthField = reader.ReadElementText();
                    return true;
                case "Alias":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    aliasField = reader.ReadElementText();
                    return true;
            }
            return false;
        }
    }
}
