using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Returns a list of all available audio sources on the device. Tokens of the provided audio sources can be used with the trt:Profile audio source configuration
    /// </summary>
    [XmlRoot("GetAudioSources", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioSourcesRequest : XmlContract
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioSourcesRequest()
        {
        }
    }
}
