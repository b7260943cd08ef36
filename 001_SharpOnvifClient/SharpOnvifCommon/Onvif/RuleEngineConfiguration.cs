/*
 * Maps the ONVIF RuleEngineConfiguration element to and from XML: a list of rules, each a Config
 * object, plus an optional Extension and any extra attributes. Each rule is written and read as a
 * nested Rule element of type Config. Reading appends rules in document order. After reading,
 * EndXmlRead passes the rule and attribute arrays to Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// RuleEngineConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("RuleEngineConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class RuleEngineConfiguration : XmlContract
    {
        /// <summary>
        /// One Config per Rule element; null or empty means no Rule element is written.
        /// </summary>
        private Config[] ruleField;
        private RuleEngineConfigurationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("Rule", Order = 0)]
        public Config[] Rule
        {
            get { return this.ruleField; }
            set { this.ruleField = value; }
        }

        [XmlElement(Order = 1)]
        public RuleEngineConfigurationExtension Extension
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

        protected override string XmlTypeName => "RuleEngineConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // This type declares no attributes, so every attribute is appended to AnyAttr and
            // reported as handled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            if (this.ruleField != null)
            {
                foreach (Config item in this.ruleField)
                {
                    // Each rule is written as a Rule element tagged with the schema type name
                    // Config, so the element name and the type name differ.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Rule", item, "http://www.onvif.org/ver10/schema", "Config");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "RuleEngineConfigurationExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Rule":
                    // A Rule from another namespace breaks out and the method returns false, so it
                    // is not added as a rule.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory creates a new Config for each Rule element, and Append adds it,
                    // so two Rule elements give a two-entry array.
                    reader.Append(ref this.ruleField, reader.ReadElementObject(() => new Config()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Only one Extension is kept; a later Extension element overwrites an earlier
                    // one.
                    this.extensionField = reader.ReadElementObject(() => new RuleEngineConfigurationExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trim applies to the two arrays built up by Append during reading.
            reader.Trim(ref this.ruleField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
