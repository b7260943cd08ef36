/*
 * Holds a recording configuration: a nested RecordingSourceInformation, content and maximum
 * retention time as plain strings, and a nested RecordingTargetConfiguration, mapped through the
 * XmlContract hooks. Writing emits Source, Content, MaximumRetentionTime and Target in their Order
 * sequence, then the raw Any elements; attributes come only from AnyAttr. Reading dispatches
 * children by local name and schema namespace, builds nested contracts through factory lambdas,
 * and sends anything unmatched into Any. EndXmlRead trims both catch-all arrays after the last
 * child.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingConfiguration : XmlContract
    {
        private RecordingSourceInformation sourceField;
        private string contentField;
        /// <summary>
        /// Kept as the element's raw text; this class does no duration parsing or validation.
        /// </summary>
        private string maximumRetentionTimeField;
        /// <summary>
        /// Stays null until a Target element in the schema namespace is read.
        /// </summary>
        private RecordingTargetConfiguration targetField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public RecordingSourceInformation Source
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
        }

        [XmlElement(Order = 1)]
        public string Content
        {
            get { return this.contentField; }
            set { this.contentField = value; }
        }

        [XmlElement(Order = 2)]
        public string MaximumRetentionTime
        {
            get { return this.maximumRetentionTimeField; }
            set { this.maximumRetentionTimeField = value; }
        }

        [XmlElement(Order = 3)]
        public RecordingTargetConfiguration Target
        {
            get { return this.targetField; }
            set { this.targetField = value; }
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

        protected override string XmlTypeName => "RecordingConfiguration";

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
            // The last two arguments give the schema type RecordingSourceInformation, which
            // differs from the element name Source.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Source", this.sourceField, "http://www.onvif.org/ver10/schema", "RecordingSourceInformation");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Content", this.contentField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MaximumRetentionTime", this.maximumRetentionTimeField);
            // Target follows the same pattern, with the schema type RecordingTargetConfiguration.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Target", this.targetField, "http://www.onvif.org/ver10/schema", "RecordingTargetConfiguration");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The order of children is not enforced, and a duplicate element with a known name
            // replaces the earlier value or object.
            switch (reader.LocalName)
            {
                case "Source":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory makes a fresh RecordingSourceInformation for each Source
                    // element, so a second Source replaces the first rather than merging into it.
                    this.sourceField = reader.ReadElementObject(() => new RecordingSourceInformation());
                    return true;
                case "Content":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.contentField = reader.ReadElementText();
                    return true;
                case "MaximumRetentionTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Stored as text exactly as read, matching how WriteXmlContent writes it back.
                    this.maximumRetentionTimeField = reader.ReadElementText();
                    return true;
                case "Target":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.targetField = reader.ReadElementObject(() => new RecordingTargetConfiguration());
                    return true;
            }
            // Unknown names and known names from other namespaces both end up here. A Target
            // element in another namespace stays raw XML, and targetField is left unchanged.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
