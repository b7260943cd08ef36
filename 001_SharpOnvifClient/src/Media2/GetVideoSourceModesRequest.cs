/*
 * Request for Media2 GetVideoSourceModes naming one video source by token, sent as a
 * VideoSourceToken element in the media namespace.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetVideoSourceModes", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetVideoSourceModesRequest : XmlContract
	{
		/// <remarks/>
		[XmlElement(Order=0)]
		public string VideoSourceToken
		{
			get
			{
				return this.videoSourceTokenField;
			}
			set
			{
				this.videoSourceTokenField = value;
			}
		}

		/// <remarks/>
		public GetVideoSourceModesRequest()
		{
		}

		/// <remarks/>
		public GetVideoSourceModesRequest(string videoSourceToken)
		{
			this.videoSourceTokenField = videoSourceToken;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			writer.WriteElementString("http://www.onvif.org/ver20/media/wsdl", "VideoSourceToken", this.videoSourceTokenField);
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Both the name and the media namespace must match for the element to be consumed;
			// otherwise false is returned. A repeated VideoSourceToken overwrites the earlier
			// text.
			if (reader.LocalName == "VideoSourceToken" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				this.videoSourceTokenField = reader.ReadElementText();
				return true;
			}
			return false;
		}

		private string videoSourceTokenField;
	}

}
