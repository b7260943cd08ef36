/*
 * Carries the token of the authorization server configuration to delete and maps it to and from
 * one Token element in the advanced security namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.AdvancedSecurity
{
    /// <remarks/>
    [XmlRoot("DeleteAuthorizationServerConfiguration", Namespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class DeleteAuthorizationServerConfigurationRequest : XmlContract
    {
        private const string AdvancedSecurityNamespace = "http://www.onvif.org/ver10/advancedsecurity/wsdl";

        private string tokenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string Token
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
        /// <summary>
        /// With this constructor the token stays null until the Token property or ReadXmlElement
        /// sets it.
        /// </summary>
        public DeleteAuthorizationServerConfigurationRequest()
        {
        }

        public DeleteAuthorizationServerConfigurationRequest(string token)
        {
            tokenField = token;
        }

        /// <inheritdoc/>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Token is the only child written into the request body.
            writer.WriteElementString(AdvancedSecurityNamespace, "Token", tokenField);
        }

        /// <inheritdoc/>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Only a Token element in this namespace is read. Anything else returns false and
            // leaves the token with its previous value.
            if (reader.LocalName == "Token")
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
