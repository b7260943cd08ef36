/*
 * Maps the ONVIF SystemCapabilities type: six boolean capability flags, a list of supported ONVIF
 * versions and an optional SystemCapabilitiesExtension. Writing emits the six flags
 * unconditionally through writer.ToXml, then one SupportedVersions element per OnvifVersion, then
 * the extension, following the Order values. Reading matches each child by local name within the
 * ONVIF schema namespace, converting flag text with reader.ToBoolean and appending versions one at
 * a time. Attributes land in AnyAttr, unknown child elements are not stored, and EndXmlRead passes
 * the version and attribute arrays to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SystemCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SystemCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SystemCapabilities : XmlContract
    {
        /// <summary>
        /// The six flags are plain bools with no Specified companions. A flag missing from the
        /// input therefore reads as false and cannot be told apart from an explicit false.
        /// </summary>
        private bool discoveryResolveField;
        private bool discoveryByeField;
        private bool remoteDiscoveryField;
        private bool systemBackupField;
        private bool systemLoggingField;
        private bool firmwareUpgradeField;
        /// <summary>
        /// Null until set or until a SupportedVersions element is read. The XmlElement name makes
        /// each array item its own SupportedVersions element rather than part of a wrapped list.
        /// </summary>
        private OnvifVersion[] supportedVersionsField;
        private SystemCapabilitiesExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public bool DiscoveryResolve
        {
            get { return this.discoveryResolveField; }
            set { this.discoveryResolveField = value; }
        }

        [XmlElement(Order = 1)]
        public bool DiscoveryBye
        {
            get { return this.discoveryByeField; }
            set { this.discoveryByeField = value; }
        }

        [XmlElement(Order = 2)]
        public bool RemoteDiscovery
        {
            get { return this.remoteDiscoveryField; }
            set { this.remoteDiscoveryField = value; }
        }

        [XmlElement(Order = 3)]
        public bool SystemBackup
        {
            get { return this.systemBackupField; }
            set { this.systemBackupField = value; }
        }

        [XmlElement(Order = 4)]
        public bool SystemLogging
        {
            get { return this.systemLoggingField; }
            set { this.systemLoggingField = value; }
        }

        [XmlElement(Order = 5)]
        public bool FirmwareUpgrade
        {
            get { return this.firmwareUpgradeField; }
            set { this.firmwareUpgradeField = value; }
        }

        [XmlElement("SupportedVersions", Order = 6)]
        public OnvifVersion[] SupportedVersions
        {
            get { return this.supportedVersionsField; }
            set { this.supportedVersionsField = value; }
        }

        [XmlElement(Order = 7)]
        public SystemCapabilitiesExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "SystemCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// The flags are written on every call, however the object was filled. Reading a document
        /// that left out SystemLogging and writing it back therefore yields an explicit
        /// SystemLogging element holding the writer's form of false.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DiscoveryResolve", writer.ToXml(this.discoveryResolveField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DiscoveryBye", writer.ToXml(this.discoveryByeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RemoteDiscovery", writer.ToXml(this.remoteDiscoveryField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SystemBackup", writer.ToXml(this.systemBackupField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SystemLogging", writer.ToXml(this.systemLoggingField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "FirmwareUpgrade", writer.ToXml(this.firmwareUpgradeField));
            // A null version list writes nothing; a list of two OnvifVersion objects writes two
            // SupportedVersions elements typed OnvifVersion, in array order.
            if (this.supportedVersionsField != null)
            {
                foreach (OnvifVersion item in this.supportedVersionsField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "SupportedVersions", item, "http://www.onvif.org/ver10/schema", "OnvifVersion");
                }
            }
            // Extension comes last, matching Order 7, and is passed to the writer even when the
            // field is null.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "SystemCapabilitiesExtension");
        }

        /// <summary>
        /// Children are matched by name regardless of their order in the input, and a flag that
        /// appears twice keeps the value of the later element.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "DiscoveryResolve":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // reader.ToBoolean converts the element text; which spellings it accepts is
                    // decided by that method, not here.
                    this.discoveryResolveField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "DiscoveryBye":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.discoveryByeField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "RemoteDiscovery":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.remoteDiscoveryField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "SystemBackup":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.systemBackupField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "SystemLogging":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.systemLoggingField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "FirmwareUpgrade":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.firmwareUpgradeField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "SupportedVersions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each SupportedVersions element builds a new OnvifVersion from the factory
                    // and adds it with one Append call, so the list grows by one entry per
                    // element.
                    reader.Append(ref this.supportedVersionsField, reader.ReadElementObject(() => new OnvifVersion()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new SystemCapabilitiesExtension());
                    return true;
            }
            // Reached for unknown names and for known names under another namespace. The class has
            // no Any element array, so nothing is stored for them.
            return false;
        }

        /// <summary>
        /// The extension is not trimmed because it is a single object; only the versions array and
        /// the attribute array go through reader.Trim.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.supportedVersionsField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
