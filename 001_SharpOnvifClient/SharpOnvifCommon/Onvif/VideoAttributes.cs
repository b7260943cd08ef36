/*
 * Maps the ONVIF schema VideoAttributes type: bitrate, width, height, encoding and framerate as
 * child elements, plus arbitrary extra elements and attributes. The type declares no attributes of
 * its own. Every attribute read is appended to AnyAttr, and a write emits only those. Child
 * elements are matched by local name and the ONVIF schema namespace, anything else is appended to
 * Any, and EndXmlRead passes both arrays through reader.Trim after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoAttributes in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoAttributes", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoAttributes : XmlContract
    {
        private int bitrateField;
        /// <summary>
        /// Bitrate is the only optional element. Reading it sets this flag, and WriteXmlContent
        /// emits Bitrate only while the flag is set.
        /// </summary>
        private bool bitrateFieldSpecified;
        private int widthField;
        private int heightField;
        private string encodingField;
        private float framerateField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public int Bitrate
        {
            get { return this.bitrateField; }
            set { this.bitrateField = value; }
        }

        [XmlIgnore]
        public bool BitrateSpecified
        {
            get { return this.bitrateFieldSpecified; }
            set { this.bitrateFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public int Width
        {
            get { return this.widthField; }
            set { this.widthField = value; }
        }

        [XmlElement(Order = 2)]
        public int Height
        {
            get { return this.heightField; }
            set { this.heightField = value; }
        }

        [XmlElement(Order = 3)]
        public string Encoding
        {
            get { return this.encodingField; }
            set { this.encodingField = value; }
        }

        [XmlElement(Order = 4)]
        public float Framerate
        {
            get { return this.framerateField; }
            set { this.framerateField = value; }
        }

        [XmlAnyElement(Order = 5)]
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

        protected override string XmlTypeName => "VideoAttributes";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // There is no known attribute to match first. Every attribute, whatever its name or
            // namespace, goes into AnyAttr, and the method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Setting Bitrate to 500 through the property without also setting BitrateSpecified
            // writes no Bitrate element.
            if (this.bitrateFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Bitrate", writer.ToXml(this.bitrateField));
            }
            // Width, Height and Framerate have no flags and are always written, so an unset
            // instance writes 0 for each. Encoding is passed to the writer as it stands, null
            // included.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Width", writer.ToXml(this.widthField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Height", writer.ToXml(this.heightField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Encoding", this.encodingField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Framerate", writer.ToXml(this.framerateField));
            // The extra elements come last, after Framerate, which matches the declared Order of
            // Any.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Bitrate":
                    // A Bitrate element from any other namespace is not parsed as the bitrate. It
                    // breaks out of the switch and is kept in Any instead.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text is converted with reader.ToInt32, and the flag is set only
                    // after that conversion returns.
                    this.bitrateField = reader.ToInt32(reader.ReadElementText());
                    this.bitrateFieldSpecified = true;
                    return true;
                case "Width":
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
                case "Encoding":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Encoding is kept as raw text, with no conversion.
                    this.encodingField = reader.ReadElementText();
                    return true;
                case "Framerate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Reading does not check order or repetition. Elements may arrive in any
                    // order, and a second Framerate overwrites the first.
                    this.framerateField = reader.ToSingle(reader.ReadElementText());
                    return true;
            }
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
