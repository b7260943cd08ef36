/*
 * Carries the single Token element of a DeleteAudioClip request, writing it in the media wsdl
 * namespace and reading it back only when both the name and the namespace match.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("DeleteAudioClip", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class DeleteAudioClipRequest : XmlContract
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

	public DeleteAudioClipRequest()
	{
	}
	
	public DeleteAudioClipRequest(string token)
	{
		tokenField = token;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "Token", tokenField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Token":
				// A Token in another namespace falls through to return false, so this method does
				// not claim it.
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				tokenField = reader.ReadElementText();
				return true;
		}
		return false;
	}
}
