/*
 * Carries one VideoEncoder2Configuration as the Configuration element of a
 * SetVideoEncoderConfiguration request and reads it back from that element. The response declares
 * no members of its own.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetVideoEncoderConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetVideoEncoderConfigurationRequest : XmlContract
{
	private VideoEncoder2Configuration configurationField;

	[XmlElement(Order = 0)]
	public VideoEncoder2Configuration Configuration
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

	public SetVideoEncoderConfigurationRequest()
	{
	}

	public SetVideoEncoderConfigurationRequest(VideoEncoder2Configuration configuration)
	{
		configurationField = configuration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element is named in the media namespace, and the type name
		// VideoEncoder2Configuration is paired with the ver10 schema namespace.
		writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField, "http://www.onvif.org/ver10/schema", "VideoEncoder2Configuration");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		// A fresh VideoEncoder2Configuration is created per matching element, so a duplicate
		// replaces the first. Anything else returns false without being read here.
		if (reader.LocalName == "Configuration" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
		{
			configurationField = reader.ReadElementObject(() => new VideoEncoder2Configuration());
			return true;
		}
		return false;
	}
}
[XmlRoot("SetVideoEncoderConfigurationResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
public class SetVideoEncoderConfigurationResponse : XmlContract
{
}
