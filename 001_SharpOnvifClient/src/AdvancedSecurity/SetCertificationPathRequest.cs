/*
 * Request body for SetCertificationPath, pairing a CertificationPathID string with a
 * CertificationPath object. The ID is written first as element text and the path second as a
 * nested element, in Order 0 and 1. On read, the ID comes from element text and the path from
 * ReadElementObject on a new instance.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("SetCertificationPath", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class SetCertificationPathRequest : XmlContract
    {

        private string certificationPathIDField;

        private CertificationPath certificationPathField;

        [XmlElement(Order=0, DataType="NCName")]
        public string CertificationPathID
        {
            get
            {
                return this.certificationPathIDField;
            }
            set
            {
                this.certificationPathIDField = value;
            }
        }

        [XmlElement(Order=1)]
        public CertificationPath CertificationPath
        {
            get
            {
                return this.certificationPathField;
            }
            set
            {
                this.certificationPathField = value;
            }
        }

        public SetCertificationPathRequest()
        {
        }

        /// <summary>
        /// Keeps both references exactly as passed; no values are checked here.
        /// </summary>
        public SetCertificationPathRequest(string certificationPathID, CertificationPath certificationPath)
        {
            this.certificationPathIDField = certificationPathID;
            this.certificationPathField = certificationPath;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPathID", certificationPathIDField);
            // The element name and the schema type name are both CertificationPath, and both are
            // in the advanced security namespace.
            writer.WriteElement("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPath", certificationPathField, "http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPath");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matching needs both local name and namespace. Unmatched elements return false, and a
            // second matching element replaces the earlier field value.
            switch (reader.LocalName)
            {
                case "CertificationPathID" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    certificationPathIDField = reader.ReadElementText();
                    return true;
                case "CertificationPath" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    certificationPathField = reader.ReadElementObject(() => new CertificationPath());
                    return true;
                default:
                    return false;
            }
        }
    }
}
