using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Asks for every metadata configuration of the device.
    /// </summary>
    [XmlRoot("GetMetadataConfigurations", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetMetadataConfigurationsRequest : XmlContract
    {
        public GetMetadataConfigurationsRequest()
        {
        }
    }
}
