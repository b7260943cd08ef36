/*
 * Holds five boolean capability flags plus open element and attribute content for the onvif ver10
 * schema. WriteXmlContent writes all five flags on every call, in Order sequence, and follows them
 * with any extra elements. ReadXmlElement maps each known child to its flag and routes everything
 * else into anyField, including a known name in another namespace, so it always returns true.
 * EndXmlRead trims both open-content arrays once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11Capabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Dot11Capabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Dot11Capabilities : XmlContract
    {
        /// <summary>
        /// These are plain bools with no Specified companions. An absent element leaves a flag
        /// false, and a false flag is still written out.
        /// </summary>
        private bool tKIPField;
        private bool scanAvailableNetworksField;
        private bool multipleConfigurationField;
        private bool adHocStationModeField;
        private bool wEPField;
        /// <summary>
        /// Collects child elements that match none of the five flags; WriteXmlContent writes them
        /// after the flags.
        /// </summary>
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        /// <summary>
        /// Order values 0 to 5 match the sequence WriteXmlContent uses, with the flags first and
        /// Any last.
        /// </summary>
        [XmlElement(Order = 0)]
        public bool TKIP
        {
            get { return this.tKIPField; }
            set { this.tKIPField = value; }
        }

        [XmlElement(Order = 1)]
        public bool ScanAvailableNetworks
        {
            get { return this.scanAvailableNetworksField; }
            set { this.scanAvailableNetworksField = value; }
        }

        [XmlElement(Order = 2)]
        public bool MultipleConfiguration
        {
            get { return this.multipleConfigurationField; }
            set { this.multipleConfigurationField = value; }
        }

        [XmlElement(Order = 3)]
        public bool AdHocStationMode
        {
            get { return this.adHocStationModeField; }
            set { this.adHocStationModeField = value; }
        }

        [XmlElement(Order = 4)]
        public bool WEP
        {
            get { return this.wEPField; }
            set { this.wEPField = value; }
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

        protected override string XmlTypeName => "Dot11Capabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// Writes only the attributes gathered in anyAttrField, since none of the flags is an
        /// attribute.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Every attribute is appended to anyAttrField and none is mapped to a field.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // writer.ToXml turns each bool into element text, and reader.ToBoolean reverses this
            // when reading.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TKIP", writer.ToXml(this.tKIPField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ScanAvailableNetworks", writer.ToXml(this.scanAvailableNetworksField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "MultipleConfiguration", writer.ToXml(this.multipleConfigurationField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AdHocStationMode", writer.ToXml(this.adHocStationModeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "WEP", writer.ToXml(this.wEPField));
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// A known local name in a foreign namespace breaks out of the switch and lands in anyField
        /// instead of being lost. For example, a TKIP element outside the ver10 schema namespace is
        /// kept as a raw element.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "TKIP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tKIPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "ScanAvailableNetworks":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.scanAvailableNetworksField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "MultipleConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.multipleConfigurationField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "AdHocStationMode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.adHocStationModeField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "WEP":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.wEPField = reader.ToBoolean(reader.ReadElementText());
                    return true;
            }
            // Reached both for unknown names and for namespace mismatches.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Both arrays grow through Append while reading, so both are trimmed here.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
