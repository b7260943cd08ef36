/*
 * Maps the first PTZ configuration extension level: an optional PTControlDirection object, a
 * further PTZConfigurationExtension2 level, and any other elements and attributes kept as raw XML.
 * Reading recognises the two named children only in the ONVIF schema namespace. Every other child
 * goes through reader.Append into the any-element field, and every attribute into the
 * any-attribute field. Writing emits the raw elements first, then the two named children, matching
 * their Order values.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZConfigurationExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZConfigurationExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZConfigurationExtension : XmlContract
    {
        private PTControlDirection pTControlDirectionField;
        private PTZConfigurationExtension2 extensionField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public PTControlDirection PTControlDirection
        {
            get { return this.pTControlDirectionField; }
            set { this.pTControlDirectionField = value; }
        }

        [XmlElement(Order = 2)]
        public PTZConfigurationExtension2 Extension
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

        protected override string XmlTypeName => "PTZConfigurationExtension";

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

        /// <summary>
        /// Raw elements are written before the named ones, so a read followed by a write moves
        /// unknown children that came after PTControlDirection to the front. Example: children
        /// PTControlDirection then foo are written back as foo then PTControlDirection.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTControlDirection", this.pTControlDirectionField, "http://www.onvif.org/ver10/schema", "PTControlDirection");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "PTZConfigurationExtension2");
        }

        /// <summary>
        /// A PTControlDirection or Extension element in a foreign namespace breaks out of the
        /// switch and is kept as a raw element. The method therefore claims every child and returns
        /// true.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PTControlDirection":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pTControlDirectionField = reader.ReadElementObject(() => new PTControlDirection());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new PTZConfigurationExtension2());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both raw collections go to reader.Trim once every child and attribute has been read.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
