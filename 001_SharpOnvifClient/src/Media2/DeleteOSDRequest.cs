/*
 * Wraps one OSDToken string for a DeleteOSD call; WriteXmlContent emits it and ReadXmlElement
 * fills it back from an OSDToken element in the media wsdl namespace.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("DeleteOSD", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class DeleteOSDRequest : XmlContract
{	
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

	public DeleteOSDRequest()
	{
	}
	
	public DeleteOSDRequest(string oSDToken)
	{
		oSDTokenField = oSDToken;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "OSDToken",
			oSDTokenField);
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			// Only OSDToken is recognized; any other child element, or OSDToken in another
			// namespace, makes the method return false.
			case "OSDToken":
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				oSDTokenField = reader.ReadElementText();
				return true;
		}
		return false;
	}
}
