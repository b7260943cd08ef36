/*
 * Describes the Security part of a Dot11Configuration in the onvif ver10 schema. It carries a
 * security mode, an optional cipher algorithm, a nested Dot11PSKSet, a Dot1X string and an
 * extension object, plus open attributes. WriteXmlContent emits Mode first and Algorithm only when
 * flagged as specified, then PSK, Dot1X and Extension. ReadXmlElement fills the matching field for
 * each recognized child and returns false for anything else, including a known name in another
 * namespace. EndXmlRead trims the attribute array, the only array grown by Append.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Dot11SecurityConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Dot11SecurityConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Dot11SecurityConfiguration : XmlContract
    {
        /// <summary>
        /// Always written, since it is a non-nullable enum with no Specified flag; reading goes
        /// through EnumXml.ParseDot11SecurityMode.
        /// </summary>
        private Dot11SecurityMode modeField;
        private Dot11Cipher algorithmField;
        /// <summary>
        /// Tracks whether Algorithm holds a real value. CCMP, the first member of Dot11Cipher, is
        /// also its default, so without this flag an unset algorithm would be written as CCMP.
        /// </summary>
        private bool algorithmFieldSpecified;
        /// <summary>
        /// A nested Dot11PSKSet, read into a fresh instance from a factory lambda and written with
        /// its schema type name.
        /// </summary>
        private Dot11PSKSet pSKField;
        /// <summary>
        /// A plain string, read and written as element text without conversion.
        /// </summary>
        private string dot1XField;
        private Dot11SecurityConfigurationExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public Dot11SecurityMode Mode
        {
            get { return this.modeField; }
            set { this.modeField = value; }
        }

        [XmlElement(Order = 1)]
        public Dot11Cipher Algorithm
        {
            get { return this.algorithmField; }
            set { this.algorithmField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag out of serialized output; its only job is to decide whether
        /// Algorithm is emitted.
        /// </summary>
        [XmlIgnore]
        public bool AlgorithmSpecified
        {
            get { return this.algorithmFieldSpecified; }
            set { this.algorithmFieldSpecified = value; }
        }

        [XmlElement(Order = 2)]
        public Dot11PSKSet PSK
        {
            get { return this.pSKField; }
            set { this.pSKField = value; }
        }

        [XmlElement(Order = 3)]
        public string Dot1X
        {
            get { return this.dot1XField; }
            set { this.dot1XField = value; }
        }

        [XmlElement(Order = 4)]
        public Dot11SecurityConfigurationExtension Extension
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

        protected override string XmlTypeName => "Dot11SecurityConfiguration";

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
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Mode", EnumXml.ToXml(this.modeField));
            if (this.algorithmFieldSpecified)
            {
                writer.WriteElementString("http://www.onvif.org/ver10/schema", "Algorithm", EnumXml.ToXml(this.algorithmField));
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PSK", this.pSKField, "http://www.onvif.org/ver10/schema", "Dot11PSKSet");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Dot1X", this.dot1XField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "Dot11SecurityConfigurationExtension");
        }

        /// <summary>
        /// A Mode or other known name in a different namespace breaks out of the switch and reaches
        /// return false, the same as an unknown name.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Mode":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.modeField = EnumXml.ParseDot11SecurityMode(reader.ReadElementText());
                    return true;
                case "Algorithm":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The flag is set alongside the value, so an Algorithm read from XML is
                    // written back on the next WriteXmlContent, even when it parses to CCMP.
                    this.algorithmField = EnumXml.ParseDot11Cipher(reader.ReadElementText());
                    this.algorithmFieldSpecified = true;
                    return true;
                case "PSK":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pSKField = reader.ReadElementObject(() => new Dot11PSKSet());
                    return true;
                case "Dot1X":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.dot1XField = reader.ReadElementText();
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new Dot11SecurityConfigurationExtension());
                    return true;
            }
            // This type has no Any element array, so unmatched children are not stored here.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyAttrField);
        }
    }
}
