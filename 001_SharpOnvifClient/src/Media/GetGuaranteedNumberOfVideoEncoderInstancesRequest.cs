using System.CodeDom.Compiler;
using System.Xml.Serialization;
using SharpOnvifCommon;
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;

namespace SharpOnvifClient.Media
{
	/// <summary>
	/// Request body for asking how many video encoder instances are guaranteed; it takes a
	/// configuration token, not a profile token.
	/// </summary>
	[System.Xml.Serialization.XmlRoot("GetGuaranteedNumberOfVideoEncoderInstances", Namespace="http://www.onvif.org/ver10/media/wsdl")]
	public class GetGuaranteedNumberOfVideoEncoderInstancesRequest : XmlContract
	{

		private string configurationTokenField;
	
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public string ConfigurationToken {
			get {
				return this.configurationTokenField;
			}
			set {
				this.configurationTokenField = value;
			}
		}

		public GetGuaranteedNumberOfVideoEncoderInstancesRequest() {
		}

		public GetGuaranteedNumberOfVideoEncoderInstancesRequest(string configurationToken) {
			configurationTokenField = configurationToken;
		}

		/// <summary>
		/// ConfigurationToken is always written, so a null token still yields the element.
		/// </summary>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver10/media/wsdl", nameof(ConfigurationToken), configurationTokenField);
		}

		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Only a ConfigurationToken in the media wsdl namespace is consumed; anything else
			// returns false.
			if (reader.LocalName == nameof(ConfigurationToken) && reader.NamespaceUri == "http://www.onvif.org/ver10/media/wsdl")
			{
				configurationTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}
	}
}
