/*
 * Requests areas by token, with each string in the array written as a separate Token element.
 * Matching Token elements read back are added through reader.Append, and EndXmlRead hands the
 * field to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAreas", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAreasRequest : XmlContract
    {
        private string[] tokenField;
        
        [XmlElement("Token", Order=0)]
        public string[] Token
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
        
        public GetAreasRequest()
        {
        }
        
        public GetAreasRequest(string[] token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null token array emits nothing, as does an empty one. Otherwise the tokens are
            // written in array order.
            if (this.tokenField != null)
            {
                for (int i = 0; i < this.tokenField.Length; i++)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/accesscontrol/wsdl", "Token", this.tokenField[i]);
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (reader.LocalName == "Token" && reader.NamespaceUri == "http://www.onvif.org/ver10/accesscontrol/wsdl")
            {
                // By-reference passing lets Append reassign tokenField as each Token element is
                // read.
                reader.Append(ref this.tokenField, reader.ReadElementText());
                return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.tokenField);
        }
    }
}
