/*
 * Builds and parses the request and response bodies for fetching metadata configuration options in
 * the ver20 media wsdl namespace. The request carries a configuration token and a profile token as
 * text elements. The response carries one MetadataConfigurationOptions object, whose type name is
 * qualified by the ver10 schema namespace. The read and write methods in each class use matching
 * names and namespaces, so written content reads back into the same fields.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2
{
    /// <remarks />
    [XmlRoot("GetMetadataConfigurationOptions", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMetadataConfigurationOptionsRequest : XmlContract
    {
        /// <summary>
        /// Both tokens are stored as given; nothing checks them for null or empty values.
        /// </summary>
        private string configurationTokenField; private string profileTokenField;

        /// <remarks />
        [XmlElement(Order = 0)] public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <remarks />
        [XmlElement(Order = 1)] public string ProfileToken { get => profileTokenField; set => profileTokenField = value; }

        /// <remarks />
        public GetMetadataConfigurationOptionsRequest()
        {
        }

        /// <remarks />
        public GetMetadataConfigurationOptionsRequest(string configurationToken, string profileToken)
        {
            configurationTokenField = configurationToken;
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The write order, ConfigurationToken then ProfileToken, follows the Order values 0
            // and 1.
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The namespace is checked only after the name matches. A ConfigurationToken from
            // another namespace returns false, and a repeated element overwrites the earlier
            // value.
            switch (reader.LocalName)
            {
                case "ConfigurationToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl") return false;
                    configurationTokenField = reader.ReadElementText();
                    return true;
                case "ProfileToken":
                    if (reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl") return false;
                    profileTokenField = reader.ReadElementText();
                    return true;
            }

            return false;
        }
    }

    /// <remarks />
    [XmlRoot("GetMetadataConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetMetadataConfigurationOptionsResponse : XmlContract
    {
        private MetadataConfigurationOptions optionsField;

        /// <remarks />
        [XmlElement(Order = 0)] public MetadataConfigurationOptions Options { get => optionsField; set => optionsField = value; }

        /// <remarks />
        public GetMetadataConfigurationOptionsResponse()
        {
        }

        /// <remarks />
        public GetMetadataConfigurationOptionsResponse(MetadataConfigurationOptions options)
        {
            optionsField = options;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element sits in the media wsdl namespace, but its type name comes from the ver10
            // schema namespace.
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Options", optionsField, "http://www.onvif.org/ver10/schema", "MetadataConfigurationOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The factory supplies a new options object for each read. A second Options element
            // replaces the first one.
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { optionsField = reader.ReadElementObject<MetadataConfigurationOptions>(() => new MetadataConfigurationOptions()); return true; }
            return false;
        }
    }
}
