/*
 * Empty contract for the CreateRulesResponse root element, with no fields.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("CreateRulesResponse", Namespace="http://www.onvif.org/ver20/analytics/wsdl")]
	public class CreateRulesResponse : XmlContract
	{
	}
}
