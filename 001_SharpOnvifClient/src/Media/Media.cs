/*
 * Defines the media request and response messages, and each one writes and reads its own XML by
 * overriding the XmlContract hooks. Every Add...Request pairs a profile token with a configuration
 * token and writes both as elements in the media namespace, in the same order as their Order
 * attributes. The matching Response types declare no fields and override no hooks. Capabilities
 * holds two nested capability objects and six optional boolean attributes, each with a Specified
 * flag that decides whether it is written, and it keeps unmatched elements and attributes in Any
 * arrays that are written back later. CreateOSDRequest wraps one OSD configuration and keeps extra
 * elements in the same way.
 */
using System.Xml;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Request body that links one configuration token to one profile token. The namespace string
    /// in XmlRoot is repeated literally in WriteXmlContent and ReadXmlElement, so a change to it
    /// must be made in all three places.
    /// </summary>
    [XmlRoot("AddAudioDecoderConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddAudioDecoderConfigurationRequest : XmlContract
    {
        /// <summary>
        /// Both tokens stay null until they are set through the properties, the two-argument
        /// constructor or ReadXmlElement.
        /// </summary>
        private string profileTokenField;
        private string configurationTokenField;

        /// <summary>
        /// Order 0 matches WriteXmlContent, which writes ProfileToken first. Keep the attribute
        /// order and the write order in step if elements are added.
        /// </summary>
        [XmlElement(Order = 0)]
        public string ProfileToken
        {
            get { return this.profileTokenField; }
            set { this.profileTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ConfigurationToken
        {
            get { return this.configurationTokenField; }
            set { this.configurationTokenField = value; }
        }

        /// <summary>
        /// Leaves both tokens null so they can be filled later by the setters or by ReadXmlElement.
        /// </summary>
        public AddAudioDecoderConfigurationRequest()
        {
        }

        /// <summary>
        /// Stores the arguments as given, with no checks. For example, ("Profile_1", "Dec_1") later
        /// writes ProfileToken Profile_1 first and then ConfigurationToken Dec_1.
        /// </summary>
        public AddAudioDecoderConfigurationRequest(string profileToken, string configurationToken)
        {
            this.profileTokenField = profileToken;
            this.configurationTokenField = configurationToken;
        }

        /// <summary>
        /// Writes only the two child elements, ProfileToken and then ConfigurationToken, both
        /// qualified with the media namespace. The enclosing AddAudioDecoderConfiguration element
        /// is not written by this method.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", this.configurationTokenField);
        }

        /// <summary>
        /// Claims one child element per call. It matches on the local name first and then requires
        /// the media namespace, so a ProfileToken in any other namespace falls through to false.
        /// Elements may arrive in either order, and a repeated element overwrites the value read
        /// before it.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileTokenField = reader.ReadElementText();
                        return true;
                    }
                    // Uses break instead of return so that a name match in the wrong namespace
                    // reaches the shared false result below.
                    break;
                case "ConfigurationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.configurationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            // False reports that this override consumed nothing. Unlike Capabilities, this class
            // keeps no copy of unmatched elements.
            return false;
        }
    }

    /// <summary>
    /// Empty reply type with no fields and no read or write overrides, so it models a reply without
    /// child content.
    /// </summary>
    [XmlRoot("AddAudioDecoderConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddAudioDecoderConfigurationResponse : XmlContract
    {
        public AddAudioDecoderConfigurationResponse()
        {
        }
    }

    /// <summary>
    /// Same two-token shape as the decoder request; only the root element name differs. The element
    /// names and namespace used below are identical.
    /// </summary>
    [XmlRoot("AddAudioEncoderConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddAudioEncoderConfigurationRequest : XmlContract
    {
        private string profileTokenField;
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken
        {
            get { return this.profileTokenField; }
            set { this.profileTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ConfigurationToken
        {
            get { return this.configurationTokenField; }
            set { this.configurationTokenField = value; }
        }

        public AddAudioEncoderConfigurationRequest()
        {
        }

        /// <summary>
        /// Null or empty tokens are stored unchanged and passed to WriteElementString as they are.
        /// </summary>
        public AddAudioEncoderConfigurationRequest(string profileToken, string configurationToken)
        {
            this.profileTokenField = profileToken;
            this.configurationTokenField = configurationToken;
        }

        /// <summary>
        /// The write order must stay ProfileToken then ConfigurationToken to match the Order values
        /// 0 and 1 above.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", this.configurationTokenField);
        }

        /// <summary>
        /// Accepts the two tokens in any order. A known name in a foreign namespace is treated like
        /// an unknown element and gives false.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ConfigurationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.configurationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }

    /// <summary>
    /// Reply with no child content, like the other Add...Response types here.
    /// </summary>
    [XmlRoot("AddAudioEncoderConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddAudioEncoderConfigurationResponse : XmlContract
    {
        public AddAudioEncoderConfigurationResponse()
        {
        }
    }

    /// <summary>
    /// Links an audio output configuration to a profile using the same two elements, in the same
    /// order, as the other Add requests.
    /// </summary>
    [XmlRoot("AddAudioOutputConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddAudioOutputConfigurationRequest : XmlContract
    {
        private string profileTokenField;
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken
        {
            get { return this.profileTokenField; }
            set { this.profileTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ConfigurationToken
        {
            get { return this.configurationTokenField; }
            set { this.configurationTokenField = value; }
        }

        public AddAudioOutputConfigurationRequest()
        {
        }

        /// <summary>
        /// Stores the tokens directly. No check is made that either token is non-empty.
        /// </summary>
        public AddAudioOutputConfigurationRequest(string profileToken, string configurationToken)
        {
            this.profileTokenField = profileToken;
            this.configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", this.configurationTokenField);
        }

        /// <summary>
        /// A second ProfileToken element in the same read replaces the first, so the last
        /// occurrence wins.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ConfigurationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.configurationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }

    /// <summary>
    /// No fields and no overrides; a reply of this type carries nothing to read.
    /// </summary>
    [XmlRoot("AddAudioOutputConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddAudioOutputConfigurationResponse : XmlContract
    {
        public AddAudioOutputConfigurationResponse()
        {
        }
    }

    /// <summary>
    /// Two-token request for an audio source configuration. Only the root name separates it from
    /// the other Add requests.
    /// </summary>
    [XmlRoot("AddAudioSourceConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddAudioSourceConfigurationRequest : XmlContract
    {
        private string profileTokenField;
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken
        {
            get { return this.profileTokenField; }
            set { this.profileTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ConfigurationToken
        {
            get { return this.configurationTokenField; }
            set { this.configurationTokenField = value; }
        }

        public AddAudioSourceConfigurationRequest()
        {
        }

        public AddAudioSourceConfigurationRequest(string profileToken, string configurationToken)
        {
            this.profileTokenField = profileToken;
            this.configurationTokenField = configurationToken;
        }

        /// <summary>
        /// Both elements are written on every call, regardless of the token values.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", this.configurationTokenField);
        }

        /// <summary>
        /// The namespace test is an exact string comparison with the media namespace, so a
        /// differently spelled URI does not match.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ConfigurationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.configurationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }

    /// <summary>
    /// Empty reply type for the audio source request.
    /// </summary>
    [XmlRoot("AddAudioSourceConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddAudioSourceConfigurationResponse : XmlContract
    {
        public AddAudioSourceConfigurationResponse()
        {
        }
    }

    /// <summary>
    /// Two-token request that adds a metadata configuration to a profile.
    /// </summary>
    [XmlRoot("AddMetadataConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddMetadataConfigurationRequest : XmlContract
    {
        private string profileTokenField;
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken
        {
            get { return this.profileTokenField; }
            set { this.profileTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ConfigurationToken
        {
            get { return this.configurationTokenField; }
            set { this.configurationTokenField = value; }
        }

        public AddMetadataConfigurationRequest()
        {
        }

        public AddMetadataConfigurationRequest(string profileToken, string configurationToken)
        {
            this.profileTokenField = profileToken;
            this.configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", this.configurationTokenField);
        }

        /// <summary>
        /// Reads ProfileToken or ConfigurationToken from the media namespace and reports false for
        /// anything else, keeping nothing of it.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ConfigurationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.configurationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }

    /// <summary>
    /// Reply with no content, like the other responses.
    /// </summary>
    [XmlRoot("AddMetadataConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddMetadataConfigurationResponse : XmlContract
    {
        public AddMetadataConfigurationResponse()
        {
        }
    }

    /// <summary>
    /// Two-token request for a PTZ configuration, serialized exactly like the audio requests above.
    /// </summary>
    [XmlRoot("AddPTZConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddPTZConfigurationRequest : XmlContract
    {
        private string profileTokenField;
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken
        {
            get { return this.profileTokenField; }
            set { this.profileTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ConfigurationToken
        {
            get { return this.configurationTokenField; }
            set { this.configurationTokenField = value; }
        }

        public AddPTZConfigurationRequest()
        {
        }

        public AddPTZConfigurationRequest(string profileToken, string configurationToken)
        {
            this.profileTokenField = profileToken;
            this.configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", this.configurationTokenField);
        }

        /// <summary>
        /// Each case returns as soon as the element text has been read, so only one element is
        /// consumed per call.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ConfigurationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.configurationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }

    /// <summary>
    /// Content-free reply to the PTZ request.
    /// </summary>
    [XmlRoot("AddPTZConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddPTZConfigurationResponse : XmlContract
    {
        public AddPTZConfigurationResponse()
        {
        }
    }

    /// <summary>
    /// Two-token request for a video analytics configuration.
    /// </summary>
    [XmlRoot("AddVideoAnalyticsConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddVideoAnalyticsConfigurationRequest : XmlContract
    {
        private string profileTokenField;
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken
        {
            get { return this.profileTokenField; }
            set { this.profileTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ConfigurationToken
        {
            get { return this.configurationTokenField; }
            set { this.configurationTokenField = value; }
        }

        public AddVideoAnalyticsConfigurationRequest()
        {
        }

        public AddVideoAnalyticsConfigurationRequest(string profileToken, string configurationToken)
        {
            this.profileTokenField = profileToken;
            this.configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", this.configurationTokenField);
        }

        /// <summary>
        /// Same matching as the other Add requests: local name first, then an exact namespace
        /// check.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ConfigurationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.configurationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }

    /// <summary>
    /// Reply with no child content.
    /// </summary>
    [XmlRoot("AddVideoAnalyticsConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddVideoAnalyticsConfigurationResponse : XmlContract
    {
        public AddVideoAnalyticsConfigurationResponse()
        {
        }
    }

    /// <summary>
    /// Two-token request for a video encoder configuration.
    /// </summary>
    [XmlRoot("AddVideoEncoderConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddVideoEncoderConfigurationRequest : XmlContract
    {
        private string profileTokenField;
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken
        {
            get { return this.profileTokenField; }
            set { this.profileTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ConfigurationToken
        {
            get { return this.configurationTokenField; }
            set { this.configurationTokenField = value; }
        }

        public AddVideoEncoderConfigurationRequest()
        {
        }

        public AddVideoEncoderConfigurationRequest(string profileToken, string configurationToken)
        {
            this.profileTokenField = profileToken;
            this.configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", this.configurationTokenField);
        }

        /// <summary>
        /// Elements that are not tokens produce false and leave both fields unchanged.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ConfigurationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.configurationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }

    /// <summary>
    /// Content-free reply to the video encoder request.
    /// </summary>
    [XmlRoot("AddVideoEncoderConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddVideoEncoderConfigurationResponse : XmlContract
    {
        public AddVideoEncoderConfigurationResponse()
        {
        }
    }

    /// <summary>
    /// Two-token request for a video source configuration, the last of the Add request pairs.
    /// </summary>
    [XmlRoot("AddVideoSourceConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddVideoSourceConfigurationRequest : XmlContract
    {
        private string profileTokenField;
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ProfileToken
        {
            get { return this.profileTokenField; }
            set { this.profileTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ConfigurationToken
        {
            get { return this.configurationTokenField; }
            set { this.configurationTokenField = value; }
        }

        public AddVideoSourceConfigurationRequest()
        {
        }

        public AddVideoSourceConfigurationRequest(string profileToken, string configurationToken)
        {
            this.profileTokenField = profileToken;
            this.configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", this.profileTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", this.configurationTokenField);
        }

        /// <summary>
        /// Reads the token text into the matching field. ConfigurationToken may come before
        /// ProfileToken.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
                case "ConfigurationToken":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.configurationTokenField = reader.ReadElementText();
                        return true;
                    }
                    break;
            }
            return false;
        }
    }

    /// <summary>
    /// Empty reply to the video source request.
    /// </summary>
    [XmlRoot("AddVideoSourceConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class AddVideoSourceConfigurationResponse : XmlContract
    {
        public AddVideoSourceConfigurationResponse()
        {
        }
    }

    /// <summary>
    /// Declared with XmlType instead of XmlRoot. The XmlTypeName and XmlTypeNamespace overrides
    /// below return the same name and namespace literally, so these must change together.
    /// </summary>
    [XmlType(Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class Capabilities : XmlContract
    {
        private ProfileCapabilities profileCapabilitiesField;
        private StreamingCapabilities streamingCapabilitiesField;
        /// <summary>
        /// Holds the child elements that ReadXmlElement did not match, in arrival order.
        /// WriteXmlContent writes them back after the two known children.
        /// </summary>
        private XmlElement[] anyField;
        /// <summary>
        /// Each boolean attribute has a companion Specified flag, because the bool alone cannot
        /// tell false from absent. Only the flag decides whether the attribute is written.
        /// </summary>
        private bool snapshotUriField;
        private bool snapshotUriFieldSpecified;
        private bool rotationField;
        private bool rotationFieldSpecified;
        private bool videoSourceModeField;
        private bool videoSourceModeFieldSpecified;
        private bool oSDField;
        private bool oSDFieldSpecified;
        private bool temporaryOSDTextField;
        private bool temporaryOSDTextFieldSpecified;
        private bool eXICompressionField;
        private bool eXICompressionFieldSpecified;
        /// <summary>
        /// Collects the attributes that ReadXmlAttribute did not claim, including known names that
        /// carry a non-empty namespace.
        /// </summary>
        private XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public ProfileCapabilities ProfileCapabilities
        {
            get { return this.profileCapabilitiesField; }
            set { this.profileCapabilitiesField = value; }
        }

        [XmlElement(Order = 1)]
        public StreamingCapabilities StreamingCapabilities
        {
            get { return this.streamingCapabilitiesField; }
            set { this.streamingCapabilitiesField = value; }
        }

        /// <summary>
        /// Order 2 places unknown elements after the two known children, matching the write order
        /// in WriteXmlContent.
        /// </summary>
        [XmlAnyElement(Order = 2)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        /// <summary>
        /// Setting SnapshotUri does not set SnapshotUriSpecified. For example, SnapshotUri = true
        /// with the flag still false writes no SnapshotUri attribute at all.
        /// </summary>
        [XmlAttribute]
        public bool SnapshotUri
        {
            get { return this.snapshotUriField; }
            set { this.snapshotUriField = value; }
        }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML. It only steers WriteXmlAttributes and is
        /// set by ReadXmlAttribute.
        /// </summary>
        [XmlIgnore]
        public bool SnapshotUriSpecified
        {
            get { return this.snapshotUriFieldSpecified; }
            set { this.snapshotUriFieldSpecified = value; }
        }

        [XmlAttribute]
        public bool Rotation
        {
            get { return this.rotationField; }
            set { this.rotationField = value; }
        }

        [XmlIgnore]
        public bool RotationSpecified
        {
            get { return this.rotationFieldSpecified; }
            set { this.rotationFieldSpecified = value; }
        }

        [XmlAttribute]
        public bool VideoSourceMode
        {
            get { return this.videoSourceModeField; }
            set { this.videoSourceModeField = value; }
        }

        [XmlIgnore]
        public bool VideoSourceModeSpecified
        {
            get { return this.videoSourceModeFieldSpecified; }
            set { this.videoSourceModeFieldSpecified = value; }
        }

        /// <summary>
        /// Same pairing as SnapshotUri: the flag must also be set for OSD to appear in the output.
        /// </summary>
        [XmlAttribute]
        public bool OSD
        {
            get { return this.oSDField; }
            set { this.oSDField = value; }
        }

        [XmlIgnore]
        public bool OSDSpecified
        {
            get { return this.oSDFieldSpecified; }
            set { this.oSDFieldSpecified = value; }
        }

        [XmlAttribute]
        public bool TemporaryOSDText
        {
            get { return this.temporaryOSDTextField; }
            set { this.temporaryOSDTextField = value; }
        }

        [XmlIgnore]
        public bool TemporaryOSDTextSpecified
        {
            get { return this.temporaryOSDTextFieldSpecified; }
            set { this.temporaryOSDTextFieldSpecified = value; }
        }

        /// <summary>
        /// EXICompression is the last known attribute that WriteXmlAttributes writes, just before
        /// the preserved unknown attributes.
        /// </summary>
        [XmlAttribute]
        public bool EXICompression
        {
            get { return this.eXICompressionField; }
            set { this.eXICompressionField = value; }
        }

        [XmlIgnore]
        public bool EXICompressionSpecified
        {
            get { return this.eXICompressionFieldSpecified; }
            set { this.eXICompressionFieldSpecified = value; }
        }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr
        {
            get { return this.anyAttrField; }
            set { this.anyAttrField = value; }
        }

        protected override string XmlTypeName
        {
            get { return "Capabilities"; }
        }

        protected override string XmlTypeNamespace
        {
            get { return "http://www.onvif.org/ver10/media/wsdl"; }
        }

        /// <summary>
        /// Writes each known attribute only when its Specified flag is true. The namespace is null,
        /// so the attributes stay unqualified, and each bool is converted through writer.ToXml.
        /// Example: if only OSDSpecified and EXICompressionSpecified are true, OSD is written and
        /// then EXICompression, followed by whatever AnyAttr holds.
        /// </summary>
        protected override void WriteXmlAttributes(IXmlWriter writer)
        {
            if (this.snapshotUriFieldSpecified)
                writer.WriteAttributeString(null, "SnapshotUri", writer.ToXml(this.snapshotUriField));
            if (this.rotationFieldSpecified)
                writer.WriteAttributeString(null, "Rotation", writer.ToXml(this.rotationField));
            if (this.videoSourceModeFieldSpecified)
                writer.WriteAttributeString(null, "VideoSourceMode", writer.ToXml(this.videoSourceModeField));
            if (this.oSDFieldSpecified)
                writer.WriteAttributeString(null, "OSD", writer.ToXml(this.oSDField));
            if (this.temporaryOSDTextFieldSpecified)
                writer.WriteAttributeString(null, "TemporaryOSDText", writer.ToXml(this.temporaryOSDTextField));
            if (this.eXICompressionFieldSpecified)
                writer.WriteAttributeString(null, "EXICompression", writer.ToXml(this.eXICompressionField));
            writer.WriteAnyAttributes(this.anyAttrField);
        }

        /// <summary>
        /// Writes ProfileCapabilities, then StreamingCapabilities, then the unknown elements,
        /// matching Order 0, 1 and 2. Both nested objects use media-namespace element names and
        /// type names.
        /// </summary>
        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "ProfileCapabilities", this.profileCapabilitiesField, "http://www.onvif.org/ver10/media/wsdl", "ProfileCapabilities");
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "StreamingCapabilities", this.streamingCapabilitiesField, "http://www.onvif.org/ver10/media/wsdl", "StreamingCapabilities");
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Accepts a known attribute only when it has no namespace, which matches how
        /// WriteXmlAttributes writes them. A match sets both the value and its Specified flag, so a
        /// later write reproduces the attribute. The method returns true for every attribute:
        /// anything unmatched, including a known name with a namespace, is appended to AnyAttr.
        /// </summary>
        protected override bool ReadXmlAttribute(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "SnapshotUri":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        // The attribute text is converted by reader.ToBoolean. The flag is set
                        // only after that call returns.
                        this.snapshotUriField = reader.ToBoolean(reader.AttributeValue);
                        this.snapshotUriFieldSpecified = true;
                        return true;
                    }
                    break;
                case "Rotation":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.rotationField = reader.ToBoolean(reader.AttributeValue);
                        this.rotationFieldSpecified = true;
                        return true;
                    }
                    break;
                case "VideoSourceMode":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.videoSourceModeField = reader.ToBoolean(reader.AttributeValue);
                        this.videoSourceModeFieldSpecified = true;
                        return true;
                    }
                    break;
                case "OSD":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.oSDField = reader.ToBoolean(reader.AttributeValue);
                        this.oSDFieldSpecified = true;
                        return true;
                    }
                    break;
                case "TemporaryOSDText":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.temporaryOSDTextField = reader.ToBoolean(reader.AttributeValue);
                        this.temporaryOSDTextFieldSpecified = true;
                        return true;
                    }
                    break;
                case "EXICompression":
                    if (string.IsNullOrEmpty(reader.NamespaceUri))
                    {
                        this.eXICompressionField = reader.ToBoolean(reader.AttributeValue);
                        this.eXICompressionFieldSpecified = true;
                        return true;
                    }
                    break;
            }
            // Fallback for every unmatched attribute. Because the result is true here too, no
            // attribute on this element is reported as unhandled.
            reader.Append(ref this.anyAttrField, reader.ReadAnyAttribute());
            return true;
        }

        /// <summary>
        /// Both known children must be in the media namespace. Each is built by ReadElementObject
        /// from a factory that supplies a fresh instance, and a repeated element replaces the
        /// object read before it. Every other child, in any position, is appended to Any, and the
        /// method returns true for every element.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "ProfileCapabilities":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.profileCapabilitiesField = reader.ReadElementObject<ProfileCapabilities>(() => new ProfileCapabilities());
                        return true;
                    }
                    break;
                case "StreamingCapabilities":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.streamingCapabilitiesField = reader.ReadElementObject<StreamingCapabilities>(() => new StreamingCapabilities());
                        return true;
                    }
                    break;
            }
            // Known names in another namespace also land here, so they are written back later
            // among the unknown elements.
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Gives reader.Trim one pass over each of the two arrays that Append fills during
        /// ReadXmlAttribute and ReadXmlElement.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
            reader.Trim(ref this.anyAttrField);
        }
    }

    /// <summary>
    /// Request that carries one OSD configuration from SharpOnvifCommon.Onvif, plus extra elements
    /// that are written after it and collected when read.
    /// </summary>
    [XmlRoot("CreateOSD", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class CreateOSDRequest : XmlContract
    {
        private SharpOnvifCommon.Onvif.OSDConfiguration oSDField;
        /// <summary>
        /// Extra elements, kept in arrival order. They are written after OSD, matching Order 1.
        /// </summary>
        private XmlElement[] anyField;

        [XmlElement(Order = 0)]
        public SharpOnvifCommon.Onvif.OSDConfiguration OSD
        {
            get { return this.oSDField; }
            set { this.oSDField = value; }
        }

        [XmlAnyElement(Order = 1)]
        public XmlElement[] Any
        {
            get { return this.anyField; }
            set { this.anyField = value; }
        }

        public CreateOSDRequest()
        {
        }

        /// <summary>
        /// Stores both arguments as given. The any array is held by reference, so later changes to
        /// the caller's array appear in the written XML.
        /// </summary>
        public CreateOSDRequest(SharpOnvifCommon.Onvif.OSDConfiguration oSD, XmlElement[] any)
        {
            this.oSDField = oSD;
            this.anyField = any;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element is OSD in the media namespace, but the last two arguments name
            // OSDConfiguration in the schema namespace. This differs from Capabilities, where both
            // pairs use the media namespace, so keep both pairs when editing.
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "OSD", this.oSDField, "http://www.onvif.org/ver10/schema", "OSDConfiguration");
            writer.WriteAny(this.anyField);
        }

        /// <summary>
        /// Only an OSD element in the media namespace fills oSDField. Every other element,
        /// including an OSD in another namespace, goes to Any, and the method returns true in all
        /// cases.
        /// </summary>
        protected override bool ReadXmlElement(IXmlReader reader)
        {
            switch (reader.LocalName)
            {
                case "OSD":
                    if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
                    {
                        this.oSDField = reader.ReadElementObject<SharpOnvifCommon.Onvif.OSDConfiguration>(() => new SharpOnvifCommon.Onvif.OSDConfiguration());
                        return true;
                    }
                    break;
            }
            reader.Append(ref this.anyField, reader.ReadAnyElement());
            return true;
        }

        /// <summary>
        /// Only Any is trimmed, because this type has no collection for unknown attributes.
        /// </summary>
        protected override void EndXmlRead(IXmlReader reader)
        {
            reader.Trim(ref this.anyField);
        }
    }
}
