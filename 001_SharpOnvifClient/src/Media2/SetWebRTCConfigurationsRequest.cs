/*
 * Carries the body of a media-service SetWebRTCConfigurations request: zero or more
 * WebRTCConfiguration objects. On write, each object becomes its own repeated WebRTCConfiguration
 * element in the media namespace. On read, the backing array is grown one element at a time, and
 * EndXmlRead makes a final pass once reading ends.
 */
using System.Xml.Serialization;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetWebRTCConfigurations", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetWebRTCConfigurationsRequest : XmlContract
{
	private WebRTCConfiguration[]? webRTCConfigurationField;

	[XmlElement("WebRTCConfiguration", Order = 0)]
	public WebRTCConfiguration[]? WebRTCConfiguration
	{
		get => this.webRTCConfigurationField;
		set => this.webRTCConfigurationField = value;
	}

	public SetWebRTCConfigurationsRequest()
	{
	}
	public SetWebRTCConfigurationsRequest(
		 WebRTCConfiguration[]? webRTCConfiguration
	)
	{
		this.WebRTCConfiguration = webRTCConfiguration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// A null array writes no elements, and an empty array also writes none.
		if (this.WebRTCConfiguration is not null)
		{
			for (var i = 0; i < this.WebRTCConfiguration.Length; ++i)
			{
				var item = this.WebRTCConfiguration[i];
				writer.WriteElement(
					"http://www.onvif.org/ver20/media/wsdl",
					"WebRTCConfiguration",
					item,
					"http://www.onvif.org/ver20/media/wsdl",
					"WebRTCConfiguration");
			}
		}
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "WebRTCConfiguration" when (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl"):
				// The backing field is passed by ref because each element read may replace the
				// array, and a property cannot be passed by ref.
				reader.Append(
					ref this.webRTCConfigurationField,
					reader.ReadElementObject(
						() => new WebRTCConfiguration()));
				return true;
			default:
				return false;
		}
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref this.webRTCConfigurationField);
	}
}
