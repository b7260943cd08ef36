using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// This operation creates a new profile. If the Configuration parameter is present, the 
/// new profile shall contain a default configuration for the provided 
/// configuration entities. The Name parameter is optional in the request and, if not supplied, the NVT shall
/// generate a name. Any configurations supplied as part of CreateProfile shall not be bound to the profile, 
/// and AddConfiguration shall be used to perform binding.
/// </summary>
[XmlRoot("CreateProfileResponse", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class CreateProfileResponse : XmlContract
{	
	/// <summary>
	/// Token of the newly created profile.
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

	public CreateProfileResponse()
	{
	}
	
	public CreateProfileResponse(string token)
	{
		tokenField = token;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The reply carries only the new profile's token.
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", tokenField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Token":
				// Token elements outside the media namespace are not taken as the profile token.
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				tokenField = reader.ReadElementText();
				return true;
		}
		return false;
	}
}
