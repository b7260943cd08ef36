/*
 * Empty media-namespace reply to SetAudioSourceConfiguration; it declares no fields and overrides
 * no XML handling.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("SetAudioSourceConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class SetAudioSourceConfigurationResponse : XmlContract
    {
        public SetAudioSourceConfigurationResponse()
        {
        }
    }
}
