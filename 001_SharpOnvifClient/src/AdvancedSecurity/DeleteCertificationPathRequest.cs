/*
 * Carries the ID of the certification path to delete and maps it to and from one
 * CertificationPathID element in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteCertificationPath", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteCertificationPathRequest : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string certificationPathIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0, DataType = "NCName")]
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
        public DeleteCertificationPathRequest()
        {
        }

        /// <summary>
        /// The ID given here is written unchanged as the text of the CertificationPathID element.
        /// </summary>
        public DeleteCertificationPathRequest(string certificationPathID)
        {
            certificationPathIDField = certificationPathID;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(AdvancedSecurityNamespace, "CertificationPathID", certificationPathIDField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a CertificationPathID element in this namespace is read, and the last such
            // element wins if it repeats. Any other element returns false.
            if (reader.LocalName == "CertificationPathID")
            {
                if (reader.NamespaceUri == AdvancedSecurityNamespace)
                {
                    certificationPathIDField = reader.ReadElementText();
                    return true;
                }
            }
            return false;
        }
    }
}
