/*
 * Wraps a repeated list of AudioEncoderConfigurationOption entries, each written and read as an
 * Options element in the schema namespace. Unlike the other types here, it keeps no Any array for
 * child elements. Its ReadXmlElement therefore reports unknown children as unhandled by returning
 * false, while attributes are still collected in AnyAttr.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AudioEncoderConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AudioEncoderConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AudioEncoderConfigurationOptions : XmlContract
    {
        private AudioEncoderConfigurationOption[] optionsField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("Options", Order = 0)]
        public AudioEncoderConfigurationOption[] Options
        {
            get { return this.optionsField; }
            set { this.optionsField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "AudioEncoderConfigurationOptions";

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
            // A null array writes no Options elements at all; otherwise one element is written per
            // item, in array order.
            if (this.optionsField != null)
            {
                foreach (AudioEncoderConfigurationOption item in this.optionsField)
                {
                    writer.WriteElement("http://www.onvif.org/ver10/schema", "Options", item, "http://www.onvif.org/ver10/schema", "AudioEncoderConfigurationOption");
                }
            }
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Options":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each Options element builds a new entry and appends it, so three Options
                    // children yield a three-item array in document order.
                    reader.Append(ref this.optionsField, reader.ReadElementObject(() => new AudioEncoderConfigurationOption()));
                    return true;
            }
            // Reached for unknown names and for Options in a foreign namespace; returning false
            // leaves the element to the caller.
            return false;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Called after reading, so the array grown one Options element at a time is passed to
            // Trim.
            reader.Trim(ref this.optionsField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
