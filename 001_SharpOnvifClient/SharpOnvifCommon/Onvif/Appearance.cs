/*
 * Maps an appearance description to and from XML in the ONVIF schema namespace. It is made of five
 * optional child objects: transformation, shape, color, class and extension. Writing emits the
 * children in the order Transformation, Shape, Color, Class, Extension, which matches the
 * XmlElement Order values on the properties. Reading dispatches on each child element's local name
 * and namespace and builds the matching object through ReadElementObject with a factory. There is
 * no catch-all array here, so child elements it does not recognise are reported back as unhandled.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Appearance in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Appearance", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Appearance : XmlContract
    {
        private Transformation transformationField;
        private ShapeDescriptor shapeField;
        private ColorDescriptor colorField;
        private ClassDescriptor classField;
        private AppearanceExtension extensionField;

        [XmlElement(Order = 0)]
        public Transformation Transformation
        {
            get { return this.transformationField; }
            set { this.transformationField = value; }
        }

        [XmlElement(Order = 1)]
        public ShapeDescriptor Shape
        {
            get { return this.shapeField; }
            set { this.shapeField = value; }
        }

        [XmlElement(Order = 2)]
        public ColorDescriptor Color
        {
            get { return this.colorField; }
            set { this.colorField = value; }
        }

        [XmlElement(Order = 3)]
        public ClassDescriptor Class
        {
            get { return this.classField; }
            set { this.classField = value; }
        }

        [XmlElement(Order = 4)]
        public AppearanceExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "Appearance";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Each call passes the element name followed by the schema type name. The two differ
            // for Shape, Color and Class, where the element is named by its role and the type by
            // its descriptor class. The order of these calls sets the child order in the output.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Transformation", this.transformationField, "http://www.onvif.org/ver10/schema", "Transformation");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Shape", this.shapeField, "http://www.onvif.org/ver10/schema", "ShapeDescriptor");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Color", this.colorField, "http://www.onvif.org/ver10/schema", "ColorDescriptor");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Class", this.classField, "http://www.onvif.org/ver10/schema", "ClassDescriptor");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "AppearanceExtension");
        }

        /// <summary>
        /// Returns true only for one of the five known names in the ONVIF schema namespace. A
        /// repeated element overwrites the earlier value instead of accumulating.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Transformation":
                    // A matching local name in another namespace breaks out of the switch and
                    // reaches the false return, so a foreign Transformation element is not read
                    // into this object.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.transformationField = reader.ReadElementObject(() => new Transformation());
                    return true;
                case "Shape":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.shapeField = reader.ReadElementObject(() => new ShapeDescriptor());
                    return true;
                case "Color":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.colorField = reader.ReadElementObject(() => new ColorDescriptor());
                    return true;
                case "Class":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.classField = reader.ReadElementObject(() => new ClassDescriptor());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new AppearanceExtension());
                    return true;
            }
            // False tells the caller that the current element was not consumed by this class.
            return false;
        }
    }
}
