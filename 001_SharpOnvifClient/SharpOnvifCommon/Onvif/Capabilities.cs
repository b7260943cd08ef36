/*
 * Aggregates a device's capability groups, with one nested object each for analytics, device,
 * events, imaging, media and PTZ, plus an Extension object and any extra attributes.
 * WriteXmlContent emits the seven children in a fixed order via WriteElement, passing each one's
 * schema type name. ReadXmlElement maps each child back by local name after checking the schema
 * namespace, creating the right type through ReadElementObject. Attributes are never interpreted:
 * all of them land in AnyAttr on read and are written back by WriteAnyAttributes. EndXmlRead runs
 * last and passes only the attribute array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Capabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Capabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Capabilities : XmlContract
    {
        /// <summary>
        /// Every capability field is set independently and starts null. Input without, for example,
        /// an Imaging element leaves imagingField null after reading, so callers must check each
        /// group before use.
        /// </summary>
        private AnalyticsCapabilities analyticsField;
        private DeviceCapabilities deviceField;
        private EventCapabilities eventsField;
        private ImagingCapabilities imagingField;
        private MediaCapabilities mediaField;
        private PTZCapabilities pTZField;
        private CapabilitiesExtension extensionField;
        /// <summary>
        /// Holds every attribute found on the Capabilities element, since none are mapped to typed
        /// properties.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public AnalyticsCapabilities Analytics
        {
            get { return this.analyticsField; }
            set { this.analyticsField = value; }
        }

        [XmlElement(Order = 1)]
        public DeviceCapabilities Device
        {
            get { return this.deviceField; }
            set { this.deviceField = value; }
        }

        [XmlElement(Order = 2)]
        public EventCapabilities Events
        {
            get { return this.eventsField; }
            set { this.eventsField = value; }
        }

        [XmlElement(Order = 3)]
        public ImagingCapabilities Imaging
        {
            get { return this.imagingField; }
            set { this.imagingField = value; }
        }

        [XmlElement(Order = 4)]
        public MediaCapabilities Media
        {
            get { return this.mediaField; }
            set { this.mediaField = value; }
        }

        [XmlElement(Order = 5)]
        public PTZCapabilities PTZ
        {
            get { return this.pTZField; }
            set { this.pTZField = value; }
        }

        [XmlElement(Order = 6)]
        public CapabilitiesExtension Extension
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

        protected override string XmlTypeName => "Capabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Because all attributes are stored here, this method always returns true and no
            // attribute is rejected.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The call order sets the XML child order: Analytics, Device, Events, Imaging, Media,
            // PTZ, Extension, matching Order 0 to 6. Moving a line changes the output order.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Analytics", this.analyticsField, "http://www.onvif.org/ver10/schema", "AnalyticsCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Device", this.deviceField, "http://www.onvif.org/ver10/schema", "DeviceCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Events", this.eventsField, "http://www.onvif.org/ver10/schema", "EventCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Imaging", this.imagingField, "http://www.onvif.org/ver10/schema", "ImagingCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Media", this.mediaField, "http://www.onvif.org/ver10/schema", "MediaCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTZ", this.pTZField, "http://www.onvif.org/ver10/schema", "PTZCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "CapabilitiesExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Each case checks the namespace before creating the object. A matching name in
                // another namespace falls through the break to return false instead of being
                // parsed.
                case "Analytics":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // ReadElementObject receives a factory for the concrete type, and its result
                    // replaces the field, so a repeated Analytics element keeps only the last one
                    // read.
                    this.analyticsField = reader.ReadElementObject(() => new AnalyticsCapabilities());
                    return true;
                case "Device":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.deviceField = reader.ReadElementObject(() => new DeviceCapabilities());
                    return true;
                case "Events":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.eventsField = reader.ReadElementObject(() => new EventCapabilities());
                    return true;
                case "Imaging":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.imagingField = reader.ReadElementObject(() => new ImagingCapabilities());
                    return true;
                case "Media":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.mediaField = reader.ReadElementObject(() => new MediaCapabilities());
                    return true;
                case "PTZ":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pTZField = reader.ReadElementObject(() => new PTZCapabilities());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new CapabilitiesExtension());
                    return true;
            }
            // Unknown children, including ones in another namespace, are not kept because this
            // type has no Any element array; false reports them as not handled.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only AnyAttr is an array here, so it is the only field passed to Trim; the
            // capability objects are single references.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
