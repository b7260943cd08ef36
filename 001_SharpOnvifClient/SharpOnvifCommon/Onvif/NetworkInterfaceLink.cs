/*
 * Describes the link layer of a network interface in ONVIF schema XML: the administratively set
 * connection settings, the settings actually in operation, and an interface type number. Both
 * settings are NetworkInterfaceConnectionSetting objects. The reader builds them through factory
 * lambdas, and the writer serializes each under its own element name with that schema type name.
 * There is no wildcard or attribute support, so anything else makes ReadXmlElement return false.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// NetworkInterfaceLink in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("NetworkInterfaceLink", Namespace = "http://www.onvif.org/ver10/schema")]
    public class NetworkInterfaceLink : XmlContract
    {
        /// <summary>
        /// The admin and oper settings share a type but are separate instances built from separate
        /// elements. Nothing here compares them or keeps them in step.
        /// </summary>
        private NetworkInterfaceConnectionSetting adminSettingsField;
        private NetworkInterfaceConnectionSetting operSettingsField;
        /// <summary>
        /// Not optional, so it is always written. When the element was absent from the input, the
        /// value written is 0.
        /// </summary>
        private int interfaceTypeField;

        [XmlElement(Order = 0)]
        public NetworkInterfaceConnectionSetting AdminSettings
        {
            get { return this.adminSettingsField; }
            set { this.adminSettingsField = value; }
        }

        [XmlElement(Order = 1)]
        public NetworkInterfaceConnectionSetting OperSettings
        {
            get { return this.operSettingsField; }
            set { this.operSettingsField = value; }
        }

        [XmlElement(Order = 2)]
        public int InterfaceType
        {
            get { return this.interfaceTypeField; }
            set { this.interfaceTypeField = value; }
        }

        protected override string XmlTypeName => "NetworkInterfaceLink";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element sequence here (AdminSettings, OperSettings, InterfaceType) matches the
            // Order values on the properties.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AdminSettings", this.adminSettingsField, "http://www.onvif.org/ver10/schema", "NetworkInterfaceConnectionSetting");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "OperSettings", this.operSettingsField, "http://www.onvif.org/ver10/schema", "NetworkInterfaceConnectionSetting");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "InterfaceType", writer.ToXml(this.interfaceTypeField));
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A second AdminSettings or OperSettings element replaces the object built for the
            // first, so only the last one survives. A known name in a foreign namespace falls
            // through to the false return.
            switch (reader.LocalName)
            {
                case "AdminSettings":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.adminSettingsField = reader.ReadElementObject(() => new NetworkInterfaceConnectionSetting());
                    return true;
                case "OperSettings":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.operSettingsField = reader.ReadElementObject(() => new NetworkInterfaceConnectionSetting());
                    return true;
                case "InterfaceType":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.interfaceTypeField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            return false;
        }
    }
}
