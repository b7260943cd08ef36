/*
 * Empty SetConfigurationResponse body; there are no fields to write or read.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="SetConfigurationResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class SetConfigurationResponse : XmlContract
	{
	}
}
