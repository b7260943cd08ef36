using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Request body for asking which video encoder configurations can be added to the profile named
	/// by ProfileToken.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetCompatibleVideoEncoderConfigurations", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetCompatibleVideoEncoderConfigurationsRequest : XmlContract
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

		public GetCompatibleVideoEncoderConfigurationsRequest() {
		}

		public GetCompatibleVideoEncoderConfigurationsRequest(string profileToken) {
			profileTokenField = profileToken;
		}

		/// <summary>
		/// The token element is written unconditionally, so a null ProfileToken still produces it.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(ProfileToken), profileTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Only a ProfileToken carrying the media wsdl namespace is taken; any other element
			// returns false.
			if (reader.LocalName == nameof(ProfileToken) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				profileTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}
}
