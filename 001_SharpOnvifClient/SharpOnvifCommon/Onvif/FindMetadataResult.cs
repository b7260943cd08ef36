/*
 * Maps one metadata search hit, made of a recording token, a track token and a timestamp, to and
 * from XML in the ONVIF schema namespace. The three known children are matched by local name and
 * namespace. Any other child element is kept raw in anyField and every attribute in anyAttrField,
 * so unknown content is written back unchanged. Writing follows the Order attributes:
 * RecordingToken, TrackToken, Time, then the kept elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// FindMetadataResult in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("FindMetadataResult", Namespace = "http://www.onvif.org/ver10/schema")]
    public class FindMetadataResult : XmlContract
    {
        private string recordingTokenField;
        private string trackTokenField;
        /// <summary>
        /// Keeps default(DateTime) when the Time element is absent from the input.
        /// </summary>
        private System.DateTime timeField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string RecordingToken
        {
            get { return this.recordingTokenField; }
            set { this.recordingTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string TrackToken
        {
            get { return this.trackTokenField; }
            set { this.trackTokenField = value; }
        }

        [XmlElement(Order = 2)]
        public System.DateTime Time
        {
            get { return this.timeField; }
            set { this.timeField = value; }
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

        protected override string XmlTypeName => "FindMetadataResult";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Each attribute is appended without checking its name, so this method always returns
            // true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecordingToken", this.recordingTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TrackToken", this.trackTokenField);
            // The DateTime goes out through writer.ToXml and is read back with reader.ToDateTime,
            // so the two conversions must stay paired.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Time", writer.ToXml(this.timeField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingToken":
                    // A known name in a foreign namespace breaks out of the switch and ends up in
                    // anyField rather than in the typed field. The same applies to the other
                    // cases.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated RecordingToken overwrites the earlier one, so the last value read
                    // wins.
                    this.recordingTokenField = reader.ReadElementText();
                    return true;
                case "TrackToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.trackTokenField = reader.ReadElementText();
                    return true;
                case "Time":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.timeField = reader.ToDateTime(reader.ReadElementText());
                    return true;
            }
            // Every unmatched child is appended in document order, so this method never refuses an
            // element.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim is applied to both arrays that Append grew during reading.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
