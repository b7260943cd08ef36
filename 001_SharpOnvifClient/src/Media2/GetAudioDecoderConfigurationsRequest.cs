/*
 * Serialises and deserialises a media GetAudioDecoderConfigurations request made of two string
 * tokens, ConfigurationToken and ProfileToken. Either constructor may be used: the parameterless
 * one leaves both null, and the other assigns them as given. WriteXmlContent writes the two tokens
 * in a fixed order, and ReadXmlElement accepts only those two names in the media namespace.
 */
namespace SharpOnvifClient.Media2
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Onvif;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioDecoderConfigurations", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
    public class GetAudioDecoderConfigurationsRequest : XmlContract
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

        public GetAudioDecoderConfigurationsRequest()
        {
        }

        public GetAudioDecoderConfigurationsRequest(string configurationToken, string profileToken)
        {
            configurationTokenField = configurationToken;
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            // Both elements are written on every call, one after the other, in the order set by
            // the Order attributes.
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
            writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The name and namespace checks must both pass; a ProfileToken element from another
            // namespace is not taken and ends in the false return below.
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

            // Returning false leaves an unrecognised element unread, because this request keeps no
            // array for unknown content.
            return false;
        }
    }
}
