/*
 * Requests the list of audio decoder configurations; it carries no content beyond its root element
 * name and namespace.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioDecoderConfigurations", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioDecoderConfigurationsRequest : XmlContract
    {
		public GetAudioDecoderConfigurationsRequest()
		{
		}
	}
}
