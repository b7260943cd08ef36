/*
 * Builds and parses the request and response bodies for fetching audio source configuration
 * options in the ver20 media wsdl namespace. The request holds a configuration token and a profile
 * token, and each is written and read as a plain text element. The response holds one options
 * object, written as a nested element whose type name is qualified by the ver10 schema namespace.
 * In each class, WriteXmlContent and ReadXmlElement use the same element names and namespaces, so
 * a body written by one class reads back into the same fields.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2
{
    /// <remarks />
    [XmlRoot("GetAudioSourceConfigurationOptions", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioSourceConfigurationOptionsRequest : XmlContract
    {
        /// <summary>
        /// Neither token is validated: the constructor and setters store whatever is passed, null
        /// included.
        /// </summary>
        private string configurationTokenField; private string profileTokenField;

        /// <remarks />
        [XmlElement(Order = 0)] public string ConfigurationToken { get => configurationTokenField; set => configurationTokenField = value; }

        /// <remarks />
        [XmlElement(Order = 1)] public string ProfileToken { get => profileTokenField; set => profileTokenField = value; }

        /// <remarks />
        public GetAudioSourceConfigurationOptionsRequest()
        {
        }

        /// <remarks />
        public GetAudioSourceConfigurationOptionsRequest(string configurationToken, string profileToken)
        {
            configurationTokenField = configurationToken;
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The write order follows the Order values, ConfigurationToken (0) before ProfileToken
            // (1).
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The local name is matched first and the namespace checked second. A ProfileToken
            // element from another namespace returns false and leaves profileTokenField unchanged.
            // If the same element appears twice, the later text overwrites the earlier value.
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
    [XmlRoot("GetAudioSourceConfigurationOptionsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioSourceConfigurationOptionsResponse : XmlContract
    {
        private AudioSourceConfigurationOptions optionsField;

        /// <remarks />
        [XmlElement(Order = 0)] public AudioSourceConfigurationOptions Options { get => optionsField; set => optionsField = value; }

        /// <remarks />
        public GetAudioSourceConfigurationOptionsResponse()
        {
        }

        /// <remarks />
        public GetAudioSourceConfigurationOptionsResponse(AudioSourceConfigurationOptions options)
        {
            optionsField = options;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The element name belongs to the media wsdl namespace, but the type name passed with
            // it is qualified by the ver10 schema namespace.
            writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Options", optionsField, "http://www.onvif.org/ver10/schema", "AudioSourceConfigurationOptions");
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The lambda gives ReadElementObject a new AudioSourceConfigurationOptions to fill. A
            // second Options element replaces the first one rather than being merged into it.
            if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl") { optionsField = reader.ReadElementObject<AudioSourceConfigurationOptions>(() => new AudioSourceConfigurationOptions()); return true; }
            return false;
        }
    }
}
