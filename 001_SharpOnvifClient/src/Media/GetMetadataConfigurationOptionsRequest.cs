using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Request body for metadata configuration options; both tokens are sent, ConfigurationToken
	/// first and then ProfileToken, in the order set by Order.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetMetadataConfigurationOptions", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetMetadataConfigurationOptionsRequest : XmlContract
	{

		private string configurationTokenField;

		private string profileTokenField;
	
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ConfigurationToken {
			get {
				return this.configurationTokenField;
			}
			set {
				this.configurationTokenField = value;
			}
		}
	
		[System.Xml.Serialization.XmlElementAttribute(Order=1)]
		public string ProfileToken {
			get {
				return this.profileTokenField;
			}
			set {
				this.profileTokenField = value;
			}
		}

		public GetMetadataConfigurationOptionsRequest() {
		}

		public GetMetadataConfigurationOptionsRequest(string configurationToken, string profileToken) {
			configurationTokenField = configurationToken;
			profileTokenField = profileToken;
		}

		/// <summary>
		/// Both elements are always written, even when a token is null, so callers who want only
		/// one token still emit the other element.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(ConfigurationToken), configurationTokenField);
			writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(ProfileToken), profileTokenField);
		}

		/// <summary>
		/// The two tokens may arrive in either order; each is matched by name and media namespace,
		/// and anything else returns false.
		/// </summary>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			switch (reader.LocalName)
			{
				case nameof(ConfigurationToken):
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
					{
						configurationTokenField = reader.ReadElementText();
						return true;
					}
					break;
				case nameof(ProfileToken):
					if (reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
					{
						profileTokenField = reader.ReadElementText();
						return true;
					}
					break;
			}
			return false;
		}
	}
}
