/*
 * Pairs a pane reference string with a Rectangle area for a pane layout in the ONVIF schema
 * namespace, keeping unknown child elements and attributes in catch-all arrays. ReadXmlElement
 * stores the Pane text and a new Rectangle for Area, and appends anything else to anyField.
 * EndXmlRead trims both arrays. Writing emits Pane, then Area, then the extras.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PaneLayout in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PaneLayout", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PaneLayout : XmlContract
    {
        private string paneField;
        private Rectangle areaField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Pane
        {
            get { return this.paneField; }
            set { this.paneField = value; }
        }

        [XmlElement(Order = 1)]
        public Rectangle Area
        {
            get { return this.areaField; }
            set { this.areaField = value; }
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

        protected override string XmlTypeName => "PaneLayout";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is appended, so this hook always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Pane", this.paneField);
            // Area is passed as-is, even when null, with Rectangle as its schema type name.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Area", this.areaField, "http://www.onvif.org/ver10/schema", "Rectangle");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Pane":
                    // A Pane element outside the schema namespace falls through to the Any append
                    // instead of setting paneField.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.paneField = reader.ReadElementText();
                    return true;
                case "Area":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second Area element replaces the first, because the field holds one
                    // Rectangle.
                    this.areaField = reader.ReadElementObject(() => new Rectangle());
                    return true;
            }
            // Unmatched elements are kept in anyField, so this method always returns true.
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
