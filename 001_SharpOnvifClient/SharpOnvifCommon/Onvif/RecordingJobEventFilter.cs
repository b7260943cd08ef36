/*
 * Converts the RecordingJobEventFilter schema type to and from XML through the XmlContract hooks.
 * It has repeated EventFilter children and an optional Extension object, built through
 * ReadElementObject factories. Before and After are unqualified attributes stored as raw strings,
 * and other attributes are kept in AnyAttr. There is no Any element array, so ReadXmlElement
 * returns false for children it does not know.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingJobEventFilter in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingJobEventFilter", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingJobEventFilter : XmlContract
    {
        private EventFilter[] filterField;
        private RecordingJobEventFilterExtension extensionField;
        /// <summary>
        /// Before and After are plain strings; the text is neither parsed nor checked on read or
        /// write.
        /// </summary>
        private string beforeField;
        private string afterField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("Filter", Order = 0)]
        public EventFilter[] Filter
        {
            get { return this.filterField; }
            set { this.filterField = value; }
        }

        [XmlElement(Order = 1)]
        public RecordingJobEventFilterExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("Before")]
        public string Before
        {
            get { return this.beforeField; }
            set { this.beforeField = value; }
        }

        [XmlAttribute("After")]
        public string After
        {
            get { return this.afterField; }
            set { this.afterField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "RecordingJobEventFilter";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Written in the order Before, After, then the extra attributes, each with a null
            // namespace so they stay unqualified.
            writer.WriteAttributeString(null, "Before", this.beforeField);
            writer.WriteAttributeString(null, "After", this.afterField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only unqualified attributes are compared by name; a namespaced Before or After goes
            // to AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Before":
                        this.beforeField = reader.AttributeValue;
                        return true;
                    case "After":
                        this.afterField = reader.AttributeValue;
                        return true;
                }
            }
            // Any attribute not matched above lands here, so the method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.filterField != null)
            {
                // Each filter becomes its own Filter element ahead of Extension, following Order 0
                // and 1, and a null array writes none.
                foreach (EventFilter item in this.filterField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Filter", item, "http://www.onvif.org/ver10/schema", "EventFilter");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "RecordingJobEventFilterExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Filter":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Filters accumulate, so two Filter elements give an array of length 2.
                    reader.Append(ref this.filterField, reader.ReadElementObject(() => new EventFilter()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second Extension element replaces the first.
                    this.extensionField = reader.ReadElementObject(() => new RecordingJobEventFilterExtension());
                    return true;
            }
            // Unknown children, or known names in a foreign namespace, are not consumed here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on the two arrays filled by Append.
            reader.Trim(ref this.filterField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
