/*
 * Request body for RemoveServerCertificateAssignment, with one CertificationPathID string. Writing
 * emits it as one element, and reading restores it from the element of the same name.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("RemoveServerCertificateAssignment", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class RemoveServerCertificateAssignmentRequest : XmlContract
    {

        private string certificationPathIDField;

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

        public RemoveServerCertificateAssignmentRequest()
        {
        }

        /// <summary>
        /// Stores the ID as passed. With the parameterless constructor the field stays null until
        /// the property is set.
        /// </summary>
        public RemoveServerCertificateAssignmentRequest(string certificationPathID)
        {
            this.certificationPathIDField = certificationPathID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "CertificationPathID", certificationPathIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any other name, or this name in another namespace, returns false. A repeated
            // CertificationPathID element replaces the earlier value.
            if (reader.LocalName == "CertificationPathID" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl")
            {
                certificationPathIDField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
