/*
 * Request for Media2 GetVideoSourceConfigurations with a configuration token and a profile token,
 * each sent as its own element in the media namespace. It is handled like the options request: a
 * fixed order on write, and matching by name in any order on read.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetVideoSourceConfigurations", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetVideoSourceConfigurationsRequest : XmlContract
	{
		/// <remarks/>
		[XmlElement(Order=0)]
		public string ConfigurationToken
		{
			get
			{
				return this.configurationTokenField;
			}
			set
			{
				this.configurationTokenField = value;
			}
		}

		/// <remarks/>
		[XmlElement(Order=1)]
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

		/// <remarks/>
		public GetVideoSourceConfigurationsRequest()
		{
		}

		/// <remarks/>
		public GetVideoSourceConfigurationsRequest(string configurationToken, string profileToken)
		{
			this.configurationTokenField = configurationToken;
			this.profileTokenField = profileToken;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// ConfigurationToken is written first and ProfileToken second, as Order 0 and 1 on the
			// properties require.
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", this.configurationTokenField);
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", this.profileTokenField);
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// A match needs both the local name and the media namespace; for example, a
			// ProfileToken in another namespace goes to the default case and returns false. The
			// last occurrence of either element wins.
			switch (reader.LocalName)
			{
			case "ConfigurationToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
				this.configurationTokenField = reader.ReadElementText();
				return true;
			case "ProfileToken" when reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl":
				this.profileTokenField = reader.ReadElementText();
				return true;
			default:
				return false;
			}
		}

		private string configurationTokenField;

		private string profileTokenField;
	}

}
