/*
 * Serializes one link setting of a network interface (auto-negotiation, speed and duplex) to and
 * from ONVIF schema XML. All three values are value types with no Specified flag, so
 * WriteXmlContent writes each of them every time. The read switch overwrites the matching field
 * once per element. There is no attribute or wildcard handling, so any other element makes
 * ReadXmlElement return false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkInterfaceConnectionSetting in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkInterfaceConnectionSetting", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkInterfaceConnectionSetting : XmlContract
    {
        private bool autoNegotiationField;
        /// <summary>
        /// Stored as the int that was read. A setting read without a Speed element stays at 0, and
        /// that 0 is what gets passed to the writer.
        /// </summary>
        private int speedField;
        private Duplex duplexField;

        [XmlElement(Order = 0)]
        public bool AutoNegotiation
        {
            get { return this.autoNegotiationField; }
            set { this.autoNegotiationField = value; }
        }

        [XmlElement(Order = 1)]
        public int Speed
        {
            get { return this.speedField; }
            set { this.speedField = value; }
        }

        [XmlElement(Order = 2)]
        public Duplex Duplex
        {
            get { return this.duplexField; }
            set { this.duplexField = value; }
        }

        protected override string XmlTypeName => "NetworkInterfaceConnectionSetting";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AutoNegotiation", writer.ToXml(this.autoNegotiationField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Speed", writer.ToXml(this.speedField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Duplex", EnumXml.ToXml(this.duplexField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A known local name in a foreign namespace breaks out of the switch and reaches the
            // false return, just like an unknown name. Bad text is left to reader.ToBoolean,
            // reader.ToInt32 and EnumXml.ParseDuplex; this method adds no checks of its own.
            switch (reader.LocalName)
            {
                case "AutoNegotiation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.autoNegotiationField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Speed":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.speedField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "Duplex":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.duplexField = EnumXml.ParseDuplex(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
