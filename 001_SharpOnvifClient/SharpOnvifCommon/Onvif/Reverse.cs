/*
 * Maps the ONVIF Reverse type: one Mode enum child plus open-ended attributes. Mode is converted
 * through EnumXml in both directions and written on every call. Attributes of any name are
 * appended to AnyAttr, but child elements are closed. Anything other than Mode in the ONVIF
 * namespace makes ReadXmlElement return false. EndXmlRead passes only the attribute array to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Reverse in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Reverse", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Reverse : XmlContract
    {
        /// <summary>
        /// No Specified flag exists, so a never-assigned mode is written as the enum's default
        /// value.
        /// </summary>
        private ReverseMode modeField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ReverseMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "Reverse";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    // A Mode in another namespace ends in return false and leaves modeField
                    // unchanged.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseReverseMode(reader.ReadElementText());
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
