/*
 * Extends ConfigurationEntity with metadata stream settings. These are the PTZ status filter,
 * event subscription, analytics flag, multicast, session timeout, analytics engine configuration
 * and extension, plus the CompressionType, GeoLocation and ShapePolygon attributes. Every hook
 * calls the ConfigurationEntity version first. On write, inherited attributes and elements come
 * before this type's own; on read, the base gets first claim on each attribute or child. Optional
 * booleans carry Specified flags that gate writing and are set by reading. Anything neither the
 * base nor this class matches is kept in Any or AnyAttr and written back.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MetadataConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MetadataConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MetadataConfiguration : ConfigurationEntity
    {
        private PTZFilter pTZStatusField;
        private EventSubscription eventsField;
        private bool analyticsField;
        /// <summary>
        /// Analytics is an element, not an attribute, yet it follows the same rule: without this
        /// flag no Analytics element is written.
        /// </summary>
        private bool analyticsFieldSpecified;
        private MulticastConfiguration multicastField;
        /// <summary>
        /// Kept as raw text. It is read with ReadElementText and written back unchanged, with no
        /// parsing into a duration here.
        /// </summary>
        private string sessionTimeoutField;
        private AnalyticsEngineConfiguration analyticsEngineConfigurationField;
        private MetadataConfigurationExtension extensionField;
        private string compressionTypeField;
        private bool geoLocationField;
        private bool geoLocationFieldSpecified;
        private bool shapePolygonField;
        private bool shapePolygonFieldSpecified;
        /// <summary>
        /// Extra elements are captured wherever they appear when read. On write they all go between
        /// SessionTimeout and AnalyticsEngineConfiguration, matching Order 5, so one read after
        /// Extension is written before AnalyticsEngineConfiguration.
        /// </summary>
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public PTZFilter PTZStatus
        {
            get { return this.pTZStatusField; }
            set { this.pTZStatusField = value; }
        }

        [XmlElement(Order = 1)]
        public EventSubscription Events
        {
            get { return this.eventsField; }
            set { this.eventsField = value; }
        }

        [XmlElement(Order = 2)]
        public bool Analytics
        {
            get { return this.analyticsField; }
            set { this.analyticsField = value; }
        }

        [XmlIgnore]
        public bool AnalyticsSpecified
        {
            get { return this.analyticsFieldSpecified; }
            set { this.analyticsFieldSpecified = value; }
        }

        [XmlElement(Order = 3)]
        public MulticastConfiguration Multicast
        {
            get { return this.multicastField; }
            set { this.multicastField = value; }
        }

        [XmlElement(Order = 4)]
        public string SessionTimeout
        {
            get { return this.sessionTimeoutField; }
            set { this.sessionTimeoutField = value; }
        }

        [XmlAnyElement(Order = 5)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 6)]
        public AnalyticsEngineConfiguration AnalyticsEngineConfiguration
        {
            get { return this.analyticsEngineConfigurationField; }
            set { this.analyticsEngineConfigurationField = value; }
        }

        [XmlElement(Order = 7)]
        public MetadataConfigurationExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("CompressionType")]
        public string CompressionType
        {
            get { return this.compressionTypeField; }
            set { this.compressionTypeField = value; }
        }

        [XmlAttribute("GeoLocation")]
        public bool GeoLocation
        {
            get { return this.geoLocationField; }
            set { this.geoLocationField = value; }
        }

        [XmlIgnore]
        public bool GeoLocationSpecified
        {
            get { return this.geoLocationFieldSpecified; }
            set { this.geoLocationFieldSpecified = value; }
        }

        [XmlAttribute("ShapePolygon")]
        public bool ShapePolygon
        {
            get { return this.shapePolygonField; }
            set { this.shapePolygonField = value; }
        }

        [XmlIgnore]
        public bool ShapePolygonSpecified
        {
            get { return this.shapePolygonFieldSpecified; }
            set { this.shapePolygonFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "MetadataConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // Inherited attributes come first. CompressionType has no Specified flag and is handed
            // to WriteAttributeString whatever its value.
            base.WriteXmlAttributes(writer);
            writer.WriteAttributeString(null, "CompressionType", this.compressionTypeField);
            // GeoLocation and ShapePolygon are written only when their flags are set, so a true
            // value with the flag left false is dropped from the output.
            if (this.geoLocationFieldSpecified)
            {
                writer.WriteAttributeString(null, "GeoLocation", writer.ToXml(this.geoLocationField));
            }
            if (this.shapePolygonFieldSpecified)
            {
                writer.WriteAttributeString(null, "ShapePolygon", writer.ToXml(this.shapePolygonField));
            }
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // The base sees each attribute first. This class's names are tried only when the base
            // returns false, so an attribute the base accepts never reaches AnyAttr here.
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Only unqualified names match. For example, a GeoLocation attribute in another
            // namespace goes into AnyAttr and leaves geoLocationFieldSpecified false.
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "CompressionType":
                        this.compressionTypeField = reader.AttributeValue;
                        return true;
                    case "GeoLocation":
                        this.geoLocationField = reader.ToBoolean(reader.AttributeValue);
                        this.geoLocationFieldSpecified = true;
                        return true;
                    case "ShapePolygon":
                        this.shapePolygonField = reader.ToBoolean(reader.AttributeValue);
                        this.shapePolygonFieldSpecified = true;
                        return true;
                }
            }
            // Whatever remains is stored, so this method returns true for every attribute.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Base content is written first, so inherited child elements precede PTZStatus in the
            // output.
            base.WriteXmlContent(writer);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTZStatus", this.pTZStatusField, "http://www.onvif.org/ver10/schema", "PTZFilter");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Events", this.eventsField, "http://www.onvif.org/ver10/schema", "EventSubscription");
            // Example: with Analytics true but AnalyticsSpecified false, the output goes straight
            // from Events to Multicast.
            if (this.analyticsFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Analytics", writer.ToXml(this.analyticsField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Multicast", this.multicastField, "http://www.onvif.org/ver10/schema", "MulticastConfiguration");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "SessionTimeout", this.sessionTimeoutField);
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AnalyticsEngineConfiguration", this.analyticsEngineConfigurationField, "http://www.onvif.org/ver10/schema", "AnalyticsEngineConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "MetadataConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The base gets first claim on each child element. A true result ends the dispatch so
            // the same element is not also read here.
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "PTZStatus":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pTZStatusField = reader.ReadElementObject(() => new PTZFilter());
                    return true;
                case "Events":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.eventsField = reader.ReadElementObject(() => new EventSubscription());
                    return true;
                case "Analytics":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Reading the element sets the flag, so a parsed false is written back as
                    // false instead of being dropped.
                    this.analyticsField = reader.ToBoolean(reader.ReadElementText());
                    this.analyticsFieldSpecified = true;
                    return true;
                case "Multicast":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.multicastField = reader.ReadElementObject(() => new MulticastConfiguration());
                    return true;
                case "SessionTimeout":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sessionTimeoutField = reader.ReadElementText();
                    return true;
                case "AnalyticsEngineConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.analyticsEngineConfigurationField = reader.ReadElementObject(() => new AnalyticsEngineConfiguration());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new MetadataConfigurationExtension());
                    return true;
            }
            // Known names in a foreign namespace and all unknown names end up here, so the method
            // always returns true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The base end step runs first, then both open-content arrays built with Append are
            // passed to Trim.
            base.EndXmlRead(reader);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
