/*
 * Holds the certification path identifiers returned by GetAllCertificationPaths as plain strings
 * and maps them to and from XML. Unlike the object-valued responses, each ID is written with
 * WriteElementString and read with ReadElementText. Each value read is added through Append, and
 * EndXmlRead applies Trim to the finished array.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAllCertificationPathsResponse", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAllCertificationPathsResponse : XmlContract
    {

        private string[] certificationPathIDField;

        /// <summary>
        /// DataType NCName only guides XmlSerializer; the read and write methods here make no
        /// NCName check of their own.
        /// </summary>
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

        public GetAllCertificationPathsResponse()
        {
        }

        public GetAllCertificationPathsResponse(string[] certificationPathID)
        {
            this.certificationPathIDField = certificationPathID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (certificationPathIDField is not null) {
                for (int i = 0; i < certificationPathIDField.Length; i++) {
                    // A null entry inside a non-null array is passed straight to
                    // WriteElementString, so what it produces depends on the writer.
                    writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPathID", certificationPathIDField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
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
