/*
 * Maps the ONVIF description of what a device allows for text overlays: lists of allowed type,
 * date format and time format strings, a font size range, colour options and an extension.
 * Repeated list elements are gathered one at a time by passing the array field by reference to
 * reader.Append during ReadXmlElement. EndXmlRead then passes each of those arrays, plus the
 * catch-all attribute array, to Trim. Writing walks the fields in their XmlElement Order and emits
 * one element per list item.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDTextOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDTextOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDTextOptions : XmlContract
    {
        /// <summary>
        /// A null value means no Type element was read or none was set, and WriteXmlContent then
        /// writes no Type element at all.
        /// </summary>
        private string[] typeField;
        private IntRange fontSizeRangeField;
        private string[] dateFormatField;
        private string[] timeFormatField;
        private OSDColorOptions fontColorField;
        private OSDColorOptions backgroundColorField;
        private OSDTextOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        /// <summary>
        /// Because the element name is given on an array, XmlSerializer writes each item as its own
        /// Type element instead of nesting the items inside a wrapper element.
        /// </summary>
        [XmlElement("Type", Order = 0)]
        public string[] Type
        {
            get { return this.typeField; }
            set { this.typeField = value; }
        }

        [XmlElement(Order = 1)]
        public IntRange FontSizeRange
        {
            get { return this.fontSizeRangeField; }
            set { this.fontSizeRangeField = value; }
        }

        [XmlElement("DateFormat", Order = 2)]
        public string[] DateFormat
        {
            get { return this.dateFormatField; }
            set { this.dateFormatField = value; }
        }

        [XmlElement("TimeFormat", Order = 3)]
        public string[] TimeFormat
        {
            get { return this.timeFormatField; }
            set { this.timeFormatField = value; }
        }

        [XmlElement(Order = 4)]
        public OSDColorOptions FontColor
        {
            get { return this.fontColorField; }
            set { this.fontColorField = value; }
        }

        [XmlElement(Order = 5)]
        public OSDColorOptions BackgroundColor
        {
            get { return this.backgroundColorField; }
            set { this.backgroundColorField = value; }
        }

        [XmlElement(Order = 6)]
        public OSDTextOptionsExtension Extension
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

        protected override string XmlTypeName => "OSDTextOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// This type defines no named attributes, so every attribute is accepted into the catch-all
        /// array and reported as handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null array is skipped, and an empty array writes nothing because the loop has no
            // items. For example, typeField holding {"a", "b"} yields two consecutive Type
            // elements.
            if (this.typeField != null)
            {
                foreach (string item in this.typeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Type", item);
                }
            }
            // FontSizeRange has to sit between the Type items and the DateFormat items to match
            // Order 1. Moving this call would change the sequence of the written elements.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "FontSizeRange", this.fontSizeRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            if (this.dateFormatField != null)
            {
                foreach (string item in this.dateFormatField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "DateFormat", item);
                }
            }
            if (this.timeFormatField != null)
            {
                foreach (string item in this.timeFormatField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "TimeFormat", item);
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "FontColor", this.fontColorField, "http://www.onvif.org/ver10/schema", "OSDColorOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "BackgroundColor", this.backgroundColorField, "http://www.onvif.org/ver10/schema", "OSDColorOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "OSDTextOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Type":
                    // A Type element in another namespace breaks out of the switch and is reported
                    // as unhandled by the final return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Unlike the single-value fields, list fields are not overwritten. Each Type
                    // element's text is handed to reader.Append with the field by reference, so
                    // the reader can replace the array with one that includes it.
                    reader.Append(ref this.typeField, reader.ReadElementText());
                    return true;
                case "FontSizeRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // FontSizeRange is a single object, so a second FontSizeRange element replaces
                    // the first.
                    this.fontSizeRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
                case "DateFormat":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.dateFormatField, reader.ReadElementText());
                    return true;
                case "TimeFormat":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.timeFormatField, reader.ReadElementText());
                    return true;
                case "FontColor":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.fontColorField = reader.ReadElementObject(() => new OSDColorOptions());
                    return true;
                case "BackgroundColor":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.backgroundColorField = reader.ReadElementObject(() => new OSDColorOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new OSDTextOptionsExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on every field that Append touched during reading: the three string lists
            // and the attribute array. The single-object fields are left exactly as they were
            // read.
            reader.Trim(ref this.typeField);
            reader.Trim(ref this.dateFormatField);
            reader.Trim(ref this.timeFormatField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
