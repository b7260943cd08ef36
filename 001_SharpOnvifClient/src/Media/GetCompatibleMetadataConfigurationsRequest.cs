using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Request body for asking which metadata configurations can be added to the profile named by
	/// ProfileToken.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleMetadataConfigurations", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleMetadataConfigurationsRequest : XmlContract
	{

		private string profileTokenField;
	
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ProfileToken {
			get {
				return this.profileTokenField;
			}
			set {
				this.profileTokenField = value;
			}
		}

		public GetCompatibleMetadataConfigurationsRequest() {
		}

		public GetCompatibleMetadataConfigurationsRequest(string profileToken) {
			profileTokenField = profileToken;
		}

		/// <summary>
		/// The token element is always emitted, even if ProfileToken is null.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(ProfileToken), profileTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// The namespace check keeps a same-named element from another namespace from being
			// taken as the token.
			if (reader.LocalName == nameof(ProfileToken) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				profileTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}
}
