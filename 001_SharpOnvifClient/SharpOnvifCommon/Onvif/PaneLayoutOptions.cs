/*
 * Lists the pane areas a layout may offer, as repeated Area elements of type Rectangle, plus an
 * optional Extension, in the ONVIF schema namespace. Each Area read is passed to reader.Append on
 * areaField. EndXmlRead trims that array together with the attribute array. Unknown child elements
 * are not kept; ReadXmlElement returns false for them.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PaneLayoutOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PaneLayoutOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PaneLayoutOptions : XmlContract
    {
        /// <summary>
        /// Holds every Area element read, one entry per occurrence.
        /// </summary>
        private Rectangle[] areaField;
        private PaneOptionExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("Area", Order = 0)]
        public Rectangle[] Area
        {
            get { return this.areaField; }
            set { this.areaField = value; }
        }

        [XmlElement(Order = 1)]
        public PaneOptionExtension Extension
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

        protected override string XmlTypeName => "PaneLayoutOptions";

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
            // A null array and an empty array both write no Area elements. Example: three
            // rectangles produce three sibling Area elements, written before Extension.
            if (this.areaField != null)
            {
                foreach (Rectangle item in this.areaField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Area", item, "http://www.onvif.org/ver10/schema", "Rectangle");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PaneOptionExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Area":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Area may repeat, so each occurrence is appended rather than assigned.
                    reader.Append(ref this.areaField, reader.ReadElementObject(() => new Rectangle()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Extension holds one object, so a repeated Extension element replaces the
                    // earlier one.
                    this.extensionField = reader.ReadElementObject(() => new PaneOptionExtension());
                    return true;
            }
            // There is no Any field here, so unmatched and foreign-namespace elements are left
            // unconsumed.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trims the repeated-element array along with the attribute array once reading ends.
            reader.Trim(ref this.areaField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
