using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Request body for asking which audio output configurations can be added to the profile named
	/// by ProfileToken; the root element lives in the media wsdl namespace.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleAudioOutputConfigurations", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleAudioOutputConfigurationsRequest : XmlContract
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

		public GetCompatibleAudioOutputConfigurationsRequest() {
		}

		public GetCompatibleAudioOutputConfigurationsRequest(string profileToken) {
			profileTokenField = profileToken;
		}

		/// <summary>
		/// ProfileToken is always written, even when null, so the caller must set it before
		/// sending.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(ProfileToken), profileTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Both local name and namespace must match; a ProfileToken element in any other
			// namespace is left unclaimed by returning false.
			if (reader.LocalName == nameof(ProfileToken) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				profileTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}
}
