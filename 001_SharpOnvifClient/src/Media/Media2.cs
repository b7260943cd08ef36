/*
 * Defines the XML message bodies for the ONVIF media service's stream-URI, video analytics, video
 * encoder, video source and video-source-mode calls, with every root and child element in the
 * media wsdl namespace. Each class keeps one message's values in private fields behind plain
 * properties and serializes itself through two overrides. WriteXmlContent emits the child elements
 * in a fixed order. ReadXmlElement takes one incoming child, checked by local name and namespace,
 * stores it and returns true, or returns false for anything else. List-carrying responses add
 * items one at a time through reader.Append and then run reader.Trim on the same field in
 * EndXmlRead.
 */
using System;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using Xml = SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Response carrying one MediaUri. The child element uses the media wsdl namespace, while its
    /// XML type is named in the schema namespace; only the element's own namespace is checked on
    /// read.
    /// </summary>
    [XmlRoot("GetStreamUriResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetStreamUriResponse : Xml.XmlContract
    {
        private MediaUri mediaUriField;

        [XmlElement(Order = 0)]
        public MediaUri MediaUri
        {
            get => mediaUriField;
            set => mediaUriField = value;
        }

        /// <summary>
        /// Leaves MediaUri null until the setter or ReadXmlElement fills it.
        /// </summary>
        public GetStreamUriResponse()
        {
        }

        public GetStreamUriResponse(MediaUri mediaUri)
        {
            mediaUriField = mediaUri;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            // The first namespace and name label the element, and the last pair names its XML
            // type. The element name and namespace here must stay identical to the test in
            // ReadXmlElement, or a written message no longer reads back into this field.
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "MediaUri", mediaUriField, "http://www.onvif.org/ver10/schema", "MediaUri");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            // Both parts must match. A MediaUri element in the schema namespace, for example,
            // fails this test, so the method returns false and leaves the field untouched.
            if (reader.LocalName == "MediaUri" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // The factory hands the reader a fresh instance to fill. If the element appears
                // twice, the second read replaces the first, so the last one wins.
                mediaUriField = reader.ReadElementObject(() => new MediaUri());
                return true;
            }

            // False reports that this class did not consume the element. What becomes of that
            // element is left to the caller.
            return false;
        }
    }

    /// <summary>
    /// Request naming one analytics configuration by its token, carried as plain element text
    /// rather than a nested object.
    /// </summary>
    [XmlRoot("GetVideoAnalyticsConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoAnalyticsConfigurationRequest : Xml.XmlContract
    {
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ConfigurationToken
        {
            get => configurationTokenField;
            set => configurationTokenField = value;
        }

        public GetVideoAnalyticsConfigurationRequest()
        {
        }

        public GetVideoAnalyticsConfigurationRequest(string configurationToken)
        {
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            // Text element. The read side takes it back with ReadElementText, so the pair stays in
            // step only while the name and namespace strings agree.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // A repeated ConfigurationToken element overwrites the earlier value rather than
                // being rejected.
                configurationTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Response wrapping a single analytics configuration. The element is named Configuration,
    /// singular, unlike the plural element in the list response below.
    /// </summary>
    [XmlRoot("GetVideoAnalyticsConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoAnalyticsConfigurationResponse : Xml.XmlContract
    {
        private VideoAnalyticsConfiguration configurationField;

        [XmlElement(Order = 0)]
        public VideoAnalyticsConfiguration Configuration
        {
            get => configurationField;
            set => configurationField = value;
        }

        public GetVideoAnalyticsConfigurationResponse()
        {
        }

        public GetVideoAnalyticsConfigurationResponse(VideoAnalyticsConfiguration configuration)
        {
            configurationField = configuration;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            // The XML type is the schema-namespace VideoAnalyticsConfiguration, while the element
            // itself stays in the media wsdl namespace.
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "VideoAnalyticsConfiguration");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                configurationField = reader.ReadElementObject(() => new VideoAnalyticsConfiguration());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Has no fields and no overrides, so only its root name and namespace identify this request.
    /// </summary>
    [XmlRoot("GetVideoAnalyticsConfigurations", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoAnalyticsConfigurationsRequest : Xml.XmlContract
    {
    }

    /// <summary>
    /// List response. Every configuration arrives as its own repeated Configurations element, with
    /// no enclosing list element.
    /// </summary>
    [XmlRoot("GetVideoAnalyticsConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoAnalyticsConfigurationsResponse : Xml.XmlContract
    {
        /// <summary>
        /// Null until the first matching element is read or a caller sets it. Writing treats null
        /// as an empty list.
        /// </summary>
        private VideoAnalyticsConfiguration[] configurationsField;

        [XmlElement("Configurations", Order = 0)]
        public VideoAnalyticsConfiguration[] Configurations
        {
            get => configurationsField;
            set => configurationsField = value;
        }

        public GetVideoAnalyticsConfigurationsResponse()
        {
        }

        /// <summary>
        /// Stores the caller's array itself, not a copy, so later changes to that array's slots
        /// show up in what is written.
        /// </summary>
        public GetVideoAnalyticsConfigurationsResponse(VideoAnalyticsConfiguration[] configurations)
        {
            configurationsField = configurations;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            // Null writes nothing, and an empty array also writes nothing, so both produce the
            // same XML. Three items give three sibling Configurations elements in array order.
            if (configurationsField != null)
                foreach (VideoAnalyticsConfiguration item in configurationsField)
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configurations", item, "http://www.onvif.org/ver10/schema", "VideoAnalyticsConfiguration");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // Each match is read into a new object and passed to Append with the field by ref,
                // so Append can swap in a different array as items accumulate. Three elements mean
                // three calls.
                reader.Append(ref configurationsField, reader.ReadElementObject(() => new VideoAnalyticsConfiguration()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(Xml.IXmlReader reader)
        {
            // Works on the same field Append built, also by ref, so the array the property returns
            // after reading is whatever Trim leaves in it.
            reader.Trim(ref configurationsField);
        }
    }

    /// <summary>
    /// Request for encoder options. Both tokens are optional in the sense that the writer passes
    /// whatever the fields hold, including null, to WriteElementString.
    /// </summary>
    [XmlRoot("GetVideoEncoderConfigurationOptions", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoEncoderConfigurationOptionsRequest : Xml.XmlContract
    {
        private string configurationTokenField;
        private string profileTokenField;

        [XmlElement(Order = 0)]
        public string ConfigurationToken
        {
            get => configurationTokenField;
            set => configurationTokenField = value;
        }

        [XmlElement(Order = 1)]
        public string ProfileToken
        {
            get => profileTokenField;
            set => profileTokenField = value;
        }

        public GetVideoEncoderConfigurationOptionsRequest()
        {
        }

        public GetVideoEncoderConfigurationOptionsRequest(string configurationToken, string profileToken)
        {
            configurationTokenField = configurationToken;
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            // The write order, ConfigurationToken then ProfileToken, matches the Order values 0
            // and 1 on the properties. Keep the two in step when adding fields.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", configurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            // The switch picks by local name, and each when guard adds the namespace test. A
            // ProfileToken in another namespace matches no case and falls through to return false.
            switch (reader.LocalName)
            {
                case "ConfigurationToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl":
                    configurationTokenField = reader.ReadElementText();
                    return true;
                case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl":
                    profileTokenField = reader.ReadElementText();
                    return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Response holding one VideoEncoderConfigurationOptions object, read and written as a single
    /// nested element named Options.
    /// </summary>
    [XmlRoot("GetVideoEncoderConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoEncoderConfigurationOptionsResponse : Xml.XmlContract
    {
        private VideoEncoderConfigurationOptions optionsField;

        [XmlElement(Order = 0)]
        public VideoEncoderConfigurationOptions Options
        {
            get => optionsField;
            set => optionsField = value;
        }

        public GetVideoEncoderConfigurationOptionsResponse()
        {
        }

        public GetVideoEncoderConfigurationOptionsResponse(VideoEncoderConfigurationOptions options)
        {
            optionsField = options;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Options", optionsField, "http://www.onvif.org/ver10/schema", "VideoEncoderConfigurationOptions");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // A second Options element replaces the first, so only the last one read survives.
                optionsField = reader.ReadElementObject(() => new VideoEncoderConfigurationOptions());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Same shape as the analytics request above, but it names a video encoder configuration. The
    /// root element name is what tells the two apart.
    /// </summary>
    [XmlRoot("GetVideoEncoderConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoEncoderConfigurationRequest : Xml.XmlContract
    {
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ConfigurationToken
        {
            get => configurationTokenField;
            set => configurationTokenField = value;
        }

        public GetVideoEncoderConfigurationRequest()
        {
        }

        public GetVideoEncoderConfigurationRequest(string configurationToken)
        {
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            // Element name and namespace mirror the check in ReadXmlElement below.
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                configurationTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Single encoder configuration response. The element is Configuration, typed by the
    /// schema-namespace VideoEncoderConfiguration.
    /// </summary>
    [XmlRoot("GetVideoEncoderConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoEncoderConfigurationResponse : Xml.XmlContract
    {
        private VideoEncoderConfiguration configurationField;

        [XmlElement(Order = 0)]
        public VideoEncoderConfiguration Configuration
        {
            get => configurationField;
            set => configurationField = value;
        }

        public GetVideoEncoderConfigurationResponse()
        {
        }

        public GetVideoEncoderConfigurationResponse(VideoEncoderConfiguration configuration)
        {
            configurationField = configuration;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "VideoEncoderConfiguration");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                configurationField = reader.ReadElementObject(() => new VideoEncoderConfiguration());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Empty request. Only its root name, GetVideoEncoderConfigurations, distinguishes it from the
    /// other empty requests here.
    /// </summary>
    [XmlRoot("GetVideoEncoderConfigurations", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoEncoderConfigurationsRequest : Xml.XmlContract
    {
    }

    /// <summary>
    /// Encoder list response, built like the analytics list: repeated Configurations elements read
    /// one at a time, then trimmed at the end of the read.
    /// </summary>
    [XmlRoot("GetVideoEncoderConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoEncoderConfigurationsResponse : Xml.XmlContract
    {
        private VideoEncoderConfiguration[] configurationsField;

        [XmlElement("Configurations", Order = 0)]
        public VideoEncoderConfiguration[] Configurations
        {
            get => configurationsField;
            set => configurationsField = value;
        }

        public GetVideoEncoderConfigurationsResponse()
        {
        }

        public GetVideoEncoderConfigurationsResponse(VideoEncoderConfiguration[] configurations)
        {
            configurationsField = configurations;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            // Null and empty arrays both write no elements. A reader then never calls Append, so
            // the field keeps its prior value.
            if (configurationsField != null)
                foreach (VideoEncoderConfiguration item in configurationsField)
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configurations", item, "http://www.onvif.org/ver10/schema", "VideoEncoderConfiguration");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // One Append per element, in document order, so the array order follows the order
                // of elements in the message.
                reader.Append(ref configurationsField, reader.ReadElementObject(() => new VideoEncoderConfiguration()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(Xml.IXmlReader reader)
        {
            // Pairs with the Append calls above. Changing the field name in one place but not the
            // other would leave a different array trimmed.
            reader.Trim(ref configurationsField);
        }
    }

    /// <summary>
    /// Options request for video sources, with the same two-token layout and write order as the
    /// encoder options request.
    /// </summary>
    [XmlRoot("GetVideoSourceConfigurationOptions", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourceConfigurationOptionsRequest : Xml.XmlContract
    {
        private string configurationTokenField;
        private string profileTokenField;

        [XmlElement(Order = 0)]
        public string ConfigurationToken
        {
            get => configurationTokenField;
            set => configurationTokenField = value;
        }

        [XmlElement(Order = 1)]
        public string ProfileToken
        {
            get => profileTokenField;
            set => profileTokenField = value;
        }

        public GetVideoSourceConfigurationOptionsRequest()
        {
        }

        public GetVideoSourceConfigurationOptionsRequest(string configurationToken, string profileToken)
        {
            configurationTokenField = configurationToken;
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", configurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            // Local name chosen by the switch and namespace by the guard. An unmatched element
            // returns false and leaves both tokens as they were.
            switch (reader.LocalName)
            {
                case "ConfigurationToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl":
                    configurationTokenField = reader.ReadElementText();
                    return true;
                case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl":
                    profileTokenField = reader.ReadElementText();
                    return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Response carrying VideoSourceConfigurationOptions under an Options element in the media wsdl
    /// namespace.
    /// </summary>
    [XmlRoot("GetVideoSourceConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourceConfigurationOptionsResponse : Xml.XmlContract
    {
        private VideoSourceConfigurationOptions optionsField;

        [XmlElement(Order = 0)]
        public VideoSourceConfigurationOptions Options
        {
            get => optionsField;
            set => optionsField = value;
        }

        public GetVideoSourceConfigurationOptionsResponse()
        {
        }

        public GetVideoSourceConfigurationOptionsResponse(VideoSourceConfigurationOptions options)
        {
            optionsField = options;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Options", optionsField, "http://www.onvif.org/ver10/schema", "VideoSourceConfigurationOptions");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                optionsField = reader.ReadElementObject(() => new VideoSourceConfigurationOptions());
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Request for one video source configuration, identified by the text of its ConfigurationToken
    /// element.
    /// </summary>
    [XmlRoot("GetVideoSourceConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourceConfigurationRequest : Xml.XmlContract
    {
        private string configurationTokenField;

        [XmlElement(Order = 0)]
        public string ConfigurationToken
        {
            get => configurationTokenField;
            set => configurationTokenField = value;
        }

        public GetVideoSourceConfigurationRequest()
        {
        }

        public GetVideoSourceConfigurationRequest(string configurationToken)
        {
            configurationTokenField = configurationToken;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ConfigurationToken", configurationTokenField);
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                configurationTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Single video source configuration response. A repeated Configuration element overwrites the
    /// earlier one.
    /// </summary>
    [XmlRoot("GetVideoSourceConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourceConfigurationResponse : Xml.XmlContract
    {
        private VideoSourceConfiguration configurationField;

        [XmlElement(Order = 0)]
        public VideoSourceConfiguration Configuration
        {
            get => configurationField;
            set => configurationField = value;
        }

        public GetVideoSourceConfigurationResponse()
        {
        }

        public GetVideoSourceConfigurationResponse(VideoSourceConfiguration configuration)
        {
            configurationField = configuration;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "VideoSourceConfiguration");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "Configuration" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                configurationField = reader.ReadElementObject(() => new VideoSourceConfiguration());
                return true;
            }

            return false;
        }
    }

    [XmlRoot("GetVideoSourceConfigurations", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourceConfigurationsRequest : Xml.XmlContract
    {
    }

    /// <summary>
    /// Video source list response, using the same Append-then-Trim pattern on configurationsField
    /// as the other list responses.
    /// </summary>
    [XmlRoot("GetVideoSourceConfigurationsResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourceConfigurationsResponse : Xml.XmlContract
    {
        private VideoSourceConfiguration[] configurationsField;

        [XmlElement("Configurations", Order = 0)]
        public VideoSourceConfiguration[] Configurations
        {
            get => configurationsField;
            set => configurationsField = value;
        }

        public GetVideoSourceConfigurationsResponse()
        {
        }

        public GetVideoSourceConfigurationsResponse(VideoSourceConfiguration[] configurations)
        {
            configurationsField = configurations;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            // Each non-null array item becomes a Configurations element typed by the
            // schema-namespace VideoSourceConfiguration.
            if (configurationsField != null)
                foreach (VideoSourceConfiguration item in configurationsField)
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "Configurations", item, "http://www.onvif.org/ver10/schema", "VideoSourceConfiguration");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "Configurations" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                reader.Append(ref configurationsField, reader.ReadElementObject(() => new VideoSourceConfiguration()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(Xml.IXmlReader reader)
        {
            reader.Trim(ref configurationsField);
        }
    }

    /// <summary>
    /// This request carries a video source token, in an element named VideoSourceToken, not a
    /// configuration token.
    /// </summary>
    [XmlRoot("GetVideoSourceModes", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourceModesRequest : Xml.XmlContract
    {
        private string videoSourceTokenField;

        [XmlElement(Order = 0)]
        public string VideoSourceToken
        {
            get => videoSourceTokenField;
            set => videoSourceTokenField = value;
        }

        public GetVideoSourceModesRequest()
        {
        }

        public GetVideoSourceModesRequest(string videoSourceToken)
        {
            videoSourceTokenField = videoSourceToken;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "VideoSourceToken", videoSourceTokenField);
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "VideoSourceToken" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                videoSourceTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Lists the modes of one video source. The items come as repeated VideoSourceModes elements,
    /// plural, each holding one VideoSourceMode.
    /// </summary>
    [XmlRoot("GetVideoSourceModesResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourceModesResponse : Xml.XmlContract
    {
        private VideoSourceMode[] videoSourceModesField;

        [XmlElement("VideoSourceModes", Order = 0)]
        public VideoSourceMode[] VideoSourceModes
        {
            get => videoSourceModesField;
            set => videoSourceModesField = value;
        }

        public GetVideoSourceModesResponse()
        {
        }

        public GetVideoSourceModesResponse(VideoSourceMode[] videoSourceModes)
        {
            videoSourceModesField = videoSourceModes;
        }

        protected override void WriteXmlContent(Xml.IXmlWriter writer)
        {
            if (videoSourceModesField != null)
                foreach (VideoSourceMode item in videoSourceModesField)
                    writer.WriteElement("http://www.onvif.org/ver10/media/wsdl", "VideoSourceModes", item, "http://www.onvif.org/ver10/media/wsdl", "VideoSourceMode");
        }

        protected override bool ReadXmlElement(Xml.IXmlReader reader)
        {
            if (reader.LocalName == "VideoSourceModes" && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
            {
                // Reads each mode into a new VideoSourceMode and appends it. Two elements give a
                // two-item array once reading finishes.
                reader.Append(ref videoSourceModesField, reader.ReadElementObject(() => new VideoSourceMode()));
                return true;
            }

            return false;
        }

        protected override void EndXmlRead(Xml.IXmlReader reader)
        {
            // Trim runs on videoSourceModesField, the same field the Append calls filled.
            reader.Trim(ref videoSourceModesField);
        }
    }

    /// <summary>
    /// Empty request with no fields or overrides. Only its root name and namespace identify it.
    /// </summary>
    [XmlRoot("GetVideoSources", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetVideoSourcesRequest : Xml.XmlContract
    {
    }
}
