/*
 * Empty DeleteAudioClipResponse body with no fields, so it writes and reads no child elements.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("DeleteAudioClipResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class DeleteAudioClipResponse : XmlContract
{	

	public DeleteAudioClipResponse()
	{
	}
}
