/*
 * Describes what a device allows for OSDs: a maximum count, the permitted OSD kinds, position
 * choices, text and image option sets, an extension element and open attributes. The repeating
 * elements Type and PositionOption gain one entry per occurrence through reader.Append. EndXmlRead
 * hands all three arrays to reader.Trim once all children and attributes are read. Writing emits
 * the open attributes, then the children in schema order, with each array expanded into one
 * element per entry.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDConfigurationOptions : XmlContract
    {
        private MaximumNumberOfOSDs maximumNumberOfOSDsField;
        /// <summary>
        /// Holds one entry per Type element. OSDConfiguration keeps a single Type, but here several
        /// kinds can be listed.
        /// </summary>
        private OSDType[] typeField;
        /// <summary>
        /// Position choices are kept as plain strings, without parsing.
        /// </summary>
        private string[] positionOptionField;
        private OSDTextOptions textOptionField;
        private OSDImgOptions imageOptionField;
        private OSDConfigurationOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public MaximumNumberOfOSDs MaximumNumberOfOSDs
        {
            get { return this.maximumNumberOfOSDsField; }
            set { this.maximumNumberOfOSDsField = value; }
        }

        [XmlElement("Type", Order = 1)]
        public OSDType[] Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement("PositionOption", Order = 2)]
        public string[] PositionOption
        {
            get { return this.positionOptionField; }
            set { this.positionOptionField = value; }
        }

        [XmlElement(Order = 3)]
        public OSDTextOptions TextOption
        {
            get { return this.textOptionField; }
            set { this.textOptionField = value; }
        }

        [XmlElement(Order = 4)]
        public OSDImgOptions ImageOption
        {
            get { return this.imageOptionField; }
            set { this.imageOptionField = value; }
        }

        [XmlElement(Order = 5)]
        public OSDConfigurationOptionsExtension Extension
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

        protected override string XmlTypeName => "OSDConfigurationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The base class gives no attribute handling for this type here, so only the open
            // attributes are written.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute, in any namespace, goes to the open array; none is matched by name.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MaximumNumberOfOSDs", this.maximumNumberOfOSDsField, "http://www.onvif.org/ver10/schema", "MaximumNumberOfOSDs");
            // A null or empty array writes no Type elements. Otherwise each entry becomes its own
            // element, so three kinds produce three sibling Type elements.
            if (this.typeField != null)
            {
                foreach (OSDType item in this.typeField)
                {
                    // Each enum value is turned into text by EnumXml.ToXml before it is written.
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", EnumXml.ToXml(item));
                }
            }
            // Strings are written as they are, one PositionOption element per entry, in array
            // order.
            if (this.positionOptionField != null)
            {
                foreach (string item in this.positionOptionField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "PositionOption", item);
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "TextOption", this.textOptionField, "http://www.onvif.org/ver10/schema", "OSDTextOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "ImageOption", this.imageOptionField, "http://www.onvif.org/ver10/schema", "OSDImgOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "OSDConfigurationOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MaximumNumberOfOSDs":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Single-valued children replace any earlier value, so a repeated
                    // MaximumNumberOfOSDs keeps the last one read.
                    this.maximumNumberOfOSDsField = reader.ReadElementObject(() => new MaximumNumberOfOSDs());
                    return true;
                case "Type":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Type element adds to the array instead of replacing it. The text is
                    // parsed to OSDType before it is appended.
                    reader.Append(ref this.typeField, EnumXml.ParseOSDType(reader.ReadElementText()));
                    return true;
                case "PositionOption":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Position strings accumulate the same way, as raw text without parsing.
                    reader.Append(ref this.positionOptionField, reader.ReadElementText());
                    return true;
                case "TextOption":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.textOptionField = reader.ReadElementObject(() => new OSDTextOptions());
                    return true;
                case "ImageOption":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.imageOptionField = reader.ReadElementObject(() => new OSDImgOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new OSDConfigurationOptionsExtension());
                    return true;
            }
            // False reports the element as not handled. This covers unknown names and a foreign
            // namespace.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on every array that Append can grow in this class. The single-valued
            // fields need no finishing step.
            reader.Trim(ref this.typeField);
            reader.Trim(ref this.positionOptionField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
