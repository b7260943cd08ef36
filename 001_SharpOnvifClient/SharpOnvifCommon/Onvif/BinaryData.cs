/*
 * Carries a binary payload with an optional content type. The bytes travel as the text of a Data
 * element, converted by writer.ToXml and reader.ToByteArray. The content type travels as a
 * contentType attribute in the xmlmime namespace, written with the xmime prefix.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// BinaryData in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("BinaryData", Namespace = "http://www.onvif.org/ver10/schema")]
    public class BinaryData : XmlContract
    {
        private byte[] dataField;
        private string contentTypeField;

        [XmlElement(Order = 0)]
        public byte[] Data
        {
            get { return this.dataField; }
            set { this.dataField = value; }
        }

        [XmlAttribute("contentType")]
        public string contentType
        {
            get { return this.contentTypeField; }
            set { this.contentTypeField = value; }
        }

        protected override string XmlTypeName => "BinaryData";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The attribute is written under the xmlmime namespace, so ReadXmlAttribute matches on
            // that namespace too. A contentType attribute without it is not recognised when
            // reading.
            writer.WriteAttributeString("xmime", "contentType", "http://www.w3.org/2005/05/xmlmime", this.contentTypeField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (reader.NamespaceUri == "http://www.w3.org/2005/05/xmlmime")
            {
                switch (reader.LocalName)
                {
                    case "contentType":
                        this.contentTypeField = reader.AttributeValue;
                        return true;
                }
            }
            // Any other attribute, including contentType in a different namespace, returns false
            // and is not stored, since this type has no AnyAttr array.
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Data", writer.ToXml(this.dataField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Data":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The whole element text is converted with ToByteArray and assigned, so a
                    // second Data element would replace the first.
                    this.dataField = reader.ToByteArray(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
