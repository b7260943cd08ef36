/*
 * Represents a color description as a repeatable list of ColorCluster entries, open extra
 * elements, a typed Extension and open attributes. Writing emits the clusters in array order, then
 * the raw Any elements, then Extension, matching the declared Order 0 to 2. Reading appends each
 * ColorCluster child to its array and stores the schema-namespace Extension. Every other element
 * is appended to Any, and every attribute goes to AnyAttr. EndXmlRead trims all three arrays
 * filled this way.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ColorDescriptor in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ColorDescriptor", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ColorDescriptor : XmlContract
    {
        private ColorDescriptorColorCluster[] colorClusterField;
        private XmlElement[] anyField;
        private ColorDescriptorExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("ColorCluster", Order = 0)]
        public ColorDescriptorColorCluster[] ColorCluster
        {
            get { return this.colorClusterField; }
            set { this.colorClusterField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 2)]
        public ColorDescriptorExtension Extension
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

        protected override string XmlTypeName => "ColorDescriptor";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// No attribute is rejected: whatever its name or namespace, it is stored raw and true is
        /// returned.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null ColorCluster array writes no cluster elements. A two-entry array writes two
            // ColorCluster elements before anything from Any.
            if (this.colorClusterField != null)
            {
                foreach (ColorDescriptorColorCluster item in this.colorClusterField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ColorCluster", item, "http://www.onvif.org/ver10/schema", "ColorDescriptorColorCluster");
                }
            }
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ColorDescriptorExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ColorCluster":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.colorClusterField, reader.ReadElementObject(() => new ColorDescriptorColorCluster()));
                    return true;
                // A second Extension element replaces the first, whereas ColorCluster elements
                // accumulate.
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ColorDescriptorExtension());
                    return true;
            }
            // Elements not claimed by a case, including ColorCluster or Extension in another
            // namespace, are kept raw in Any. An unknown child is therefore never reported as
            // unhandled.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.colorClusterField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
