/*
 * Empty GetServiceCapabilities request in the analytics namespace, with no fields or overrides of
 * its own.
 */
using SharpOnvifCommon.Xml;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetServiceCapabilities", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetServiceCapabilitiesRequest : XmlContract
	{
	}
}
