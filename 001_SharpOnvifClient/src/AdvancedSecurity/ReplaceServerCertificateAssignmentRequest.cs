/*
 * Request body for ReplaceServerCertificateAssignment, holding an old and a new
 * CertificationPathID. Writing emits OldCertificationPathID then NewCertificationPathID, as Order
 * 0 and 1 require. Reading sets each field from the matching element in the advanced security
 * namespace.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [XmlRoot("ReplaceServerCertificateAssignment", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class ReplaceServerCertificateAssignmentRequest : XmlContract
    {

        private string oldCertificationPathIDField;

        private string newCertificationPathIDField;

        [XmlElement(Order=0, DataType="NCName")]
        public string OldCertificationPathID
        {
            get
            {
                return this.oldCertificationPathIDField;
            }
            set
            {
                this.oldCertificationPathIDField = value;
            }
        }

        [XmlElement(Order=1, DataType="NCName")]
        public string NewCertificationPathID
        {
            get
            {
                return this.newCertificationPathIDField;
            }
            set
            {
                this.newCertificationPathIDField = value;
            }
        }

        public ReplaceServerCertificateAssignmentRequest()
        {
        }

        /// <summary>
        /// Both parameters are strings, so passing them in reverse order compiles and swaps which
        /// ID goes in which element.
        /// </summary>
        public ReplaceServerCertificateAssignmentRequest(string oldCertificationPathID, string newCertificationPathID)
        {
            this.oldCertificationPathIDField = oldCertificationPathID;
            this.newCertificationPathIDField = newCertificationPathID;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The write order here must stay Old then New to agree with the Order values on the
            // two properties.
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "OldCertificationPathID", oldCertificationPathIDField);
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "NewCertificationPathID", newCertificationPathIDField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Either element may come first when reading, since each case checks only its own name
            // and namespace. A repeat overwrites the field, and other elements return false.
            switch (reader.LocalName)
            {
                case "OldCertificationPathID" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    oldCertificationPathIDField = reader.ReadElementText();
                    return true;
                case "NewCertificationPathID" when reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl":
                    newCertificationPathIDField = reader.ReadElementText();
                    return true;
                default:
                    return false;
            }
        }
    }
}
