/*
 * Empty reply to a modify special day group call, defining only the root element name and
 * namespace and no content.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Schedule
{
	[XmlRoot("ModifySpecialDayGroupResponse", Namespace = "http://www.onvif.org/ver10/schedule/wsdl")]
	public class ModifySpecialDayGroupResponse : XmlContract
	{
		public ModifySpecialDayGroupResponse() {
		}
	}
}
