/*
 * Carries a request to build a certification path from a set of certificate identifiers under an
 * alias, and maps it to XML. WriteXmlContent writes CertificateIDs before Alias to match the Order
 * values, and ReadXmlElement fills whichever of the two fields the current element names.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreateCertificationPath", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateCertificationPathRequest : XmlContract
    {
        /// <summary>
        /// Nested contract, written with its CertificateIDs schema type and read through
        /// ReadElementObject with a factory that makes a new CertificateIDs.
        /// </summary>
        private CertificateIDs certificateIDsField;

        private string aliasField;

        /// <remarks/>
        [XmlElement(Order = 0)]
        public CertificateIDs CertificateIDs
        {
            get => certificateIDsField;
            set => certificateIDsField = value;
        }

        /// <remarks/>
        [XmlElement(Order = 1)]
        public string Alias
        {
            get => aliasField;
            set => aliasField = value;
        }

        /// <remarks/>
        public CreateCertificationPathRequest()
        {
        }

        /// <remarks/>
        public CreateCertificationPathRequest(CertificateIDs certificateIDs, string alias)
        {
            certificateIDsField = certificateIDs;
            aliasField = alias;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // CertificateIDs goes first because its Order is 0; swapping these two lines would
            // change the element order in the message.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificateIDs", (XmlContract)(object)certificateIDsField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificateIDs");
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Alias", aliasField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "CertificateIDs":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
                    {
                        certificateIDsField = reader.ReadElementObject<CertificateIDs>(() => new CertificateIDs());
                        return true;
                    }
                    // A CertificateIDs element in another namespace falls through to return false
                    // instead of being read.
                    break;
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
