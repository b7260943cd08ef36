/*
 * Builds and parses the body of a Media2 RemoveConfiguration request: a profile token plus any
 * number of ConfigurationRef entries, all in the ver20 media namespace. WriteXmlContent emits the
 * token and then one Configuration element per array entry. ReadXmlElement fills the same fields
 * one element at a time, and EndXmlRead passes the collected array to reader.Trim once reading
 * ends. The response type declares no members.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("RemoveConfiguration", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class RemoveConfigurationRequest : XmlContract
{
	private string profileTokenField;

	private ConfigurationRef[] configurationField;

	[XmlElement(Order = 0)]
	public string ProfileToken
	{
		get
		{
			return profileTokenField;
		}
		set
		{
			profileTokenField = value;
		}
	}

	[XmlElement("Configuration", Order = 1)]
	public ConfigurationRef[] Configuration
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

	public RemoveConfigurationRequest()
	{
	}

	public RemoveConfigurationRequest(string profileToken, ConfigurationRef[] configuration)
	{
		profileTokenField = profileToken;
		configurationField = configuration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
		// A null array writes no Configuration elements, and so does an empty array, because the
		// loop runs zero times. With two entries, two Configuration elements follow ProfileToken
		// in array order.
		if (configurationField == null)
		{
			return;
		}
		for (int index = 0; index < configurationField.Length; index++)
		{
			writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField[index], "http://www.onvif.org/ver20/media/wsdl", "ConfigurationRef");
		}
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
		case "ProfileToken":
			if (reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				profileTokenField = reader.ReadElementText();
				return true;
			}
			break;
		case "Configuration":
			if (!(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
			{
				// Each matching Configuration element is added with reader.Append rather than
				// assigned, so repeated elements accumulate; a second ProfileToken, by contrast,
				// replaces the first.
				reader.Append(ref configurationField, reader.ReadElementObject(() => new ConfigurationRef()));
				return true;
			}
			break;
		}
		// An unknown name, or a known name in another namespace, falls through to false without
		// this method reading the element.
		return false;
	}

	protected override void EndXmlRead(IXmlReader reader)
	{
		// Runs after the child elements. The array built up by Append is handed to reader.Trim by
		// reference, so the field may be replaced by the result.
		reader.Trim(ref configurationField);
	}
}
[XmlRoot("RemoveConfigurationResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
public class RemoveConfigurationResponse : XmlContract
{
}
