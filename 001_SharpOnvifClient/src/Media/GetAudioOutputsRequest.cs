using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
    /// <summary>
    /// Lists all available audio outputs on the device. Tokens of the provided audio outputs can be used with the trt:Profile audio output configuration
    /// </summary>
    [XmlRoot("GetAudioOutputs", Namespace = "http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioOutputsRequest : XmlContract
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetAudioOutputsRequest()
        {
        }
    }
}
