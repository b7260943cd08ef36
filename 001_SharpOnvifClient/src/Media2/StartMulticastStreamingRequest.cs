/*
 * Body of a StartMulticastStreaming request that holds one profile token. The token is written as
 * a single ProfileToken element in the media namespace and read back from that element.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("StartMulticastStreaming", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class StartMulticastStreamingRequest : XmlContract
{
	[XmlElement(Order = 0)]
	public string? ProfileToken { get; set; }

	public StartMulticastStreamingRequest()
	{
	}
	public StartMulticastStreamingRequest(
		 string? profileToken
	)
	{
		this.ProfileToken = profileToken;
	}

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
			// This case matches only when both the local name and the namespace agree, so a
			// ProfileToken in another namespace returns false and is not consumed here.
			case "ProfileToken" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.ProfileToken = reader.ReadElementText();
				return true;
			default:
				return false;
		}
	}
}
