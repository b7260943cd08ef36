/*
 * Capabilities query with no fields; no XML methods are overridden, so serialization is left to
 * XmlContract.
 */
namespace SharpOnvifClient.Schedule
{
	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilities", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetServiceCapabilitiesRequest : XmlContract
	{
		public GetServiceCapabilitiesRequest() { }
	}
}
