/*
 * Describes the state of one track inside a recording job source as four text values, SourceTag,
 * Destination, Error and State, plus kept unknown elements and attributes. WriteXmlContent writes
 * the four as text elements in their Order sequence and then the raw extras. ReadXmlElement stores
 * the text of each recognized child and appends all others to Any, and EndXmlRead then passes both
 * raw arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingJobStateTrack in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingJobStateTrack", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingJobStateTrack : XmlContract
    {
        private string sourceTagField;
        private string destinationField;
        /// <summary>
        /// Error and State are kept as raw text; nothing in this type checks or interprets their
        /// content.
        /// </summary>
        private string errorField;
        private string stateField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string SourceTag
        {
            get { return this.sourceTagField; }
            set { this.sourceTagField = value; }
        }

        [XmlElement(Order = 1)]
        public string Destination
        {
            get { return this.destinationField; }
            set { this.destinationField = value; }
        }

        [XmlElement(Order = 2)]
        public string Error
        {
            get { return this.errorField; }
            set { this.errorField = value; }
        }

        [XmlElement(Order = 3)]
        public string State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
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

        protected override string XmlTypeName => "RecordingJobStateTrack";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // This type defines no named attributes, so attribute handling is only a raw store and
            // replay of AnyAttr.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is appended whatever its name, and true is returned for each.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SourceTag", this.sourceTagField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Destination", this.destinationField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Error", this.errorField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "State", this.stateField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each case needs both the local name and the schema namespace; a mismatch on either
            // breaks to the catch-all. Plain assignment means a repeated element keeps the last
            // text, so two State children leave the second value.
            switch (reader.LocalName)
            {
                case "SourceTag":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sourceTagField = reader.ReadElementText();
                    return true;
                case "Destination":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.destinationField = reader.ReadElementText();
                    return true;
                case "Error":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.errorField = reader.ReadElementText();
                    return true;
                case "State":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.stateField = reader.ReadElementText();
                    return true;
            }
            // Unknown names and known names from other namespaces both end here and are kept for
            // WriteAny to write back.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Passed by reference, so Trim may swap in another array for either field.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
