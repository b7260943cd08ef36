/*
 * Maps image stabilization settings to XML: a mode, an optional level, an extension block and any
 * extra attributes. Attributes pass through WriteXmlAttributes and ReadXmlAttribute, and child
 * elements pass through WriteXmlContent and ReadXmlElement. EndXmlRead finishes the attribute
 * array once reading ends. Level is a float guarded by LevelSpecified, while Mode has no flag and
 * is always written.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImageStabilization in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImageStabilization", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImageStabilization : XmlContract
    {
        /// <summary>
        /// Mode has no Specified flag, so an unset instance writes its default, OFF, the first
        /// member.
        /// </summary>
        private ImageStabilizationMode modeField;
        private float levelField;
        /// <summary>
        /// True once Level is parsed or set by the caller; Level is written only when this is true.
        /// </summary>
        private bool levelFieldSpecified;
        private ImageStabilizationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ImageStabilizationMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public float Level
        {
            get { return this.levelField; }
            set { this.levelField = value; }
        }

        [XmlIgnore]
        public bool LevelSpecified
        {
            get { return this.levelFieldSpecified; }
            set { this.levelFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public ImageStabilizationExtension Extension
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

        protected override string XmlTypeName => "ImageStabilization";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is accepted regardless of name, so this always returns true. Each
            // attribute is passed with the array by ref to reader.Append.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            if (this.levelFieldSpecified)
            {
                // writer.ToXml produces the text of the float; on read, reader.ToSingle parses it
                // back and the flag is set.
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Level", writer.ToXml(this.levelField));
            }
            // The extension is handed to WriteElement with its element name and its schema type
            // name.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ImageStabilizationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Mode text is parsed by EnumXml.ParseImageStabilizationMode; a second Mode
                    // element overwrites the first.
                    this.modeField = EnumXml.ParseImageStabilizationMode(reader.ReadElementText());
                    return true;
                case "Level":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.levelField = reader.ToSingle(reader.ReadElementText());
                    this.levelFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ImageStabilizationExtension());
                    return true;
            }
            // Reached for names not listed above, and for a listed name in another namespace after
            // its break.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
