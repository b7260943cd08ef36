/*
 * Holds a Dot11Configuration for the onvif ver10 schema. It carries hex-encoded SSID bytes, a
 * station mode, an alias, an integer priority, a nested security object, and open element and
 * attribute content. WriteXmlContent emits the five fixed children in Order sequence and then any
 * extra elements. ReadXmlElement sets one field per recognized child and stores any other child in
 * anyField, including a known name in a different namespace, so it always returns true. EndXmlRead
 * trims both arrays afterwards.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11Configuration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Dot11Configuration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Dot11Configuration : XmlContract
    {
        /// <summary>
        /// Stored as raw bytes but exchanged as hex text, so a three-byte SSID becomes six hex
        /// digits.
        /// </summary>
        private byte[] sSIDField;
        /// <summary>
        /// This is a non-nullable enum with no Specified flag, so Mode is written on every call
        /// even if it was never set.
        /// </summary>
        private Dot11StationMode modeField;
        private string aliasField;
        /// <summary>
        /// Written through writer.ToXml and parsed with reader.ToInt32; a priority that was never
        /// set is written as 0.
        /// </summary>
        private int priorityField;
        /// <summary>
        /// A nested Dot11SecurityConfiguration, read through ReadElementObject and written with its
        /// schema type name.
        /// </summary>
        private Dot11SecurityConfiguration securityField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public byte[] SSID
        {
            get { return this.sSIDField; }
            set { this.sSIDField = value; }
        }

        [XmlElement(Order = 1)]
        public Dot11StationMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 2)]
        public string Alias
        {
            get { return this.aliasField; }
            set { this.aliasField = value; }
        }

        [XmlElement(Order = 3)]
        public int Priority
        {
            get { return this.priorityField; }
            set { this.priorityField = value; }
        }

        [XmlElement(Order = 4)]
        public Dot11SecurityConfiguration Security
        {
            get { return this.securityField; }
            set { this.securityField = value; }
        }

        [XmlAnyElement(Order = 5)]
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

        protected override string XmlTypeName => "Dot11Configuration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Accepts every attribute into anyAttrField and always returns true.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SSID", writer.ToHexString(this.sSIDField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Alias", this.aliasField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Priority", writer.ToXml(this.priorityField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Security", this.securityField, "http://www.onvif.org/ver10/schema", "Dot11SecurityConfiguration");
            // Extra elements come last, after Security, matching Any's Order value of 5.
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// A namespace mismatch breaks out of the switch to the shared fallback below rather than
        /// returning false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SSID":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sSIDField = reader.FromHexString(reader.ReadElementText());
                    return true;
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseDot11StationMode(reader.ReadElementText());
                    return true;
                case "Alias":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.aliasField = reader.ReadElementText();
                    return true;
                case "Priority":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.priorityField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Security":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.securityField = reader.ReadElementObject(() => new Dot11SecurityConfiguration());
                    return true;
            }
            // Unknown or foreign-namespace children are kept as raw elements so that WriteAny can
            // write them back.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both arrays are extended by Append during reading, so both are trimmed once reading
        /// ends.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
