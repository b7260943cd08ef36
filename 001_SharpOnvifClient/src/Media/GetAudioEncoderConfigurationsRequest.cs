/*
 * Requests the list of audio encoder configurations; it carries no content beyond its root element
 * name and namespace.
 */
namespace SharpOnvifClient.Media
{
    using System.Xml.Serialization;
    using SharpOnvifCommon;
    using SharpOnvifCommon.Xml;

    [XmlRoot("GetAudioEncoderConfigurations", Namespace="http://www.onvif.org/ver10/media/wsdl")]
    public class GetAudioEncoderConfigurationsRequest : XmlContract
    {
		public GetAudioEncoderConfigurationsRequest()
		{
		}
	}
}
