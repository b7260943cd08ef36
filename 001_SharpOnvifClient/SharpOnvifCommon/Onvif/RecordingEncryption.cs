/*
 * Converts the RecordingEncryption schema type to and from XML through the XmlContract hooks. The
 * write hooks emit attributes first, then child elements in schema order. ReadXmlAttribute and
 * ReadXmlElement each take one attribute or one child element per call, and EndXmlRead runs
 * afterwards on the arrays filled by Append. Key and Kid travel as byte arrays, converted by
 * writer.ToXml and reader.ToByteArray. Mode may repeat, and anything not recognised is kept in Any
 * or AnyAttr so it can be written back.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RecordingEncryption in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RecordingEncryption", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RecordingEncryption : XmlContract
    {
        /// <summary>
        /// Key and Kid are passed to WriteElementString without a null check, unlike Mode, which is
        /// skipped when null.
        /// </summary>
        private byte[] keyField;
        private byte[] kidField;
        /// <summary>
        /// Holds one entry per Mode element read, in document order.
        /// </summary>
        private string[] modeField;
        /// <summary>
        /// Child elements that matched no case, including a Key, Kid or Mode element from a foreign
        /// namespace.
        /// </summary>
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public byte[] Key
        {
            get { return this.keyField; }
            set { this.keyField = value; }
        }

        [XmlElement(Order = 1)]
        public byte[] Kid
        {
            get { return this.kidField; }
            set { this.kidField = value; }
        }

        [XmlElement("Mode", Order = 2)]
        public string[] Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlAnyElement(Order = 3)]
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

        protected override string XmlTypeName => "RecordingEncryption";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // The type has no named attributes, so only the captured extra attributes are written.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute lands in AnyAttr, and returning true reports it as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Writes in the order Key, Kid, Mode, Any, matching the Order values 0 to 3 on the
            // properties.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Key", writer.ToXml(this.keyField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Kid", writer.ToXml(this.kidField));
            if (this.modeField != null)
            {
                // Each entry becomes its own Mode element, so a three-entry array writes three
                // Mode elements.
                foreach (string item in this.modeField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", item);
                }
            }
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Key":
                    // A Key element in another namespace breaks out of the switch and is stored in
                    // Any instead of being decoded.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A later Key element replaces the earlier value instead of adding to it.
                    this.keyField = reader.ToByteArray(reader.ReadElementText());
                    return true;
                case "Kid":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.kidField = reader.ToByteArray(reader.ReadElementText());
                    return true;
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Mode accumulates, so two Mode elements leave an array of length 2.
                    reader.Append(ref this.modeField, reader.ReadElementText());
                    return true;
            }
            // Every element that leaves the switch is captured, which is why this method never
            // returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the arrays built by Append are passed to Trim, because Key and Kid are assigned
            // whole.
            reader.Trim(ref this.modeField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
