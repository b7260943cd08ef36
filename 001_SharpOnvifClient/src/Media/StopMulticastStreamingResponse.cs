/*
 * Stands for the StopMulticastStreamingResponse body in the media namespace, with no data or
 * overrides of its own.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon.Xml;


    [XmlRoot("StopMulticastStreamingResponse", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class StopMulticastStreamingResponse : XmlContract
    {
    }
}
