/*
 * Models the ONVIF MetadataFilter type: one optional MetadataStreamFilter string plus open sets of
 * extra child elements and extra attributes. Attributes are written from AnyAttr, and content is
 * written as MetadataStreamFilter followed by the Any elements. Reading assigns a
 * MetadataStreamFilter found in the ONVIF namespace, routes every other element into Any and every
 * attribute into AnyAttr. EndXmlRead hands both open arrays to reader.Trim once reading is done.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MetadataFilter in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MetadataFilter", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MetadataFilter : XmlContract
    {
        private string metadataStreamFilterField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string MetadataStreamFilter
        {
            get { return this.metadataStreamFilterField; }
            set { this.metadataStreamFilterField = value; }
        }

        [XmlAnyElement(Order = 1)]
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

        protected override string XmlTypeName => "MetadataFilter";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is kept in AnyAttr because this type declares no named attributes; the
        /// method never returns false.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MetadataStreamFilter", this.metadataStreamFilterField);
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "MetadataStreamFilter":
                    // A MetadataStreamFilter in another namespace leaves the switch and is stored
                    // in Any like any other unknown element.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second MetadataStreamFilter element overwrites the first, so only the last
                    // one read is kept.
                    this.metadataStreamFilterField = reader.ReadElementText();
                    return true;
            }
            // Reached for every element the switch did not return on, so this method always
            // reports the element as handled.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
