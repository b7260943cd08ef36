/*
 * Holds the Token of the profile to delete and round-trips it as a single Token element in the
 * media wsdl namespace through the write and read overrides.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// This operation deletes a profile. The configurations that the profile references are 
/// not affected by this command.
/// </summary>
[XmlRoot("DeleteProfile", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class DeleteProfileRequest : XmlContract
{	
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

	public DeleteProfileRequest()
	{
	}
	
	public DeleteProfileRequest(string token)
	{
		tokenField = token;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", tokenField);
	}

	/// <summary>
	/// Matches on the local name first, then checks the namespace; a Token from another namespace
	/// breaks out of the switch and returns false, leaving tokenField unchanged.
	/// </summary>
	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Token":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				tokenField = reader.ReadElementText();
				return true;
		}
		return false;
	}
}
