using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;


/// <summary>
/// Gets all the video analytic sequences that are currently limited by the profile and/or configuration parameter. 
/// If a profile reference is supplied, the VideoAnalyticsConfiguration that belongs to the profile shall be present. 
/// If a configuration is supplied (optional, profile token or configuration token must be supplied, but both can be present), 
/// only this configuration is returned which allows a NVT implementation to check the settings of one specific configuration.
/// A device shall support retrieval of all VideoAnalyticsConfigurations through the GetCompatibleVideoAnalyticsConfigurations command.
/// </summary>
[XmlRoot("GetAnalyticsConfigurationsResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetAnalyticsConfigurationsResponse : XmlContract
{	
	private SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration[] configurationsField;
	
	[XmlElement("Configurations", Order = 0)]
	public SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration[] Configurations
	{
		get
		{
			return configurationsField;
		}
		set
		{
			configurationsField = value;
		}
	}

	
	public GetAnalyticsConfigurationsResponse()
	{
	}
	
	public GetAnalyticsConfigurationsResponse(SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration[] configurations)
	{
		configurationsField = configurations;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// A null array writes nothing, so the response has no Configurations elements.
		if (configurationsField != null)
		{
			for (int i=0;i<configurationsField.Length;i++)
			{
				// The element is in the media namespace, but its type comes from the ver10 schema.
				writer.WriteElement(@"http://www.onvif.org/ver20/media/wsdl", "Configurations", configurationsField[i], @"http://www.onvif.org/ver10/schema", "VideoAnalyticsConfiguration");
			}
		}
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Configurations":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				// Each Configurations element appends one entry in document order.
				reader.Append(ref configurationsField, reader.ReadElementObject(()=>new SharpOnvifCommon.Onvif.VideoAnalyticsConfiguration()));
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// Trim finishes the array once all elements are read.
	/// </summary>
	protected override void EndXmlRead(IXmlReader reader)
	{
		reader.Trim(ref configurationsField);
	}
}
