/*
 * The empty PTZ Stop reply, which adds no fields or overrides to XmlContract.
 */
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.PTZ
{
	[XmlRootAttribute("StopResponse", Namespace = "http://www.onvif.org/ver20/ptz/wsdl", IsNullable = false)]
	public class StopResponse: XmlContract
	{
		public StopResponse() { }
	}
}
