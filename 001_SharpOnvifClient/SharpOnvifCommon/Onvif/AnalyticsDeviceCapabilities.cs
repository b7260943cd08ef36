/*
 * Data contract for the AnalyticsDeviceCapabilities schema type: an XAddr string, an optional
 * RuleSupport boolean with its own presence flag, an optional Extension contract, and any extra
 * attributes. All attributes are collected into AnyAttr and trimmed in EndXmlRead. Child elements
 * beyond the three known ones are not kept, and ReadXmlElement returns false for them. Writing
 * emits the attributes first, then XAddr, then RuleSupport when flagged and Extension when not
 * null.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AnalyticsDeviceCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AnalyticsDeviceCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AnalyticsDeviceCapabilities : XmlContract
    {
        private string xAddrField;
        private bool ruleSupportField;
        /// <summary>
        /// Set when RuleSupport is read or through RuleSupportSpecified; without it, RuleSupport is
        /// left out of the output even when true.
        /// </summary>
        private bool ruleSupportFieldSpecified;
        /// <summary>
        /// Open child content for this type lives inside the extension's own Any list.
        /// </summary>
        private AnalyticsDeviceExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string XAddr
        {
            get { return this.xAddrField; }
            set { this.xAddrField = value; }
        }

        [XmlElement(Order = 1)]
        public bool RuleSupport
        {
            get { return this.ruleSupportField; }
            set { this.ruleSupportField = value; }
        }

        [XmlIgnore]
        public bool RuleSupportSpecified
        {
            get { return this.ruleSupportFieldSpecified; }
            set { this.ruleSupportFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public AnalyticsDeviceExtension Extension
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

        protected override string XmlTypeName => "AnalyticsDeviceCapabilities";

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
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "XAddr", this.xAddrField);
            if (this.ruleSupportFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "RuleSupport", writer.ToXml(this.ruleSupportField));
            }
            // Declared as AnalyticsDeviceExtension, so a value of exactly that type gets no
            // xsi:type.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "AnalyticsDeviceExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "XAddr":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.xAddrField = reader.ReadElementText();
                    return true;
                case "RuleSupport":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.ruleSupportField = reader.ToBoolean(reader.ReadElementText());
                    // Marks RuleSupport as present so that writing the object back reproduces the
                    // element.
                    this.ruleSupportFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new AnalyticsDeviceExtension());
                    return true;
            }
            // An element not matched above, or matched by name but in another namespace, is not
            // stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only AnyAttr is grown by Append in this type, so only it needs trimming.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
