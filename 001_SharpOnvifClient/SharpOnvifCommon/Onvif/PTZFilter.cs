/*
 * Maps an ONVIF PTZFilter element to two booleans, Status and Position, plus open-ended extra
 * child elements and attributes, and back again. WriteXmlContent emits Status, then Position, then
 * the extras, in that fixed order. ReadXmlElement routes each child by local name and namespace,
 * and anything it does not match lands in the Any array, so unknown content is kept on a read and
 * written out again. EndXmlRead hands both extra arrays to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZFilter in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZFilter", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZFilter : XmlContract
    {
        /// <summary>
        /// Plain booleans with no Specified flag, so both are always written and false goes out as
        /// an explicit element rather than being omitted.
        /// </summary>
        private bool statusField;
        private bool positionField;
        /// <summary>
        /// Starts null and is filled only through reader.Append in ReadXmlElement, with child
        /// elements that are not Status or Position in the schema namespace.
        /// </summary>
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool Status
        {
            get { return this.statusField; }
            set { this.statusField = value; }
        }

        [XmlElement(Order = 1)]
        public bool Position
        {
            get { return this.positionField; }
            set { this.positionField = value; }
        }

        [XmlAnyElement(Order = 2)]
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

        protected override string XmlTypeName => "PTZFilter";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is kept in AnyAttr, whatever its name or namespace, and the method
            // returns true for all of them.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Status", writer.ToXml(this.statusField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Position", writer.ToXml(this.positionField));
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Status":
                    // A Status element in some other namespace breaks out of the switch and is
                    // stored as an unknown element instead of being parsed as the boolean.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.statusField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Position":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.positionField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            // Reached for unmatched names and for matched names in a foreign namespace; because
            // this path also returns true, no child element is rejected here.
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
