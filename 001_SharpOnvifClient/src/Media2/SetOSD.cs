/*
 * Wraps one OSDConfiguration as the OSD element of a SetOSD request and reads it back from that
 * element. The response type declares no members.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

[XmlRoot("SetOSD", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class SetOSDRequest : XmlContract
{
	private OSDConfiguration oSDField;

	[XmlElement(Order = 0)]
	public OSDConfiguration OSD
	{
		get
		{
			return oSDField;
		}
		set
		{
			oSDField = value;
		}
	}

	public SetOSDRequest()
	{
	}

	public SetOSDRequest(OSDConfiguration oSD)
	{
		oSDField = oSD;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element is named OSD rather than Configuration, and its type name OSDConfiguration
		// is paired with the ver10 schema namespace.
		writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "OSD", oSDField, "http://www.onvif.org/ver10/schema", "OSDConfiguration");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		// Only an OSD element in the media namespace fills the field. Any other element returns
		// false.
		if (reader.LocalName == "OSD" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
		{
			oSDField = reader.ReadElementObject(() => new OSDConfiguration());
			return true;
		}
		return false;
	}
}
[XmlRoot("SetOSDResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
public class SetOSDResponse : XmlContract
{
}
