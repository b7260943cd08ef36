/*
 * Empty media-namespace reply to RemoveAudioDecoderConfiguration; it has no fields and overrides
 * no XML handling.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("RemoveAudioDecoderConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class RemoveAudioDecoderConfigurationResponse : XmlContract
    {
        public RemoveAudioDecoderConfigurationResponse()
        {
        }
    }
}
