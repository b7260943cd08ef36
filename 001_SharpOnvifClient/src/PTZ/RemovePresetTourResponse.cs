/*
 * Empty RemovePresetTourResponse body, with no fields to write or read.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="RemovePresetTourResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class RemovePresetTourResponse : XmlContract
	{
	}
}
