/*
 * Carries the SendAuxiliaryCommand body: a profile token and the auxiliary command as a string,
 * each mapped to a ptz wsdl element. WriteXmlContent emits them in Order 0 and 1. ReadXmlElement
 * fills them from element text in whatever order they arrive.
 */
namespace SharpOnvifClient.PTZ
{
	using System.Xml;
	using System.Xml.Serialization;
	using SharpOnvifCommon.Xml;
	
	
	/// <summary>
	/// Request structure for SendAuxiliaryCommand.
	/// </summary>
	[XmlRoot(ElementName="SendAuxiliaryCommand", Namespace="http://www.onvif.org/ver20/ptz/wsdl")]
	public class SendAuxiliaryCommandRequest : XmlContract
	{
		
		private string profileTokenField;
		
		/// <summary>
		/// Sent and read as raw element text; nothing here parses or checks the command.
		/// </summary>
		private string auxiliaryDataField;
		
		/// <summary>
		/// Indicate on which profile the auxiliary command will be executed.
		/// </summary>
		[XmlElement(Order=0)]
		public string ProfileToken
		{
			get
			{
				return this.profileTokenField;
			}
			set
			{
				this.profileTokenField = value;
			}
		}
		
		/// <summary>
		/// Auxiliary command to process.
		/// </summary>
		[XmlElement(Order=1)]
		public string AuxiliaryData
		{
			get
			{
				return this.auxiliaryDataField;
			}
			set
			{
				this.auxiliaryDataField = value;
			}
		}

		public SendAuxiliaryCommandRequest()
		{
		}
		
		public SendAuxiliaryCommandRequest(string profileToken, string auxiliaryData)
		{
			this.profileTokenField = profileToken;
			this.auxiliaryDataField = auxiliaryData;
		}

		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "ProfileToken", this.profileTokenField);
			writer.WriteElementString("http://www.onvif.org/ver20/ptz/wsdl", "AuxiliaryData", this.auxiliaryDataField);
		}

		/// <summary>
		/// Matches on local name and namespace together and returns true only for a consumed
		/// element. Any other child, such as AuxiliaryData under a different namespace, yields
		/// false, and a repeated element overwrites the earlier text.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.profileTokenField = reader.ReadElementText();
					return true;
				case "AuxiliaryData" when reader.NamespaceUri == "http://www.onvif.org/ver20/ptz/wsdl":
					this.auxiliaryDataField = reader.ReadElementText();
					return true;
			}

			return false;
		}
	}
}
