/*
 * Carries the single Token string returned for a CreateArea call, as one Token element in the
 * access control namespace. Writing emits that element from tokenField, and reading stores the
 * element's text back into it.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("CreateAreaResponse", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class CreateAreaResponse : XmlContract
    {
        private string tokenField;
        [XmlElement(Order = 0)]
        public string Token { get => tokenField; set => tokenField = value; }
        public CreateAreaResponse() { }
        public CreateAreaResponse(string token)
        {
            tokenField = token;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Token", tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Any other name or namespace returns false and leaves tokenField holding whatever it
            // held before.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
