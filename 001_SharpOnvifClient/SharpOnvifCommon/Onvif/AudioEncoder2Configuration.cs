/*
 * Extends ConfigurationEntity with an audio encoder's encoding name, multicast settings, bitrate
 * and sample rate. Any extra elements and attributes are also kept. Each override calls the base
 * first, so the base's attributes and content come before this class's. Reading also lets the base
 * claim an element before the local switch sees it. Elements that neither side recognises are kept
 * raw, and both raw arrays are trimmed after the base's EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AudioEncoder2Configuration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AudioEncoder2Configuration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AudioEncoder2Configuration : ConfigurationEntity
    {
        private string encodingField;
        private MulticastConfiguration multicastField;
        /// <summary>
        /// Unlike the bitrate in AudioAttributes, this int has no specified flag, so zero is the
        /// value used when no Bitrate element was read.
        /// </summary>
        private int bitrateField;
        private int sampleRateField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Encoding
        {
            get { return this.encodingField; }
            set { this.encodingField = value; }
        }

        [XmlElement(Order = 1)]
        public MulticastConfiguration Multicast
        {
            get { return this.multicastField; }
            set { this.multicastField = value; }
        }

        [XmlElement(Order = 2)]
        public int Bitrate
        {
            get { return this.bitrateField; }
            set { this.bitrateField = value; }
        }

        [XmlElement(Order = 3)]
        public int SampleRate
        {
            get { return this.sampleRateField; }
            set { this.sampleRateField = value; }
        }

        [XmlAnyElement(Order = 4)]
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

        protected override string XmlTypeName => "AudioEncoder2Configuration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The base content is written first, so its elements precede Encoding, Multicast,
            // Bitrate and SampleRate in the output.
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Encoding", this.encodingField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Multicast", this.multicastField, "http://www.onvif.org/ver10/schema", "MulticastConfiguration");
            // Bitrate and SampleRate are written on every call, so a value of 0 is emitted as a 0
            // element rather than omitted.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Bitrate", writer.ToXml(this.bitrateField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SampleRate", writer.ToXml(this.sampleRateField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // When the base consumes the element, the local switch is skipped. A name the base
            // handles is therefore never read into these fields.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "Encoding":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.encodingField = reader.ReadElementText();
                    return true;
                case "Multicast":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.multicastField = reader.ReadElementObject(() => new MulticastConfiguration());
                    return true;
                case "Bitrate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text is converted with ToInt32, and the result replaces any earlier
                    // Bitrate value.
                    this.bitrateField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "SampleRate":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sampleRateField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // Unknown names, and known names outside the ONVIF schema namespace, are kept as raw
            // XmlElement nodes. The method therefore returns true for every element.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The base finishes its own reading before the two raw arrays filled by Append are
            // trimmed.
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
