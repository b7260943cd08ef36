/*
 * Maps an ONVIF PTControlDirection to and from XML: three optional child objects, EFlip, Reverse
 * and Extension, plus an open set of attributes. This type declares no named attributes, so every
 * attribute on the element is appended to AnyAttr during reading, and EndXmlRead trims that array
 * once reading ends. Child elements are matched by local name and ONVIF schema namespace and built
 * through ReadElementObject with a factory for each type. Writing emits them in the Order declared
 * on the properties.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTControlDirection in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTControlDirection", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTControlDirection : XmlContract
    {
        private EFlip eFlipField;
        private Reverse reverseField;
        private PTControlDirectionExtension extensionField;
        /// <summary>
        /// Collects every attribute of the element so that WriteXmlAttributes can write them back.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public EFlip EFlip
        {
            get { return this.eFlipField; }
            set { this.eFlipField = value; }
        }

        [XmlElement(Order = 1)]
        public Reverse Reverse
        {
            get { return this.reverseField; }
            set { this.reverseField = value; }
        }

        [XmlElement(Order = 2)]
        public PTControlDirectionExtension Extension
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

        protected override string XmlTypeName => "PTControlDirection";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // No attribute is rejected: each one, whatever its name or namespace, is appended and
            // true is returned. Append takes the field by ref and may replace the array.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "EFlip", this.eFlipField, "http://www.onvif.org/ver10/schema", "EFlip");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Reverse", this.reverseField, "http://www.onvif.org/ver10/schema", "Reverse");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTControlDirectionExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Children may arrive in any order. An element that appears twice overwrites the
            // earlier object, and one in a foreign namespace reaches return false.
            switch (reader.LocalName)
            {
                case "EFlip":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.eFlipField = reader.ReadElementObject(() => new EFlip());
                    return true;
                case "Reverse":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.reverseField = reader.ReadElementObject(() => new Reverse());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTControlDirectionExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Runs after all attributes are appended; the field is passed by ref, so the array
            // instance may change here.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
