/*
 * Maps MediaAttributes to and from XML. It ties a recording token to a list of TrackAttributes
 * objects and a From/Until time range. It declares no named attributes, so every attribute read
 * goes into AnyAttr and is written back through WriteAnyAttributes. WriteXmlContent emits
 * RecordingToken, each TrackAttributes entry, From, Until and then the extra elements, following
 * the Order sequence. ReadXmlElement matches children by local name within the ONVIF schema
 * namespace and sends all others to Any. TrackAttributes, Any and AnyAttr grow one item at a time
 * while reading and are trimmed together in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MediaAttributes in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MediaAttributes", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MediaAttributes : XmlContract
    {
        private string recordingTokenField;
        /// <summary>
        /// Holds zero or more TrackAttributes children. When it is null, no TrackAttributes element
        /// is written.
        /// </summary>
        private TrackAttributes[] trackAttributesField;
        /// <summary>
        /// From and Until are DateTime values with no Specified flag. Both are always written,
        /// using DateTime's default value if never set.
        /// </summary>
        private System.DateTime fromField;
        private System.DateTime untilField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string RecordingToken
        {
            get { return this.recordingTokenField; }
            set { this.recordingTokenField = value; }
        }

        [XmlElement("TrackAttributes", Order = 1)]
        public TrackAttributes[] TrackAttributes
        {
            get { return this.trackAttributesField; }
            set { this.trackAttributesField = value; }
        }

        [XmlElement(Order = 2)]
        public System.DateTime From
        {
            get { return this.fromField; }
            set { this.fromField = value; }
        }

        [XmlElement(Order = 3)]
        public System.DateTime Until
        {
            get { return this.untilField; }
            set { this.untilField = value; }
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

        protected override string XmlTypeName => "MediaAttributes";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // No attributes are declared, so every attribute, qualified or not, is appended to
            // AnyAttr, and the method returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecordingToken", this.recordingTokenField);
            // A null array is skipped. Each array entry becomes its own sibling element, so three
            // entries write three TrackAttributes elements in array order.
            if (this.trackAttributesField != null)
            {
                foreach (TrackAttributes item in this.trackAttributesField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "TrackAttributes", item, "http://www.onvif.org/ver10/schema", "TrackAttributes");
                }
            }
            // Converted to text with writer.ToXml here and parsed back with reader.ToDateTime when
            // reading.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "From", writer.ToXml(this.fromField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Until", writer.ToXml(this.untilField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.recordingTokenField = reader.ReadElementText();
                    return true;
                case "TrackAttributes":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Repeated TrackAttributes elements are appended in document order, so the
                    // array mirrors the input sequence. By contrast, a second RecordingToken, From
                    // or Until element overwrites the earlier one.
                    reader.Append(ref this.trackAttributesField, reader.ReadElementObject(() => new TrackAttributes()));
                    return true;
                case "From":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.fromField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "Until":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.untilField = reader.ToDateTime(reader.ReadElementText());
                    return true;
            }
            // Elements with other names, or with a known name in another namespace, are kept in
            // Any.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Each array is trimmed once, after the last Append, when no more items can arrive.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.trackAttributesField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
