/*
 * Maps a PTZ status element: a position vector, a move status, an error text, a UTC timestamp,
 * trailing extra elements and extra attributes. ReadXmlElement fills the four typed fields from
 * ONVIF-namespace children. Every other child, including a known name in another namespace, is
 * read with ReadAnyElement and passed to reader.Append for anyField, so the method claims every
 * child. WriteXmlContent emits attributes, then the four typed elements in Order sequence, then
 * the extra elements last. EndXmlRead trims both Append-built arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PTZStatus in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PTZStatus", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PTZStatus : XmlContract
    {
        private PTZVector positionField;
        private PTZMoveStatus moveStatusField;
        /// <summary>
        /// Plain string. Its text is read without conversion and written with WriteElementString as
        /// it stands.
        /// </summary>
        private string errorField;
        /// <summary>
        /// Value type, so an instance whose UtcTime was never set or read still holds
        /// default(DateTime), and that value is written.
        /// </summary>
        private System.DateTime utcTimeField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public PTZVector Position
        {
            get { return this.positionField; }
            set { this.positionField = value; }
        }

        [XmlElement(Order = 1)]
        public PTZMoveStatus MoveStatus
        {
            get { return this.moveStatusField; }
            set { this.moveStatusField = value; }
        }

        [XmlElement(Order = 2)]
        public string Error
        {
            get { return this.errorField; }
            set { this.errorField = value; }
        }

        [XmlElement(Order = 3)]
        public System.DateTime UtcTime
        {
            get { return this.utcTimeField; }
            set { this.utcTimeField = value; }
        }

        [XmlAnyElement(Order = 4)]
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

        protected override string XmlTypeName => "PTZStatus";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Takes every attribute, whatever its name, into anyAttrField through Append.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Position", this.positionField, "http://www.onvif.org/ver10/schema", "PTZVector");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MoveStatus", this.moveStatusField, "http://www.onvif.org/ver10/schema", "PTZMoveStatus");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Error", this.errorField);
            // Written unconditionally. reader.ToDateTime on read and writer.ToXml on write are the
            // paired conversions for this field.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "UtcTime", writer.ToXml(this.utcTimeField));
            // Extra elements go last, matching Order 4, after all typed elements.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Position":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.positionField = reader.ReadElementObject(() => new PTZVector());
                    return true;
                case "MoveStatus":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.moveStatusField = reader.ReadElementObject(() => new PTZMoveStatus());
                    return true;
                case "Error":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Raw element text is stored directly, with no conversion.
                    this.errorField = reader.ReadElementText();
                    return true;
                case "UtcTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Converted from text by reader.ToDateTime. A second UtcTime element
                    // overwrites the first.
                    this.utcTimeField = reader.ToDateTime(reader.ReadElementText());
                    return true;
            }
            // Reached both for unknown names and for known names in a foreign namespace. For
            // example, an Error element outside the ONVIF schema namespace is kept here as raw XML
            // and errorField stays unchanged.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Position and the other typed fields are single values, so only the two arrays built
            // through Append are trimmed.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
