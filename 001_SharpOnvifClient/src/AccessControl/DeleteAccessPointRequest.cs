/*
 * Sends the token of the access point to delete as one Token element in the access control
 * namespace. The write and read overrides mirror each other, so a value written by WriteXmlContent
 * is restored into tokenField by ReadXmlElement.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("DeleteAccessPoint", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class DeleteAccessPointRequest : XmlContract
    {
        private string tokenField;
        [XmlElement(Order = 0)]
        public string Token { get => tokenField; set => tokenField = value; }
        public DeleteAccessPointRequest() { }
        public DeleteAccessPointRequest(string token)
        {
            tokenField = token;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Token", tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // An element with another name or namespace gets false back, and tokenField stays as
            // it was.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
