/*
 * Data contract for the AnalyticsEngineConfiguration schema type: a repeated AnalyticsModule list
 * of Config contracts, an optional Extension, and any extra attributes. Each AnalyticsModule child
 * is read as its own Config and appended to the array, and extra attributes are appended to
 * AnyAttr. EndXmlRead trims both arrays, while other child elements are not kept. Writing emits
 * the attributes, then one AnalyticsModule element per array item, then Extension.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AnalyticsEngineConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AnalyticsEngineConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AnalyticsEngineConfiguration : XmlContract
    {
        /// <summary>
        /// When this is null or empty, no AnalyticsModule elements are written.
        /// </summary>
        private Config[] analyticsModuleField;
        private AnalyticsEngineConfigurationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("AnalyticsModule", Order = 0)]
        public Config[] AnalyticsModule
        {
            get { return this.analyticsModuleField; }
            set { this.analyticsModuleField = value; }
        }

        [XmlElement(Order = 1)]
        public AnalyticsEngineConfigurationExtension Extension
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

        protected override string XmlTypeName => "AnalyticsEngineConfiguration";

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
            if (this.analyticsModuleField != null)
            {
                foreach (Config item in this.analyticsModuleField)
                {
                    // A null entry in the array writes nothing, since WriteElement skips null
                    // values.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "AnalyticsModule", item, "http://www.onvif.org/ver10/schema", "Config");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "AnalyticsEngineConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AnalyticsModule":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Example: three modules grow the array to four slots with three filled, and
                    // EndXmlRead then trims it to three. An AnalyticsModule marked xsi:nil is
                    // appended as a null entry.
                    reader.Append(ref this.analyticsModuleField, reader.ReadElementObject(() => new Config()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new AnalyticsEngineConfigurationExtension());
                    return true;
            }
            // Children with other names, or outside the schema namespace, are not stored here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // The two trims can run in either order, because the reader tracks each array
            // separately by reference.
            reader.Trim(ref this.analyticsModuleField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
