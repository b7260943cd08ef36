/*
 * Requests area info for a set of tokens, each written as its own Token element. Reading gathers
 * matching Token elements one by one through reader.Append, and EndXmlRead passes the gathered
 * field to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAreaInfo", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAreaInfoRequest : XmlContract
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
        
        public GetAreaInfoRequest()
        {
        }
        
        public GetAreaInfoRequest(string[] token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null token array writes no elements, and so does an empty one. Otherwise each
            // token is written in array order.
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
                // The field goes by reference so Append can reassign tokenField as each Token
                // element's text is read.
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
