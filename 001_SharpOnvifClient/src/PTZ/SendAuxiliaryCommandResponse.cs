/*
 * Carries the SendAuxiliaryCommandResponse body, a single AuxiliaryResponse string in the ptz wsdl
 * namespace, and converts it to and from XML.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	[XmlRoot(ElementName="SendAuxiliaryCommandResponse", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class SendAuxiliaryCommandResponse : XmlContract
	{
		
		private string auxiliaryResponseField;
		
		/// <summary>
		/// Response containing result of the auxiliary operation.
		/// </summary>
		[XmlElement(Order=0)]
		public string AuxiliaryResponse
		{
			get
			{
				return this.auxiliaryResponseField;
			}
			set
			{
				this.auxiliaryResponseField = value;
			}
		}

		public SendAuxiliaryCommandResponse()
		{
		}
		
		public SendAuxiliaryCommandResponse(string auxiliaryResponse)
		{
			this.auxiliaryResponseField = auxiliaryResponse;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "AuxiliaryResponse", this.auxiliaryResponseField);
		}

		/// <summary>
		/// With only one known child, a single if replaces the switch. It returns false for every
		/// other element, including AuxiliaryResponse under another namespace, and a repeated
		/// AuxiliaryResponse leaves the last text in the field.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "AuxiliaryResponse" && reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl")
			{
				this.auxiliaryResponseField = reader.ReadElementText();
				return true;
			}

			return false;
		}
	}
}
