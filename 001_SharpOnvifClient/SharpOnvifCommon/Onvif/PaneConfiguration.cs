/*
 * Maps a pane configuration element of the ONVIF schema namespace. It holds five string fields and
 * a nested AudioEncoderConfiguration, plus catch-all arrays for extra child elements and
 * attributes. ReadXmlElement matches each child by local name and namespace, storing text for the
 * string fields and a new AudioEncoderConfiguration object for that element; everything else is
 * appended to anyField. WriteXmlContent replays the fields in Order 0 to 5 followed by the
 * collected extra elements, and WriteXmlAttributes writes the extra attributes. EndXmlRead trims
 * both catch-all arrays once reading ends.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// PaneConfiguration in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("PaneConfiguration", Namespace = "http://www.onvif.org/ver10/schema")]
    public class PaneConfiguration : XmlContract
    {
        /// <summary>
        /// The string fields hold raw element text; no format check is applied on read or write.
        /// </summary>
        private string paneNameField;
        private string audioOutputTokenField;
        private string audioSourceTokenField;
        /// <summary>
        /// This nested configuration is parsed by its own XmlContract hooks through
        /// ReadElementObject.
        /// </summary>
        private AudioEncoderConfiguration audioEncoderConfigurationField;
        private string receiverTokenField;
        private string tokenField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string PaneName
        {
            get { return this.paneNameField; }
            set { this.paneNameField = value; }
        }

        [XmlElement(Order = 1)]
        public string AudioOutputToken
        {
            get { return this.audioOutputTokenField; }
            set { this.audioOutputTokenField = value; }
        }

        [XmlElement(Order = 2)]
        public string AudioSourceToken
        {
            get { return this.audioSourceTokenField; }
            set { this.audioSourceTokenField = value; }
        }

        [XmlElement(Order = 3)]
        public AudioEncoderConfiguration AudioEncoderConfiguration
        {
            get { return this.audioEncoderConfigurationField; }
            set { this.audioEncoderConfigurationField = value; }
        }

        [XmlElement(Order = 4)]
        public string ReceiverToken
        {
            get { return this.receiverTokenField; }
            set { this.receiverTokenField = value; }
        }

        [XmlElement(Order = 5)]
        public string Token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        [XmlAnyElement(Order = 6)]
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

        protected override string XmlTypeName => "PaneConfiguration";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            // Every attribute is appended, so this hook always returns true.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // String fields go to WriteElementString directly, without the writer.ToXml conversion
            // that this namespace's bool and int fields use.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "PaneName", this.paneNameField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AudioOutputToken", this.audioOutputTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AudioSourceToken", this.audioSourceTokenField);
            // The nested object is written between AudioSourceToken and ReceiverToken to keep its
            // Order 3 position; the last argument names its schema type.
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AudioEncoderConfiguration", this.audioEncoderConfigurationField, "http://www.onvif.org/ver10/schema", "AudioEncoderConfiguration");
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "ReceiverToken", this.receiverTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Token", this.tokenField);
            // Extra elements come last, at Order 6, whatever their position in the input.
            writer.WriteAny(this.anyField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "PaneName":
                    // A known name in a foreign namespace breaks to the Any append below, so the
                    // element is kept rather than dropped.
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // Repeated PaneName elements overwrite each other, so only the last text
                    // survives.
                    this.paneNameField = reader.ReadElementText();
                    return true;
                case "AudioOutputToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioOutputTokenField = reader.ReadElementText();
                    return true;
                case "AudioSourceToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioSourceTokenField = reader.ReadElementText();
                    return true;
                case "AudioEncoderConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The factory lambda supplies a fresh object for each
                    // AudioEncoderConfiguration element read.
                    this.audioEncoderConfigurationField = reader.ReadElementObject(() => new AudioEncoderConfiguration());
                    return true;
                case "ReceiverToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.receiverTokenField = reader.ReadElementText();
                    return true;
                case "Token":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.tokenField = reader.ReadElementText();
                    return true;
            }
            // Every element not matched by name or namespace lands here, so the method never
            // returns false.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Trims both arrays that the Append calls built up during the read.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
