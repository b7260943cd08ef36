/*
 * Holds the certification path IDs returned by GetAssignedMediaSigningCertificates and maps them
 * to and from XML as CertificationPathID text elements. Writing emits one element per string, in
 * array order. Reading passes each matching child's text to Append, and EndXmlRead applies Trim to
 * the array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAssignedMediaSigningCertificatesResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAssignedMediaSigningCertificatesResponse : XmlContract
    {

        /// <summary>
        /// GetAllCertificationPathsResponse uses the same element name, CertificationPathID; only
        /// the root element named in XmlRoot tells the two responses apart.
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

        public GetAssignedMediaSigningCertificatesResponse()
        {
        }

        public GetAssignedMediaSigningCertificatesResponse(string[] certificationPathID)
        {
            this.certificationPathIDField = certificationPathID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array and an array of length zero both write nothing, so they look alike in
            // the XML.
            if (certificationPathIDField is not null) {
                for (int i = 0; i < certificationPathIDField.Length; i++) {
                    writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPathID", certificationPathIDField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any other child makes this method return false.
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
