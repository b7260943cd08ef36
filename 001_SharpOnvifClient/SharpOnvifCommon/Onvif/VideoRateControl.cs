/*
 * Reads and writes the schema's VideoRateControl, three integer settings carried as child elements
 * in a fixed order: FrameRateLimit, EncodingInterval, BitrateLimit. Writing always emits all
 * three, converting each int with the writer's ToXml. Reading matches a child by local name and
 * schema namespace and parses its text with ToInt32. The type keeps no catch-all arrays, so it has
 * no EndXmlRead or attribute overrides.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoRateControl in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoRateControl", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoRateControl : XmlContract
    {
        /// <summary>
        /// Holds 0 unless a FrameRateLimit element is read or the property is set, since only a
        /// matched element assigns it.
        /// </summary>
        private int frameRateLimitField;
        private int encodingIntervalField;
        private int bitrateLimitField;

        [XmlElement(Order = 0)]
        public int FrameRateLimit
        {
            get { return this.frameRateLimitField; }
            set { this.frameRateLimitField = value; }
        }

        [XmlElement(Order = 1)]
        public int EncodingInterval
        {
            get { return this.encodingIntervalField; }
            set { this.encodingIntervalField = value; }
        }

        [XmlElement(Order = 2)]
        public int BitrateLimit
        {
            get { return this.bitrateLimitField; }
            set { this.bitrateLimitField = value; }
        }

        protected override string XmlTypeName => "VideoRateControl";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // All three elements are written even when a value is 0, because there is no Specified
            // flag to suppress them.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "FrameRateLimit", writer.ToXml(this.frameRateLimitField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "EncodingInterval", writer.ToXml(this.encodingIntervalField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "BitrateLimit", writer.ToXml(this.bitrateLimitField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "FrameRateLimit":
                    // A same-named element in another namespace breaks out of the switch and, like
                    // any unknown name, makes the method return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.frameRateLimitField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "EncodingInterval":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.encodingIntervalField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "BitrateLimit":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.bitrateLimitField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // False reports the element as not consumed; unlike the extensible types, nothing here
            // captures unknown children.
            return false;
        }
    }
}
