/*
 * Empty reply body for StopMulticastStreaming; it declares no fields and overrides no read or
 * write step.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("StopMulticastStreamingResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class StopMulticastStreamingResponse : XmlContract
{
	public StopMulticastStreamingResponse()
	{
	}
}
