/*
 * Carries the ID of the certificate revocation list to delete and maps it to and from one CrlID
 * element in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteCRL", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteCRLRequest : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string crlIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0, DataType = "NCName")]
        public string CrlID
        {
            get
            {
                return this.crlIDField;
            }
            set
            {
                this.crlIDField = value;
            }
        }
        public DeleteCRLRequest()
        {
        }

        /// <summary>
        /// The given ID is stored as is and written by WriteXmlContent without any checks.
        /// </summary>
        public DeleteCRLRequest(string crlID)
        {
            crlIDField = crlID;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(AdvancedSecurityNamespace, "CrlID", crlIDField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The name comparison is case-sensitive, so a CRLID element is not matched. Any
            // non-matching element returns false and leaves crlIDField unchanged.
            if (reader.LocalName == "CrlID")
            {
                if (reader.NamespaceUri == AdvancedSecurityNamespace)
                {
                    crlIDField = reader.ReadElementText();
                    return true;
                }
            }
            return false;
        }
    }
}
