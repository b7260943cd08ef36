/*
 * Maps an ONVIF reference element that carries a text value plus any number of attributes. Every
 * attribute is accepted, passed to reader.Append with the attribute array by reference, and the
 * array is trimmed when reading ends. The text content is read only at that final step, after the
 * attribute array is trimmed. Writing emits the attributes and then the stored string as the
 * element's content.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDReference in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDReference", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDReference : XmlContract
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

        protected override string XmlTypeName => "OSDReference";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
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
            // The text is taken here because this class overrides no element hook in which it
            // could be read.
            this.valueField = reader.ReadElementText();
        }
    }
}
