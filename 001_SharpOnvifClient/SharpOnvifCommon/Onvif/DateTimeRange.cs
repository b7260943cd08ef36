/*
 * Maps the schema's DateTimeRange to a From/Until pair for the IXmlReader/IXmlWriter serializer,
 * and keeps unrecognised XML in Any and AnyAttr so it is written back out. Writing emits the
 * captured attributes, then From, Until and the captured elements, in that order. Reading sends
 * each attribute and child element through the two Read overrides, then calls EndXmlRead on the
 * arrays built by Append. Neither DateTime has a Specified flag, so both are always written; a
 * range never set in code goes out as default(DateTime) formatted by the writer.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DateTimeRange in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("DateTimeRange", Namespace = "http://www.onvif.org/ver10/schema")]
    public class DateTimeRange : XmlContract
    {
        private System.DateTime fromField;
        private System.DateTime untilField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public System.DateTime From
        {
            get { return this.fromField; }
            set { this.fromField = value; }
        }

        [XmlElement(Order = 1)]
        public System.DateTime Until
        {
            get { return this.untilField; }
            set { this.untilField = value; }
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

        protected override string XmlTypeName => "DateTimeRange";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is kept in AnyAttr because this type declares none of its own, and
        /// returning true marks it as handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "From", writer.ToXml(this.fromField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Until", writer.ToXml(this.untilField));
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// A From or Until element in any namespace other than the schema one breaks out of the
        /// switch. It is then stored in Any as raw XML rather than parsed as a date, the same as
        /// every other unknown element.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "From":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text is converted by the reader's ToDateTime; a second From
                    // element overwrites the first value.
                    this.fromField = reader.ToDateTime(reader.ReadElementText());
                    return true;
                case "Until":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.untilField = reader.ToDateTime(reader.ReadElementText());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Runs after all attributes and elements have been read, and passes Trim both arrays that
        /// Append grew during reading.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
