/*
 * Declares the empty deviceIO GetAudioSources request body; it adds no fields and leaves all
 * serialization to XmlContract.
 */
using System.Xml.Serialization;

using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.DeviceIO
{
    [XmlRoot("GetAudioSources", Namespace = "http://www.onvif.org/ver10/deviceIO/wsdl")]
    public class GetAudioSourcesRequest : XmlContract
    {
    }


}
