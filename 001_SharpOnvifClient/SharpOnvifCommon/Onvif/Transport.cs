/*
 * Describes a transport protocol and, optionally, the transport it is tunnelled through, as a
 * chain of nested Transport objects. Writing emits Protocol as enum text and then the Tunnel
 * element, which writes its own Protocol and Tunnel in turn. Reading recurses the same way through
 * ReadElementObject.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Transport in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Transport", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Transport : XmlContract
    {
        /// <summary>
        /// Protocol is a value type, so it is always written. An unset field is UDP, the first
        /// TransportProtocol member.
        /// </summary>
        private TransportProtocol protocolField;
        private Transport tunnelField;

        [XmlElement(Order = 0)]
        public TransportProtocol Protocol
        {
            get { return this.protocolField; }
            set { this.protocolField = value; }
        }

        [XmlElement(Order = 1)]
        public Transport Tunnel
        {
            get { return this.tunnelField; }
            set { this.tunnelField = value; }
        }

        protected override string XmlTypeName => "Transport";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Protocol", EnumXml.ToXml(this.protocolField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Tunnel", this.tunnelField, "http://www.onvif.org/ver10/schema", "Transport");
        }

        /// <summary>
        /// Each nested Tunnel is read by a new Transport whose own ReadXmlElement handles its
        /// children, so the chain is rebuilt to whatever depth the XML has. Unknown or
        /// foreign-namespace elements return false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Protocol":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.protocolField = EnumXml.ParseTransportProtocol(reader.ReadElementText());
                    return true;
                case "Tunnel":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tunnelField = reader.ReadElementObject(() => new Transport());
                    return true;
            }
            return false;
        }
    }
}
