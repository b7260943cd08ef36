/*
 * Maps the QueryExpressionType of the namespace given in XmlTypeNamespace; the C# name ends in 1
 * while XmlType keeps the schema name. It carries a Dialect attribute, text content in Value and
 * any child elements in Any. Writing emits the text before the elements. Reading gathers elements
 * in ReadXmlElement and takes the text in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// QueryExpressionType in http://docs.oasis-open.org/wsn/b-2.
    /// </summary>
    [XmlType("QueryExpressionType", Namespace = "http://docs.oasis-open.org/wsn/b-2")]
    public class QueryExpressionType1 : XmlContract
    {
        private string valueField;
        private XmlElement[] anyField;
        private string dialectField;

        /// <summary>
        /// Marked XmlText, so it maps to the element's character content rather than to a child
        /// element.
        /// </summary>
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

        protected override string XmlTypeName => "QueryExpressionType";

        protected override string XmlTypeNamespace => "http://docs.oasis-open.org/wsn/b-2";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "Dialect", this.dialectField);
        }

        /// <summary>
        /// Only an unqualified Dialect attribute is taken. Other attributes return false and are
        /// not stored, because this type has no AnyAttr array.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Dialect":
                        this.dialectField = reader.AttributeValue;
                        return true;
                }
            }
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Text content is written before any child elements.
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
            // Runs after Trim on anyField, so Value is assigned once at the end of the read rather
            // than child by child.
            this.valueField = reader.ReadElementText();
        }
    }
}
