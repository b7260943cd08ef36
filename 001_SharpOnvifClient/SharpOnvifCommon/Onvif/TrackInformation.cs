/*
 * Describes a stored track: its token, type, description, the time span it holds data for, and
 * open-ended extra content. Writing emits the five named elements in Order sequence and then Any.
 * The two DateTime values are turned into text by the writer's ToXml and parsed back with the
 * reader's ToDateTime, so the date format is set by the writer and reader, not here. Unknown
 * elements and attributes are collected during reading and passed to Trim in EndXmlRead.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// TrackInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("TrackInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class TrackInformation : XmlContract
    {
        private string trackTokenField;
        private TrackType trackTypeField;
        private string descriptionField;
        /// <summary>
        /// DataFrom and DataTo are value types and are always written. An unset one is
        /// DateTime.MinValue and goes through writer.ToXml like any other date.
        /// </summary>
        private System.DateTime dataFromField;
        private System.DateTime dataToField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string TrackToken
        {
            get { return this.trackTokenField; }
            set { this.trackTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public TrackType TrackType
        {
            get { return this.trackTypeField; }
            set { this.trackTypeField = value; }
        }

        [XmlElement(Order = 2)]
        public string Description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [XmlElement(Order = 3)]
        public System.DateTime DataFrom
        {
            get { return this.dataFromField; }
            set { this.dataFromField = value; }
        }

        [XmlElement(Order = 4)]
        public System.DateTime DataTo
        {
            get { return this.dataToField; }
            set { this.dataToField = value; }
        }

        [XmlAnyElement(Order = 5)]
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

        protected override string XmlTypeName => "TrackInformation";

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

        /// <summary>
        /// The call order sets the element sequence. Any goes last, so extra elements follow all
        /// named ones, matching Order 5.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TrackToken", this.trackTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TrackType", EnumXml.ToXml(this.trackTypeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Description", this.descriptionField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DataFrom", writer.ToXml(this.dataFromField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DataTo", writer.ToXml(this.dataToField));
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Each known name must also be in the ONVIF schema namespace; otherwise break leaves the
        /// switch and the element is appended to Any. For example, a DataTo element from another
        /// namespace is kept as raw XML and dataToField keeps its previous value. Every path
        /// returns true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "TrackToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.trackTokenField = reader.ReadElementText();
                    return true;
                case "TrackType":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.trackTypeField = EnumXml.ParseTrackType(reader.ReadElementText());
                    return true;
                case "Description":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.descriptionField = reader.ReadElementText();
                    return true;
                case "DataFrom":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The text is read first and then converted by the reader, so a repeated
                    // DataFrom replaces the earlier value. The conversion rules belong to the
                    // reader.
                    this.dataFromField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "DataTo":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dataToField = reader.ToDateTime(reader.ReadElementText());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both arrays built by Append during the read are passed to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
