/*
 * Empty reply to a modify schedule call, defining only the root element name and namespace, with
 * no content.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlRoot("ModifyScheduleResponse", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class ModifyScheduleResponse : XmlContract
	{
		public ModifyScheduleResponse() {
		}
	}
}
