/*
 * Sends one VideoSourceConfiguration as the Configuration element of a SetVideoSourceConfiguration
 * request and parses it back from that element. The response type is an empty XmlContract.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetVideoSourceConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetVideoSourceConfigurationRequest : XmlContract
{
	private VideoSourceConfiguration configurationField;

	[XmlElement(Order = 0)]
	public VideoSourceConfiguration Configuration
	{
		get
		{
			return configurationField;
		}
		set
		{
			configurationField = value;
		}
	}

	public SetVideoSourceConfigurationRequest()
	{
	}

	public SetVideoSourceConfigurationRequest(VideoSourceConfiguration configuration)
	{
		configurationField = configuration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element is named in the media namespace, and the type name VideoSourceConfiguration
		// is paired with the ver10 schema namespace.
		writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "VideoSourceConfiguration");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		// Only Configuration in the media namespace is taken, and a repeated one overwrites the
		// field. Other elements return false.
		if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
		{
			configurationField = reader.ReadElementObject(() => new VideoSourceConfiguration());
			return true;
		}
		return false;
	}
}
[XmlRoot("SetVideoSourceConfigurationResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
public class SetVideoSourceConfigurationResponse : XmlContract
{
}
