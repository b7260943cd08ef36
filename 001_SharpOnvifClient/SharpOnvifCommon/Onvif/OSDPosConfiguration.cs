/*
 * Describes where an OSD sits: a position kind as plain text, a Vector value, an extension element
 * and open attributes. Reading matches Type, Pos and Extension by local name in the schema
 * namespace. Every attribute goes to the open array, which EndXmlRead passes to reader.Trim.
 * Writing emits the open attributes, then the three elements in schema order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDPosConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDPosConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDPosConfiguration : XmlContract
    {
        /// <summary>
        /// Unlike the OSDType enum used in OSDConfiguration, this Type is a plain string. It is
        /// neither parsed nor checked against a list.
        /// </summary>
        private string typeField;
        private Vector posField;
        private OSDPosConfigurationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement(Order = 1)]
        public Vector Pos
        {
            get { return this.posField; }
            set { this.posField = value; }
        }

        [XmlElement(Order = 2)]
        public OSDPosConfigurationExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "OSDPosConfiguration";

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
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", this.typeField);
            // Pos is written as a nested element and passed the schema type name Vector.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Pos", this.posField, "http://www.onvif.org/ver10/schema", "Vector");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "OSDPosConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    // A Type element from another namespace breaks out of the switch and reaches
                    // the false return.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text is stored as it is. A repeated Type element keeps only the last
                    // value.
                    this.typeField = reader.ReadElementText();
                    return true;
                case "Pos":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A new Vector is created through the factory for each Pos element read,
                    // replacing any earlier one.
                    this.posField = reader.ReadElementObject(() => new Vector());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new OSDPosConfigurationExtension());
                    return true;
            }
            // Unrecognized names, and these names in a foreign namespace, return false as
            // unhandled.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array grows through Append in this class, so it alone is trimmed.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
