/*
 * Carries the ID of the 802.1X configuration to delete and maps it to and from one Dot1XID element
 * in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteDot1XConfiguration", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteDot1XConfigurationRequest : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string dot1XIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0, DataType = "NCName")]
        public string Dot1XID
        {
            get
            {
                return this.dot1XIDField;
            }
            set
            {
                this.dot1XIDField = value;
            }
        }
        public DeleteDot1XConfigurationRequest()
        {
        }

        /// <summary>
        /// The ID passed here is the request's only state and is written as the Dot1XID element.
        /// </summary>
        public DeleteDot1XConfigurationRequest(string dot1XID)
        {
            dot1XIDField = dot1XID;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(AdvancedSecurityNamespace, "Dot1XID", dot1XIDField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The comparison is case-sensitive, so Dot1XID matches but dot1xid does not. A
            // non-matching element returns false and leaves the field unchanged.
            if (reader.LocalName == "Dot1XID")
            {
                if (reader.NamespaceUri == AdvancedSecurityNamespace)
                {
                    dot1XIDField = reader.ReadElementText();
                    return true;
                }
            }
            return false;
        }
    }
}
