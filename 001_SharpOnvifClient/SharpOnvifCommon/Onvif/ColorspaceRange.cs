/*
 * Maps the ONVIF schema ColorspaceRange element to an object with three FloatRange children, X, Y
 * and Z, and a Colorspace string. WriteXmlContent emits the children in schema order.
 * ReadXmlElement is called once per child element and fills the field whose local name and
 * namespace match. The type name and namespace appear both in the XmlType attribute and in the
 * XmlTypeName and XmlTypeNamespace overrides, so a change to one must be matched in the other.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ColorspaceRange in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ColorspaceRange", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ColorspaceRange : XmlContract
    {
        private FloatRange xField;
        private FloatRange yField;
        private FloatRange zField;
        private string colorspaceField;

        [XmlElement(Order = 0)]
        public FloatRange X
        {
            get { return this.xField; }
            set { this.xField = value; }
        }

        [XmlElement(Order = 1)]
        public FloatRange Y
        {
            get { return this.yField; }
            set { this.yField = value; }
        }

        [XmlElement(Order = 2)]
        public FloatRange Z
        {
            get { return this.zField; }
            set { this.zField = value; }
        }

        [XmlElement(Order = 3)]
        public string Colorspace
        {
            get { return this.colorspaceField; }
            set { this.colorspaceField = value; }
        }

        protected override string XmlTypeName => "ColorspaceRange";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Writes X, Y, Z and then Colorspace, the same sequence as the Order values 0 to 3 on the
        /// properties; reordering these calls would make the output disagree with the declared
        /// order.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "X", this.xField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Y", this.yField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Z", this.zField, "http://www.onvif.org/ver10/schema", "FloatRange");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Colorspace", this.colorspaceField);
        }

        /// <summary>
        /// Dispatches on the child's local name. An element called X, Y, Z or Colorspace in another
        /// namespace breaks out of the switch and reaches return false, just as an unknown name
        /// does. Children are matched in any order, and a repeated child overwrites the earlier
        /// value.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "X":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.xField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Y":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.yField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Z":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.zField = reader.ReadElementObject(() => new FloatRange());
                    return true;
                case "Colorspace":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.colorspaceField = reader.ReadElementText();
                    return true;
            }
            // False reports the element as not consumed here.
            return false;
        }
    }
}
