/*
 * Maps SystemCapabilitiesExtension, which adds four optional boolean flags, an open set of extra
 * elements and a nested SystemCapabilitiesExtension2. Each optional flag pairs a value field with
 * a Specified field: reading an element sets both, and writing emits the element only when its
 * Specified field is true. Child elements that match no known name in the ONVIF schema namespace
 * are kept in Any, and EndXmlRead passes that array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SystemCapabilitiesExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SystemCapabilitiesExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SystemCapabilitiesExtension : XmlContract
    {
        /// <summary>
        /// Each value field is meaningful only when its Specified partner is true. A value of false
        /// with the partner false means no element was read or set, which differs from an explicit
        /// false.
        /// </summary>
        private bool httpFirmwareUpgradeField;
        private bool httpFirmwareUpgradeFieldSpecified;
        private bool httpSystemBackupField;
        private bool httpSystemBackupFieldSpecified;
        private bool httpSystemLoggingField;
        private bool httpSystemLoggingFieldSpecified;
        private bool httpSupportInformationField;
        private bool httpSupportInformationFieldSpecified;
        private SystemCapabilitiesExtension2 extensionField;
        private XmlElement[] anyField;

        /// <summary>
        /// Any carries Order 0, so the captured extra elements come before the typed flags, both in
        /// the serializer attributes and in WriteXmlContent.
        /// </summary>
        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public bool HttpFirmwareUpgrade
        {
            get { return this.httpFirmwareUpgradeField; }
            set { this.httpFirmwareUpgradeField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. Callers that set HttpFirmwareUpgrade
        /// must also set this to true, or the value is not written.
        /// </summary>
        [XmlIgnore]
        public bool HttpFirmwareUpgradeSpecified
        {
            get { return this.httpFirmwareUpgradeFieldSpecified; }
            set { this.httpFirmwareUpgradeFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public bool HttpSystemBackup
        {
            get { return this.httpSystemBackupField; }
            set { this.httpSystemBackupField = value; }
        }

        [XmlIgnore]
        public bool HttpSystemBackupSpecified
        {
            get { return this.httpSystemBackupFieldSpecified; }
            set { this.httpSystemBackupFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public bool HttpSystemLogging
        {
            get { return this.httpSystemLoggingField; }
            set { this.httpSystemLoggingField = value; }
        }

        [XmlIgnore]
        public bool HttpSystemLoggingSpecified
        {
            get { return this.httpSystemLoggingFieldSpecified; }
            set { this.httpSystemLoggingFieldSpecified = value; }
        }

        [XmlElement(Order = 4)]
        public bool HttpSupportInformation
        {
            get { return this.httpSupportInformationField; }
            set { this.httpSupportInformationField = value; }
        }

        [XmlIgnore]
        public bool HttpSupportInformationSpecified
        {
            get { return this.httpSupportInformationFieldSpecified; }
            set { this.httpSupportInformationFieldSpecified = value; }
        }

        [XmlElement(Order = 5)]
        public SystemCapabilitiesExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "SystemCapabilitiesExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The extras go out before anything else. An element read into Any, for example a
            // HttpSystemLogging from a foreign namespace, is therefore written ahead of the typed
            // flags.
            writer.WriteAny(this.anyField);
            // Writing is gated by the Specified field, not the value. HttpFirmwareUpgrade set to
            // false with the flag true writes an element holding false, while true with the flag
            // false writes nothing.
            if (this.httpFirmwareUpgradeFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "HttpFirmwareUpgrade", writer.ToXml(this.httpFirmwareUpgradeField));
            }
            if (this.httpSystemBackupFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "HttpSystemBackup", writer.ToXml(this.httpSystemBackupField));
            }
            if (this.httpSystemLoggingFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "HttpSystemLogging", writer.ToXml(this.httpSystemLoggingField));
            }
            if (this.httpSupportInformationFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "HttpSupportInformation", writer.ToXml(this.httpSupportInformationField));
            }
            // The nested extension has no Specified field and is passed to the writer on every
            // call, whether or not it is null.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "SystemCapabilitiesExtension2");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "HttpFirmwareUpgrade":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Reading sets the value and then marks it Specified, so a later write
                    // reproduces the element even when its text converted to false.
                    this.httpFirmwareUpgradeField = reader.ToBoolean(reader.ReadElementText());
                    this.httpFirmwareUpgradeFieldSpecified = true;
                    return true;
                case "HttpSystemBackup":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.httpSystemBackupField = reader.ToBoolean(reader.ReadElementText());
                    this.httpSystemBackupFieldSpecified = true;
                    return true;
                case "HttpSystemLogging":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.httpSystemLoggingField = reader.ToBoolean(reader.ReadElementText());
                    this.httpSystemLoggingFieldSpecified = true;
                    return true;
                case "HttpSupportInformation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.httpSupportInformationField = reader.ToBoolean(reader.ReadElementText());
                    this.httpSupportInformationFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Extension element replaces the earlier
                    // SystemCapabilitiesExtension2 object.
                    this.extensionField = reader.ReadElementObject(() => new SystemCapabilitiesExtension2());
                    return true;
            }
            // Reached by any unmatched name and by known names under another namespace. Such
            // elements are appended to anyField, so the method always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Only anyField is trimmed, because the flags and the nested extension are not arrays.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
