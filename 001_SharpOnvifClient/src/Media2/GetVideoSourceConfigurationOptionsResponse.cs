/*
 * Reply to GetVideoSourceConfigurationOptions wrapping one VideoSourceConfigurationOptions,
 * written as an Options element and read back into a fresh instance.
 */
using SharpOnvifCommon.Onvif;
using SharpOnvifCommon.Xml;
using System.Xml.Serialization;


namespace SharpOnvifClient.Media2
{

	[XmlRoot("GetVideoSourceConfigurationOptionsResponse", Namespace="http://www.onvif.org/ver20/media/wsdl")]
	public class GetVideoSourceConfigurationOptionsResponse : XmlContract
	{
		/// <remarks/>
		[XmlElement(Order=0)]
		public VideoSourceConfigurationOptions Options
		{
			get
			{
				return this.optionsField;
			}
			set
			{
				this.optionsField = value;
			}
		}

		/// <remarks/>
		public GetVideoSourceConfigurationOptionsResponse()
		{
		}

		/// <remarks/>
		public GetVideoSourceConfigurationOptionsResponse(VideoSourceConfigurationOptions options)
		{
			this.optionsField = options;
		}

		/// <remarks/>
		protected override void WriteXmlContent(IXmlWriter writer)
		{
			// The Options element sits in the media namespace, while its type is named
			// VideoSourceConfigurationOptions in the schema namespace.
			writer.WriteElement("http://www.onvif.org/ver20/media/wsdl", "Options", this.optionsField, "http://www.onvif.org/ver10/schema", "VideoSourceConfigurationOptions");
		}

		/// <remarks/>
		protected override bool ReadXmlElement(IXmlReader reader)
		{
			// Only Options in the media namespace is consumed, and anything else returns false. A
			// second Options element replaces the first object rather than filling it further.
			if (reader.LocalName == "Options" && reader.NamespaceUri == "http://www.onvif.org/ver20/media/wsdl")
			{
				this.optionsField = reader.ReadElementObject(() => new VideoSourceConfigurationOptions());
				return true;
			}
			return false;
		}

		private VideoSourceConfigurationOptions optionsField;
	}

}
