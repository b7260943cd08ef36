/*
 * Declares an empty Media2 response whose XML type name and namespace come from overriding
 * XmlTypeName and XmlTypeNamespace rather than from an XmlRoot attribute.
 */
using System.Xml.Serialization;
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetConfigurationResponse : XmlContract
{
	protected override string XmlTypeName => "SetConfigurationResponse";

	protected override string XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";
}
