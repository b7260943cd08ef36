/*
 * Reports how many input connectors and relay outputs a device has, plus an optional extension.
 * Both counts are optional, so each has a Specified flag. Writing emits a count only when its flag
 * is true, and reading sets the flag whenever the element appears. Other children make
 * ReadXmlElement return false, while every attribute goes to AnyAttr, which EndXmlRead trims.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// IOCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("IOCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class IOCapabilities : XmlContract
    {
        private int inputConnectorsField;
        /// <summary>
        /// Must be true for InputConnectors to be written; assigning InputConnectors alone does not
        /// set it.
        /// </summary>
        private bool inputConnectorsFieldSpecified;
        private int relayOutputsField;
        private bool relayOutputsFieldSpecified;
        private IOCapabilitiesExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public int InputConnectors
        {
            get { return this.inputConnectorsField; }
            set { this.inputConnectorsField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; it only gates whether InputConnectors is
        /// written.
        /// </summary>
        [XmlIgnore]
        public bool InputConnectorsSpecified
        {
            get { return this.inputConnectorsFieldSpecified; }
            set { this.inputConnectorsFieldSpecified = value; }
        }

        [XmlElement(Order = 1)]
        public int RelayOutputs
        {
            get { return this.relayOutputsField; }
            set { this.relayOutputsField = value; }
        }

        [XmlIgnore]
        public bool RelayOutputsSpecified
        {
            get { return this.relayOutputsFieldSpecified; }
            set { this.relayOutputsFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public IOCapabilitiesExtension Extension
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

        protected override string XmlTypeName => "IOCapabilities";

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
            // With InputConnectors 4 and the flag false, nothing is written; with 0 and the flag
            // true, an element holding 0 is written.
            if (this.inputConnectorsFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "InputConnectors", writer.ToXml(this.inputConnectorsField));
            }
            if (this.relayOutputsFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "RelayOutputs", writer.ToXml(this.relayOutputsField));
            }
            // Extension has no flag and follows the two counts in schema order.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "IOCapabilitiesExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "InputConnectors":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.inputConnectorsField = reader.ToInt32(reader.ReadElementText());
                    // Recording presence lets a read followed by a write emit the element again,
                    // even when its value is 0.
                    this.inputConnectorsFieldSpecified = true;
                    return true;
                case "RelayOutputs":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.relayOutputsField = reader.ToInt32(reader.ReadElementText());
                    // Relay outputs follow the same rule as InputConnectors.
                    this.relayOutputsFieldSpecified = true;
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new IOCapabilitiesExtension());
                    return true;
            }
            // Children other than these three are neither consumed nor stored here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // AnyAttr is the only array built with Append in this type.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
