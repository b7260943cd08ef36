using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// List all the audio output configurations.
    /// </summary>
    [XmlRoot("GetAudioOutputConfigurations", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioOutputConfigurationsRequest : XmlContract
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioOutputConfigurationsRequest()
        {
        }
    }
}
