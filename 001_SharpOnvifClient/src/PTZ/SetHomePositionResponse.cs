/*
 * Empty SetHomePositionResponse body, carrying no fields to write or read.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="SetHomePositionResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class SetHomePositionResponse : XmlContract
	{
	}
}
