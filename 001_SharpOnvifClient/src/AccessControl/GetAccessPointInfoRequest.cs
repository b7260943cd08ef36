/*
 * Asks for information on a set of access points named by their tokens, each sent as its own Token
 * element. Reading appends the text of every matching Token to tokenField, and EndXmlRead then
 * passes the array to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPointInfo", Namespace = "http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointInfoRequest : XmlContract
    {
        private string[] tokenField;
        [XmlElement("Token", Order = 0)]
        public string[] Token { get => tokenField; set => tokenField = value; }
        public GetAccessPointInfoRequest() { }
        public GetAccessPointInfoRequest(string[] token)
        {
            tokenField = token;
        }


        
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Token elements. For tokens {"a","b"}, two Token elements are
            // written in array order.
            if (tokenField is not null) {
            for (var i0 = 0; i0 < tokenField.Length; i0++) {
            writer.WriteElementString(@"http://www.onvif.org/ver10/accesscontrol/wsdl", "Token", tokenField[i0]);
            }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                // Unlike the single-token requests, a repeated Token is added to the array rather
                // than overwriting the previous value.
                reader.Append(ref tokenField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref tokenField);
        }
    }
}
