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
[XmlRoot("CreateOSD", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class CreateOSDRequest : XmlContract
{	
	/// <summary>
	/// The OSDToken inside this configuration may be empty, and the device then assigns one.
	/// </summary>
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

	
	public CreateOSDRequest()
	{
	}
	
	public CreateOSDRequest(OSDConfiguration oSD)
	{
		oSDField = oSD;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element sits in the media namespace, but its type name comes from the ver10 schema
		// namespace, not the media one.
		writer.WriteElement(@"http://www.onvif.org/ver20/media/wsdl", "OSD", oSDField, @"http://www.onvif.org/ver10/schema", "OSDConfiguration");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "OSD":
				// An OSD element from any other namespace is left unread by this class.
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				oSDField = reader.ReadElementObject(()=>new SharpOnvifCommon.Onvif.OSDConfiguration());
				return true;
		}
		return false;
	}
}
