/*
 * Reads and writes the schema's VideoSourceConfiguration on top of ConfigurationEntity. Its
 * members are a SourceToken string, an IntRectangle Bounds, captured unknown elements, an
 * Extension object, an unqualified ViewMode attribute and captured unknown attributes. Every read
 * and write step calls the base class first, so inherited attributes and elements come before this
 * type's. Unknown children are written between Bounds and Extension, following the Order values.
 * On read, any child not matched by name and schema namespace is appended to Any, and EndXmlRead
 * trims both catch-all arrays after base processing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoSourceConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoSourceConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoSourceConfiguration : ConfigurationEntity
    {
        private string sourceTokenField;
        private IntRectangle boundsField;
        private VideoSourceConfigurationExtension extensionField;
        /// <summary>
        /// Held as a raw string, because the read side stores the attribute value without parsing
        /// it.
        /// </summary>
        private string viewModeField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string SourceToken
        {
            get { return this.sourceTokenField; }
            set { this.sourceTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public IntRectangle Bounds
        {
            get { return this.boundsField; }
            set { this.boundsField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 3)]
        public VideoSourceConfigurationExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("ViewMode")]
        public string ViewMode
        {
            get { return this.viewModeField; }
            set { this.viewModeField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "VideoSourceConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            // Passed to the writer without a Specified check, unlike ConstantBitRate on
            // VideoRateControl2, and with a null namespace, the form the read side matches.
            writer.WriteAttributeString(null, "ViewMode", this.viewModeField);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // ViewMode is matched only when the attribute has no namespace; a qualified ViewMode
            // goes to AnyAttr.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "ViewMode":
                        this.viewModeField = reader.AttributeValue;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SourceToken", this.sourceTokenField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Bounds", this.boundsField, "http://www.onvif.org/ver10/schema", "IntRectangle");
            // Captured unknown elements are written before Extension, matching Order = 2 on Any
            // and Order = 3 on Extension; moving this call would change the element order.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "VideoSourceConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "SourceToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sourceTokenField = reader.ReadElementText();
                    return true;
                case "Bounds":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A fresh IntRectangle is built by the factory and parses the element's
                    // content, replacing any earlier Bounds.
                    this.boundsField = reader.ReadElementObject(() => new IntRectangle());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new VideoSourceConfigurationExtension());
                    return true;
            }
            // Anything else, including a known name in another namespace, is kept in Any, so this
            // method never returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            // Trimmed only after the base class finishes its own end-of-read step.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
