/*
 * Names the area to delete by its token, carried as the lone Token element of the DeleteArea body.
 * WriteXmlContent emits tokenField, and ReadXmlElement stores the text of a Token element whose
 * namespace matches.
 */
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("DeleteArea", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class DeleteAreaRequest : XmlContract
    {
        private string tokenField;
        [XmlElement(Order = 0)]
        public string Token { get => tokenField; set => tokenField = value; }
        public DeleteAreaRequest() { }
        public DeleteAreaRequest(string token)
        {
            tokenField = token;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Token", tokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A second matching Token element would overwrite the first, because the field is
            // assigned rather than appended to.
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                tokenField = reader.ReadElementText();
                return true;
            }
            return false;
        }
    }
}
