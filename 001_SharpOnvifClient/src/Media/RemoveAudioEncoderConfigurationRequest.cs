/*
 * Carries one profile token for the RemoveAudioEncoderConfiguration call in the media namespace.
 * The token is written as a ProfileToken element and read back from an element of that name and
 * namespace, so writer and reader must stay in step.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("RemoveAudioEncoderConfiguration", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class RemoveAudioEncoderConfigurationRequest : XmlContract
    {
        private string profileTokenField;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string ProfileToken
        {
            get => profileTokenField;
            set => profileTokenField = value;
        }

        public RemoveAudioEncoderConfigurationRequest()
        {
        }

        public RemoveAudioEncoderConfigurationRequest(string profileToken)
        {
            profileTokenField = profileToken;
        }

        protected override void WriteXmlContent(IXmlWriter writer)
        {
            writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", "ProfileToken", profileTokenField);
        }

        protected override bool ReadXmlElement(IXmlReader reader)
        {
            // Matching needs both the local name and the media namespace, since the double
            // negation equals an equality check. Other elements yield false unread and leave the
            // token unchanged, null by default.
            if (reader.LocalName == "ProfileToken" && !(reader.NamespaceUri != "http://www.onvif.org/ver10/media/wsdl"))
            {
                profileTokenField = reader.ReadElementText();
                return true;
            }

            return false;
        }
    }
}
