/*
 * Maps the ONVIF schema VideoAnalyticsConfiguration, which extends ConfigurationEntity with an
 * analytics engine section, a rule engine section and open-ended extra elements and attributes.
 * Every override calls the ConfigurationEntity version first, so inherited attributes and child
 * elements are written, and claimed on reading, before the ones declared here. Elements and
 * attributes that neither level recognizes are collected into Any and AnyAttr with reader.Append
 * and written back out later. EndXmlRead passes both arrays through reader.Trim once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// VideoAnalyticsConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("VideoAnalyticsConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class VideoAnalyticsConfiguration : ConfigurationEntity
    {
        private AnalyticsEngineConfiguration analyticsEngineConfigurationField;
        private RuleEngineConfiguration ruleEngineConfigurationField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public AnalyticsEngineConfiguration AnalyticsEngineConfiguration
        {
            get { return this.analyticsEngineConfigurationField; }
            set { this.analyticsEngineConfigurationField = value; }
        }

        [XmlElement(Order = 1)]
        public RuleEngineConfiguration RuleEngineConfiguration
        {
            get { return this.ruleEngineConfigurationField; }
            set { this.ruleEngineConfigurationField = value; }
        }

        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "VideoAnalyticsConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            base.WriteXmlAttributes(writer);
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (base.ReadXmlAttribute(reader))
            {
                return true;
            }
            // Any attribute the base class does not claim lands here, including unqualified ones,
            // so this method never returns false.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            base.WriteXmlContent(writer);
            // Content is written in the declared Order: base content first, then
            // AnalyticsEngineConfiguration, then RuleEngineConfiguration, then the collected extra
            // elements.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AnalyticsEngineConfiguration", this.analyticsEngineConfigurationField, "http://www.onvif.org/ver10/schema", "AnalyticsEngineConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "RuleEngineConfiguration", this.ruleEngineConfigurationField, "http://www.onvif.org/ver10/schema", "RuleEngineConfiguration");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            if (base.ReadXmlElement(reader))
            {
                return true;
            }
            switch (reader.LocalName)
            {
                case "AnalyticsEngineConfiguration":
                    // An element with this local name in another namespace breaks out of the
                    // switch. It is stored in Any rather than parsed as the section.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A second AnalyticsEngineConfiguration element replaces the first, so only
                    // the last one read is kept.
                    this.analyticsEngineConfigurationField = reader.ReadElementObject(() => new AnalyticsEngineConfiguration());
                    return true;
                case "RuleEngineConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.ruleEngineConfigurationField = reader.ReadElementObject(() => new RuleEngineConfiguration());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            base.EndXmlRead(reader);
            // Trim runs after base.EndXmlRead, once all Append calls for this element are done.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
