/*
 * Holds a set of Color entries, a set of ColorspaceRange entries, and open extra elements and
 * attributes. Both typed lists are repeatable: reading appends each ColorList or ColorspaceRange
 * child to its array. Everything else goes to Any, and every attribute goes to AnyAttr. Writing
 * follows the declared order: all ColorList items, then all ColorspaceRange items, then the raw
 * extras. EndXmlRead trims all four arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ColorOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ColorOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ColorOptions : XmlContract
    {
        private Color[] colorListField;
        private ColorspaceRange[] colorspaceRangeField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("ColorList", Order = 0)]
        public Color[] ColorList
        {
            get { return this.colorListField; }
            set { this.colorListField = value; }
        }

        [XmlElement("ColorspaceRange", Order = 1)]
        public ColorspaceRange[] ColorspaceRange
        {
            get { return this.colorspaceRangeField; }
            set { this.colorspaceRangeField = value; }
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

        protected override string XmlTypeName => "ColorOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is accepted as raw data, so none is reported as unhandled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Each Color is written as a ColorList element typed Color. A null list writes
            // nothing, and an empty array writes no elements either.
            if (this.colorListField != null)
            {
                foreach (Color item in this.colorListField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ColorList", item, "http://www.onvif.org/ver10/schema", "Color");
                }
            }
            // Example: two colors and one range produce ColorList, ColorList, ColorspaceRange, in
            // that order, before any raw Any elements.
            if (this.colorspaceRangeField != null)
            {
                foreach (ColorspaceRange item in this.colorspaceRangeField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "ColorspaceRange", item, "http://www.onvif.org/ver10/schema", "ColorspaceRange");
                }
            }
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ColorList":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ColorList children accumulate one Color per element, using the same Color
                    // contract that reads the X, Y, Z and Colorspace attributes.
                    reader.Append(ref this.colorListField, reader.ReadElementObject(() => new Color()));
                    return true;
                case "ColorspaceRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.colorspaceRangeField, reader.ReadElementObject(() => new ColorspaceRange()));
                    return true;
            }
            // Any element not matched above, including ColorList or ColorspaceRange outside the
            // schema namespace, ends up in Any, so the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.colorListField);
            reader.Trim(ref this.colorspaceRangeField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
