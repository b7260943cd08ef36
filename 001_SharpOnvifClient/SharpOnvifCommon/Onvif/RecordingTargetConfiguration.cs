/*
 * Holds a recording target configuration as six text values (Storage, Format, Prefix, Postfix,
 * SpanDuration, SegmentDuration), a nested RecordingEncryption object, and kept unknown elements
 * and attributes. WriteXmlContent writes the seven typed elements in their Order sequence, the
 * encryption object with its schema type name, then the raw extras. ReadXmlElement matches
 * children on local name and schema namespace, fills strings from element text and the encryption
 * object through a factory, and appends everything else to Any; EndXmlRead then trims both raw
 * arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingTargetConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingTargetConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingTargetConfiguration : XmlContract
    {
        /// <summary>
        /// Storage through SegmentDuration are plain strings; this type does not parse or check any
        /// of them.
        /// </summary>
        private string storageField;
        private string formatField;
        private string prefixField;
        private string postfixField;
        /// <summary>
        /// Kept as the unchanged element text. No duration type or conversion is applied here,
        /// unlike the DateTime fields of RecordingSummary.
        /// </summary>
        private string spanDurationField;
        private string segmentDurationField;
        /// <summary>
        /// The only nested object field; it is written with its schema type name and read through a
        /// factory.
        /// </summary>
        private RecordingEncryption encryptionField;
        private XmlElement[] anyField;
        /// <summary>
        /// Receives every attribute, since ReadXmlAttribute stores each one without a name check.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Storage
        {
            get { return this.storageField; }
            set { this.storageField = value; }
        }

        [XmlElement(Order = 1)]
        public string Format
        {
            get { return this.formatField; }
            set { this.formatField = value; }
        }

        [XmlElement(Order = 2)]
        public string Prefix
        {
            get { return this.prefixField; }
            set { this.prefixField = value; }
        }

        [XmlElement(Order = 3)]
        public string Postfix
        {
            get { return this.postfixField; }
            set { this.postfixField = value; }
        }

        [XmlElement(Order = 4)]
        public string SpanDuration
        {
            get { return this.spanDurationField; }
            set { this.spanDurationField = value; }
        }

        [XmlElement(Order = 5)]
        public string SegmentDuration
        {
            get { return this.segmentDurationField; }
            set { this.segmentDurationField = value; }
        }

        [XmlElement(Order = 6)]
        public RecordingEncryption Encryption
        {
            get { return this.encryptionField; }
            set { this.encryptionField = value; }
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

        protected override string XmlTypeName => "RecordingTargetConfiguration";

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
            // Written in the Order sequence 0 to 6, with Any last at 7.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Storage", this.storageField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Format", this.formatField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Prefix", this.prefixField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Postfix", this.postfixField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SpanDuration", this.spanDurationField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SegmentDuration", this.segmentDurationField);
            // Unlike the strings above, the object is written with its schema type name and
            // namespace as the final two arguments.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Encryption", this.encryptionField, "http://www.onvif.org/ver10/schema", "RecordingEncryption");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case needs the schema namespace as well as the name; a mismatch breaks out to
            // the catch-all. A repeated element overwrites, so two Prefix children leave the
            // second one's text.
            switch (reader.LocalName)
            {
                case "Storage":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.storageField = reader.ReadElementText();
                    return true;
                case "Format":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.formatField = reader.ReadElementText();
                    return true;
                case "Prefix":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.prefixField = reader.ReadElementText();
                    return true;
                case "Postfix":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.postfixField = reader.ReadElementText();
                    return true;
                case "SpanDuration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // No conversion: the duration text is stored exactly as ReadElementText
                    // returns it.
                    this.spanDurationField = reader.ReadElementText();
                    return true;
                case "SegmentDuration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.segmentDurationField = reader.ReadElementText();
                    return true;
                case "Encryption":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory gives ReadElementObject a fresh RecordingEncryption to fill; a
                    // second Encryption element replaces the first object.
                    this.encryptionField = reader.ReadElementObject(() => new RecordingEncryption());
                    return true;
            }
            // Unknown children and namespace mismatches are retained for WriteAny; the method
            // returns true on every path.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Passed by reference, so Trim may replace either array.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
