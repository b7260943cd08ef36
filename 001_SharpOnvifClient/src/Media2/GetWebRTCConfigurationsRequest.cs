/*
 * Media2 GetWebRTCConfigurations request with no fields and no overrides, identified only by its
 * XmlRoot name.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetWebRTCConfigurations", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetWebRTCConfigurationsRequest : XmlContract
	{
		/// <remarks/>
		public GetWebRTCConfigurationsRequest()
		{
		}
	}

}
