/*
 * Reply to GetVideoSourceModes listing VideoSourceMode entries. Each entry is written as a
 * VideoSourceModes element in the media namespace, with no wrapper. Each element read is built
 * into a new VideoSourceMode and passed to Append, and EndXmlRead passes the array to Trim.
 */
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetVideoSourceModesResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetVideoSourceModesResponse : XmlContract
	{
		/// <remarks/>
		[XmlElement("VideoSourceModes", Order=0)]
		public VideoSourceMode[] VideoSourceModes
		{
			get
			{
				return this.videoSourceModesField;
			}
			set
			{
				this.videoSourceModesField = value;
			}
		}

		/// <remarks/>
		public GetVideoSourceModesResponse()
		{
		}

		/// <remarks/>
		public GetVideoSourceModesResponse(VideoSourceMode[] videoSourceModes)
		{
			this.videoSourceModesField = videoSourceModes;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// A null or empty array writes nothing; a list of four modes gives four
			// VideoSourceModes elements.
			if (this.videoSourceModesField != null)
			{
				for (int i = 0; i < this.videoSourceModesField.Length; i++)
				{
					// Both the element and its type are in the media namespace here, unlike the
					// schema-typed configuration replies.
					writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "VideoSourceModes", this.videoSourceModesField[i], "http://www.onvif.org/ver20/media/wsdl", "VideoSourceMode");
				}
			}
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			if (reader.LocalName == "VideoSourceModes" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				reader.Append(ref this.videoSourceModesField, reader.ReadElementObject(() => new VideoSourceMode()));
				return true;
			}
			return false;
		}

		/// <remarks/>
		protected override void EndXmlRead(IXmlReader reader)
		{
			reader.Trim(ref this.videoSourceModesField);
		}

		private VideoSourceMode[] videoSourceModesField;
	}

}
