/*
 * Holds one source's entry in a recording job's state: a SourceToken reference, a State string, a
 * nested RecordingJobStateTracks object, and any unrecognized child elements and attributes.
 * WriteXmlContent emits the three typed elements in their Order sequence, then the raw extras.
 * ReadXmlElement dispatches each child by local name and schema namespace and sends everything
 * else to Any, and EndXmlRead passes both raw arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingJobStateSource in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingJobStateSource", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingJobStateSource : XmlContract
    {
        private SourceReference sourceTokenField;
        private string stateField;
        private RecordingJobStateTracks tracksField;
        private XmlElement[] anyField;
        /// <summary>
        /// Receives every attribute, because ReadXmlAttribute appends each one without checking its
        /// name.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public SourceReference SourceToken
        {
            get { return this.sourceTokenField; }
            set { this.sourceTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlElement(Order = 2)]
        public RecordingJobStateTracks Tracks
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

        protected override string XmlTypeName => "RecordingJobStateSource";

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
            // Nested objects are written with their schema type name and namespace as the last two
            // arguments, as Tracks is below.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SourceToken", this.sourceTokenField, "http://www.onvif.org/ver10/schema", "SourceReference");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "State", this.stateField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Tracks", this.tracksField, "http://www.onvif.org/ver10/schema", "RecordingJobStateTracks");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A known name in another namespace reaches break, which leaves the switch and drops
            // to the Append below, so such an element lands in anyField instead of a typed field.
            // A repeated known element replaces the earlier value.
            switch (reader.LocalName)
            {
                case "SourceToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory supplies a fresh SourceReference for ReadElementObject to fill
                    // from the element.
                    this.sourceTokenField = reader.ReadElementObject(() => new SourceReference());
                    return true;
                case "State":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.stateField = reader.ReadElementText();
                    return true;
                case "Tracks":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tracksField = reader.ReadElementObject(() => new RecordingJobStateTracks());
                    return true;
            }
            // Catch-all for unmatched children; the method returns true on every path.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays go by reference, so Trim may replace them.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
