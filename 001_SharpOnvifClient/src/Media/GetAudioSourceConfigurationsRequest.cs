using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// List all the audio source configurations on the device.
    /// </summary>
    [XmlRoot("GetAudioSourceConfigurations", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioSourceConfigurationsRequest : XmlContract
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioSourceConfigurationsRequest()
        {
        }
    }
}
