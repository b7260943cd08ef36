/*
 * Reads and writes the layout options element the same way Layout handles a layout, with
 * PaneLayoutOptions entries in place of pane layouts. Writing emits the options in array order and
 * then Extension. Reading claims PaneLayoutOptions and Extension children in the type's namespace
 * and returns false for anything else. Every attribute is preserved in AnyAttr and written back.
 * The arrays grow through Append during reading and are passed to Trim afterwards.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// LayoutOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("LayoutOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class LayoutOptions : XmlContract
    {
        /// <summary>
        /// Stays null until the first PaneLayoutOptions element is read or a caller assigns the
        /// array.
        /// </summary>
        private PaneLayoutOptions[] paneLayoutOptionsField;
        private LayoutOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("PaneLayoutOptions", Order = 0)]
        public PaneLayoutOptions[] PaneLayoutOptions
        {
            get { return this.paneLayoutOptionsField; }
            set { this.paneLayoutOptionsField = value; }
        }

        [XmlElement(Order = 1)]
        public LayoutOptionsExtension Extension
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

        protected override string XmlTypeName => "LayoutOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// The type declares no attribute, so each incoming attribute is kept as-is for writing
        /// back.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// The element order follows the Order values: all PaneLayoutOptions first, then Extension.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.paneLayoutOptionsField != null)
            {
                foreach (PaneLayoutOptions item in this.paneLayoutOptionsField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "PaneLayoutOptions", item, "http://www.onvif.org/ver10/schema", "PaneLayoutOptions");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "LayoutOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PaneLayoutOptions":
                    // An element with the right local name but another namespace is not taken; it
                    // falls through to return false.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.paneLayoutOptionsField, reader.ReadElementObject(() => new PaneLayoutOptions()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // This is assigned, not appended, so only the last Extension element read is
                    // kept.
                    this.extensionField = reader.ReadElementObject(() => new LayoutOptionsExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Extension holds a single value and needs no trimming, so only the two arrays are
            // passed here.
            reader.Trim(ref this.paneLayoutOptionsField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
