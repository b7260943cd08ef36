using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Request body for asking which video analytics configurations can be added to the profile
	/// named by ProfileToken.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleVideoAnalyticsConfigurations", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleVideoAnalyticsConfigurationsRequest : XmlContract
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

		public GetCompatibleVideoAnalyticsConfigurationsRequest() {
		}

		public GetCompatibleVideoAnalyticsConfigurationsRequest(string profileToken) {
			profileTokenField = profileToken;
		}

		/// <summary>
		/// ProfileToken is written even when null, so callers should set it before sending the
		/// request.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(ProfileToken), profileTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Only a ProfileToken in the media wsdl namespace is consumed; other elements return
			// false.
			if (reader.LocalName == nameof(ProfileToken) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				profileTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}
}
