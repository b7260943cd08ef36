/*
 * Builds and parses the body of a media GetAudioDecoderConfigurationOptions request, which carries
 * a configuration token and a profile token as plain strings. The two-argument constructor sets
 * both fields directly, and WriteXmlContent emits them in the media namespace. ReadXmlElement
 * assigns each token when its element arrives; the class has no attribute handling and no
 * EndXmlRead.
 */
namespace SharpOnvifClient.Media2
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioDecoderConfigurationOptions", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioDecoderConfigurationOptionsRequest : XmlContract
    {
        private string configurationTokenField;

        private string profileTokenField;

        [XmlElement(Order = 0)]
        public string ConfigurationToken
        {
            get { return configurationTokenField; }
            set { configurationTokenField = value; }
        }

        [XmlElement(Order = 1)]
        public string ProfileToken
        {
            get { return profileTokenField; }
            set { profileTokenField = value; }
        }

        public GetAudioDecoderConfigurationOptionsRequest()
        {
        }

        public GetAudioDecoderConfigurationOptionsRequest(string configurationToken, string profileToken)
        {
            configurationTokenField = configurationToken;
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // The output order is fixed, ConfigurationToken first and ProfileToken second,
            // matching Order 0 and 1 and independent of which fields are set.
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // A repeated ConfigurationToken element overwrites the earlier value, since each match
            // simply assigns the field.
            if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
            {
                configurationTokenField = reader.ReadElementText();
                return true;
            }

            if (reader.LocalName == "ProfileToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
            {
                profileTokenField = reader.ReadElementText();
                return true;
            }

            // Any other element is left unread and false is returned, so dealing with it falls to
            // the caller.
            return false;
        }
    }
}
