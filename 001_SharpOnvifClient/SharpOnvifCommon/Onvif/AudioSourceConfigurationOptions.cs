/*
 * Reads and writes the options offered for an audio source configuration: a repeated
 * InputTokensAvailable string list, an optional Extension object and arbitrary attributes. Reading
 * fills the fields one child at a time through ReadXmlElement and ReadXmlAttribute, passing each
 * token to reader.Append. Once the element is finished, EndXmlRead hands the token and attribute
 * arrays to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AudioSourceConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AudioSourceConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AudioSourceConfigurationOptions : XmlContract
    {
        private string[] inputTokensAvailableField;
        private AudioSourceOptionsExtension extensionField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("InputTokensAvailable", Order = 0)]
        public string[] InputTokensAvailable
        {
            get { return this.inputTokensAvailableField; }
            set { this.inputTokensAvailableField = value; }
        }

        [XmlElement(Order = 1)]
        public AudioSourceOptionsExtension Extension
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

        protected override string XmlTypeName => "AudioSourceConfigurationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is kept in AnyAttr, so this method never returns false.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // A null token array writes no InputTokensAvailable elements at all. Otherwise each
            // entry becomes its own element, so ["A","B"] produces two sibling elements in that
            // order.
            if (this.inputTokensAvailableField != null)
            {
                foreach (string item in this.inputTokensAvailableField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "InputTokensAvailable", item);
                }
            }
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "AudioSourceOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "InputTokensAvailable":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each InputTokensAvailable element goes through Append on the array field.
                    // Extension, by contrast, is assigned, so a repeated Extension keeps only the
                    // last occurrence.
                    reader.Append(ref this.inputTokensAvailableField, reader.ReadElementText());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new AudioSourceOptionsExtension());
                    return true;
            }
            // Unlike AudioSourceConfiguration, unrecognised or wrong-namespace elements are not
            // stored here; returning false reports them as not handled.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Extension is not passed to Trim because it is a single object, not an array.
            reader.Trim(ref this.inputTokensAvailableField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
