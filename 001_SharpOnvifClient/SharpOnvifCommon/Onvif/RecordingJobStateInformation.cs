/*
 * Converts the RecordingJobStateInformation schema type to and from XML through the XmlContract
 * hooks. It has RecordingToken and State as plain strings, repeated RecordingJobStateSource
 * children under the name Sources, and an optional Extension object, all built or written in
 * schema order. All attributes are kept in AnyAttr. There is no Any element array, so
 * ReadXmlElement returns false for child elements it does not recognise.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingJobStateInformation in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingJobStateInformation", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingJobStateInformation : XmlContract
    {
        private string recordingTokenField;
        /// <summary>
        /// State is kept as raw element text, with no parsing into an enum on read and no check on
        /// write.
        /// </summary>
        private string stateField;
        private RecordingJobStateSource[] sourcesField;
        private RecordingJobStateInformationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string RecordingToken
        {
            get { return this.recordingTokenField; }
            set { this.recordingTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string State
        {
            get { return this.stateField; }
            set { this.stateField = value; }
        }

        [XmlElement("Sources", Order = 2)]
        public RecordingJobStateSource[] Sources
        {
            get { return this.sourcesField; }
            set { this.sourcesField = value; }
        }

        [XmlElement(Order = 3)]
        public RecordingJobStateInformationExtension Extension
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

        protected override string XmlTypeName => "RecordingJobStateInformation";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The type has no named attributes, so only the captured extra attributes are written.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute goes to AnyAttr, and the method always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes in the order RecordingToken, State, Sources, Extension, matching the Order
            // values 0 to 3.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RecordingToken", this.recordingTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "State", this.stateField);
            if (this.sourcesField != null)
            {
                foreach (RecordingJobStateSource item in this.sourcesField)
                {
                    // Each entry is written under the element name Sources, so three states give
                    // three Sources elements, and a null array writes none.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Sources", item, "http://www.onvif.org/ver10/schema", "RecordingJobStateSource");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "RecordingJobStateInformationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "RecordingToken":
                    // A RecordingToken element in another namespace breaks out of the switch and
                    // is left unconsumed.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.recordingTokenField = reader.ReadElementText();
                    return true;
                case "State":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.stateField = reader.ReadElementText();
                    return true;
                case "Sources":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Sources accumulate in document order through Append.
                    reader.Append(ref this.sourcesField, reader.ReadElementObject(() => new RecordingJobStateSource()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Extension element replaces the earlier one.
                    this.extensionField = reader.ReadElementObject(() => new RecordingJobStateInformationExtension());
                    return true;
            }
            // Unknown names, and known names in a foreign namespace, return false instead of being
            // stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim runs on the two arrays filled by Append.
            reader.Trim(ref this.sourcesField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
