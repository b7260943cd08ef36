/*
 * Maps the ONVIF SearchScope element to and from XML: source references, recording tokens, a text
 * filter, an optional Extension and any extra attributes. The two lists repeat as sibling
 * elements. Writing emits them in the Order sequence: IncludedSources, IncludedRecordings,
 * RecordingInformationFilter, then Extension. Reading matches each child by local name and the
 * schema namespace and appends repeated items in document order. EndXmlRead then passes the grown
 * arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SearchScope in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SearchScope", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SearchScope : XmlContract
    {
        /// <summary>
        /// One SourceReference per IncludedSources element; despite the plural name, each element
        /// holds a single reference.
        /// </summary>
        private SourceReference[] includedSourcesField;
        /// <summary>
        /// One string per IncludedRecordings element, kept as raw text.
        /// </summary>
        private string[] includedRecordingsField;
        private string recordingInformationFilterField;
        private SearchScopeExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("IncludedSources", Order = 0)]
        public SourceReference[] IncludedSources
        {
            get { return this.includedSourcesField; }
            set { this.includedSourcesField = value; }
        }

        [XmlElement("IncludedRecordings", Order = 1)]
        public string[] IncludedRecordings
        {
            get { return this.includedRecordingsField; }
            set { this.includedRecordingsField = value; }
        }

        [XmlElement(Order = 2)]
        public string RecordingInformationFilter
        {
            get { return this.recordingInformationFilterField; }
            set { this.recordingInformationFilterField = value; }
        }

        [XmlElement(Order = 3)]
        public SearchScopeExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "SearchScope";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute goes to AnyAttr, since this type declares none of its own.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.includedSourcesField != null)
            {
                foreach (SourceReference item in this.includedSourcesField)
                {
                    // Each reference is written as a nested IncludedSources element of schema type
                    // SourceReference.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "IncludedSources", item, "http://www.onvif.org/ver10/schema", "SourceReference");
                }
            }
            if (this.includedRecordingsField != null)
            {
                foreach (string item in this.includedRecordingsField)
                {
                    // Each string becomes its own IncludedRecordings element, so two tokens give
                    // two sibling elements.
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "IncludedRecordings", item);
                }
            }
            // The filter is plain text, passed to the writer even when null.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecordingInformationFilter", this.recordingInformationFilterField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "SearchScopeExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "IncludedSources":
                    // An IncludedSources element from another namespace breaks out and is reported
                    // unhandled by the final return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A fresh SourceReference is built for each element and appended, keeping
                    // document order.
                    reader.Append(ref this.includedSourcesField, reader.ReadElementObject(() => new SourceReference()));
                    return true;
                case "IncludedRecordings":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each IncludedRecordings text is appended as one array entry.
                    reader.Append(ref this.includedRecordingsField, reader.ReadElementText());
                    return true;
                case "RecordingInformationFilter":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second RecordingInformationFilter element overwrites the first, since only
                    // one string is kept.
                    this.recordingInformationFilterField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Only one Extension is kept; a later one replaces an earlier one.
                    this.extensionField = reader.ReadElementObject(() => new SearchScopeExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim covers the three arrays grown by Append; the filter and Extension are single
            // values.
            reader.Trim(ref this.includedSourcesField);
            reader.Trim(ref this.includedRecordingsField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
