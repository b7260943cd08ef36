/*
 * Groups audio encoder, audio decoder and video decoder configuration options into one ONVIF
 * schema object, together with any unknown child elements and attributes. WriteXmlContent emits
 * the three typed children in schema order and the raw extras last. Reading accepts every
 * attribute into AnyAttr and every child element. The three known names in the schema namespace
 * are parsed into their option types, and everything else lands in Any. EndXmlRead then trims both
 * catch-all arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// CodingCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("CodingCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class CodingCapabilities : XmlContract
    {
        private AudioEncoderConfigurationOptions audioEncodingCapabilitiesField;
        private AudioDecoderConfigurationOptions audioDecodingCapabilitiesField;
        private VideoDecoderConfigurationOptions videoDecodingCapabilitiesField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public AudioEncoderConfigurationOptions AudioEncodingCapabilities
        {
            get { return this.audioEncodingCapabilitiesField; }
            set { this.audioEncodingCapabilitiesField = value; }
        }

        [XmlElement(Order = 1)]
        public AudioDecoderConfigurationOptions AudioDecodingCapabilities
        {
            get { return this.audioDecodingCapabilitiesField; }
            set { this.audioDecodingCapabilitiesField = value; }
        }

        [XmlElement(Order = 2)]
        public VideoDecoderConfigurationOptions VideoDecodingCapabilities
        {
            get { return this.videoDecodingCapabilitiesField; }
            set { this.videoDecodingCapabilitiesField = value; }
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

        protected override string XmlTypeName => "CodingCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute, whatever its name or namespace, is kept as a raw XmlAttribute, so this
        /// method never reports an attribute as unhandled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The three typed children are written in the Order 0, 1, 2 sequence declared on their
            // properties, before any raw extras from Any at Order 3.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AudioEncodingCapabilities", this.audioEncodingCapabilitiesField, "http://www.onvif.org/ver10/schema", "AudioEncoderConfigurationOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AudioDecodingCapabilities", this.audioDecodingCapabilitiesField, "http://www.onvif.org/ver10/schema", "AudioDecoderConfigurationOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "VideoDecodingCapabilities", this.videoDecodingCapabilitiesField, "http://www.onvif.org/ver10/schema", "VideoDecoderConfigurationOptions");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AudioEncodingCapabilities":
                    // A known local name in a foreign namespace breaks out of the switch. It then
                    // falls through to the catch-all below instead of being parsed as options.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioEncodingCapabilitiesField = reader.ReadElementObject(() => new AudioEncoderConfigurationOptions());
                    return true;
                case "AudioDecodingCapabilities":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioDecodingCapabilitiesField = reader.ReadElementObject(() => new AudioDecoderConfigurationOptions());
                    return true;
                case "VideoDecodingCapabilities":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.videoDecodingCapabilitiesField = reader.ReadElementObject(() => new VideoDecoderConfigurationOptions());
                    return true;
            }
            // Any element not claimed by a case, including the foreign-namespace matches above, is
            // appended to Any, so the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both arrays grown by Append during reading are passed to Trim here. The three option
        /// fields are single references and are not.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
