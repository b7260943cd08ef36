/*
 * Serialises a reference to a source: a Token child element, a Type attribute, and open lists of
 * unknown elements and attributes. Reading takes the Type attribute only when it has no namespace,
 * keeps the Token element only when it is in the ONVIF schema namespace, and sends everything else
 * to the open arrays. EndXmlRead passes both open arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SourceReference in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SourceReference", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SourceReference : XmlContract
    {
        private string tokenField;
        private XmlElement[] anyField;
        /// <summary>
        /// Held as the raw attribute string. No parsing or defaulting is done here.
        /// </summary>
        private string typeField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAttribute("Type")]
        public string Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "SourceReference";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The null namespace writes Type as an unqualified attribute, matching the
            // empty-namespace check used on read.
            writer.WriteAttributeString(null, "Type", this.typeField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // A Type attribute that carries a namespace does not match here. For example, x:Type
            // with a prefix bound to some namespace falls through and is appended to anyAttrField.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Type":
                        this.typeField = reader.AttributeValue;
                        return true;
                }
            }
            // Any attribute other than an unqualified Type is kept, so no attribute is ever
            // reported as unhandled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Token", this.tokenField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Token":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tokenField = reader.ReadElementText();
                    return true;
            }
            // Children other than a schema-namespace Token are appended to anyField, so this
            // method never returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
