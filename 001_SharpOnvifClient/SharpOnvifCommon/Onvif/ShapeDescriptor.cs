/*
 * Serialises a shape as XML: a bounding rectangle, a centre-of-gravity vector, any number of
 * polygons, an optional extension and any foreign attributes. Each child element is built as its
 * own object by the reader. Polygons are appended one at a time and passed to Trim in EndXmlRead,
 * together with the attribute array. Unlike the attributes, unrecognised child elements are not
 * collected.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ShapeDescriptor in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ShapeDescriptor", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ShapeDescriptor : XmlContract
    {
        private Rectangle boundingBoxField;
        private Vector centerOfGravityField;
        /// <summary>
        /// Null until a Polygon element is read or the property is set. WriteXmlContent skips it
        /// when null.
        /// </summary>
        private Polygon[] polygonField;
        private ShapeDescriptorExtension extensionField;
        /// <summary>
        /// Receives every attribute on this element, because ReadXmlAttribute has no named
        /// attributes to match.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public Rectangle BoundingBox
        {
            get { return this.boundingBoxField; }
            set { this.boundingBoxField = value; }
        }

        [XmlElement(Order = 1)]
        public Vector CenterOfGravity
        {
            get { return this.centerOfGravityField; }
            set { this.centerOfGravityField = value; }
        }

        [XmlElement("Polygon", Order = 2)]
        public Polygon[] Polygon
        {
            get { return this.polygonField; }
            set { this.polygonField = value; }
        }

        [XmlElement(Order = 3)]
        public ShapeDescriptorExtension Extension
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

        protected override string XmlTypeName => "ShapeDescriptor";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is appended and reported as handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Children are written in Order sequence: BoundingBox, CenterOfGravity, each Polygon, then
        /// Extension.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "BoundingBox", this.boundingBoxField, "http://www.onvif.org/ver10/schema", "Rectangle");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "CenterOfGravity", this.centerOfGravityField, "http://www.onvif.org/ver10/schema", "Vector");
            // A null array writes nothing. Each non-null entry becomes its own Polygon element.
            if (this.polygonField != null)
            {
                foreach (Polygon item in this.polygonField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Polygon", item, "http://www.onvif.org/ver10/schema", "Polygon");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ShapeDescriptorExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "BoundingBox":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.boundingBoxField = reader.ReadElementObject(() => new Rectangle());
                    return true;
                case "CenterOfGravity":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.centerOfGravityField = reader.ReadElementObject(() => new Vector());
                    return true;
                case "Polygon":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Polygon element yields a new Polygon object appended to the array, so
                    // three elements give three entries in document order.
                    reader.Append(ref this.polygonField, reader.ReadElementObject(() => new Polygon()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ShapeDescriptorExtension());
                    return true;
            }
            // Unmatched children, including known names in a foreign namespace, are not stored on
            // this object.
            return false;
        }

        /// <summary>
        /// Called after reading to pass both arrays built by Append to Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.polygonField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
