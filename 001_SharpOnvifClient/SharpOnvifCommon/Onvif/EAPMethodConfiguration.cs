/*
 * Holds the settings for one EAP method: an optional TLSConfiguration, a password and an optional
 * EapMethodExtension. WriteXmlContent writes them in Order sequence and hands the two nested
 * objects to WriteElement with their schema type names. ReadXmlElement rebuilds them by name
 * within the ONVIF schema namespace. The class keeps no wildcard elements or attributes, so it
 * overrides neither the attribute hooks nor EndXmlRead. Dot1XConfiguration embeds it as its
 * EAPMethodConfiguration element.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// EAPMethodConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("EAPMethodConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class EAPMethodConfiguration : XmlContract
    {
        private TLSConfiguration tLSConfigurationField;
        /// <summary>
        /// The password travels as plain element text, written with WriteElementString and read
        /// with ReadElementText. This class applies no encoding to it.
        /// </summary>
        private string passwordField;
        private EapMethodExtension extensionField;

        [XmlElement(Order = 0)]
        public TLSConfiguration TLSConfiguration
        {
            get { return this.tLSConfigurationField; }
            set { this.tLSConfigurationField = value; }
        }

        [XmlElement(Order = 1)]
        public string Password
        {
            get { return this.passwordField; }
            set { this.passwordField = value; }
        }

        [XmlElement(Order = 2)]
        public EapMethodExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "EAPMethodConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/schema", "TLSConfiguration", this.tLSConfigurationField, "http://www.onvif.org/ver10/schema", "TLSConfiguration");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Password", this.passwordField);
            // The extension's type name, EapMethodExtension, is passed alongside the element name
            // Extension.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "EapMethodExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "TLSConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each nested object comes from its factory via ReadElementObject and replaces
                    // any earlier value. If its element is absent, the field stays null.
                    this.tLSConfigurationField = reader.ReadElementObject(() => new TLSConfiguration());
                    return true;
                case "Password":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.passwordField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new EapMethodExtension());
                    return true;
            }
            // Unknown children, and known names in a foreign namespace, return false and are not
            // stored.
            return false;
        }
    }
}
