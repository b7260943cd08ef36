/*
 * Holds the token of the access point authentication profile to delete and maps it to and from a
 * single Token element in the access control namespace. WriteXmlContent writes tokenField as the
 * element text, and ReadXmlElement takes the text of a matching Token element.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("DeleteAccessPointAuthenticationProfile", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class DeleteAccessPointAuthenticationProfileRequest : XmlContract
    {
        private string tokenField;
        [XmlElement(Order = 0)]
        public string Token { get => tokenField; set => tokenField = value; }
        public DeleteAccessPointAuthenticationProfileRequest() { }
        public DeleteAccessPointAuthenticationProfileRequest(string token)
        {
            tokenField = token;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Token", tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matching needs both the local name and the namespace. An unmatched element returns
            // false and is not consumed by this method.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
