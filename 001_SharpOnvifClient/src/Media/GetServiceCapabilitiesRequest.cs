using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for the capabilities of the media service.
    /// </summary>
    [XmlRoot("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetServiceCapabilitiesRequest : XmlContract
    {
        public GetServiceCapabilitiesRequest()
        {
        }
    }
}
