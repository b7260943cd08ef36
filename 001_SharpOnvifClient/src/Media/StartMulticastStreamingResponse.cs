/*
 * Represents the StartMulticastStreamingResponse body in the media namespace and declares no data
 * or overrides.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("StartMulticastStreamingResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class StartMulticastStreamingResponse : XmlContract
    {
    }
}
