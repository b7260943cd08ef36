/*
 * Empty media-namespace reply to SetAudioEncoderConfiguration; it declares no fields and overrides
 * no XML handling.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("SetAudioEncoderConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class SetAudioEncoderConfigurationResponse : XmlContract
    {
        public SetAudioEncoderConfigurationResponse()
        {
        }
    }
}
