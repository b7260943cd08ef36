using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// Creates a new OSD configuration. If the OSDToken field of the requested configuration is 
/// empty, the device shall assign a token to the created OSD. The created OSD shall be added to 
/// the OSD list. Returns failure if a OSD configuration already exists for the video source 
/// referenced in the Configuration.
/// </summary>
[XmlRoot("CreateOSDResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class CreateOSDResponse : XmlContract
{	
	/// <summary>
	/// Token of the OSD the device created, which the device assigns when the request left it
	/// empty.
	/// </summary>
	private string oSDTokenField;
	
	[XmlElement(Order = 0)]
	public string OSDToken
	{
		get
		{
			return oSDTokenField;
		}
		set
		{
			oSDTokenField = value;
		}
	}

	public CreateOSDResponse()
	{
	}
	
	public CreateOSDResponse(string oSDToken)
	{
		oSDTokenField = oSDToken;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The token is echoed as text in the media namespace, the same one the reader checks.
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "OSDToken", oSDTokenField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "OSDToken":
				// A foreign-namespace OSDToken falls through to return false.
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				oSDTokenField = reader.ReadElementText();
				return true;
		}
		return false;
	}
}
