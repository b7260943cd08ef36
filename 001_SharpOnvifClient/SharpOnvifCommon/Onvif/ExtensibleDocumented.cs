/*
 * Maps a type in the WS-Topics namespace, made of an optional documentation child plus any number
 * of foreign attributes, to and from XML through the XmlContract overrides. On read, every
 * attribute is collected into anyAttrField and only a documentation element in the WS-Topics
 * namespace is taken. Any other child element is refused by returning false. On write, the
 * attributes go out through WriteXmlAttributes and the documentation element through
 * WriteXmlContent.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ExtensibleDocumented in http://docs.oasis-open.org/wsn/t-1.
    /// </summary>
    [XmlType("ExtensibleDocumented", Namespace = "http://docs.oasis-open.org/wsn/t-1")]
    public class ExtensibleDocumented : XmlContract
    {
        private Documentation documentationField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("documentation", Order = 0)]
        public Documentation Documentation
        {
            get { return this.documentationField; }
            set { this.documentationField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ExtensibleDocumented";

        protected override string XmlTypeNamespace => "http://docs.oasis-open.org/wsn/t-1";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Accepts every attribute without looking at its name, so anyAttrField grows by one
            // entry for each attribute read and this method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://docs.oasis-open.org/wsn/t-1", "documentation", this.documentationField, "http://docs.oasis-open.org/wsn/t-1", "Documentation");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "documentation":
                    // A documentation element from another namespace breaks out of the switch and
                    // reaches the false return, so it is not consumed here.
                    if (reader.NamespaceUri != "http://docs.oasis-open.org/wsn/t-1")
                    {
                        break;
                    }
                    this.documentationField = reader.ReadElementObject(() => new Documentation());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim is applied to the attribute array that Append built up during reading.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
