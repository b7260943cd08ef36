/*
 * Request body for GetAuthorizationServerConfigurations, carrying a single Token string.
 * WriteXmlContent calls WriteElementString for Token even when the field is null, leaving that
 * case to the writer. ReadXmlElement overwrites the field with the text of a matching Token child.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AdvancedSecurity
{
    [System.Xml.Serialization.XmlRootAttribute("GetAuthorizationServerConfigurations", Namespace="http://www.onvif.org/ver10/advancedsecurity/wsdl")]
    public class GetAuthorizationServerConfigurationsRequest : XmlContract
    {

        private string tokenField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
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

        public GetAuthorizationServerConfigurationsRequest()
        {
        }

        public GetAuthorizationServerConfigurationsRequest(string token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/advancedsecurity/wsdl", "Token", tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/advancedsecurity/wsdl") {
                // This is a plain assignment, not Append, so a second Token element replaces the
                // first. There is no EndXmlRead override because nothing is accumulated.
                tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
