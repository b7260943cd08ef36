/*
 * Records an XAddr string plus five counts: video sources and outputs, audio sources and outputs,
 * and relay outputs. Extra elements and attributes are kept in Any and AnyAttr. Writing emits
 * XAddr, the five counts in fixed order, and then the captured elements. Reading matches each
 * known element by local name and schema namespace and converts each count's text with ToInt32.
 * Anything unmatched, including a known name in another namespace, is appended to Any, and
 * EndXmlRead trims both capture arrays.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// DeviceIOCapabilities in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("DeviceIOCapabilities", Namespace = "http://www.onvif.org/ver10/schema")]
    public class DeviceIOCapabilities : XmlContract
    {
        private string xAddrField;
        /// <summary>
        /// None of the counts has a Specified flag. An element missing on read leaves the count at
        /// 0, and that 0 is then written back as an explicit value.
        /// </summary>
        private int videoSourcesField;
        private int videoOutputsField;
        private int audioSourcesField;
        private int audioOutputsField;
        private int relayOutputsField;
        private XmlElement[] anyField;
        private XmlAttribute[] anyAttrField;

        /// <summary>
        /// The Order values 0 through 6 match the element sequence in WriteXmlContent. Keep them
        /// aligned when a member is added.
        /// </summary>
        [XmlElement(Order = 0)]
        public string XAddr
        {
            get { return this.xAddrField; }
            set { this.xAddrField = value; }
        }

        [XmlElement(Order = 1)]
        public int VideoSources
        {
            get { return this.videoSourcesField; }
            set { this.videoSourcesField = value; }
        }

        [XmlElement(Order = 2)]
        public int VideoOutputs
        {
            get { return this.videoOutputsField; }
            set { this.videoOutputsField = value; }
        }

        [XmlElement(Order = 3)]
        public int AudioSources
        {
            get { return this.audioSourcesField; }
            set { this.audioSourcesField = value; }
        }

        [XmlElement(Order = 4)]
        public int AudioOutputs
        {
            get { return this.audioOutputsField; }
            set { this.audioOutputsField = value; }
        }

        [XmlElement(Order = 5)]
        public int RelayOutputs
        {
            get { return this.relayOutputsField; }
            set { this.relayOutputsField = value; }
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

        protected override string XmlTypeName => "DeviceIOCapabilities";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// This type declares no attributes, so every attribute goes to AnyAttr and is reported as
        /// handled.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "XAddr", this.xAddrField);
            // The writer's ToXml turns each int into text before it is written as a plain string
            // element.
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "VideoSources", writer.ToXml(this.videoSourcesField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "VideoOutputs", writer.ToXml(this.videoOutputsField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AudioSources", writer.ToXml(this.audioSourcesField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "AudioOutputs", writer.ToXml(this.audioOutputsField));
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "RelayOutputs", writer.ToXml(this.relayOutputsField));
            writer.WriteAny(this.anyField);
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
                case "VideoSources":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // The element text is converted by ToInt32. A repeated VideoSources element
                    // overwrites the earlier count, and the other counts behave the same way.
                    this.videoSourcesField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "VideoOutputs":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.videoOutputsField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "AudioSources":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioSourcesField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "AudioOutputs":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioOutputsField = reader.ToInt32(reader.ReadElementText());
                    return true;
                case "RelayOutputs":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.relayOutputsField = reader.ToInt32(reader.ReadElementText());
                    return true;
            }
            // Reached for unknown names and for known names in a foreign namespace. For example, a
            // VideoSources element in another namespace lands in Any and leaves the count
            // unchanged.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Both arrays were grown by Append during reading, so both are trimmed.
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }
}
