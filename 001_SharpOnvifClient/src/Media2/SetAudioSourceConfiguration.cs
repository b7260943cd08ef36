/*
 * Sends one AudioSourceConfiguration as the Configuration element of a SetAudioSourceConfiguration
 * request and parses it back from that element. The response type is an empty XmlContract.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetAudioSourceConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetAudioSourceConfigurationRequest : XmlContract
{
	private AudioSourceConfiguration configurationField;

	[XmlElement(Order = 0)]
	public AudioSourceConfiguration Configuration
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

	public SetAudioSourceConfigurationRequest()
	{
	}

	public SetAudioSourceConfigurationRequest(AudioSourceConfiguration configuration)
	{
		configurationField = configuration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element is named in the media namespace, and the type name AudioSourceConfiguration
		// is paired with the ver10 schema namespace.
		writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "AudioSourceConfiguration");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		// Only Configuration in the media namespace is taken, and a repeated one overwrites the
		// field. Any other element returns false without being read here.
		if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
		{
			configurationField = reader.ReadElementObject(() => new AudioSourceConfiguration());
			return true;
		}
		return false;
	}
}
[XmlRoot("SetAudioSourceConfigurationResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
public class SetAudioSourceConfigurationResponse : XmlContract
{
}
