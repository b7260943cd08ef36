/*
 * Maps the ONVIF SupportedRules type: rule content schema locations, rule descriptions as
 * ConfigDescription objects and an optional SupportedRulesExtension. Each repeated element read
 * adds one array item through reader.Append. Writing emits one element per item, with schema
 * locations before descriptions and descriptions before the extension. Every attribute goes to
 * AnyAttr, while child elements it cannot match are not kept. Once reading ends, EndXmlRead passes
 * both element arrays and the attribute array to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// SupportedRules in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("SupportedRules", Namespace = "http://www.onvif.org/ver10/schema")]
    public class SupportedRules : XmlContract
    {
        /// <summary>
        /// Null until assigned or until the first RuleContentSchemaLocation element is read; each
        /// later element adds one entry.
        /// </summary>
        private string[] ruleContentSchemaLocationField;
        private ConfigDescription[] ruleDescriptionField;
        private SupportedRulesExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("RuleContentSchemaLocation", Order = 0)]
        public string[] RuleContentSchemaLocation
        {
            get { return this.ruleContentSchemaLocationField; }
            set { this.ruleContentSchemaLocationField = value; }
        }

        [XmlElement("RuleDescription", Order = 1)]
        public ConfigDescription[] RuleDescription
        {
            get { return this.ruleDescriptionField; }
            set { this.ruleDescriptionField = value; }
        }

        [XmlElement(Order = 2)]
        public SupportedRulesExtension Extension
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

        protected override string XmlTypeName => "SupportedRules";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// With no typed attributes in this type, each attribute is appended to anyAttrField and
        /// reported as handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The null checks let the foreach loops run only over assigned arrays. A null array
            // produces no element at all, and an empty one also produces none.
            if (this.ruleContentSchemaLocationField != null)
            {
                foreach (string item in this.ruleContentSchemaLocationField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "RuleContentSchemaLocation", item);
                }
            }
            if (this.ruleDescriptionField != null)
            {
                foreach (ConfigDescription item in this.ruleDescriptionField)
                {
                    // Each description is written as a separate RuleDescription element whose
                    // schema type is ConfigDescription.
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "RuleDescription", item, "http://www.onvif.org/ver10/schema", "ConfigDescription");
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "SupportedRulesExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                // Matching uses both the local name and the ONVIF schema namespace; a
                // RuleContentSchemaLocation from any other namespace breaks out and returns false.
                case "RuleContentSchemaLocation":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.ruleContentSchemaLocationField, reader.ReadElementText());
                    return true;
                case "RuleDescription":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each RuleDescription element builds its object from the lambda's new
                    // ConfigDescription, so every such element leads to one Append call.
                    reader.Append(ref this.ruleDescriptionField, reader.ReadElementObject(() => new ConfigDescription()));
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated Extension element overwrites the stored one rather than
                    // accumulating.
                    this.extensionField = reader.ReadElementObject(() => new SupportedRulesExtension());
                    return true;
            }
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.ruleContentSchemaLocationField);
            reader.Trim(ref this.ruleDescriptionField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
