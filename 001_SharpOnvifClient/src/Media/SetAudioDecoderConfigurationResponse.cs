/*
 * Empty media-namespace reply to SetAudioDecoderConfiguration; it has no fields and overrides no
 * XML methods.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("SetAudioDecoderConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class SetAudioDecoderConfigurationResponse : XmlContract
    {
        public SetAudioDecoderConfigurationResponse()
        {
        }
    }
}
