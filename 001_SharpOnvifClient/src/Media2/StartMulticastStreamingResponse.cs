/*
 * Empty reply body for StartMulticastStreaming; it declares no fields and overrides no read or
 * write step.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("StartMulticastStreamingResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class StartMulticastStreamingResponse : XmlContract
{
	public StartMulticastStreamingResponse()
	{
	}
}
