/*
 * Wraps the ServiceCapabilities reply, written and read as one Capabilities element in the
 * schedule WSDL namespace.
 */
namespace SharpOnvifClient.Schedule
{
	using SharpOnvifCommon.Xml;


	[System.Xml.Serialization.XmlRootAttribute("GetServiceCapabilitiesResponse", Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
	public class GetServiceCapabilitiesResponse : XmlContract
	{
		private ServiceCapabilities capabilitiesField;

		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public ServiceCapabilities Capabilities
		{
			get => this.capabilitiesField;
			set => this.capabilitiesField = value;
		}

		public GetServiceCapabilitiesResponse() { }

		public GetServiceCapabilitiesResponse(ServiceCapabilities capabilities)
		{
			this.capabilitiesField = capabilities;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The element is named Capabilities, while the nested type is named
			// ServiceCapabilities. Reading matches on the element name, Capabilities.
			writer.WriteElement("http://www.onvif.org/ver10/schedule/wsdl", "Capabilities", this.capabilitiesField, "http://www.onvif.org/ver10/schedule/wsdl", "ServiceCapabilities");
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "Capabilities" && reader.NamespaceUri == @"http://www.onvif.org/ver10/schedule/wsdl")
			{
				// A new ServiceCapabilities object is parsed and replaces any earlier value.
				this.capabilitiesField = reader.ReadElementObject(() => new ServiceCapabilities());
				return true;
			}

			// Any other element returns false without going to the base class.
			return false;
		}
	}
}
