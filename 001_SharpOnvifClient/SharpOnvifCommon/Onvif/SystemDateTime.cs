/*
 * Models a device's date and time settings from the ONVIF schema: how the clock is set, whether
 * daylight saving applies, the time zone, and UTC and local times, plus an optional extension and
 * open attributes. Writing emits the child elements in the same order as the Order values on the
 * properties. Reading matches each child by local name and the schema namespace, and hands nested
 * elements to OnvifTimeZone, OnvifDateTime and SystemDateTimeExtension. Attributes the class does
 * not model are collected into AnyAttr during reading and written back through the attribute hook.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SystemDateTime in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SystemDateTime", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SystemDateTime : XmlContract
    {
        private SetDateTimeType dateTimeTypeField;
        private bool daylightSavingsField;
        private OnvifTimeZone timeZoneField;
        private OnvifDateTime uTCDateTimeField;
        private OnvifDateTime localDateTimeField;
        private SystemDateTimeExtension extensionField;
        /// <summary>
        /// Holds the attributes on the element that have no named property here; ReadXmlAttribute
        /// fills it one attribute at a time.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public SetDateTimeType DateTimeType
        {
            get { return this.dateTimeTypeField; }
            set { this.dateTimeTypeField = value; }
        }

        [XmlElement(Order = 1)]
        public bool DaylightSavings
        {
            get { return this.daylightSavingsField; }
            set { this.daylightSavingsField = value; }
        }

        [XmlElement(Order = 2)]
        public OnvifTimeZone TimeZone
        {
            get { return this.timeZoneField; }
            set { this.timeZoneField = value; }
        }

        [XmlElement(Order = 3)]
        public OnvifDateTime UTCDateTime
        {
            get { return this.uTCDateTimeField; }
            set { this.uTCDateTimeField = value; }
        }

        [XmlElement(Order = 4)]
        public OnvifDateTime LocalDateTime
        {
            get { return this.localDateTimeField; }
            set { this.localDateTimeField = value; }
        }

        [XmlElement(Order = 5)]
        public SystemDateTimeExtension Extension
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

        protected override string XmlTypeName => "SystemDateTime";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute lands in AnyAttr, since this type declares no named attributes, and
            // returning true marks it as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // DateTimeType and DaylightSavings are value types and are always written, even at
            // their defaults, so a fresh instance still emits both elements.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DateTimeType", EnumXml.ToXml(this.dateTimeTypeField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "DaylightSavings", writer.ToXml(this.daylightSavingsField));
            // For each nested object, the last two arguments pair the schema namespace with a type
            // name; both date-time elements use the type name DateTime for the OnvifDateTime
            // class.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "TimeZone", this.timeZoneField, "http://www.onvif.org/ver10/schema", "TimeZone");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "UTCDateTime", this.uTCDateTimeField, "http://www.onvif.org/ver10/schema", "DateTime");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "LocalDateTime", this.localDateTimeField, "http://www.onvif.org/ver10/schema", "DateTime");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "SystemDateTimeExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A child is claimed only when both its local name and namespace match. A known name
            // in another namespace breaks out of the switch and, like an unknown name, returns
            // false, so the element is left to the caller.
            switch (reader.LocalName)
            {
                case "DateTimeType":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Parses the text through EnumXml, the same helper class whose ToXml produced
                    // it in WriteXmlContent.
                    this.dateTimeTypeField = EnumXml.ParseSetDateTimeType(reader.ReadElementText());
                    return true;
                case "DaylightSavings":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.daylightSavingsField = reader.ToBoolean(reader.ReadElementText());
                    return true;
                case "TimeZone":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda supplies the instance that ReadElementObject fills, so
                    // each nested object is created only when its element appears; without the
                    // element the field keeps its prior value.
                    this.timeZoneField = reader.ReadElementObject(() => new OnvifTimeZone());
                    return true;
                case "UTCDateTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // UTCDateTime and LocalDateTime share the OnvifDateTime type but go to
                    // separate fields, chosen by element name.
                    this.uTCDateTimeField = reader.ReadElementObject(() => new OnvifDateTime());
                    return true;
                case "LocalDateTime":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.localDateTimeField = reader.ReadElementObject(() => new OnvifDateTime());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new SystemDateTimeExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only AnyAttr is trimmed, because the other fields are assigned whole rather than
            // grown by Append.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
