/*
 * Request for Media2 GetVideoSourceConfigurationOptions carrying a configuration token and a
 * profile token. Writing emits ConfigurationToken then ProfileToken, matching their Order values 0
 * and 1. Reading accepts the two in either order, because each case tests the local name and
 * namespace on its own.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetVideoSourceConfigurationOptions", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetVideoSourceConfigurationOptionsRequest : XmlContract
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
		public GetVideoSourceConfigurationOptionsRequest()
		{
		}

		/// <remarks/>
		public GetVideoSourceConfigurationOptionsRequest(string configurationToken, string profileToken)
		{
			this.configurationTokenField = configurationToken;
			this.profileTokenField = profileToken;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// These two writes keep the sequence declared by Order=0 and Order=1 on the
			// properties; swapping them would put ProfileToken first in the output.
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", this.configurationTokenField);
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ProfileToken", this.profileTokenField);
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Each case also requires the media namespace, so any other name or namespace reaches
			// the default and returns false. A repeated element overwrites the value read before
			// it.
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
