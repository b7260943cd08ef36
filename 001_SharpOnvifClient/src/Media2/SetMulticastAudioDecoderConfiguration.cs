/*
 * Sends one MulticastAudioDecoderConfiguration as the Configuration element of a
 * SetMulticastAudioDecoderConfiguration request and reads it back from that element. The response
 * type adds nothing to XmlContract.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetMulticastAudioDecoderConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetMulticastAudioDecoderConfigurationRequest : XmlContract
{
	private MulticastAudioDecoderConfiguration configurationField;

	[XmlElement(Order = 0)]
	public MulticastAudioDecoderConfiguration Configuration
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

	public SetMulticastAudioDecoderConfigurationRequest()
	{
	}

	public SetMulticastAudioDecoderConfigurationRequest(MulticastAudioDecoderConfiguration configuration)
	{
		configurationField = configuration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element lives in the media namespace, while the type name
		// MulticastAudioDecoderConfiguration is paired with the ver10 schema namespace.
		writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "MulticastAudioDecoderConfiguration");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		// Name and namespace must both match before the factory builds a new
		// MulticastAudioDecoderConfiguration. A duplicate element replaces the earlier value, and
		// any other element returns false.
		if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
		{
			configurationField = reader.ReadElementObject(() => new MulticastAudioDecoderConfiguration());
			return true;
		}
		return false;
	}
}
[XmlRoot("SetMulticastAudioDecoderConfigurationResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
public class SetMulticastAudioDecoderConfigurationResponse : XmlContract
{
}
