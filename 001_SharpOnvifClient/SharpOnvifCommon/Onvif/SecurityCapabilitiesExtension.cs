/*
 * Serialises the first extension level of the security capabilities: one boolean element written
 * as "TLS1.0" and an optional SecurityCapabilitiesExtension2 nested beneath it. Reading sets these
 * two fields by local name and namespace. There is no open element list here, so any other child
 * is left unhandled.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SecurityCapabilitiesExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SecurityCapabilitiesExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SecurityCapabilitiesExtension : XmlContract
    {
        private bool tLS10Field;
        private SecurityCapabilitiesExtension2 extensionField;

        /// <summary>
        /// The XML element name contains a dot, so it cannot match the property name TLS10.
        /// </summary>
        [XmlElement("TLS1.0", Order = 0)]
        public bool TLS10
        {
            get { return this.tLS10Field; }
            set { this.tLS10Field = value; }
        }

        [XmlElement(Order = 1)]
        public SecurityCapabilitiesExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "SecurityCapabilitiesExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        /// <summary>
        /// The TLS1.0 flag is written on every call, so a false value still appears as an element.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "TLS1.0", writer.ToXml(this.tLS10Field));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "SecurityCapabilitiesExtension2");
        }

        /// <summary>
        /// Only TLS1.0 and Extension in the ONVIF schema namespace are consumed. Any other child,
        /// including those two names in a foreign namespace, reaches the return false at the end.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "TLS1.0":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tLS10Field = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new SecurityCapabilitiesExtension2());
                    return true;
            }
            return false;
        }
    }
}
