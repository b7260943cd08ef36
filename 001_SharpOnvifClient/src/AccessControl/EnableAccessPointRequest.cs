/*
 * Identifies the access point to enable through a single Token string, written and read as one
 * Token element in the access control namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("EnableAccessPoint", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class EnableAccessPointRequest : XmlContract
    {
        private string tokenField;
        [XmlElement(Order = 0)]
        public string Token { get => tokenField; set => tokenField = value; }
        public EnableAccessPointRequest() { }
        public EnableAccessPointRequest(string token)
        {
            tokenField = token;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // tokenField is passed on as it is, with no check here for null or empty.
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Token", tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Returns true only after consuming a matching Token element. Anything else returns
            // false and leaves the field untouched.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
