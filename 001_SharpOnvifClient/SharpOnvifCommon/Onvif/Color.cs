/*
 * Represents a color as three float components and a colorspace string, carried entirely as
 * unqualified XML attributes with no child content. WriteXmlAttributes emits X, Y, Z and
 * Colorspace on every write, and ReadXmlAttribute maps the same four names back into the fields.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Color in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Color", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Color : XmlContract
    {
        private float xField;
        private float yField;
        private float zField;
        private string colorspaceField;

        [XmlAttribute("X")]
        public float X
        {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [XmlAttribute("Y")]
        public float Y
        {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [XmlAttribute("Z")]
        public float Z
        {
            get { return this.zField; }
            set { this.zField = value; }
        }

        [XmlAttribute("Colorspace")]
        public string Colorspace
        {
            get { return this.colorspaceField; }
            set { this.colorspaceField = value; }
        }

        protected override string XmlTypeName => "Color";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // X, Y and Z have no Specified flag, so a component that was never assigned is still
            // written, as 0. Colorspace is passed straight from the field even when it is null.
            writer.WriteAttributeString(null, "X", writer.ToXml(this.xField));
            writer.WriteAttributeString(null, "Y", writer.ToXml(this.yField));
            writer.WriteAttributeString(null, "Z", writer.ToXml(this.zField));
            writer.WriteAttributeString(null, "Colorspace", this.colorspaceField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only attributes with no namespace are matched; a namespaced X, or any unknown name,
            // falls through to return false.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "X":
                        this.xField = reader.ToSingle(reader.AttributeValue);
                        return true;
                    case "Y":
                        this.yField = reader.ToSingle(reader.AttributeValue);
                        return true;
                    case "Z":
                        this.zField = reader.ToSingle(reader.AttributeValue);
                        return true;
                    case "Colorspace":
                        // Colorspace is stored as the raw attribute text, with no parsing.
                        this.colorspaceField = reader.AttributeValue;
                        return true;
                }
            }
            return false;
        }
    }
}
