/*
 * Models an ONVIF media profile. It holds a name, one configuration object each for video source,
 * audio source, video encoder, audio encoder, video analytics, PTZ and metadata, an extension, and
 * the token and fixed attributes. WriteXmlAttributes and WriteXmlContent emit these in the
 * declared Order, while ReadXmlAttribute and ReadXmlElement assign one attribute or child at a
 * time. Unlike ProfileCapabilities or ProfileExtension it keeps no catch-all arrays. Unrecognised
 * attributes and elements are answered with false instead of being stored.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifCommon.Onvif
{
    /// <summary>
    /// Profile in http://www.onvif.org/ver10/schema.
    /// </summary>
    [XmlType("Profile", Namespace = "http://www.onvif.org/ver10/schema")]
    public class Profile : XmlContract
    {
        private string nameField;
        private VideoSourceConfiguration videoSourceConfigurationField;
        private AudioSourceConfiguration audioSourceConfigurationField;
        private VideoEncoderConfiguration videoEncoderConfigurationField;
        private AudioEncoderConfiguration audioEncoderConfigurationField;
        private VideoAnalyticsConfiguration videoAnalyticsConfigurationField;
        private PTZConfiguration pTZConfigurationField;
        private MetadataConfiguration metadataConfigurationField;
        private ProfileExtension extensionField;
        private string tokenField;
        /// <summary>
        /// Written only when fixedFieldSpecified is true. A false value here cannot be told apart
        /// from an absent attribute unless that flag is checked.
        /// </summary>
        private bool fixedField;
        /// <summary>
        /// Set to true by ReadXmlAttribute whenever a fixed attribute is read. Setting Fixed alone
        /// does not change it.
        /// </summary>
        private bool fixedFieldSpecified;

        [XmlElement(Order = 0)]
        public string Name
        {
            get { return this.nameField; }
            set { this.nameField = value; }
        }

        [XmlElement(Order = 1)]
        public VideoSourceConfiguration VideoSourceConfiguration
        {
            get { return this.videoSourceConfigurationField; }
            set { this.videoSourceConfigurationField = value; }
        }

        [XmlElement(Order = 2)]
        public AudioSourceConfiguration AudioSourceConfiguration
        {
            get { return this.audioSourceConfigurationField; }
            set { this.audioSourceConfigurationField = value; }
        }

        [XmlElement(Order = 3)]
        public VideoEncoderConfiguration VideoEncoderConfiguration
        {
            get { return this.videoEncoderConfigurationField; }
            set { this.videoEncoderConfigurationField = value; }
        }

        [XmlElement(Order = 4)]
        public AudioEncoderConfiguration AudioEncoderConfiguration
        {
            get { return this.audioEncoderConfigurationField; }
            set { this.audioEncoderConfigurationField = value; }
        }

        [XmlElement(Order = 5)]
        public VideoAnalyticsConfiguration VideoAnalyticsConfiguration
        {
            get { return this.videoAnalyticsConfigurationField; }
            set { this.videoAnalyticsConfigurationField = value; }
        }

        [XmlElement(Order = 6)]
        public PTZConfiguration PTZConfiguration
        {
            get { return this.pTZConfigurationField; }
            set { this.pTZConfigurationField = value; }
        }

        [XmlElement(Order = 7)]
        public MetadataConfiguration MetadataConfiguration
        {
            get { return this.metadataConfigurationField; }
            set { this.metadataConfigurationField = value; }
        }

        [XmlElement(Order = 8)]
        public ProfileExtension Extension
        {
            get { return this.extensionField; }
            set { this.extensionField = value; }
        }

        [XmlAttribute("token")]
        public string token
        {
            get { return this.tokenField; }
            set { this.tokenField = value; }
        }

        [XmlAttribute("fixed")]
        public bool Fixed
        {
            get { return this.fixedField; }
            set { this.fixedField = value; }
        }

        /// <summary>
        /// Marked XmlIgnore because it tracks the presence of the fixed attribute rather than
        /// carrying data. Callers that want fixed written must set this to true as well as setting
        /// Fixed.
        /// </summary>
        [XmlIgnore]
        public bool FixedSpecified
        {
            get { return this.fixedFieldSpecified; }
            set { this.fixedFieldSpecified = value; }
        }

        protected override string XmlTypeName => "Profile";

        protected override string XmlTypeNamespace => "http://www.onvif.org/ver10/schema";

        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            writer.WriteAttributeString(null, "token", this.tokenField);
            // Example: Fixed = true with FixedSpecified = false writes only token. With both true,
            // it also writes fixed, its value converted by writer.ToXml.
            if (this.fixedFieldSpecified)
            {
                writer.WriteAttributeString(null, "fixed", writer.ToXml(this.fixedField));
            }
        }

        /// <summary>
        /// Accepts only unqualified token and fixed attributes. Anything else, including those
        /// names in some namespace, returns false and is not stored on this object.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            if (string.IsNullOrEmpty(reader.NamespaceUri))
            {
                switch (reader.LocalName)
                {
                    case "token":
                        this.tokenField = reader.AttributeValue;
                        return true;
                    case "fixed":
                        // The text is parsed with reader.ToBoolean and then the specified flag is
                        // raised, so a later write emits the attribute again.
                        this.fixedField = reader.ToBoolean(reader.AttributeValue);
                        this.fixedFieldSpecified = true;
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The nine children are written in Order 0 to 8. Each configuration is handed to
        /// WriteElement with its ONVIF type name, and Extension is written under the type name
        /// ProfileExtension.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/schema", "Name", this.nameField);
            writer.WriteElement("http://www.onvif.org/ver10/schema", "VideoSourceConfiguration", this.videoSourceConfigurationField, "http://www.onvif.org/ver10/schema", "VideoSourceConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AudioSourceConfiguration", this.audioSourceConfigurationField, "http://www.onvif.org/ver10/schema", "AudioSourceConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "VideoEncoderConfiguration", this.videoEncoderConfigurationField, "http://www.onvif.org/ver10/schema", "VideoEncoderConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "AudioEncoderConfiguration", this.audioEncoderConfigurationField, "http://www.onvif.org/ver10/schema", "AudioEncoderConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "VideoAnalyticsConfiguration", this.videoAnalyticsConfigurationField, "http://www.onvif.org/ver10/schema", "VideoAnalyticsConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "PTZConfiguration", this.pTZConfigurationField, "http://www.onvif.org/ver10/schema", "PTZConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "MetadataConfiguration", this.metadataConfigurationField, "http://www.onvif.org/ver10/schema", "MetadataConfiguration");
            writer.WriteElement("http://www.onvif.org/ver10/schema", "Extension", this.extensionField, "http://www.onvif.org/ver10/schema", "ProfileExtension");
        }

        /// <summary>
        /// Every child name is checked against the ONVIF schema namespace before its field is
        /// assigned. The configuration children are built by ReadElementObject from a fresh
        /// instance supplied by the lambda.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "Name":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.nameField = reader.ReadElementText();
                    return true;
                case "VideoSourceConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    // A repeated VideoSourceConfiguration child replaces the earlier value,
                    // because the field is assigned rather than appended. The same holds for every
                    // child of this class.
                    this.videoSourceConfigurationField = reader.ReadElementObject(() => new VideoSourceConfiguration());
                    return true;
                case "AudioSourceConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioSourceConfigurationField = reader.ReadElementObject(() => new AudioSourceConfiguration());
                    return true;
                case "VideoEncoderConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.videoEncoderConfigurationField = reader.ReadElementObject(() => new VideoEncoderConfiguration());
                    return true;
                case "AudioEncoderConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.audioEncoderConfigurationField = reader.ReadElementObject(() => new AudioEncoderConfiguration());
                    return true;
                case "VideoAnalyticsConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.videoAnalyticsConfigurationField = reader.ReadElementObject(() => new VideoAnalyticsConfiguration());
                    return true;
                case "PTZConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.pTZConfigurationField = reader.ReadElementObject(() => new PTZConfiguration());
                    return true;
                case "MetadataConfiguration":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.metadataConfigurationField = reader.ReadElementObject(() => new MetadataConfiguration());
                    return true;
                case "Extension":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver10/schema")
                    {
                        break;
                    }
                    this.extensionField = reader.ReadElementObject(() => new ProfileExtension());
                    return true;
            }
            // Reached for unknown names and for known names in another namespace. Nothing is kept
            // for them.
            return false;
        }
    }
}
