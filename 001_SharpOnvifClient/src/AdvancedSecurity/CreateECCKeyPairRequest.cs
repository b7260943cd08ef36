/*
 * Carries a request to create an elliptic curve key pair, naming the curve and an alias, and maps
 * both to XML elements in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreateECCKeyPair", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateECCKeyPairRequest : XmlContract
    {
        /// <summary>
        /// The curve name is held as free text and written back exactly as it was set.
        /// </summary>
        private string ellipticCurveField;

        private string aliasField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public string EllipticCurve
        {
            get => ellipticCurveField;
            set => ellipticCurveField = value;
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public string Alias
        {
            get => aliasField;
            set => aliasField = value;
        }

        /// <summary>
        /// Leaves both fields null until they are set through the properties.
        /// </summary>
        public CreateECCKeyPairRequest()
        {
        }

        /// <summary>
        /// Assigns both values as given, without checking the curve name or the alias.
        /// </summary>
        public CreateECCKeyPairRequest(string ellipticCurve, string alias)
        {
            ellipticCurveField = ellipticCurve;
            aliasField = alias;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // EllipticCurve is written before Alias to follow the Order values 0 and 1 on the
            // properties.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "EllipticCurve", ellipticCurveField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", aliasField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "EllipticCurve":
                    // A wrong namespace breaks out of the switch, so the method returns false for
                    // this element.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        break;
                    }
                    ellipticCurveField = reader.ReadElementText();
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
