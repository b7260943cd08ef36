/*
 * Request for Media2 GetVideoEncoderInstances holding one configuration token, written as a single
 * ConfigurationToken element and read back from it.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetVideoEncoderInstances", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetVideoEncoderInstancesRequest : XmlContract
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
		public GetVideoEncoderInstancesRequest()
		{
		}

		/// <remarks/>
		public GetVideoEncoderInstancesRequest(string configurationToken)
		{
			this.configurationTokenField = configurationToken;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "ConfigurationToken", this.configurationTokenField);
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Only a ConfigurationToken in the media namespace is taken; the same name in another
			// namespace falls through to false, meaning it was not consumed here. If the token
			// appears twice, the later text overwrites the earlier.
			if (reader.LocalName == "ConfigurationToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				this.configurationTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}

		private string configurationTokenField;
	}

}
