using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// This operation creates a new profile. If the Configuration parameter is present, the 
/// new profile shall contain a default configuration for the provided 
/// configuration entities. The Name parameter is optional in the request and, if not supplied, the NVT shall
/// generate a name. Any configurations supplied as part of CreateProfile shall not be bound to the profile, 
/// and AddConfiguration shall be used to perform binding.
/// </summary>
[XmlRoot("CreateProfile", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class CreateProfileRequest : XmlContract
{	
	private string nameField;
	
	/// <summary>
	/// Null means no configuration entities were requested.
	/// </summary>
	private ConfigurationRef[] configurationField;
	
	[XmlElement(Order = 0)]
	public string Name
	{
		get
		{
			return nameField;
		}
		set
		{
			nameField = value;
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

	
	public CreateProfileRequest()
	{
	}
	
	public CreateProfileRequest(string name, ConfigurationRef[] configuration)
	{
		nameField = name;
		configurationField = configuration;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// Name is written even when null, so an absent name is left to how the writer treats a
		// null string.
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Name", nameField);
		// A null array writes no Configuration elements, and each entry becomes its own repeated
		// element in array order.
		if (configurationField != null)
		{
			for (int i=0;i<configurationField.Length;i++)
			{
				writer.WriteElement(@"http://www.onvif.org/ver20/media/wsdl", "Configuration", configurationField[i], @"http://www.onvif.org/ver20/media/wsdl", "ConfigurationRef");
			}
		}
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Name":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				nameField = reader.ReadElementText();
				return true;
			case "Configuration":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				// Each Configuration element appends one entry, so repeated elements build the
				// array in document order.
				reader.Append(ref configurationField, reader.ReadElementObject(()=>new ConfigurationRef()));
				return true;
		}
		return false;
	}

	/// <summary>
	/// Runs after all elements are read; Trim finishes the array grown by Append, so it must stay
	/// after reading.
	/// </summary>
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref configurationField);
	}
}
