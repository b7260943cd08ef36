/*
 * Carries the token of the network interface whose 802.1X configuration is deleted, and maps it to
 * and from one lowercase token element in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteNetworkInterfaceDot1XConfiguration", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteNetworkInterfaceDot1XConfigurationRequest : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string tokenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }
        public DeleteNetworkInterfaceDot1XConfigurationRequest()
        {
        }

        /// <summary>
        /// The token given here is written as the only child element of the request.
        /// </summary>
        public DeleteNetworkInterfaceDot1XConfigurationRequest(string token)
        {
            tokenField = token;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name is lowercase token, unlike the Token used by other requests in this
            // namespace.
            writer.WriteElementString(AdvancedSecurityNamespace, "token", tokenField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The comparison is case-sensitive, so an element named Token is not matched here and
            // returns false.
            if (reader.LocalName == "token")
            {
                if (reader.NamespaceUri == AdvancedSecurityNamespace)
                {
                    tokenField = reader.ReadElementText();
                    return true;
                }
            }
            return false;
        }
    }
}
