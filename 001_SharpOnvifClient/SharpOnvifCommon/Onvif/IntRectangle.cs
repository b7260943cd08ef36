/*
 * Maps the ONVIF IntRectangle element, whose position and size travel as four unqualified integer
 * attributes (x, y, width and height) rather than as child elements. WriteXmlAttributes always
 * writes all four, and ReadXmlAttribute parses each with ToInt32. The type defines no element
 * handling of its own.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IntRectangle in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IntRectangle", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IntRectangle : XmlContract
    {
        /// <summary>
        /// The four fields default to 0. An attribute missing on read leaves its field at 0, and
        /// writing then emits 0 for it.
        /// </summary>
        private int xField;
        private int yField;
        private int widthField;
        private int heightField;

        [XmlAttribute("x")]
        public int x
        {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [XmlAttribute("y")]
        public int y
        {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [XmlAttribute("width")]
        public int width
        {
            get { return this.widthField; }
            set { this.widthField = value; }
        }

        [XmlAttribute("height")]
        public int height
        {
            get { return this.heightField; }
            set { this.heightField = value; }
        }

        protected override string XmlTypeName => "IntRectangle";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Each value is formatted with ToXml and written with a null namespace, matching the
            // empty-namespace check on read.
            writer.WriteAttributeString(null, "x", writer.ToXml(this.xField));
            writer.WriteAttributeString(null, "y", writer.ToXml(this.yField));
            writer.WriteAttributeString(null, "width", writer.ToXml(this.widthField));
            writer.WriteAttributeString(null, "height", writer.ToXml(this.heightField));
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes without a namespace are matched. For example, x="10" sets xField to
            // 10, while a namespaced x, or any other name, is reported as not consumed.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "x":
                        this.xField = reader.ToInt32(reader.AttributeValue);
                        return true;
                    case "y":
                        this.yField = reader.ToInt32(reader.AttributeValue);
                        return true;
                    case "width":
                        this.widthField = reader.ToInt32(reader.AttributeValue);
                        return true;
                    case "height":
                        this.heightField = reader.ToInt32(reader.AttributeValue);
                        return true;
                }
            }
            // This type has no array to hold unmatched attributes, so they fall through to false.
            return false;
        }
    }
}
