/*
 * Sends one AudioOutputConfiguration as the Configuration element of a SetAudioOutputConfiguration
 * request and reads it back from that element. The response type is an empty XmlContract.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetAudioOutputConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetAudioOutputConfigurationRequest : XmlContract
{
	private AudioOutputConfiguration configurationField;

	[XmlElement(Order = 0)]
	public AudioOutputConfiguration Configuration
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

	public SetAudioOutputConfigurationRequest()
	{
	}

	public SetAudioOutputConfigurationRequest(AudioOutputConfiguration configuration)
	{
		configurationField = configuration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element is named in the media namespace, and the type name AudioOutputConfiguration
		// is paired with the ver10 schema namespace.
		writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "AudioOutputConfiguration");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		// Only Configuration in the media namespace is taken, and a later match overwrites an
		// earlier one. Anything else returns false and leaves the field untouched.
		if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
		{
			configurationField = reader.ReadElementObject(() => new AudioOutputConfiguration());
			return true;
		}
		return false;
	}
}
[XmlRoot("SetAudioOutputConfigurationResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
public class SetAudioOutputConfigurationResponse : XmlContract
{
}
