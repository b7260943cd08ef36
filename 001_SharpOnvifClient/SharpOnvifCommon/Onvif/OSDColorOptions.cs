/*
 * Lists the on-screen display color choices a device offers, in the ONVIF namespace: the available
 * colors, the allowed transparency range as an IntRange, an extension and any extra attributes.
 * Writing emits Color, Transparent and Extension in that order through WriteElement, with their
 * schema type names. Reading matches each child by local name and the ONVIF namespace and builds
 * it through ReadElementObject. On OSDColor, Transparent is an int attribute; here it is a child
 * element holding a range.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDColorOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDColorOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDColorOptions : XmlContract
    {
        private ColorOptions colorField;
        /// <summary>
        /// A range of allowed transparency values rather than a single value, so it is an element
        /// here and not an attribute as on OSDColor.
        /// </summary>
        private IntRange transparentField;
        private OSDColorOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ColorOptions Color
        {
            get { return this.colorField; }
            set { this.colorField = value; }
        }

        [XmlElement(Order = 1)]
        public IntRange Transparent
        {
            get { return this.transparentField; }
            set { this.transparentField = value; }
        }

        [XmlElement(Order = 2)]
        public OSDColorOptionsExtension Extension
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

        protected override string XmlTypeName => "OSDColorOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // This type declares no attributes of its own, so all of them are kept in anyAttrField
            // and the method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Color", this.colorField, "http://www.onvif.org/ver10/schema", "ColorOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Transparent", this.transparentField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "OSDColorOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Color":
                    // A Color from a foreign namespace breaks out of the switch and is reported as
                    // unhandled. The same applies to Transparent and Extension.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.colorField = reader.ReadElementObject(() => new ColorOptions());
                    return true;
                case "Transparent":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.transparentField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new OSDColorOptionsExtension());
                    return true;
            }
            // Unknown children are not kept, since this type has no Any element array. Only
            // attributes are preserved.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
