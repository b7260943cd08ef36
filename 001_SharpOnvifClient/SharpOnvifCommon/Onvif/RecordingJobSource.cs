/*
 * Converts the RecordingJobSource schema type to and from XML through the XmlContract hooks. It
 * has a nested SourceReference, an optional AutoCreateReceiver flag paired with a Specified field,
 * repeated RecordingJobTrack entries named Tracks, and an optional Extension. All attributes are
 * kept in AnyAttr. Child elements not recognised cause ReadXmlElement to return false, since there
 * is no Any array to hold them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingJobSource in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingJobSource", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingJobSource : XmlContract
    {
        /// <summary>
        /// A nested object, not a plain token string; it is read through ReadElementObject and
        /// written through WriteElement.
        /// </summary>
        private SourceReference sourceTokenField;
        private bool autoCreateReceiverField;
        /// <summary>
        /// Written only while this is true, so a false AutoCreateReceiver can be emitted explicitly
        /// or left out entirely.
        /// </summary>
        private bool autoCreateReceiverFieldSpecified;
        private RecordingJobTrack[] tracksField;
        private RecordingJobSourceExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public SourceReference SourceToken
        {
            get { return this.sourceTokenField; }
            set { this.sourceTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public bool AutoCreateReceiver
        {
            get { return this.autoCreateReceiverField; }
            set { this.autoCreateReceiverField = value; }
        }

        [XmlIgnore]
        public bool AutoCreateReceiverSpecified
        {
            get { return this.autoCreateReceiverFieldSpecified; }
            set { this.autoCreateReceiverFieldSpecified = value; }
        }

        [XmlElement("Tracks", Order = 2)]
        public RecordingJobTrack[] Tracks
        {
            get { return this.tracksField; }
            set { this.tracksField = value; }
        }

        [XmlElement(Order = 3)]
        public RecordingJobSourceExtension Extension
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

        protected override string XmlTypeName => "RecordingJobSource";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The type has no named attributes, so only the captured extra attributes are written.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute goes to AnyAttr, and the method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes in the order SourceToken, AutoCreateReceiver, Tracks, Extension, matching the
            // Order values 0 to 3.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SourceToken", this.sourceTokenField, "http://www.onvif.org/ver10/schema", "SourceReference");
            // With AutoCreateReceiver set to true but the Specified flag false, the element is
            // omitted from the output.
            if (this.autoCreateReceiverFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "AutoCreateReceiver", writer.ToXml(this.autoCreateReceiverField));
            }
            if (this.tracksField != null)
            {
                foreach (RecordingJobTrack item in this.tracksField)
                {
                    // Each track is written under the element name Tracks, once per entry, so two
                    // tracks give two Tracks elements.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Tracks", item, "http://www.onvif.org/ver10/schema", "RecordingJobTrack");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "RecordingJobSourceExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SourceToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sourceTokenField = reader.ReadElementObject(() => new SourceReference());
                    return true;
                case "AutoCreateReceiver":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The flag is set only after ToBoolean returns, so reading the element makes
                    // it count as present for the next write.
                    this.autoCreateReceiverField = reader.ToBoolean(reader.ReadElementText());
                    this.autoCreateReceiverFieldSpecified = true;
                    return true;
                case "Tracks":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Tracks accumulate in document order through Append.
                    reader.Append(ref this.tracksField, reader.ReadElementObject(() => new RecordingJobTrack()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new RecordingJobSourceExtension());
                    return true;
            }
            // Unknown names, and known names in another namespace, are not consumed here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on the two arrays filled by Append.
            reader.Trim(ref this.tracksField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
