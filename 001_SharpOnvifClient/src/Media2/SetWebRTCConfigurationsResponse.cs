/*
 * Empty reply body for SetWebRTCConfigurations; it declares no fields and overrides no read or
 * write step.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetWebRTCConfigurationsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetWebRTCConfigurationsResponse : XmlContract
{
	public SetWebRTCConfigurationsResponse()
	{
	}
}
