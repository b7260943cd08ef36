/*
 * Maps the ONVIF SupportedAnalyticsModules type: a list of schema locations, a list of
 * ConfigDescription entries and an optional extension. Repeated XML elements become array items
 * one occurrence at a time through reader.Append, and the writer turns each array item back into
 * its own element. All attributes are kept in AnyAttr, but unknown child elements are not stored,
 * since the class has no Any element array. EndXmlRead hands the three array fields to reader.Trim
 * after the last child has been read.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SupportedAnalyticsModules in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SupportedAnalyticsModules", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SupportedAnalyticsModules : XmlContract
    {
        /// <summary>
        /// Stays null until a caller assigns it or the reader appends a first
        /// AnalyticsModuleContentSchemaLocation element.
        /// </summary>
        private string[] analyticsModuleContentSchemaLocationField;
        private ConfigDescription[] analyticsModuleDescriptionField;
        private SupportedAnalyticsModulesExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("AnalyticsModuleContentSchemaLocation", Order = 0)]
        public string[] AnalyticsModuleContentSchemaLocation
        {
            get { return this.analyticsModuleContentSchemaLocationField; }
            set { this.analyticsModuleContentSchemaLocationField = value; }
        }

        [XmlElement("AnalyticsModuleDescription", Order = 1)]
        public ConfigDescription[] AnalyticsModuleDescription
        {
            get { return this.analyticsModuleDescriptionField; }
            set { this.analyticsModuleDescriptionField = value; }
        }

        [XmlElement(Order = 2)]
        public SupportedAnalyticsModulesExtension Extension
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

        protected override string XmlTypeName => "SupportedAnalyticsModules";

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

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Null arrays are skipped so that no element is written for them. An array of three
            // strings yields three sibling AnalyticsModuleContentSchemaLocation elements in array
            // order.
            if (this.analyticsModuleContentSchemaLocationField != null)
            {
                foreach (string item in this.analyticsModuleContentSchemaLocationField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "AnalyticsModuleContentSchemaLocation", item);
                }
            }
            // Descriptions follow the schema locations, each written as its own
            // AnalyticsModuleDescription element typed ConfigDescription, which keeps the Order 0,
            // 1, 2 sequence.
            if (this.analyticsModuleDescriptionField != null)
            {
                foreach (ConfigDescription item in this.analyticsModuleDescriptionField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "AnalyticsModuleDescription", item, "http://www.onvif.org/ver10/schema", "ConfigDescription");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "SupportedAnalyticsModulesExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AnalyticsModuleContentSchemaLocation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each occurrence adds one item, so three schema-location elements in the
                    // input lead to three Append calls in document order.
                    reader.Append(ref this.analyticsModuleContentSchemaLocationField, reader.ReadElementText());
                    return true;
                case "AnalyticsModuleDescription":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.analyticsModuleDescriptionField, reader.ReadElementObject(() => new ConfigDescription()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Extension is single-valued: a later Extension element replaces an earlier
                    // one instead of being added.
                    this.extensionField = reader.ReadElementObject(() => new SupportedAnalyticsModulesExtension());
                    return true;
            }
            // Unknown names, and known names in a foreign namespace, return false; with no Any
            // array, this class does not hold on to them.
            return false;
        }

        /// <summary>
        /// The Extension field is left out because it is a single object rather than an array.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.analyticsModuleContentSchemaLocationField);
            reader.Trim(ref this.analyticsModuleDescriptionField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
