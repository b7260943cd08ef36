/*
 * Maps the XOP Include element, which carries an href attribute and any number of child elements
 * held as raw XML. The href attribute is read and written without a namespace. Every child element
 * is appended to Any and trimmed in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Include in http://www.w3.org/2004/08/xop/include.
    /// </summary>
    [XmlType("Include", Namespace = "http://www.w3.org/2004/08/xop/include")]
    public class Include : XmlContract
    {
        private string hrefField;
        private XmlElement[] anyField;

        [XmlAttribute("href")]
        public string href
        {
            get { return this.hrefField; }
            set { this.hrefField = value; }
        }

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        protected override string XmlTypeName => "Include";

        protected override string XmlTypeNamespace => "http://www.w3.org/2004/08/xop/include";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // A null namespace writes href as an unqualified attribute, matching the
            // empty-namespace check on read.
            writer.WriteAttributeString(null, "href", this.hrefField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes without a namespace are considered. An href that carries a namespace
            // is reported as not consumed, like any other attribute.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "href":
                        // The value is kept as the raw attribute string, with no parsing.
                        this.hrefField = reader.AttributeValue;
                        return true;
                }
            }
            return false;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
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
        }
    }
}
