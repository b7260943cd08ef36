/*
 * Holds the provisioning service's capabilities and converts them to and from XML. The content is
 * a DefaultTimeout text element, any number of Source entries typed as SourceCapabilities, and
 * then unrecognized elements in Any. Attributes all go to AnyAttr, since the type names none.
 * Reading dispatches on local name and namespace; anything unmatched is collected into Any, which
 * WriteXmlContent hands back to the writer after the known elements.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;
using SharpOnvifCommon.Onvif;

namespace SharpOnvifClient.Provisioning
{
    /// <summary>
    /// Capabilities in http://www.onvif.org/ver10/provisioning/wsdl.
    /// </summary>
    [XmlType("Capabilities", Namespace = "http://www.onvif.org/ver10/provisioning/wsdl")]
    public class Capabilities : XmlContract
    {
        private string defaultTimeoutField;
        /// <summary>
        /// Each item is written as its own Source element, and reading appends one item per Source
        /// element.
        /// </summary>
        private SourceCapabilities[] sourceField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string DefaultTimeout
        {
            get { return this.defaultTimeoutField; }
            set { this.defaultTimeoutField = value; }
        }

        [XmlElement("Source", Order = 1)]
        public SourceCapabilities[] Source
        {
            get { return this.sourceField; }
            set { this.sourceField = value; }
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

        protected override string XmlTypeName => "Capabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/provisioning/wsdl";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // This type declares no named attributes, so every attribute read is added to AnyAttr
            // and reported as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/provisioning/wsdl", "DefaultTimeout", this.defaultTimeoutField);
            // Iterating a null array would throw, so a null Source array simply writes no Source
            // elements.
            if (this.sourceField != null)
            {
                foreach (SourceCapabilities item in this.sourceField)
                {
                    // The element name is Source, but the type name written is SourceCapabilities;
                    // both are in the provisioning namespace.
                    writer.WriteElement("http://www.onvif.org/ver10/provisioning/wsdl", "Source", item, "http://www.onvif.org/ver10/provisioning/wsdl", "SourceCapabilities");
                }
            }
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "DefaultTimeout":
                    // A DefaultTimeout element in any other namespace breaks out of the switch and
                    // is kept in Any rather than dropped.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/provisioning/wsdl")
                    {
                        break;
                    }
                    // A second DefaultTimeout element overwrites the first, while repeated Source
                    // elements accumulate.
                    this.defaultTimeoutField = reader.ReadElementText();
                    return true;
                case "Source":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/provisioning/wsdl")
                    {
                        break;
                    }
                    reader.Append(ref this.sourceField, reader.ReadElementObject(() => new SourceCapabilities()));
                    return true;
            }
            // This line is reached both for unknown names and for known names in the wrong
            // namespace, so the method never reports an element as unhandled.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Each of the three arrays grown during reading is passed by ref to Trim, so that call
            // may replace it.
            reader.Trim(ref this.sourceField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
