/*
 * Holds the GetServiceCapabilitiesResponse, a single Capabilities object. Writing emits it as a
 * Capabilities element whose type is also named Capabilities in the analytics namespace. Reading
 * builds it through ReadElementObject.
 */
using SharpOnvifCommon.Xml;
using System.CodeDom.Compiler;
using System.Xml;
using System.Xml.Serialization;

namespace SharpOnvifClient.Analytics
{
	[XmlRoot("GetServiceCapabilitiesResponse", Namespace = "http://www.onvif.org/ver20/analytics/wsdl")]
	public class GetServiceCapabilitiesResponse : XmlContract
	{
		private Capabilities capabilitiesField;

		[XmlElement(Order = 0)]
		public Capabilities Capabilities
		{
			get
			{
				return this.capabilitiesField;
			}
			set
			{
				this.capabilitiesField = value;
			}
		}


		public GetServiceCapabilitiesResponse()
		{
		}

		public GetServiceCapabilitiesResponse(Capabilities capabilities)
		{
			this.capabilitiesField = capabilities;
		}


		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// Written without a null check, unlike the array fields in the list responses.
			writer.WriteElement("http://www.onvif.org/ver20/analytics/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver20/analytics/wsdl", "Capabilities");
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Capabilities" && !(reader.NamespaceUri != "http://www.onvif.org/ver20/analytics/wsdl"))
			{
				// A second Capabilities element replaces the first rather than adding to it.
				this.capabilitiesField = reader.ReadElementObject<Capabilities>(() => new Capabilities());
				return true;
			}
			return false;
		}
	}
}
