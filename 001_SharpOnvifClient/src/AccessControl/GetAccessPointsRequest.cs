/*
 * Requests access points by token, carrying any number of Token strings that are written as
 * repeated Token elements. Reading builds the array one element at a time through reader.Append,
 * and EndXmlRead hands the result to reader.Trim.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.AccessControl
{
    [XmlRoot("GetAccessPoints", Namespace="http://www.onvif.org/ver10/accesscontrol/wsdl")]
    public class GetAccessPointsRequest : XmlContract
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

        public GetAccessPointsRequest()
        {
        }

        public GetAccessPointsRequest(string[] token)
        {
            this.tokenField = token;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array writes no Token elements, and an empty one writes none either.
            // Otherwise the tokens go out in array order.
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
                // The field is passed by reference, so Append can reassign tokenField itself as
                // each Token element is read.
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
