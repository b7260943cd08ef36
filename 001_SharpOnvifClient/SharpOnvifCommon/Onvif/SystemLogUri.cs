/*
 * Describes where a log of one SystemLogType kind, system or access, can be fetched, as a type and
 * a URI, with open elements and attributes kept for extensibility. Reading matches Type and Uri by
 * local name and the schema namespace and stores any other child in Any, so unmodelled content
 * survives a round trip. Writing emits Type, then Uri, then the Any elements, following the Order
 * values.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SystemLogUri in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SystemLogUri", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SystemLogUri : XmlContract
    {
        private SystemLogType typeField;
        private string uriField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public SystemLogType Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement(Order = 1)]
        public string Uri
        {
            get { return this.uriField; }
            set { this.uriField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "SystemLogUri";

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
            // Type is an enum value and is always written, so a new instance emits the first
            // member, System, unless it is changed.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", EnumXml.ToXml(this.typeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Uri", this.uriField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    // A Type or Uri element from a different namespace breaks out of the switch
                    // and is captured into Any below instead of being dropped.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.typeField = EnumXml.ParseSystemLogType(reader.ReadElementText());
                    return true;
                case "Uri":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.uriField = reader.ReadElementText();
                    return true;
            }
            // This fallthrough reads every other child as a raw element, so the method always
            // returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both open arrays are trimmed once, in the end hook, after all Append calls for this
            // element have run.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
