/*
 * Represents a WS-Notification topic expression: text content naming the topic, a Dialect
 * attribute saying how to read it, and open child elements and attributes. Unlike the ONVIF types
 * here, it lives in the OASIS wsn/b-2 namespace. Writing emits the text before any extra elements.
 * Reading collects child elements into Any and takes the text in EndXmlRead, after trimming the
 * open arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// TopicExpressionType in http://docs.oasis-open.org/wsn/b-2.
    /// </summary>
    [XmlType("TopicExpressionType", Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class TopicExpressionType : XmlContract
    {
        private string valueField;
        private XmlElement[] anyField;
        private string dialectField;
        private XmlAttribute[] anyAttrField;

        [XmlText]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("Dialect")]
        public string Dialect
        {
            get { return this.dialectField; }
            set { this.dialectField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "TopicExpressionType";

        protected override string XmlTypeNamespace => "http://docs.oasis-open.org/wsn/b-2";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Dialect is written with a null namespace, as an unqualified attribute, which matches
            // how ReadXmlAttribute recognises it.
            writer.WriteAttributeString(null, "Dialect", this.dialectField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only an unqualified Dialect is taken as the named attribute; a Dialect in any
            // namespace goes to AnyAttr, like every other attribute.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Dialect":
                        this.dialectField = reader.AttributeValue;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The text goes out before the extra elements, so mixed content is always emitted in
            // that fixed order.
            writer.WriteString(this.valueField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
            // Value is taken here in the end hook, after both open arrays are trimmed, instead of
            // in ReadXmlElement.
            this.valueField = reader.ReadElementText();
        }
    }
}
