/*
 * Request body that names the mask to delete by its Token, written as one element in the media
 * wsdl namespace and parsed back by local name plus namespace.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// This operation deletes an existing mask.
/// </summary>
[XmlRoot("DeleteMask", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class DeleteMaskRequest : XmlContract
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

	public DeleteMaskRequest()
	{
	}
	
	public DeleteMaskRequest(string token)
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
				// The same local name under a different namespace is rejected, and the method
				// returns false without overwriting tokenField.
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				tokenField = reader.ReadElementText();
				return true;
		}
		return false;
	}
}
