/*
 * Holds a profile's audio output and audio decoder configurations, a nested ProfileExtension2 and
 * any unrecognised elements, converting them to and from ONVIF XML. ReadXmlElement claims every
 * child. The three named children are built with ReadElementObject, and all others collect in Any,
 * which EndXmlRead then passes to reader.Trim.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// ProfileExtension in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("ProfileExtension", Namespace = "http://www.onvif.org/ver10/schema")]
    public class ProfileExtension : XmlContract
    {
        private AudioOutputConfiguration audioOutputConfigurationField;
        private AudioDecoderConfiguration audioDecoderConfigurationField;
        private ProfileExtension2 extensionField;
        private XmlElement[] anyField;

        /// <summary>
        /// Order 0 puts the wildcard elements ahead of the named children, and WriteXmlContent
        /// follows that order.
        /// </summary>
        [XmlAnyElement(Order = 0)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        [XmlElement(Order = 1)]
        public AudioOutputConfiguration AudioOutputConfiguration
        {
            get { return this.audioOutputConfigurationField; }
            set { this.audioOutputConfigurationField = value; }
        }

        [XmlElement(Order = 2)]
        public AudioDecoderConfiguration AudioDecoderConfiguration
        {
            get { return this.audioDecoderConfigurationField; }
            set { this.audioDecoderConfigurationField = value; }
        }

        [XmlElement(Order = 3)]
        public ProfileExtension2 Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        protected override string XmlTypeName => "ProfileExtension";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The kept unknown elements are written first. On a write-back they therefore come
            // before AudioOutputConfiguration, even if they followed it in the XML that was read.
            writer.WriteAny(this.anyField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AudioOutputConfiguration", this.audioOutputConfigurationField, "http://www.onvif.org/ver10/schema", "AudioOutputConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AudioDecoderConfiguration", this.audioDecoderConfigurationField, "http://www.onvif.org/ver10/schema", "AudioDecoderConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ProfileExtension2");
        }

        /// <summary>
        /// Always returns true. Named children in a foreign namespace break out of the switch and
        /// land in anyField together with every unknown child.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "AudioOutputConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioOutputConfigurationField = reader.ReadElementObject(() => new AudioOutputConfiguration());
                    return true;
                case "AudioDecoderConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioDecoderConfigurationField = reader.ReadElementObject(() => new AudioDecoderConfiguration());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ProfileExtension2());
                    return true;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        protected override void EndXmlRead(IXmlReader reader)
        {
            // Only anyField is grown through Append here, so it is the only array passed to Trim.
            // This class overrides no attribute handling.
            reader.Trim(ref this.anyField);
        }
    }
}
