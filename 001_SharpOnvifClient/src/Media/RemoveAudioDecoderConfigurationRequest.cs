/*
 * Carries one profile token for the RemoveAudioDecoderConfiguration call in the media namespace.
 * WriteXmlContent emits it as a ProfileToken element, and ReadXmlElement reads it back from that
 * element, so both must agree on name and namespace.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("RemoveAudioDecoderConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class RemoveAudioDecoderConfigurationRequest : XmlContract
    {
        private string profileTokenField;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string ProfileToken
        {
            get => profileTokenField;
            set => profileTokenField = value;
        }

        public RemoveAudioDecoderConfigurationRequest()
        {
        }

        public RemoveAudioDecoderConfigurationRequest(string profileToken)
        {
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // The negated inequality is an equality test, so only a ProfileToken element in the
            // media namespace is consumed. Any other element returns false unread, and the token
            // stays as it was, null by default.
            if (reader.LocalName == "ProfileToken" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/media/wsdl"))
            {
                profileTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
