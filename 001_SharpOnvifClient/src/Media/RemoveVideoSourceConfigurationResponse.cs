/*
 * Empty media-namespace reply to RemoveVideoSourceConfiguration; it declares no fields and
 * overrides no XML handling.
 */
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    [System.Xml.Serialization.XmlRoot("RemoveVideoSourceConfigurationResponse", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class RemoveVideoSourceConfigurationResponse : XmlContract
    {
        public RemoveVideoSourceConfigurationResponse()
        {
        }
    }
}
