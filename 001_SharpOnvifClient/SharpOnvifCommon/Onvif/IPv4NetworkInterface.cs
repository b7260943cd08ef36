/*
 * Maps the ONVIF IPv4NetworkInterface schema type, an Enabled flag paired with an
 * IPv4Configuration, to and from XML. Writing emits Enabled, then Config through
 * IPv4Configuration's own serialisation, and reading builds a new IPv4Configuration with
 * ReadElementObject. It overrides no attribute or EndXmlRead hooks and has no Any field, so
 * ReadXmlElement returns false for any other child.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IPv4NetworkInterface in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IPv4NetworkInterface", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IPv4NetworkInterface : XmlContract
    {
        private bool enabledField;
        private IPv4Configuration configField;

        [XmlElement(Order = 0)]
        public bool Enabled
        {
            get { return this.enabledField; }
            set { this.enabledField = value; }
        }

        [XmlElement(Order = 1)]
        public IPv4Configuration Config
        {
            get { return this.configField; }
            set { this.configField = value; }
        }

        protected override string XmlTypeName => "IPv4NetworkInterface";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Enabled has no presence flag and is written on every call, as false when never set.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Enabled", writer.ToXml(this.enabledField));
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Config", this.configField, "http://www.onvif.org/ver10/schema", "IPv4Configuration");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Enabled":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.enabledField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "Config":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Config element replaces the earlier object instead of merging
                    // into it.
                    this.configField = reader.ReadElementObject(() => new IPv4Configuration());
                    return true;
            }
            // Reached for unknown names and for Enabled or Config in another namespace.
            return false;
        }
    }
}
