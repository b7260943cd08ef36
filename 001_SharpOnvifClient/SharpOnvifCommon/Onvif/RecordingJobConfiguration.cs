/*
 * Converts the RecordingJobConfiguration schema type to and from XML through the XmlContract
 * hooks. It carries the ScheduleToken attribute plus extra attributes, and child elements that
 * include repeated RecordingJobSource entries and nested Extension and EventFilter objects. Unlike
 * sibling types, it has no Any element array, so ReadXmlElement returns false for any child it
 * does not recognise instead of storing it. Writing follows the same order as the Order values on
 * the properties.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingJobConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingJobConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingJobConfiguration : XmlContract
    {
        private string recordingTokenField;
        private string modeField;
        /// <summary>
        /// A plain int with no Specified flag, so it is always written, as 0 when never set.
        /// </summary>
        private int priorityField;
        private RecordingJobSource[] sourceField;
        private RecordingJobConfigurationExtension extensionField;
        private RecordingJobEventFilter eventFilterField;
        /// <summary>
        /// Carried as an attribute, not a child element, and matched only when it has no namespace.
        /// </summary>
        private string scheduleTokenField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string RecordingToken
        {
            get { return this.recordingTokenField; }
            set { this.recordingTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 2)]
        public int Priority
        {
            get { return this.priorityField; }
            set { this.priorityField = value; }
        }

        [XmlElement("Source", Order = 3)]
        public RecordingJobSource[] Source
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
        }

        [XmlElement(Order = 4)]
        public RecordingJobConfigurationExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlElement(Order = 5)]
        public RecordingJobEventFilter EventFilter
        {
            get { return this.eventFilterField; }
            set { this.eventFilterField = value; }
        }

        [XmlAttribute("ScheduleToken")]
        public string ScheduleToken
        {
            get { return this.scheduleTokenField; }
            set { this.scheduleTokenField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "RecordingJobConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // A null namespace writes ScheduleToken as an unqualified attribute, matching the
            // empty-namespace test in ReadXmlAttribute.
            writer.WriteAttributeString(null, "ScheduleToken", this.scheduleTokenField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // A ScheduleToken attribute in some namespace fails this test and is stored in AnyAttr
            // instead of scheduleTokenField.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "ScheduleToken":
                        this.scheduleTokenField = reader.AttributeValue;
                        return true;
                }
            }
            // Every attribute other than an unqualified ScheduleToken is kept here, so the method
            // always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes in the order RecordingToken, Mode, Priority, Source, Extension, EventFilter,
            // matching the Order values 0 to 5.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecordingToken", this.recordingTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", this.modeField);
            // Priority goes through writer.ToXml with no presence check.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Priority", writer.ToXml(this.priorityField));
            if (this.sourceField != null)
            {
                foreach (RecordingJobSource item in this.sourceField)
                {
                    // Each source is written as its own Source element, and a null array writes
                    // none.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Source", item, "http://www.onvif.org/ver10/schema", "RecordingJobSource");
                }
            }
            // Extension is written before EventFilter because its Order value is 4 and
            // EventFilter's is 5.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "RecordingJobConfigurationExtension");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "EventFilter", this.eventFilterField, "http://www.onvif.org/ver10/schema", "RecordingJobEventFilter");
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
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = reader.ReadElementText();
                    return true;
                case "Priority":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ToInt32 converts the element text, and a repeated Priority element
                    // overwrites the earlier value.
                    this.priorityField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Source":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Sources accumulate in document order through Append.
                    reader.Append(ref this.sourceField, reader.ReadElementObject(() => new RecordingJobSource()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new RecordingJobConfigurationExtension());
                    return true;
                case "EventFilter":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.eventFilterField = reader.ReadElementObject(() => new RecordingJobEventFilter());
                    return true;
            }
            // Reached for unknown names and for known names in a foreign namespace; returning
            // false means this method did not consume the element.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on the arrays filled by Append, the Source list and the extra attributes.
            reader.Trim(ref this.sourceField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
