using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2;

/// <summary>
/// This operation creates a new Mask instance. Returns failure if a mask already exist for the Video source referenced in the mask configuration.
/// </summary>
[XmlRoot("CreateMask", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
public class CreateMaskRequest : XmlContract
{
	/// <summary>
	/// Stays null until set; the default constructor leaves the request empty.
	/// </summary>
	private Mask maskField;
	
	[XmlElement(Order = 0)]
	public Mask Mask
	{
		get
		{
			return maskField;
		}
		set
		{
			maskField = value;
		}
	}

	public CreateMaskRequest()
	{
	}
	
	public CreateMaskRequest(Mask mask)
	{
		maskField = mask;
	}

	protected override void WriteXmlContent(IXmlWriter writer)
	{
		// The element is named Mask and typed as Mask in the media namespace, so a reader matching
		// on either name must use that namespace.
		writer.WriteElement(@"http://www.onvif.org/ver20/media/wsdl", "Mask", maskField, @"http://www.onvif.org/ver20/media/wsdl", "Mask");
	}

	protected override bool ReadXmlElement(IXmlReader reader)
	{
		switch (reader.LocalName)
		{
			case "Mask":
				// A Mask element from another namespace breaks out of the switch and returns
				// false, leaving it to the base reader rather than this field.
				if(reader.NamespaceUri != @"http://www.onvif.org/ver20/media/wsdl") break;
				maskField = reader.ReadElementObject(()=>new Mask());
				return true;
		}
		return false;
	}
}
