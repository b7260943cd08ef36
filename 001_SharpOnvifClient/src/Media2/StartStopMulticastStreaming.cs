/*
 * Shared shape of the start and stop multicast messages as a named schema type: a single profile
 * token in the media namespace. Unlike the request classes, it has only the default constructor.
 * It reports its type name and namespace through XmlTypeName and XmlTypeNamespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlType(Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class StartStopMulticastStreaming : XmlContract
{
	[XmlElement(Order = 0)]
	public string? ProfileToken { get; set; }

	protected override string? XmlTypeName => "StartStopMulticastStreaming";

	protected override string? XmlTypeNamespace => "http://www.onvif.org/ver20/media/wsdl";

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString(
			"http://www.onvif.org/ver20/media/wsdl",
			"ProfileToken",
			this.ProfileToken);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "ProfileToken" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.ProfileToken = reader.ReadElementText();
				return true;
			default:
				return false;
		}
	}
}
