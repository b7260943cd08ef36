/*
 * Summarizes recordings as a DataFrom and DataUntil pair of DateTime values and a NumberRecordings
 * count, plus kept unknown elements and attributes. Unlike the string-only types beside it, its
 * values are converted: writing passes each through writer.ToXml to get text, and reading turns
 * element text back through reader.ToDateTime or reader.ToInt32. Unmatched children go to Any, and
 * both raw arrays are trimmed after reading.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingSummary in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingSummary", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingSummary : XmlContract
    {
        /// <summary>
        /// These are value-type fields, so if an element is absent on read the field keeps its
        /// prior value. For a new instance that is DateTime.MinValue or 0, never null.
        /// </summary>
        private System.DateTime dataFromField;
        private System.DateTime dataUntilField;
        private int numberRecordingsField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public System.DateTime DataFrom
        {
            get { return this.dataFromField; }
            set { this.dataFromField = value; }
        }

        [XmlElement(Order = 1)]
        public System.DateTime DataUntil
        {
            get { return this.dataUntilField; }
            set { this.dataUntilField = value; }
        }

        [XmlElement(Order = 2)]
        public int NumberRecordings
        {
            get { return this.numberRecordingsField; }
            set { this.numberRecordingsField = value; }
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

        protected override string XmlTypeName => "RecordingSummary";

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
            // All three elements are written on every call, as value types have no null state; an
            // unset instance still writes DateTime.MinValue and 0 through ToXml.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DataFrom", writer.ToXml(this.dataFromField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DataUntil", writer.ToXml(this.dataUntilField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "NumberRecordings", writer.ToXml(this.numberRecordingsField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "DataFrom":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Reading and conversion both happen before the assignment, so if ToDateTime
                    // throws, the field keeps its earlier value.
                    this.dataFromField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "DataUntil":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dataUntilField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "NumberRecordings":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // For example, an element with the text "3" is passed through reader.ToInt32
                    // before the count is replaced.
                    this.numberRecordingsField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // Known names from other namespaces land here too, kept as raw elements.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // By reference, so Trim may replace either array.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
