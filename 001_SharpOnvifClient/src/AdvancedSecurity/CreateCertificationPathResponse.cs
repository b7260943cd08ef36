/*
 * Carries the identifier a device returns for a newly created certification path, mapped to one
 * CertificationPathID element.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("CreateCertificationPathResponse", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class CreateCertificationPathResponse : XmlContract
    {
        /// <summary>
        /// Stored as plain text; the NCName data type is declared on the property but not enforced
        /// in this class.
        /// </summary>
        private string certificationPathIDField;

        /// <remarks/>
        [XmlElement(Order = 0, DataType = "NCName")]
        public string CertificationPathID
        {
            get => certificationPathIDField;
            set => certificationPathIDField = value;
        }

        /// <remarks/>
        public CreateCertificationPathResponse()
        {
        }

        /// <remarks/>
        public CreateCertificationPathResponse(string certificationPathID)
        {
            // Stores the value as given, so a null ID is passed on unchanged to
            // WriteElementString.
            certificationPathIDField = certificationPathID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPathID", certificationPathIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a CertificationPathID element in the advanced security namespace is read; every
            // other element yields false and leaves the field untouched.
            if (reader.LocalName == "CertificationPathID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                certificationPathIDField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
