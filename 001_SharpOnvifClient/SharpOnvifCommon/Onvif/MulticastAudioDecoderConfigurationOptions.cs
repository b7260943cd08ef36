/*
 * Maps the MulticastAudioDecoderConfigurationOptions schema type, which holds an encoding name
 * plus IntList values for bitrates and sample rates, onto an XmlContract subclass with
 * hand-written read and write overrides. Its overrides make no base calls, so each one handles
 * only this type's own members. Encoding, BitrateList and SampleRateList are matched by local name
 * and schema namespace. Any other child element goes into Any, and every attribute goes into
 * AnyAttr. After reading, EndXmlRead calls Trim on both catch-all arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// MulticastAudioDecoderConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("MulticastAudioDecoderConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class MulticastAudioDecoderConfigurationOptions : XmlContract
    {
        private string encodingField;
        /// <summary>
        /// Both lists are nested IntList objects, read and written as elements of the IntList
        /// schema type rather than as plain text.
        /// </summary>
        private IntList bitrateListField;
        private IntList sampleRateListField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Encoding
        {
            get { return this.encodingField; }
            set { this.encodingField = value; }
        }

        [XmlElement(Order = 1)]
        public IntList BitrateList
        {
            get { return this.bitrateListField; }
            set { this.bitrateListField = value; }
        }

        [XmlElement(Order = 2)]
        public IntList SampleRateList
        {
            get { return this.sampleRateListField; }
            set { this.sampleRateListField = value; }
        }

        [XmlAnyElement(Order = 3)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName => "MulticastAudioDecoderConfigurationOptions";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            // This type has only catch-all attributes, so the attributes written are exactly those
            // gathered in AnyAttr.
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // No attribute is declined; each one is appended.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // All three named elements are written unconditionally in the Order 0 to 2 sequence,
            // followed by the stored unknown elements.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Encoding", this.encodingField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "BitrateList", this.bitrateListField, "http://www.onvif.org/ver10/schema", "IntList");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "SampleRateList", this.sampleRateListField, "http://www.onvif.org/ver10/schema", "IntList");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Encoding":
                    // A matching name in another namespace breaks out of the switch and is kept in
                    // Any instead.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.encodingField = reader.ReadElementText();
                    return true;
                case "BitrateList":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A fresh IntList is created for each BitrateList element, so a second
                    // BitrateList replaces the first rather than merging with it.
                    this.bitrateListField = reader.ReadElementObject(() => new IntList());
                    return true;
                case "SampleRateList":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.sampleRateListField = reader.ReadElementObject(() => new IntList());
                    return true;
            }
            // Unmatched elements are preserved rather than refused, so this method always returns
            // true.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
