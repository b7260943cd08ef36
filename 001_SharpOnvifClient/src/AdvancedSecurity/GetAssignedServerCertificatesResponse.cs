/*
 * Holds the certification path IDs returned by GetAssignedServerCertificates and maps them to and
 * from XML. Each string is written as a CertificationPathID text element. Reading passes each
 * matching child's text to Append, and EndXmlRead applies Trim to the collected array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAssignedServerCertificatesResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAssignedServerCertificatesResponse : XmlContract
    {

        /// <summary>
        /// The getter hands back this same array, so changes a caller makes to its entries show up
        /// in the next write.
        /// </summary>
        private string[] certificationPathIDField;

        [System.Xml.Serialization.XmlElementAttribute("CertificationPathID", Order=0, DataType = "NCName")]
        public string[] CertificationPathID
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

        public GetAssignedServerCertificatesResponse()
        {
        }

        public GetAssignedServerCertificatesResponse(string[] certificationPathID)
        {
            this.certificationPathIDField = certificationPathID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (certificationPathIDField is not null) {
                for (int i = 0; i < certificationPathIDField.Length; i++) {
                    // Each entry is written as its own element, so three IDs give three sibling
                    // CertificationPathID elements.
                    writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPathID", certificationPathIDField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Name and namespace are both required; an element named CertificationPathID from
            // another namespace makes the method return false.
            if (reader.LocalName == "CertificationPathID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                reader.Append(ref certificationPathIDField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref certificationPathIDField);
        }
    }
}
