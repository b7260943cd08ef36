/*
 * Serializes and parses the SetAudioClip request body: a clip token followed by one AudioClip
 * value, both written as elements in the ver20 media namespace. The matching response carries no
 * content of its own.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetAudioClip", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetAudioClipRequest : XmlContract
{
	private string tokenField;

	private AudioClip configurationField;

	[XmlElement(Order = 0)]
	public string Token
	{
		get
		{
			return tokenField;
		}
		set
		{
			tokenField = value;
		}
	}

	[XmlElement(Order = 1)]
	public AudioClip Configuration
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

	public SetAudioClipRequest()
	{
	}

	public SetAudioClipRequest(string token, AudioClip configuration)
	{
		tokenField = token;
		configurationField = configuration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", tokenField);
		// Configuration is written after Token, matching the Order values on the properties. The
		// AudioClip type is paired with the media namespace, not the ver10 schema namespace that
		// the configuration requests in the other files use.
		writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver20/media/wsdl", "AudioClip");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
		case "Token":
			if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				tokenField = reader.ReadElementText();
				return true;
			}
			break;
		case "Configuration":
			// A Configuration element from another namespace breaks out to return false. A
			// repeated match replaces the earlier AudioClip rather than adding to it.
			if (reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl")
			{
				break;
			}
			configurationField = reader.ReadElementObject(() => new AudioClip());
			return true;
		}
		return false;
	}
}
[XmlRoot("SetAudioClipResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
public class SetAudioClipResponse : XmlContract
{
}
