/*
 * Wraps one Mask as the only child element of a SetMask request, writing and reading it in the
 * ver20 media namespace. The response type is empty.
 */
using SharpOnvifClient.DeviceMgmt;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Media2
{
	[XmlRoot("SetMask", Namespace = "http://www.onvif.org/ver20/media/wsdl")]
	public class SetMaskRequest : XmlContract
	{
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

		public SetMaskRequest()
		{
		}

		public SetMaskRequest(Mask mask)
		{
			maskField = mask;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Unlike the configuration requests, both the element and its Mask type are paired
			// with the media namespace.
			writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Mask", maskField, "http://www.onvif.org/ver20/media/wsdl", "Mask");
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// A matching Mask element replaces the field. Any other element returns false without
			// being read here.
			if (reader.LocalName == "Mask" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/media/wsdl"))
			{
				maskField = reader.ReadElementObject(() => new Mask());
				return true;
			}
			return false;
		}
	}

	[XmlRoot("SetMaskResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class SetMaskResponse : XmlContract
	{
	}
}
