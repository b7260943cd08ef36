/*
 * Describes an image OSD: a path to the image, an extension element and open attributes. Reading
 * matches ImgPath and Extension by local name in the schema namespace and sends every attribute to
 * the open array. EndXmlRead then passes that array to reader.Trim. Writing emits the attributes,
 * then ImgPath and Extension in schema order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// OSDImgConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("OSDImgConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class OSDImgConfiguration : XmlContract
    {
        private string imgPathField;
        private OSDImgConfigurationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string ImgPath
        {
            get { return this.imgPathField; }
            set { this.imgPathField = value; }
        }

        [XmlElement(Order = 1)]
        public OSDImgConfigurationExtension Extension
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

        protected override string XmlTypeName => "OSDImgConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // All attributes end up in the open array, whatever their name or namespace.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The path is written as element text, unchanged.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ImgPath", this.imgPathField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "OSDImgConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ImgPath":
                    // An ImgPath from another namespace breaks out of the switch and reaches the
                    // false return, which reports it as unhandled.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated ImgPath overwrites the earlier one, so only the last is kept.
                    this.imgPathField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new OSDImgConfigurationExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array can grow through Append here, so it is the only array
            // trimmed.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
