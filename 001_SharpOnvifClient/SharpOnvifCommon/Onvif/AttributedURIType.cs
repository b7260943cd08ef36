/*
 * Represents a WS-Addressing URI value as element text, plus any extra attributes. Attributes are
 * collected one at a time during reading. The text is read at the end, after the attributes have
 * been trimmed.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AttributedURIType in http://www.w3.org/2005/08/addressing.
    /// </summary>
    [XmlType("AttributedURIType", Namespace = "http://www.w3.org/2005/08/addressing")]
    public class AttributedURIType : XmlContract
    {
        private string valueField;
        private XmlAttribute[] anyAttrField;

        [XmlText]
        public string Value
        {
            get { return this.valueField; }
            set { this.valueField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "AttributedURIType";

        protected override string XmlTypeNamespace => "http://www.w3.org/2005/08/addressing";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is accepted and appended, so none is reported as unhandled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteString(this.valueField);
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
            // The value comes from the element's text, read in EndXmlRead because no
            // ReadXmlElement override handles child content. It runs after the attribute array is
            // trimmed.
            this.valueField = reader.ReadElementText();
        }
    }
}
