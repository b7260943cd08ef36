/*
 * Body of a StopMulticastStreaming request that holds one profile token. The token is written as a
 * single ProfileToken element in the media namespace and read back only from an element with that
 * name and namespace.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("StopMulticastStreaming", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class StopMulticastStreamingRequest : XmlContract
{
	[XmlElement(Order = 0)]
	public string? ProfileToken { get; set; }

	public StopMulticastStreamingRequest()
	{
	}
	public StopMulticastStreamingRequest(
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
			// Any other element, or a ProfileToken from another namespace, returns false and
			// leaves ProfileToken unchanged.
			case "ProfileToken" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				this.ProfileToken = reader.ReadElementText();
				return true;
			default:
				return false;
		}
	}
}
