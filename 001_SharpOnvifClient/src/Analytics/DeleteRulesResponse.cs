/*
 * Empty DeleteRulesResponse body in the analytics namespace, with no fields or overrides of its
 * own.
 */
using SharpOnvifCommon.Xml;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("DeleteRulesResponse", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class DeleteRulesResponse : XmlContract
	{
	}
}
