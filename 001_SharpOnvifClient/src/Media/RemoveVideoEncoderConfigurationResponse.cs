/*
 * Empty media-namespace reply to RemoveVideoEncoderConfiguration; it has no fields and overrides
 * no XML methods.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("RemoveVideoEncoderConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class RemoveVideoEncoderConfigurationResponse : XmlContract
    {
        public RemoveVideoEncoderConfigurationResponse()
        {
        }
    }
}
