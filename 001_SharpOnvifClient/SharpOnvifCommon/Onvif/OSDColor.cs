/*
 * Serializes an on-screen display color in the ONVIF namespace: a Color child element, an optional
 * Transparent attribute and any extra attributes. The TransparentSpecified flag decides whether
 * Transparent is written, and it is set whenever the attribute is read. The int value alone
 * therefore cannot tell an absent attribute from 0.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDColor in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDColor", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDColor : XmlContract
    {
        private Color colorField;
        private int transparentField;
        /// <summary>
        /// Records whether Transparent holds a real value. A caller who sets Transparent must also
        /// set this flag to true, or the attribute is not written.
        /// </summary>
        private bool transparentFieldSpecified;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public Color Color
        {
            get { return this.colorField; }
            set { this.colorField = value; }
        }

        [XmlAttribute("Transparent")]
        public int Transparent
        {
            get { return this.transparentField; }
            set { this.transparentField = value; }
        }

        [XmlIgnore]
        public bool TransparentSpecified
        {
            get { return this.transparentFieldSpecified; }
            set { this.transparentFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "OSDColor";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Without the flag, Transparent is left out entirely: Transparent = 50 with
            // TransparentSpecified false writes no attribute.
            if (this.transparentFieldSpecified)
            {
                writer.WriteAttributeString(null, "Transparent", writer.ToXml(this.transparentField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Only an attribute with no namespace can be the schema's Transparent. A namespaced
            // Transparent attribute goes to anyAttrField instead.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "Transparent":
                        this.transparentField = reader.ToInt32(reader.AttributeValue);
                        // Setting the flag here lets a read followed by a write keep the
                        // attribute, so Transparent="0" comes back out as 0 instead of vanishing.
                        this.transparentFieldSpecified = true;
                        return true;
                }
            }
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Color", this.colorField, "http://www.onvif.org/ver10/schema", "Color");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Color":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.colorField = reader.ReadElementObject(() => new Color());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
