/*
 * Describes the choices for an audio output configuration as XML: lists of available output tokens
 * and send primacy strings, plus an IntRange for the output level. The two string lists are
 * written as one element per item and read back by appending one item per element, while the range
 * is a single nested object. Unmatched children and all attributes are kept in Any and AnyAttr.
 * EndXmlRead passes each array built by Append to reader.Trim once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// AudioOutputConfigurationOptions in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("AudioOutputConfigurationOptions", Namespace = "http://www.onvif.org/ver10/schema")]
    public class AudioOutputConfigurationOptions : XmlContract
    {
        /// <summary>
        /// Grows by one item per OutputTokensAvailable element during reading, in document order.
        /// </summary>
        private string[] outputTokensAvailableField;
        private string[] sendPrimacyOptionsField;
        /// <summary>
        /// A single nested range; a second OutputLevelRange element replaces the first.
        /// </summary>
        private IntRange outputLevelRangeField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement("OutputTokensAvailable", Order = 0)]
        public string[] OutputTokensAvailable
        {
            get { return this.outputTokensAvailableField; }
            set { this.outputTokensAvailableField = value; }
        }

        [XmlElement("SendPrimacyOptions", Order = 1)]
        public string[] SendPrimacyOptions
        {
            get { return this.sendPrimacyOptionsField; }
            set { this.sendPrimacyOptionsField = value; }
        }

        [XmlElement(Order = 2)]
        public IntRange OutputLevelRange
        {
            get { return this.outputLevelRangeField; }
            set { this.outputLevelRangeField = value; }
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

        protected override string XmlTypeName => "AudioOutputConfigurationOptions";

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
            // A null array emits nothing. An array of two tokens emits two OutputTokensAvailable
            // elements in order, and an empty array emits none.
            if (this.outputTokensAvailableField != null)
            {
                foreach (string item in this.outputTokensAvailableField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "OutputTokensAvailable", item);
                }
            }
            // Follows the same pattern as the token list and is placed after it to match the
            // declared Order values.
            if (this.sendPrimacyOptionsField != null)
            {
                foreach (string item in this.sendPrimacyOptionsField)
                {
                    writer.WriteElementString("http://www.onvif.org/ver10/schema", "SendPrimacyOptions", item);
                }
            }
            // The range follows both string lists and precedes the extras, matching Order 2 and 3.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "OutputLevelRange", this.outputLevelRangeField, "http://www.onvif.org/ver10/schema", "IntRange");
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "OutputTokensAvailable":
                    // A foreign-namespace match breaks out to the Any capture rather than adding
                    // to the token list.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Each element's text is appended, so three OutputTokensAvailable children
                    // yield a three-item array.
                    reader.Append(ref this.outputTokensAvailableField, reader.ReadElementText());
                    return true;
                case "SendPrimacyOptions":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    reader.Append(ref this.sendPrimacyOptionsField, reader.ReadElementText());
                    return true;
                case "OutputLevelRange":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.outputLevelRangeField = reader.ReadElementObject(() => new IntRange());
                    return true;
            }
            // Unknown children and namespace mismatches are kept here and written back by
            // WriteAny.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // All four arrays grown by Append are trimmed after the last element and attribute are
            // read.
            reader.Trim(ref this.outputTokensAvailableField);
            reader.Trim(ref this.sendPrimacyOptionsField);
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
