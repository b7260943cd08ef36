/*
 * Reads and writes a layout element: a sequence of pane layouts plus an optional extension. Any
 * attribute it meets is kept in AnyAttr and written back through WriteXmlAttributes. Reading
 * matches PaneLayout and Extension children only in the type's own namespace and returns false for
 * other children, leaving them to the caller, while every attribute is accepted. The pane and
 * attribute arrays grow through the reader's Append and are passed to Trim once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Layout in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Layout", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Layout : XmlContract
    {
        private PaneLayout[] paneLayoutField;
        private LayoutExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("PaneLayout", Order = 0)]
        public PaneLayout[] PaneLayout
        {
            get { return this.paneLayoutField; }
            set { this.paneLayoutField = value; }
        }

        [XmlElement(Order = 1)]
        public LayoutExtension Extension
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

        protected override string XmlTypeName => "Layout";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Layout declares no named attributes, so only the preserved unknown ones are written
        /// back.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is treated as unknown and kept, so this never reports an attribute as
        /// unhandled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Both a null array and an empty array emit no PaneLayout elements.
            if (this.paneLayoutField != null)
            {
                foreach (PaneLayout item in this.paneLayoutField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "PaneLayout", item, "http://www.onvif.org/ver10/schema", "PaneLayout");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "LayoutExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PaneLayout":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Repeated PaneLayout elements are appended in document order.
                    reader.Append(ref this.paneLayoutField, reader.ReadElementObject(() => new PaneLayout()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new LayoutExtension());
                    return true;
            }
            // Layout has no Any field, so unmatched elements are reported back as not consumed
            // rather than stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays built through Append are passed to Trim here. An array field added later
            // and read through Append would need the same call.
            reader.Trim(ref this.paneLayoutField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
