/*
 * Reads and writes the schema's VideoResolution2: Width and Height as integer child elements, plus
 * catch-all arrays for unknown child elements and attributes. Writing emits the unknown
 * attributes, then Width, Height and the captured elements in their Order. Reading parses the two
 * dimensions with ToInt32 and appends everything else, so each read call returns true. EndXmlRead
 * trims both arrays after the last child and attribute are seen.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoResolution2 in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoResolution2", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoResolution2 : XmlContract
    {
        private int widthField;
        private int heightField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public int Width
        {
            get { return this.widthField; }
            set { this.widthField = value; }
        }

        [XmlElement(Order = 1)]
        public int Height
        {
            get { return this.heightField; }
            set { this.heightField = value; }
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

        protected override string XmlTypeName => "VideoResolution2";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Only captured attributes are written, since the type defines no named attributes of
            // its own.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is kept, whatever its name or namespace.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Width", writer.ToXml(this.widthField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Height", writer.ToXml(this.heightField));
            // Unknown elements are written after Height, matching Order = 2 on Any.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Width":
                    // A Width in another namespace leaves the switch and is stored in Any rather
                    // than parsed as a dimension.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.widthField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Height":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.heightField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // A second schema-namespace Width or Height never reaches this append; it matches the
            // switch again and overwrites the earlier value.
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
