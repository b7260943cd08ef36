/*
 * Maps the imaging service capability entry to XML: the XAddr text element plus any extra
 * attributes. XAddr is kept as a plain string, copied from the element text on read and written
 * back through WriteElementString. Attributes are appended one at a time and passed to reader.Trim
 * after reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ImagingCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ImagingCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ImagingCapabilities : XmlContract
    {
        /// <summary>
        /// Stored exactly as read, with no parsing or validation as an address.
        /// </summary>
        private string xAddrField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string XAddr
        {
            get { return this.xAddrField; }
            set { this.xAddrField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "ImagingCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is accepted without a name check, so this always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Passed straight to WriteElementString with no null check here; how a null is written
            // depends on the writer.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "XAddr", this.xAddrField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "XAddr":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second XAddr element overwrites the first.
                    this.xAddrField = reader.ReadElementText();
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
