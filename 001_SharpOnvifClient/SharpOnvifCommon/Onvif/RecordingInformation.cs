/*
 * Converts the RecordingInformation schema type to and from XML through the XmlContract hooks. It
 * nests RecordingSourceInformation and repeated TrackInformation children, which are built through
 * ReadElementObject factories and written through WriteElement with their schema type names. The
 * two optional DateTime values are each paired with a Specified flag: reading sets the flag, and
 * writing checks it. RecordingStatus goes through EnumXml in both directions. Elements that are
 * not recognised, or that are in another namespace, go to Any, and every attribute goes to
 * AnyAttr.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingInformation : XmlContract
    {
        private string recordingTokenField;
        private RecordingSourceInformation sourceField;
        /// <summary>
        /// Written only while earliestRecordingFieldSpecified is true, so assigning the value alone
        /// does not put it in the output.
        /// </summary>
        private System.DateTime earliestRecordingField;
        private bool earliestRecordingFieldSpecified;
        /// <summary>
        /// Same pairing as EarliestRecording: the value is ignored on write unless
        /// latestRecordingFieldSpecified is set.
        /// </summary>
        private System.DateTime latestRecordingField;
        private bool latestRecordingFieldSpecified;
        private string contentField;
        private TrackInformation[] trackField;
        /// <summary>
        /// An enum, so it always has a value and is written even when it was never read or set.
        /// </summary>
        private RecordingStatus recordingStatusField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string RecordingToken
        {
            get { return this.recordingTokenField; }
            set { this.recordingTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public RecordingSourceInformation Source
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
        }

        [XmlElement(Order = 2)]
        public System.DateTime EarliestRecording
        {
            get { return this.earliestRecordingField; }
            set { this.earliestRecordingField = value; }
        }

        [XmlIgnore]
        public bool EarliestRecordingSpecified
        {
            get { return this.earliestRecordingFieldSpecified; }
            set { this.earliestRecordingFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public System.DateTime LatestRecording
        {
            get { return this.latestRecordingField; }
            set { this.latestRecordingField = value; }
        }

        [XmlIgnore]
        public bool LatestRecordingSpecified
        {
            get { return this.latestRecordingFieldSpecified; }
            set { this.latestRecordingFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public string Content
        {
            get { return this.contentField; }
            set { this.contentField = value; }
        }

        [XmlElement("Track", Order = 5)]
        public TrackInformation[] Track
        {
            get { return this.trackField; }
            set { this.trackField = value; }
        }

        [XmlElement(Order = 6)]
        public RecordingStatus RecordingStatus
        {
            get { return this.recordingStatusField; }
            set { this.recordingStatusField = value; }
        }

        [XmlAnyElement(Order = 7)]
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

        protected override string XmlTypeName => "RecordingInformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The type has no named attributes, so only the captured extra attributes are written.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is kept in AnyAttr, and returning true reports it as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes in the order RecordingToken, Source, EarliestRecording, LatestRecording,
            // Content, Track, RecordingStatus, Any, following the Order values 0 to 7.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecordingToken", this.recordingTokenField);
            // The last two arguments give the schema namespace and type name of the nested object,
            // which WriteElement receives along with the object.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Source", this.sourceField, "http://www.onvif.org/ver10/schema", "RecordingSourceInformation");
            // With EarliestRecording set but EarliestRecordingSpecified left false, no
            // EarliestRecording element appears at all.
            if (this.earliestRecordingFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "EarliestRecording", writer.ToXml(this.earliestRecordingField));
            }
            if (this.latestRecordingFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "LatestRecording", writer.ToXml(this.latestRecordingField));
            }
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Content", this.contentField);
            if (this.trackField != null)
            {
                // Each track becomes its own Track element, and a null array writes none.
                foreach (TrackInformation item in this.trackField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Track", item, "http://www.onvif.org/ver10/schema", "TrackInformation");
                }
            }
            // EnumXml.ToXml turns the enum into its XML text; there is no Specified check, so the
            // element is always present.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecordingStatus", EnumXml.ToXml(this.recordingStatusField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingToken":
                    // A RecordingToken element from another namespace breaks out and ends up in
                    // Any.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.recordingTokenField = reader.ReadElementText();
                    return true;
                case "Source":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory creates the nested object that ReadElementObject fills, and a
                    // second Source element replaces the first.
                    this.sourceField = reader.ReadElementObject(() => new RecordingSourceInformation());
                    return true;
                case "EarliestRecording":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The flag is set only after ToDateTime returns, so the value and its
                    // Specified flag change together.
                    this.earliestRecordingField = reader.ToDateTime(reader.ReadElementText());
                    this.earliestRecordingFieldSpecified = true;
                    return true;
                case "LatestRecording":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Mirrors EarliestRecording: reading the element is what makes it count as
                    // present when written back.
                    this.latestRecordingField = reader.ToDateTime(reader.ReadElementText());
                    this.latestRecordingFieldSpecified = true;
                    return true;
                case "Content":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.contentField = reader.ReadElementText();
                    return true;
                case "Track":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Tracks accumulate in document order, so three Track elements give an array
                    // of length 3.
                    reader.Append(ref this.trackField, reader.ReadElementObject(() => new TrackInformation()));
                    return true;
                case "RecordingStatus":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // EnumXml.ParseRecordingStatus maps the element text back to the enum.
                    this.recordingStatusField = EnumXml.ParseRecordingStatus(reader.ReadElementText());
                    return true;
            }
            // This catches unknown names and known names in a foreign namespace, so the method
            // never returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on the three arrays filled by Append; the single-valued fields need no
            // finishing step.
            reader.Trim(ref this.trackField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
