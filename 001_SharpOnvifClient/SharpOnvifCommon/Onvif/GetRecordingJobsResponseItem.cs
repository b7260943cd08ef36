/*
 * Pairs a recording job token with that job's RecordingJobConfiguration and keeps unknown child
 * elements and attributes. The token is read and written as plain element text, and the
 * configuration as a nested object. Every attribute goes to anyAttrField with no name or namespace
 * check, and unmatched elements go to anyField. EndXmlRead passes both arrays to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// GetRecordingJobsResponseItem in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("GetRecordingJobsResponseItem", Namespace = "http://www.onvif.org/ver10/schema")]
    public class GetRecordingJobsResponseItem : XmlContract
    {
        /// <summary>
        /// Starts null and stays null unless a JobToken element in the schema namespace is read.
        /// </summary>
        private string jobTokenField;
        private RecordingJobConfiguration jobConfigurationField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string JobToken
        {
            get { return this.jobTokenField; }
            set { this.jobTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public RecordingJobConfiguration JobConfiguration
        {
            get { return this.jobConfigurationField; }
            set { this.jobConfigurationField = value; }
        }

        [XmlAnyElement(Order = 2)]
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

        protected override string XmlTypeName => "GetRecordingJobsResponseItem";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The type declares no attributes of its own, so only the collected extras are
            // written.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is stored without inspecting its name, so even an attribute called
            // JobToken stays an extra attribute rather than filling jobTokenField.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // JobToken is written as simple text before JobConfiguration and the Any elements,
            // following Order 0, 1 and 2.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "JobToken", this.jobTokenField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "JobConfiguration", this.jobConfigurationField, "http://www.onvif.org/ver10/schema", "RecordingJobConfiguration");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "JobToken":
                    // A JobToken element from another namespace is not taken as the token. It
                    // breaks out of the switch and is appended to anyField.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.jobTokenField = reader.ReadElementText();
                    return true;
                case "JobConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.jobConfigurationField = reader.ReadElementObject(() => new RecordingJobConfiguration());
                    return true;
            }
            // Returns true for unmatched elements after storing them, the same as for the two
            // known ones.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trims both arrays that Append fills; the token and the configuration need no final
            // step.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
