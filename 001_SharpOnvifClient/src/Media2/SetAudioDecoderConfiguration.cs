/*
 * Wraps one AudioDecoderConfiguration as the single Configuration element of a
 * SetAudioDecoderConfiguration request and reads it back from that same element. The response type
 * adds nothing to XmlContract.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetAudioDecoderConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetAudioDecoderConfigurationRequest : XmlContract
{
	private AudioDecoderConfiguration configurationField;

	[XmlElement(Order = 0)]
	public AudioDecoderConfiguration Configuration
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

	public SetAudioDecoderConfigurationRequest()
	{
	}

	public SetAudioDecoderConfigurationRequest(AudioDecoderConfiguration configuration)
	{
		configurationField = configuration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element sits in the ver20 media namespace, while its type name
		// AudioDecoderConfiguration is paired with the ver10 schema namespace.
		writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "AudioDecoderConfiguration");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		// Both the local name and the media namespace must match. Otherwise the method returns
		// false and leaves the field as it was, which is null after the parameterless constructor.
		if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
		{
			configurationField = reader.ReadElementObject(() => new AudioDecoderConfiguration());
			return true;
		}
		return false;
	}
}
[XmlRoot("SetAudioDecoderConfigurationResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
public class SetAudioDecoderConfigurationResponse : XmlContract
{
}
