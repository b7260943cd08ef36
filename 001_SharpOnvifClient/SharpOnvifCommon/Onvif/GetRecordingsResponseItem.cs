/*
 * Represents one recording entry: its token as text, its RecordingConfiguration, its track list,
 * and any unknown child elements and attributes. WriteXmlContent emits RecordingToken,
 * Configuration, Tracks and the Any elements in their Order sequence. ReadXmlElement fills the
 * three typed fields only for names in the ONVIF schema namespace. Attributes are never
 * interpreted, only collected in anyAttrField, and EndXmlRead passes both collected arrays to
 * reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// GetRecordingsResponseItem in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("GetRecordingsResponseItem", Namespace = "http://www.onvif.org/ver10/schema")]
    public class GetRecordingsResponseItem : XmlContract
    {
        private string recordingTokenField;
        private RecordingConfiguration configurationField;
        /// <summary>
        /// Holds the whole track list as one nested object rather than an array, so it is assigned,
        /// not appended, when read.
        /// </summary>
        private GetTracksResponseList tracksField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string RecordingToken
        {
            get { return this.recordingTokenField; }
            set { this.recordingTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public RecordingConfiguration Configuration
        {
            get { return this.configurationField; }
            set { this.configurationField = value; }
        }

        [XmlElement(Order = 2)]
        public GetTracksResponseList Tracks
        {
            get { return this.tracksField; }
            set { this.tracksField = value; }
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

        protected override string XmlTypeName => "GetRecordingsResponseItem";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // With no declared attributes, writing attributes means writing back only the
            // collected extras.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is collected here regardless of its name or namespace.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecordingToken", this.recordingTokenField);
            // WriteElement takes both an element name and a type name. Configuration is paired
            // with RecordingConfiguration here, and Tracks with GetTracksResponseList.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Configuration", this.configurationField, "http://www.onvif.org/ver10/schema", "RecordingConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Tracks", this.tracksField, "http://www.onvif.org/ver10/schema", "GetTracksResponseList");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingToken":
                    // Name and namespace must both match. A RecordingToken element in any other
                    // namespace is kept in anyField and leaves recordingTokenField untouched.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.recordingTokenField = reader.ReadElementText();
                    return true;
                case "Configuration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.configurationField = reader.ReadElementObject(() => new RecordingConfiguration());
                    return true;
                case "Tracks":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Tracks element replaces the earlier list object instead of
                    // merging with it.
                    this.tracksField = reader.ReadElementObject(() => new GetTracksResponseList());
                    return true;
            }
            // Catch-all for every element the switch did not return on; it reports true just as
            // the typed cases do.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the two arrays grown by Append are trimmed.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
