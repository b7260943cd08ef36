/*
 * Request body for GetAudioClips with one Token element, written in the media wsdl namespace and
 * read back only from a Token element in that same namespace.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("GetAudioClips", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class GetAudioClipsRequest : XmlContract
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

	public GetAudioClipsRequest()
	{
	}
	
	public GetAudioClipsRequest(string token)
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
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				// A repeated Token element overwrites the previous value, so only the last one
				// read is kept.
				tokenField = reader.ReadElementText();
				return true;
		}
		return false;
	}
}
