/*
 * Lists the audio decoder options a device offers for AAC, G.711 and G.726, plus an optional
 * extension object. Any attributes are also collected. Each child is a single object built through
 * ReadElementObject, and the order of the write calls sets the element order. Attributes go into a
 * raw array that is trimmed when reading ends. Child elements with unknown names are reported back
 * as unhandled.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AudioDecoderConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AudioDecoderConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AudioDecoderConfigurationOptions : XmlContract
    {
        private AACDecOptions aACDecOptionsField;
        private G711DecOptions g711DecOptionsField;
        private G726DecOptions g726DecOptionsField;
        private AudioDecoderConfigurationOptionsExtension extensionField;
        /// <summary>
        /// Filled with every attribute on the element, since ReadXmlAttribute accepts all
        /// attributes.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public AACDecOptions AACDecOptions
        {
            get { return this.aACDecOptionsField; }
            set { this.aACDecOptionsField = value; }
        }

        [XmlElement(Order = 1)]
        public G711DecOptions G711DecOptions
        {
            get { return this.g711DecOptionsField; }
            set { this.g711DecOptionsField = value; }
        }

        [XmlElement(Order = 2)]
        public G726DecOptions G726DecOptions
        {
            get { return this.g726DecOptionsField; }
            set { this.g726DecOptionsField = value; }
        }

        [XmlElement(Order = 3)]
        public AudioDecoderConfigurationOptionsExtension Extension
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

        protected override string XmlTypeName => "AudioDecoderConfigurationOptions";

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
            // The four write calls run in the same order as the XmlElement Order values, 0 to 3.
            // Reordering them changes the child order in the output.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AACDecOptions", this.aACDecOptionsField, "http://www.onvif.org/ver10/schema", "AACDecOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "G711DecOptions", this.g711DecOptionsField, "http://www.onvif.org/ver10/schema", "G711DecOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "G726DecOptions", this.g726DecOptionsField, "http://www.onvif.org/ver10/schema", "G726DecOptions");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "AudioDecoderConfigurationOptionsExtension");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Each known name assigns a single field, so a repeated element replaces the earlier
            // one instead of being added to it.
            switch (reader.LocalName)
            {
                case "AACDecOptions":
                    // A known local name in a different namespace leaves the switch through break
                    // and returns false, so it is not read into this object.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.aACDecOptionsField = reader.ReadElementObject(() => new AACDecOptions());
                    return true;
                case "G711DecOptions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.g711DecOptionsField = reader.ReadElementObject(() => new G711DecOptions());
                    return true;
                case "G726DecOptions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.g726DecOptionsField = reader.ReadElementObject(() => new G726DecOptions());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new AudioDecoderConfigurationOptionsExtension());
                    return true;
            }
            // There is no catch-all array here, so unrecognised children return false instead of
            // being stored.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only the attribute array is trimmed, because every element field here is assigned
            // directly.
            reader.Trim(ref this.anyAttrField);
        }
    }
}
