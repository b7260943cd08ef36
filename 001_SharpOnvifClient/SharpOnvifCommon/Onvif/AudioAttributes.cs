/*
 * Serializes audio attributes: an optional bitrate, an encoding name and a sample rate. Any
 * unknown child elements and attributes are also kept. Writing emits Bitrate only when its
 * specified flag is set, then Encoding and Samplerate, then the raw extra elements. Reading parses
 * the integer fields from element text and sets the bitrate flag when Bitrate is present. Every
 * child it does not recognise is appended to the raw element array, and both raw arrays are
 * trimmed when reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AudioAttributes in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AudioAttributes", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AudioAttributes : XmlContract
    {
        private int bitrateField;
        /// <summary>
        /// Marks whether Bitrate carries a value. Since the field is an int, zero cannot be told
        /// apart from absent without this flag.
        /// </summary>
        private bool bitrateFieldSpecified;
        private string encodingField;
        private int samplerateField;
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
        public string Encoding
        {
            get { return this.encodingField; }
            set { this.encodingField = value; }
        }

        [XmlElement(Order = 2)]
        public int Samplerate
        {
            get { return this.samplerateField; }
            set { this.samplerateField = value; }
        }

        [XmlAnyElement(Order = 3)]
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

        protected override string XmlTypeName => "AudioAttributes";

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
            // With the flag unset, Bitrate is left out entirely. A bitrate of 64 with the flag
            // false is therefore not written.
            if (this.bitrateFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Bitrate", writer.ToXml(this.bitrateField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Encoding", this.encodingField);
            // Samplerate has no specified flag, so it is written on every call, and a value of
            // zero is emitted as a 0 element.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Samplerate", writer.ToXml(this.samplerateField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Bitrate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text is converted with ToInt32, and the flag is set so that a later
                    // write emits the bitrate again.
                    this.bitrateField = reader.ToInt32(reader.ReadElementText());
                    this.bitrateFieldSpecified = true;
                    return true;
                case "Encoding":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.encodingField = reader.ReadElementText();
                    return true;
                case "Samplerate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.samplerateField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // Unknown local names, and known names in another namespace, both end here and are
            // kept as raw XmlElement nodes. As a result the method returns true for every element.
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
