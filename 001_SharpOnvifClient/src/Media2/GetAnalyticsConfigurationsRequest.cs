using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// Gets all the video analytic sequences that are currently limited by the profile and/or configuration parameter. 
/// If a profile reference is supplied, the VideoAnalyticsConfiguration that belongs to the profile shall be present. 
/// If a configuration is supplied (optional, profile token or configuration token must be supplied, but both can be present), 
/// only this configuration is returned which allows a NVT implementation to check the settings of one specific configuration.
/// A device shall support retrieval of all VideoAnalyticsConfigurations through the GetCompatibleVideoAnalyticsConfigurations command.
/// </summary>
[XmlRoot("GetAnalyticsConfigurations", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetAnalyticsConfigurationsRequest : XmlContract
{	
	/// <summary>
	/// Optional, and when set, only this configuration is returned.
	/// </summary>
	private string configurationTokenField;
	
	/// <summary>
	/// Optional; when set, the profile's analytics configuration is returned.
	/// </summary>
	private string profileTokenField;
	
	[XmlElement(Order = 0)]
	public string ConfigurationToken
	{
		get
		{
			return configurationTokenField;
		}
		set
		{
			configurationTokenField = value;
		}
	}
	
	[XmlElement(Order = 1)]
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

	
	public GetAnalyticsConfigurationsRequest()
	{
	}
	
	public GetAnalyticsConfigurationsRequest(string configurationToken, string profileToken)
	{
		configurationTokenField = configurationToken;
		profileTokenField = profileToken;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// Both tokens are always written, null ones included; the device needs at least one of
		// them.
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", configurationTokenField);
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", profileTokenField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "ConfigurationToken":
				// Each token is read only from the media namespace; others return false.
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				configurationTokenField = reader.ReadElementText();
				return true;
			case "ProfileToken":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				profileTokenField = reader.ReadElementText();
				return true;
		}
		return false;
	}
}
