using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// This operation creates a new Mask instance. Returns failure if a mask already exist for the Video source referenced in the mask configuration.
/// </summary>
[XmlRoot("CreateMaskResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class CreateMaskResponse : XmlContract
{
	/// <summary>
	/// Holds the token the device returned for the new mask.
	/// </summary>
	private string tokenField;
	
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

	public CreateMaskResponse()
	{
	}
	
	public CreateMaskResponse(string token)
	{
		tokenField = token;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The token is written as a plain text element; a null token goes straight to the writer
		// without any check here.
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", tokenField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Token":
				// Only a Token in the media namespace is taken; any other Token element is not
				// consumed here.
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				tokenField = reader.ReadElementText();
				return true;
		}
		return false;
	}
}
